using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;
using GalveZo;

namespace ConcreteDesign
{
	public partial class AnnexEditorView : XtraUserControl
	{
		private void UpdateReinforcementVisibility()
		{
			this.StirrupLrButton.Visible = this.CurrentModule.m_wapening == 0;
		}

		private void UpdateShapeControls()
		{
			bool visible;
			// Shapes other than these three leave every control as it was.
			if (this.CurrentModule.m_doorsnedevorm == ColumnShape.DEV_TYPE_RONDBUIS)
			{
				this.notesLabel.Text = AppConstants.Services.Strings.GetString(147);
				this.heightLabel2.Text = AppConstants.Services.Strings.GetString(416);
				this.unitLabel.Text = AppConstants.Services.Strings.GetString(286);
				visible = true;
				this.SecondDimensionEdit.Visible = visible;
				this.StirrupBoButton.Visible = visible;
				this.heightLabel2.Visible = visible;
				this.dateLabel.Visible = visible;
				this.ReinforcementCombo.Visible = visible;
				this.detailsGroup.Visible = visible;
				this.StirrupLrButton.Visible = this.CurrentModule.m_wapening == 0;
				return;
			}
			if (this.CurrentModule.m_doorsnedevorm == ColumnShape.DEV_TYPE_VIERKANTBUIS)
			{
				this.notesLabel.Text = AppConstants.Services.Strings.GetString(5235);
				this.unitLabel.Text = AppConstants.Services.Strings.GetString(286);
				this.detailsGroup.Visible = true;
				visible = false;
				this.StirrupLrButton.Visible = visible;
				this.SecondDimensionEdit.Visible = visible;
				this.heightLabel2.Visible = visible;
				this.dateLabel.Visible = visible;
				this.ReinforcementCombo.Visible = visible;
				return;
			}
			if (this.CurrentModule.m_doorsnedevorm == ColumnShape.DEV_TYPE_TRAPEZIUM)
			{
				this.notesLabel.Text = AppConstants.Services.Strings.GetString(5236);
				this.heightLabel2.Text = AppConstants.Services.Strings.GetString(5237);
				this.unitLabel.Text = AppConstants.Services.Strings.GetString(5246);
				visible = true;
				this.StirrupBoButton.Visible = visible;
				this.SecondDimensionEdit.Visible = visible;
				this.heightLabel2.Visible = visible;
				this.dateLabel.Visible = visible;
				visible = false;
				this.StirrupLrButton.Visible = visible;
				this.ReinforcementCombo.Visible = visible;
				this.detailsGroup.Visible = visible;
			}
		}

		private void UpdateFoundationVisibility()
		{
			this.foundationLabel.Visible = this.CoreDiameterCombo.Visible = this.CurrentModule.m_fundering;
		}

		public void UpdateResults(Berekening_Module104 calculation)
		{
			// Does nothing while the main form is loading.
			if (calculation == null || AppConstants.MainForm.IsLoading)
			{
				return;
			}
			Module104 module = calculation.module;
			// Cleared before Calculate(false), so warnings from an earlier run are not shown with
			// this one.
			AppConstants.MainForm.Warnings.Clear();
			module.Calculate(false);
			this.logoBox.Invalidate();
			this.previewBox.Invalidate();
			// Keep the four effective-length writes between the two isLoaded assignments; the flag
			// is false again before BuildReport.
			this.isLoaded = true;
			this.L0XEdit.Text = string.Format(StringTable.GetFormat(173927), module.L0X);
			this.L0YEdit.Text = string.Format(StringTable.GetFormat(173927), module.L0Y);
			this.L0XBrandEdit.Text = string.Format(StringTable.GetFormat(173927), module.m_l0_x_brand);
			this.L0YBrandEdit.Text = string.Format(StringTable.GetFormat(173927), module.m_l0_y_brand);
			this.isLoaded = false;
			this.BuildReport(calculation);
		}

		private void UpdateFigureControls()
		{
			bool flag;
			// The X edits are shown only for Severe or Extreme, the same rule as Y below.
			if (this.CurrentModule.FigureX != SectionCalculator.Severity.Severe)
			{
				flag = (this.CurrentModule.FigureX == SectionCalculator.Severity.Extreme);
			}
			else
			{
				flag = true;
			}
			this.ThetaM2XEdit.Visible = flag;
			this.ThetaM1XEdit.Visible = flag;
			this.scaleLabel.Visible = flag;
			this.figureLabel.Visible = flag;
			bool visible = this.CurrentModule.FigureY == SectionCalculator.Severity.Severe || this.CurrentModule.FigureY == SectionCalculator.Severity.Extreme;
			this.ThetaM2YEdit.Visible = visible;
			this.ThetaM1YEdit.Visible = visible;
			this.alignLabel.Visible = visible;
			this.figureXLabel.Visible = visible;
		}

		private void UpdateEccentricityColumns()
		{
			bool flag = this.CurrentModule.m_excentriciteit == EccentricityClass.Biaxial;
			GridColumn column = this.CaseView.Columns[7];
			bool visible;
			this.CaseView.Columns[8].Visible = (visible = this.CaseView.Columns[9].Visible = flag);
			column.Visible = visible;
			// detailsGroup is also set by UpdateShapeControls, so whichever of the two runs last
			// decides its visibility.
			this.detailsGroup.Visible = flag;
		}

		private void UpdateExtraOptionVisibility()
		{
			// The extra option and its check box are hidden only for the trapezium shape.
			if (this.CurrentModule.m_doorsnedevorm == ColumnShape.DEV_TYPE_TRAPEZIUM)
			{
				this.extraOptionLabel.Visible = (this.FoundationCheck.Visible = false);
				return;
			}
			this.extraOptionLabel.Visible = (this.FoundationCheck.Visible = true);
		}

		private void UpdateCaseColumns()
		{
			// A focused node's Tag that is not a Berekening_Module104 leaves the columns and
			// CurrentModule unchanged.
			Berekening_Module104 berekening_Module = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module104;
			if (berekening_Module == null)
			{
				return;
			}
			this.CurrentModule = berekening_Module.module;
			// Grid columns 3 to 17 belong to case numbers 1 to 15, so case Nr 4 uses column 6. A
			// case with Nr outside 1 to 15 gets no column, and with duplicate numbers the first
			// case supplies the caption.
			for (int i = 0; i < 15; i++)
			{
				bool visible = false;
				for (int j = 0; j < this.CurrentModule.m_case.Count; j++)
				{
					if (i + 1 == this.CurrentModule.m_case[j].Nr)
					{
						this.caseGridView.Columns[i + 3].Caption = string.Format(StringTable.GetFormat(2693), this.CurrentModule.m_case[j].NrDescription);
						visible = true;
						break;
					}
				}
				// The visible index is reset on every call, so the shown columns stay in
				// case-number order.
				this.caseGridView.Columns[i + 3].VisibleIndex = i + 3;
				this.caseGridView.Columns[i + 3].Visible = visible;
			}
		}
	}
}
