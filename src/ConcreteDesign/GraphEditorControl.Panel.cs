using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>Construction, the MainForm panel contract and the handlers the designer part wires.</summary>
	public partial class GraphEditorControl : XtraUserControl
	{
		private Module501 module = new Module501();
		private bool showingChoice;

		/// <summary>The module of the calculation shown (its chosen sounding curves).</summary>
		private Module501 Project { get { return module; } set { module = value ?? new Module501(); } }

		public GraphEditorControl()
		{
			InitializeComponent();
			// These handlers rewrite their box in a display format; they run when the user has
			// typed something new, not on every pass of the focus.
			RemarkBox.Leave += WhenEdited(OnFirstValueChanged);
			FirstAnchorLabel.Leave += WhenEdited(OnMinValueChanged);
			SecondAnchorLabel.Leave += WhenEdited(OnMaxValueChanged);
			ThirdAnchorLabel.Leave += WhenEdited(OnStepValueChanged);
			m_lijstpakket.AddRange(calculationSettings.Notes);
			methodListBox.DataSource = m_lijstpakket;
			ResetDefaults(this, EventArgs.Empty);
			ShowDisplayChoice();
		}

		/// <summary>MainForm.ModuleDispatch calls this when the panel is shown (false) or its input stored (true).</summary>
		public void SetEditMode(bool store)
		{
			if (store) return;
			Berekening_Module501 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module501;
			if (calculation != null)
			{
				Project = calculation.module;
				ShowDisplayChoice();
			}
		}

		public void RefreshView()
		{
			ProcessCheckedSoundings();
			PreviewPicture.Refresh();
		}

		/// <summary>Live preview: the results per sounding and the chart, written to the report.</summary>
		public void Render(Berekening_Module501 calculation)
		{
			Project = calculation.module;
			WriteReport(calculation);
		}

		public void Print(Berekening_Module501 calculation)
		{
			WriteReport(calculation);
		}

		public void PrintForm()
		{
			Print((Berekening_Module501)AppConstants.MainForm.ProjectTree.FocusedNode.Tag);
		}

		private void WriteReport(Berekening_Module501 calculation)
		{
			MainForm.ReportWriter builder = AppConstants.MainForm.Builder;
			builder.WriteText(calculation.omschrijving, true);
			builder.LineFeed(1f);
			builder.WriteText(titleLabel.Text);
			builder.LineFeed(1f);
			foreach (int index in checkedIndexes)
			{
				builder.WriteText(ItemList.Items[index].ToString());
				builder.LineFeed(1f);
			}
			if (checkedIndexes.Count == 0) return;
			string path = Path.Combine(Path.GetTempPath(), "module501_chart.png");
			using (Bitmap bitmap = new Bitmap(Math.Max(PreviewPicture.Width, 1), Math.Max(PreviewPicture.Height, 1)))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				{
					graphics.Clear(Color.White);
					DrawSoundings(graphics);
				}
				bitmap.Save(path, ImageFormat.Png);
			}
			builder.InsertImage(path);
		}

		private void ShowDisplayChoice()
		{
			showingChoice = true;
			for (int i = 0; i < displayList.Items.Count; i++)
			{
				displayList.SetItemChecked(i, Project.m_weergaves_sondering.Contains(displayList.Items[i].ToString()));
			}
			showingChoice = false;
		}

		private void OnDisplayItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (showingChoice) return;
			string shown = "";
			for (int i = 0; i < displayList.Items.Count; i++)
			{
				bool on = (i == e.Index) ? e.NewValue == CheckState.Checked : displayList.GetItemChecked(i);
				if (on) shown += displayList.Items[i].ToString() + " ";
			}
			Project.m_weergaves_sondering = shown.Trim();
			PreviewPicture.Invalidate();
			AppConstants.MainForm.Recalculate();
		}

		private void OnOptionItemCheck(object sender, ItemCheckEventArgs e)
		{
			// CheckedIndices changes after this event, so the chart is repainted afterwards.
			PreviewPicture.Invalidate();
		}

		private void OnSoundingItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked && !checkedIndexes.Contains(e.Index))
			{
				checkedIndexes.Add(e.Index);
				excavationChanged = true;
			}
			else if (e.NewValue != CheckState.Checked)
			{
				checkedIndexes.Remove(e.Index);
			}
			PreviewPicture.Invalidate();
		}

		/// <summary>Levels typed in the boxes go to the checked soundings and the results are renewed.</summary>
		private void OnLevelBoxLeave(object sender, EventArgs e)
		{
			double value;
			if (!double.TryParse(((TextEdit)sender).Text, out value)) return;
			foreach (int index in checkedIndexes)
			{
				if (sender == ExcavationBox) pileRecords[index].m_ontgraving = value;
				if (sender == PileHeadBox) pileRecords[index].m_paalkop = value;
				if (sender == PileFootBox) pileRecords[index].m_paalvoet = value;
			}
			levelChanged = true;
			excavationChanged = true;
			RefreshView();
			AppConstants.MainForm.Recalculate();
		}

		/// <summary>Soil type of every sounding row from its cone resistance and friction ratio (the legend index DrawSoilLayers colours).</summary>
		private void ClassifySoil(inlgefformat record)
		{
			foreach (inlgefrij row in record.sond)
			{
				row.m_grdsrt = numberParser.FindIndex(row.sondw, row.wrijvrel, double.NaN);
			}
		}

		private static EventHandler WhenEdited(EventHandler handler)
		{
			string handled = "";
			return (sender, e) =>
			{
				Control box = (Control)sender;
				if (box.Text == handled) return;
				handler(sender, e);
				handled = box.Text;
			};
		}

		private void OnCalculateClick(object sender, EventArgs e)
		{
			excavationChanged = true;
			RefreshView();
			AppConstants.MainForm.Recalculate();
		}
	}
}
