using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

using GalveZo;

namespace ConcreteDesign
{
	public partial class OptionsPanel : XtraUserControl
	{
		public Module304 CurrentModule;
		/// <summary>
		/// blokkeert alle events, wanneer dit op waar staat
		/// </summary>
		private bool isLoading;

		public ChartPainter Catalog;
		private DrawMode session;
		private Graphics canvas;
		private double scaleX;
		private double scaleY;
		private IContainer components;
		private GroupControl inputGroup;
		private PictureBox drawingBox;
		private SplitContainer splitPane;
		private ToolTipController toolTipController;
		private LabelControl titleLabel;
		private TextEdit ffRdEdit;
		private LabelControl connectionLabel;
		private ComboBoxEdit connectionCombo;
		private LabelControl ffRdLabel;
		private LabelControl sLabel;
		private TextEdit sEdit;
		private LabelControl labelPageSize;
		private LabelControl labelShowHidden;
		private TextEdit nEdit;
		private LabelControl labelConfirmDelete;
		private LabelControl tLabel;
		private LabelControl tUnitLabel;
		private TextEdit bs1Edit;
		private LabelControl bs1Label;
		private TextEdit tEdit;
		private LabelControl hs1Label;
		private ComboBoxEdit woodGradeCombo;
		private ComboBoxEdit detailCombo;
		private LabelControl climateLabel;
		private LabelControl woodLabel;
		private LabelControl detailLabel;
		private LabelControl gradeLabel;
		private LabelControl hs1UnitLabel;
		private LabelControl bs2Label;
		private TextEdit hs2Edit;
		private LabelControl hs2Label;
		private TextEdit bs2Edit;
		private LabelControl bs2UnitLabel;
		private TextEdit hs1Edit;
		private LabelControl hs1UnitLabel2;
		private ComboBoxEdit climateGradeCombo;
		private TextEdit extraEdit;
		private LabelControl extraLabel;
		private TextEdit descriptionEdit;

		public ErrorType ErrorLevel = ErrorType.Critical;
		public ErrorType WarningLevel = ErrorType.Warning;

		private double defaultScale = 1;

		private float boxHeight = 55f;
		private float halfWidth = 2f;
		private float headLength = 12f;
		private float columnGap = 8f;
		private float rowHeight = 40f;
		private float markerSize = 4f;
		private float indent = 20f;

		public bool KeepSuperTipItems = true;

		public OptionsPanel()
		{
			InitializeComponent();
		}

		private void OnHostShown(object sender, EventArgs e)
		{
			// The main form is locked only when the panel is not in the middle of loading fields.
			if(!isLoading)
			{
                AppConstants.MainForm.Lock();
			}
		}

		

		#region events
		
		/// <summary>
		/// opslaan of laden van de invoervelden van de berekening
		/// </summary>
		/// <param name="visible"></param>
		public void SetEditMode(bool visible)
		{
			// True stores the fields into the module and false reloads them from it, so the
			// caller's flag decides the direction.
			if (visible)
				SaveFields();
			else
				LoadFields();
		}

		public void Prepare()
		{
			
		}

		public void RefreshView() { drawingBox.Invalidate(); }
		public void Render(Berekening_Module304 calculation) { ShowModule(calculation); }
		public void Print(Berekening_Module304 calculation) { ShowModule(calculation); }
		public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module304); }
		
		#endregion
		
		#region helper functions
		
		private void LoadFields()
		{
			// haal de geselecteerde berekening 
			// er word vanuit gegaan dat er maar 1 geselecteerd kan zijn 
			Berekening_Module304 node 
				= (Berekening_Module304)AppConstants.MainForm.treeList.FocusedNode.Tag;
			
			if (node == null)
				return;
			
			// module
			this.CurrentModule = node.module;
			
			InitializeTexts();
			
			// The annex is bound before any field is filled, as on the calculation path.
			CurrentModule.BindAnnex();

            // The wood grade list is rebuilt from the engine's grades before its Text is set
            // below, so the stored grade name can match an item.
            woodGradeCombo.Properties.Items.Clear();

            for (int i = 0; i < AppConstants.MainForm.CalcEngine.grade_Wood.Length; i++)
            {
                woodGradeCombo.Properties.Items.Add(AppConstants.MainForm.CalcEngine.grade_Wood[i].grade_name);
            }

            // The flag is raised only around the field assignments, so setting texts and indexes
            // does not fire handlers as if the user had edited them; the combo refill above runs
            // with it still lowered.
            isLoading = true;
			
			descriptionEdit.Text = node.omschrijving;
			ffRdEdit.Text = string.Format(StringTable.GetFormat(174970), (CurrentModule.ShearResistance));
			connectionCombo.SelectedIndex = CurrentModule.m_conn;
			sEdit.Text = string.Format(StringTable.GetFormat(173927), (CurrentModule.Spacing));
			nEdit.Text = string.Format(StringTable.GetFormat(173927), (CurrentModule.FastenerCount));
			tEdit.Text = string.Format(StringTable.GetFormat(173927), (CurrentModule.PlateThickness));
			bs1Edit.Text = string.Format(StringTable.GetFormat(174970), (CurrentModule.Support1Width));
			hs1Edit.Text = string.Format(StringTable.GetFormat(174970), (CurrentModule.Support1Height));
			bs2Edit.Text = string.Format(StringTable.GetFormat(174970), (CurrentModule.Support2Width));
			hs2Edit.Text = string.Format(StringTable.GetFormat(174970), (CurrentModule.Support2Height));
			detailCombo.SelectedIndex = CurrentModule.DetailLevel;
            woodGradeCombo.Text = CurrentModule.m_grade_wood;
            climateGradeCombo.SelectedIndex = CurrentModule.m_grade_climate;
            // ontgrendel
            isLoading = false;
		}
		
		
		private void SaveFields()
		{
			// haal de geselecteerde berekening 
			// er word vanuit gegaan dat er maar 1 geselecteerd kan zijn 
            TreeListNode node = AppConstants.MainForm.treeList.FocusedNode;
			
			Berekening berekening = (Berekening)node.Tag;

            if (berekening == null || 
				berekening.mod !=  CalcKind.Module304)
			{
				// ongeldige module
				return;
			}

			// This cast is reached only after the kind check above, so a tag of another
			// calculation type returns before it instead of failing here.
			Berekening_Module304 settings = (Berekening_Module304)node.Tag;

			if (settings == null)
				return;
			
			// module
			this.CurrentModule = settings.module;
			
			// ophalen van de instellingen uit tabpages
            ErrorType errortype = ErrorType.Critical;

            CurrentModule.m_conn = connectionCombo.SelectedIndex;
            CurrentModule.ShearResistance = AppConstants.MainForm.CheckTextEdit(ffRdEdit, StringTable.GetFormat(378287), 0.0, AppConstants.MainForm.m_maxValue, true, errortype);
            // Spacing is the only input capped at 500; the other numeric inputs allow up to the
            // main form's maximum value, and all have a lower bound of zero.
            CurrentModule.Spacing = AppConstants.MainForm.CheckTextEdit(sEdit, StringTable.GetFormat(61847), 0.0, 500.0, false, errortype);
            CurrentModule.FastenerCount = AppConstants.MainForm.CheckTextEdit(nEdit, StringTable.GetFormat(207539), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.PlateThickness = AppConstants.MainForm.CheckTextEdit(tEdit, StringTable.GetFormat(272481), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.Support1Width = AppConstants.MainForm.CheckTextEdit(bs1Edit, StringTable.GetFormat(378298), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.Support1Height = AppConstants.MainForm.CheckTextEdit(hs1Edit, StringTable.GetFormat(378305), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.Support2Width = AppConstants.MainForm.CheckTextEdit(bs2Edit, StringTable.GetFormat(378312), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.Support2Height = AppConstants.MainForm.CheckTextEdit(hs2Edit, StringTable.GetFormat(378319), 0.0, AppConstants.MainForm.m_maxValue, false, errortype);
            CurrentModule.DetailLevel = detailCombo.SelectedIndex;
            CurrentModule.m_grade_wood = woodGradeCombo.Text;
            CurrentModule.m_grade_climate = climateGradeCombo.SelectedIndex;

            // The drawing is invalidated so it repaints with the values just stored.
            drawingBox.Invalidate();

            // The fields are reloaded from the module right after storing, so each box shows the
            // value as it was kept and reformatted, and the wood grade list is rebuilt.
            LoadFields();

			// The item is moved to the top of the list only outside initialisation.
			if (!AppConstants.MainForm.m_init)
			{
				// verplaats het item in het lijst naar boven
				AppConstants.MainForm.MoveItemToTop();
			}
		}
		
		/// <summary>
		///  set the settings in the active berekening
		/// </summary>
		/// <param name="settings"></param>
		public void ShowModule(Berekening_Module304 settings)
		{
			// Nothing is calculated or printed while the main form is initialising.
			if (settings == null || AppConstants.MainForm.m_init)
				return;
			
			// module
			CurrentModule = settings.module;
            CurrentModule.BindAnnex();
            // The annex is bound before the calculation runs, and the report is printed from the
            // calculated result.
            CurrentModule.RunCalculation();
			
            PrintWoodReport(settings);
		}
			
		
		#endregion
	}
}
