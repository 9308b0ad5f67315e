/*
 * Connects the anchorage-length calculation held in the focused project-tree node to a set of
 * input boxes and to the printed report. SetEditMode either copies the boxes into that node's
 * Module105 and records an undo step, or fills the boxes from it. Render, Print and PrintForm all
 * run the same PrintModule, which recalculates the module and then writes the inputs, the module's
 * report lines and the anchorage lengths through the main form's report builder. CurrentModule is
 * shared by all these paths and is replaced by whichever calculation each one receives. isLoading
 * keeps programmatic filling from triggering recalculation or marking the project modified.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Input panel of Module105 (anchorage length of reinforcement, EN 1992-1-1 8.4): concrete and
	/// steel grade, bar diameter, cover, bond condition, bar type, required and provided steel
	/// area, optionally a list of diameters; the anchorage lengths and the module's results in the
	/// report.
	/// </summary>
	public partial class MatrixView : XtraUserControl
	{
		/// <summary>
		/// Null until a load, save or print has found a Module105 calculation; RefreshView does
		/// nothing while it is null.
		/// </summary>
		public Module105 CurrentModule;
		/// <summary>
		/// True only while LoadFromSelectedNode fills the boxes, so the change handlers can tell
		/// programmatic edits from user edits.
		/// </summary>
		private bool isLoading;

		public MatrixView()
		{
			InitializeComponent();
		}

		/// <summary>True writes the boxes into the focused calculation, false fills them from it.</summary>
		public void SetEditMode(bool save)
		{
			if (save)
				SaveToModule();
			else
				LoadFromSelectedNode();
			// Runs in both directions so the result label follows the module; if the focused node
			// holds no Module105 calculation, CurrentModule is left unchanged and the label keeps
			// showing the previous module.
			RefreshView();
		}

		public void RefreshView()
		{
			if (CurrentModule == null) return;
			resultLabel.Text = string.Format("lbd = {0:0} mm", CurrentModule.AnchorageLength);
			// The diameter list can be edited only while per-diameter anchorage is ticked.
			diametersEdit.Enabled = perDiameterCheck.Checked;
		}

		public void Render(Berekening_Module105 calc) => PrintModule(calc);
		public void Print(Berekening_Module105 calc) => PrintModule(calc);
		/// <summary>
		/// The focused node's tag is cast with as, so a node of another calculation type yields
		/// null and PrintModule writes nothing.
		/// </summary>
		public void PrintForm() => PrintModule(AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module105);

		private void LoadFromSelectedNode()
		{
			Berekening_Module105 bm = AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module105;
			if (bm == null) return;
			CurrentModule = bm.module;

			// Without this flag every assignment below would fire OnInputChanged and recalculate
			// the whole form once per box.
			isLoading = true;
			descriptionEdit.Text = bm.omschrijving;
			concreteCombo.Text = CurrentModule.m_betonkwaliteit;
			steelCombo.Text = CurrentModule.m_betonstaalsoort;
			diameterEdit.Value = (decimal)CurrentModule.m_diam;
			coverEdit.Value = (decimal)CurrentModule.ConcreteCover;
			bondCombo.SelectedIndex = CurrentModule.m_aanhechting;
			barTypeCombo.SelectedIndex = CurrentModule.m_staaftype;
			requiredAreaEdit.Value = (decimal)CurrentModule.RequiredArea;
			providedAreaEdit.Value = (decimal)CurrentModule.ProvidedArea;
			perDiameterCheck.Checked = CurrentModule.m_bVerankeringPerDiameter;
			diametersEdit.Text = CurrentModule.m_Diameters;
			isLoading = false;
		}

		private void SaveToModule()
		{
			Berekening_Module105 bm = AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module105;
			if (bm == null) return;
			CurrentModule = bm.module;

			CurrentModule.m_betonkwaliteit = concreteCombo.Text;
			CurrentModule.m_betonstaalsoort = steelCombo.Text;
			CurrentModule.m_diam = (double)diameterEdit.Value;
			CurrentModule.ConcreteCover = (double)coverEdit.Value;
			// A combo with no selection reports -1; that is stored as 0, the first entry.
			CurrentModule.m_aanhechting = Math.Max(bondCombo.SelectedIndex, 0);
			CurrentModule.m_staaftype = Math.Max(barTypeCombo.SelectedIndex, 0);
			CurrentModule.RequiredArea = (double)requiredAreaEdit.Value;
			CurrentModule.ProvidedArea = (double)providedAreaEdit.Value;
			CurrentModule.m_bVerankeringPerDiameter = perDiameterCheck.Checked;
			CurrentModule.m_Diameters = diametersEdit.Text;
			// The undo snapshot is taken after all fields are written, so it holds the complete
			// new input.
			AppConstants.MainForm.SaveFocusedNodeAsUndo();
		}

		/// <summary>Calculates the anchorage lengths and writes the report into the report builder.</summary>
		private void PrintModule(Berekening_Module105 calc)
		{
			if (calc == null) return;
			CurrentModule = calc.module;
			// Recalculated before any output so the printed stress, report lines and lengths match
			// the current inputs.
			CurrentModule.Calculate();

			MainForm form = AppConstants.MainForm;
			MainForm.ReportWriter prn = form.Builder;
			LanguageStrings lang = form.translator;

			prn.SetFont(form.HeadingFont);
			prn.SetScale(1);
			prn.WriteText(string.Format("{0}: {1}", lang.Get(1555).ToUpper(), calc.omschrijving), true, "");
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			prn.LineFeed(1f);
			prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(382), CurrentModule.m_betonkwaliteit), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("{0} \t\t\t{1}", lang.Get(373), CurrentModule.m_betonstaalsoort), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("\u00D8 = {0:0} mm", CurrentModule.m_diam), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("{0} = {1:0} mm", lang.Get(296), CurrentModule.ConcreteCover), false, "");
			prn.LineFeed(1f);
			// Any non-zero code prints the second combo entry: m_aanhechting 0 prints item 0,
			// while 1 or 2 both print item 1.
			prn.WriteText(string.Format("{0} / {1}", bondCombo.Properties.Items[CurrentModule.m_aanhechting == 0 ? 0 : 1], barTypeCombo.Properties.Items[CurrentModule.m_staaftype == 0 ? 0 : 1]), false, "");
			prn.LineFeed(1f);
			prn.WriteText(string.Format("As,req = {0:0} mm\u00B2, As,prov = {1:0} mm\u00B2, \u03C3sd = {2:0.0} N/mm\u00B2", CurrentModule.RequiredArea, CurrentModule.ProvidedArea, CurrentModule.m_sigma_sd), false, "");
			prn.LineFeed(1f);

			prn.LineFeed(1f);
			prn.SetFont(form.HeadingFont);
			prn.WriteText(lang.Get(180).ToUpper() + ":", false, "");
			prn.LineFeed(1f);
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			// The module's own report lines sit between the results heading and the lbd line.
			form.BuildReportPages(CurrentModule.Res.ReportLines);
			prn.SetFont(form.HeadingFont);
			prn.WriteText(string.Format("lbd = {0:0} mm", CurrentModule.AnchorageLength), false, "");
			prn.LineFeed(1f);
			prn.SetFont(form.BodyFont);
			// Per-diameter lines are written only when the option is on and the module has
			// produced the list.
			if (CurrentModule.m_bVerankeringPerDiameter && CurrentModule.diamlbd != null)
			{
				foreach (Module105.BarAnchorage bar in CurrentModule.diamlbd)
					prn.WriteText(string.Format("\u00D8{0:0}: lbd = {1:0} mm", bar.Diameter, bar.AnchorageLength), false, "");
					prn.LineFeed(1f);
			}
			RefreshView();
		}

		private void OnInputChanged(object sender, EventArgs e)
		{
			// Only user edits recalculate, through the main form.
			if (!isLoading)
				AppConstants.MainForm.Recalculate();
		}

		private void OnDescriptionChanged(object sender, EventArgs e)
		{
			// The node text follows the description even while loading; only the modified flag is
			// held back.
			AppConstants.MainForm.UpdateFocusedNodeText("", descriptionEdit.Text);
			if (!isLoading)
				AppConstants.MainForm.Modified = true;
		}
	}
}
