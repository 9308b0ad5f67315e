using System;
using System.Collections.Generic;
using GalveZo;

namespace ConcreteDesign
{
	public partial class AnnexEditorView : DevExpress.XtraEditors.XtraUserControl
	{
		public Module104 CurrentModule;
		/// <summary>True while the controls are being filled from the module.</summary>
		private bool isLoaded;
		// Painter and frame of the last section drawing (DrawSection).
		private ChartPainter Model;
		private double scaleFactor, offsetX, offsetY, threshold, defaultZoom, ratioWidth, ratioHeight;
		private DrawMode recordSource;
		private ResultsForm settings;
		private ExposurePickerForm options = new ExposurePickerForm("");

		public AnnexEditorView()
		{
			InitializeComponent();
		}

		// The calls MainForm makes on every module panel.
		/// <summary>True writes the form into the focused calculation, false fills the form from it.</summary>
		public void ApplyViewState(bool save)
		{
			if (save)
				ReadFormIntoModel();
			else
				PopulateFromSelectedNode();
			RefreshView();
		}

		public void RefreshView()
		{
			logoBox.Invalidate();
			previewBox.Invalidate();
		}

		public void Render(Berekening_Module104 calculation) => UpdateResults(calculation);
		public void Print(Berekening_Module104 calculation) => UpdateResults(calculation);
		public void PrintForm() => UpdateResults(AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module104);

		/// <summary>Reads the bar texts of the module into its bar lists, so the section shows its bars.</summary>
		private void LoadBaseReinforcement() => CurrentModule.CaptureWapening();
		private void Capturewapdiam() => CurrentModule.CaptureWapening();

		/// <summary>The left/right extra bars only exist for the first layout.</summary>
		private void LoadExtraReinforcement() => UpdateReinforcementVisibility();

		/// <summary>Shows one factor column in the combinations grid for each load case.</summary>
		private void ResetForcedCombinations() => UpdateCaseColumns();

		/// <summary>The theta edits follow the chosen figure 5.7 cases.</summary>
		private void PlaatsUCAntwoordInCMKenmerken() => UpdateFigureControls();

		private void capt_pref_nabew() => UpdateControlStates();

		/// <summary>Shows the second dimension only for shapes that have one.</summary>
		private void Set_DimensionsPanelConditionally()
		{
			SecondDimensionEdit.Visible = unitLabel.Visible = CurrentModule.m_doorsnedevorm != ColumnShape.Round;
		}

		/// <summary>Visibility and enabled state of every control that depends on the input.</summary>
		private void UpdateControlStates()
		{
			Set_DimensionsPanelConditionally();
			UpdateShapeControls();
			UpdateFoundationVisibility();
			UpdateFigureControls();
			UpdateEccentricityColumns();
			UpdateExtraOptionVisibility();
			UpdateReinforcementVisibility();
			OnDoorCheckedChanged(this, EventArgs.Empty);
			OnWallCheckedChanged(this, EventArgs.Empty);
			ToggleExtraEdit(this, EventArgs.Empty);
			ToggleLimitEdit(this, EventArgs.Empty);
			mainTabs.TabPages[4].PageVisible = CurrentModule.m_prefab;
			combinationGroup.Enabled = loadsGroup.Enabled = CurrentModule.m_voegberekening;
		}

		/// <summary>Exposure classes of EN 1992-1-1 Table 4.1 in the order of SectionCalculator.Category2.</summary>
		private static readonly string[] ExposureClasses = { "X0", "XC1", "XC2", "XC3", "XC4", "XD1", "XD2", "XD3", "XS1", "XS2", "XS3", "XF1", "XF2", "XF3", "XF4", "XA1", "XA2", "XA3" };

		/// <summary>
		/// Takes the governing exposure class of the classes typed (e.g. "XC3, XD1"): the one that
		/// asks the largest minimum cover c_min,dur (Table 4.4N) for the project's structural class.
		/// Leaves the class as it is when none is recognised.
		/// </summary>
		private void capt_milieuklasse()
		{
			string text = CurrentModule.m_milieuklassen ?? "";
			double governing = -1;
			foreach (string token in text.ToUpperInvariant().Split(new[] { ',', ';', ' ', '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int index = Array.IndexOf(ExposureClasses, token.Trim());
				if (index < 0) continue;
				SectionCalculator.Category2 category = (SectionCalculator.Category2)index;
				double cover = CurrentModule.m_en1992_1_1.FindAmount(AppConstants.MainForm.Project.m_constructieklasse, category);
				if (cover > governing)
				{
					governing = cover;
					CurrentModule.m_milieuklasse = category;
				}
			}
		}

		/// <summary>Sorts results from the largest value (the governing check) down.</summary>
		private sealed class ItemComparer
		{
			public static readonly ItemComparer Instance = new ItemComparer();
			public static Comparison<NamedValue> SortComparison;
			internal int CompareByKey(NamedValue first, NamedValue second) => second.Value.CompareTo(first.Value);
		}
	}
}
