using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml.Serialization;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.Utils;
using GalveZo;

namespace ConcreteDesign
{
	public partial class CaseEditorControl : XtraUserControl
	{
		public Module301 Module;
		bool isLoading = false;

		private System.ComponentModel.IContainer components;
		public DevExpress.XtraEditors.TextEdit DescriptionEdit;
		private DevExpress.XtraEditors.PanelControl MainPanel;
		private DevExpress.XtraEditors.LabelControl LabelDescription;
		private DevExpress.XtraEditors.LabelControl LabelHeight;
		private DevExpress.XtraEditors.LabelControl LabelWidth;
		private DevExpress.XtraEditors.TextEdit TextMzEd;
		private DevExpress.XtraEditors.TextEdit TextMyEd;
		private DevExpress.XtraEditors.TextEdit TextNEd;
		private DevExpress.XtraEditors.LabelControl LabelLcry;
		private DevExpress.XtraEditors.LabelControl LabelLcrz;
		private DevExpress.XtraEditors.LabelControl LabelNEd;
		private DevExpress.XtraEditors.LabelControl LabelVEd;
		private DevExpress.XtraEditors.TextEdit TextVEd;
		private DevExpress.XtraEditors.LabelControl LabelMyEd;
		private DevExpress.XtraEditors.GroupControl GroupDimensions;
		private DevExpress.XtraEditors.LabelControl LabelMzEd;
		private DevExpress.XtraEditors.GroupControl GroupMaterial;
		private DevExpress.XtraEditors.TextEdit TextLcry;
		private DevExpress.XtraEditors.LabelControl LabelSection;
		private DevExpress.XtraEditors.LabelControl LabelSectionValue;
		private DevExpress.XtraEditors.LabelControl LabelSectionUnit;
		private DevExpress.XtraEditors.TextEdit TextLcrz;
		private DevExpress.XtraEditors.LabelControl LabelTitle;
		private DevExpress.XtraEditors.GroupControl GroupSection;
		private DevExpress.XtraBars.StandaloneBarDockControl StandaloneDock;
		private System.Windows.Forms.PictureBox DiagramBox;
		private DevExpress.XtraBars.BarButtonItem ButtonPrimary;
		private DevExpress.XtraBars.BarButtonItem ButtonSecondary;
		private DevExpress.XtraBars.BarButtonItem ButtonThird;
		private DevExpress.XtraBars.BarButtonItem ButtonFourth;
		private DevExpress.XtraBars.BarSubItem MenuSubItem;
		private DevExpress.XtraBars.BarButtonItem ButtonFifth;
		private DevExpress.XtraBars.BarButtonItem ButtonSixth;
		private DevExpress.XtraBars.BarButtonItem ButtonSeventh;
		private DevExpress.XtraBars.BarButtonItem ButtonEighth;
		private DevExpress.XtraBars.BarButtonItem ButtonNinth;
		private DevExpress.XtraBars.BarButtonItem ButtonTenth;
		private DevExpress.XtraBars.BarButtonItem ButtonEleventh;
		private DevExpress.XtraBars.BarButtonItem ButtonTwelfth;
		private DevExpress.XtraBars.BarDockControl DockTop;
		private DevExpress.XtraBars.BarManager BarManager;
		private DevExpress.XtraBars.Bar MainBar;
		private DevExpress.XtraBars.BarButtonItem ButtonThirteenth;
		private DevExpress.XtraBars.BarButtonItem ButtonFourteenth;
		private DevExpress.XtraBars.BarButtonItem ButtonFifteenth;
		private DevExpress.XtraBars.BarButtonItem ButtonSixteenth;
		private DevExpress.XtraBars.BarButtonItem ButtonSeventeenth;
		private DevExpress.XtraBars.BarButtonItem ButtonEighteenth;
		private DevExpress.XtraBars.BarButtonItem ButtonNineteenth;
		private DevExpress.XtraBars.BarDockControl DockLeft;
		private DevExpress.XtraBars.BarDockControl DockRight;
		private DevExpress.XtraBars.BarDockControl DockBottom;
		private DevExpress.XtraBars.BarDockControl DockFloat;
		private System.Windows.Forms.ImageList ImageList;
		private DevExpress.XtraTab.XtraTabControl TabControl;
		private DevExpress.XtraTab.XtraTabPage TabPageProfile;
		private DevExpress.XtraTab.XtraTabPage TabPageLoads;
		private DevExpress.XtraEditors.GroupControl GroupCases;
		private DevExpress.XtraGrid.GridControl CasesGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView CasesView;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnCaseName;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnCaseType;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryCombo;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnCaseValue;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnCaseNote;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit RepositoryButton;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadOne;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadTwo;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadThree;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadFour;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadFive;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadSix;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadSeven;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadEight;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadNine;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadTen;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadEleven;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadTwelve;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadThirteen;
		private DevExpress.XtraGrid.Columns.GridColumn ColumnLoadFourteen;
		private System.Windows.Forms.BindingSource CasesSource;
		private System.Windows.Forms.BindingSource LoadsSource;
		private DevExpress.XtraTab.XtraTabPage TabPageCases;
		private DevExpress.XtraEditors.GroupControl GroupDescription;
		private DevExpress.XtraEditors.ButtonEdit ButtonEditDescription;
		private DevExpress.XtraEditors.LabelControl CasesLabel;
		private DevExpress.XtraBars.BarEditItem CaseTypeItem;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryMaterial;
		private DevExpress.XtraBars.BarEditItem EditItemShape;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox RepositoryShape;
		private DevExpress.XtraBars.BarButtonItem ButtonTwenty;
		private DevExpress.XtraBars.BarButtonItem ButtonTwentyOne;
		private DevExpress.XtraBars.PopupMenu PopupMenu;
		private DevExpress.XtraBars.BarButtonItem AddLoadButton;
		private DevExpress.XtraBars.BarButtonItem ButtonTwentyThree;

		public CaseEditorControl()
		{
			InitializeComponent ();
		}

		/// <summary>
		/// true writes the fields into the module; false fills the fields from the focused node's
		/// module.
		/// </summary>
		public void SetEditMode(bool saving)
		{
			if (saving)
			{
				SaveProfileValues ();
			}
			else
			{
				LoadSelectedProfile ();
			}
		}

		public void RefreshPicture()
		{
			DiagramBox.Invalidate ();
		}

		public void RefreshView() { RefreshPicture(); }
		public void Render(Berekening_Module301 calculation) { LoadModule(calculation); }
		public void Print(Berekening_Module301 calculation) { LoadModule(calculation); }
		public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module301); }

		/// <summary>
		/// Loads the focused project node's module into the fields. When the module has no profile
		/// yet, a default one is created and the profile dialog is shown before the fields are
		/// filled.
		/// </summary>
		void LoadSelectedProfile()
		{
			Berekening_Module301 calculation = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module301;
			if (calculation == null)
			{
				return;
			}
 
			Module = calculation.module;
			AppConstants.MainForm.CurrentFrame = Module.m_frame;
			if (Module.m_prof == null)
			{
				// create a new profile
				Module.m_prof = new IProfile ();
				// Both sizes are set before the description is formatted, because the description
				// is built from m_b1 and m_tf1.
				Module.m_prof.m_tf1 = 150;
				Module.m_prof.m_b1 = 70;
                Module.m_prof.m_desc = string.Format((string)ResourceText.GetFormat(32195), Module.m_prof.m_b1, Module.m_prof.m_tf1);
				Module.m_prof.m_shape = (int)ProfileShape.enumIPE;
				Module.m_prof.m_materialtype = (int)MaterialType.enumSTEEL;
				DialogResult result = AppConstants.MainForm.ShowProfileDialog (Module.m_prof,true);
			}

			// isLoading is true only while the fields are filled from the module.
			isLoading = true;
			DescriptionEdit.Text = calculation.omschrijving;
			ButtonEditDescription.Text = Module.m_prof.m_desc;
			TextLcry.Text = string.Format((string)ResourceText.GetFormat(2693),Module.m_Lcry );
			TextLcrz.Text = string.Format((string)ResourceText.GetFormat(2693),Module.LateralBucklingLengthZ );
			TextNEd.Text = string.Format((string)ResourceText.GetFormat(2693),Module.DesignAxialForce );
			TextVEd.Text = string.Format((string)ResourceText.GetFormat(2693),Module.DesignShearForce );
			TextMyEd.Text = string.Format((string)ResourceText.GetFormat(2693),Module.DesignMomentY );
			TextMzEd.Text = string.Format((string)ResourceText.GetFormat(2693),Module.DesignMomentZ );


			Translator iKC = AppConstants.MainForm.Strings;
			// The shape list is cleared first so repeated loads do not add the items twice. An
			// item's position in the list is its index, and the last of the 15 items comes from
			// string 247.
			RepositoryShape.Items .Clear();
			int id = RepositoryShape.Items.Add (iKC.GetString (270));
			int idx = RepositoryShape.Items .Add ( iKC.GetString (271));
			int id2 = RepositoryShape.Items.Add (iKC.GetString (272));
			int id3 = RepositoryShape.Items.Add (iKC.GetString (273));
			int id4 = RepositoryShape.Items.Add (iKC.GetString (274));
			int id5 = RepositoryShape.Items.Add (iKC.GetString (275));
			int id6 = RepositoryShape.Items.Add (iKC.GetString (276));
			int id7 = RepositoryShape.Items.Add (iKC.GetString (277));
			int id8 = RepositoryShape.Items.Add (iKC.GetString (278));
			int id9 = RepositoryShape.Items.Add (iKC.GetString (279));
			int id10 = RepositoryShape.Items.Add (iKC.GetString (280));
			int id11 = RepositoryShape.Items.Add (iKC.GetString (281));
			int id12 = RepositoryShape.Items.Add (iKC.GetString (282));
			int id13 = RepositoryShape.Items.Add (iKC.GetString (283));
			int id14 = RepositoryShape.Items.Add (iKC.GetString (247));

			// The cases grid edits the frame's own combination list (the binding list wraps it).
			System.ComponentModel.BindingList<GalveZo.ICombination> combinations = new System.ComponentModel.BindingList<GalveZo.ICombination>(Module.m_frame.ICombination);
			combinations.ListChanged += OnItemListChanged;
			CasesGrid.DataSource = combinations;
			UpdateColumnCaptions ();

			isLoading = false;
		}

		/// <summary>
		/// Grid columns 3 to 17 belong to load case numbers 1 to 15; the first three columns are
		/// never touched. A column is shown only when some case has that number, and with duplicate
		/// numbers the first case's description wins.
		/// </summary>
		void UpdateColumnCaptions()
		{
			for (int col = 0; col < 15; col++)
			{
				bool found = false;
				for (int row = 0; row < Module.m_frame.ICase.Count; row++)
				{
					if (col + 1 == Module.m_frame.ICase[row].Nr)
					{
						CasesView.Columns[col + 3].Caption = string.Format((string)ResourceText.GetFormat(2693),Module.m_frame.ICase[row].NrDescription);
						found = true;
						break;
					}
				}

				// Resetting VisibleIndex puts a column shown again back in its case-number order.
				CasesView.Columns[col + 3].VisibleIndex = col + 3;
				CasesView.Columns[col + 3].Visible = found;
			}
		}

		/// <summary>
		/// Only deletions mark the project as modified and refresh it; additions and edits do
		/// nothing here.
		/// </summary>
		void OnItemListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
			{
				AppConstants.MainForm.IsModified = true;
				AppConstants.MainForm.RefreshProject ();
			}
		}

		/// <summary>
		/// Writes the edited fields back to the module and reruns the calculation unless updates
		/// are suspended.
		/// </summary>
		void SaveProfileValues()
		{
			TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
			Berekening baseCalculation = (Berekening)node.Tag;
			// Only Standard nodes are cast to Berekening_Module301, so other calculation kinds
			// return here instead of failing the cast.
			if (baseCalculation == null || baseCalculation.mod != ModuleKind.Standard )
				return;

			Berekening_Module301 calculation = (Berekening_Module301)node.Tag;
 			if (calculation == null )
				return;

			Module = calculation.module;

			DevExpress.XtraEditors.DXErrorProvider.ErrorType errorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;

			Translator iKC = AppConstants.MainForm.Strings;

			Module.m_prof.m_desc = ButtonEditDescription.Text;
			// Buckling lengths must lie between 0 and MaxValue and are truncated to whole numbers,
			// so 2.7 is stored as 2.
			Module.m_Lcry = (int)AppConstants.MainForm.ReadValue(TextLcry,(string)ResourceText.GetFormat(362936), 0, AppConstants.MainForm.MaxValue, true, errorType);
			Module.LateralBucklingLengthZ = (int)AppConstants.MainForm.ReadValue(TextLcrz,(string)ResourceText.GetFormat(362947), 0, AppConstants.MainForm.MaxValue, false, errorType);
			// Forces and moments may lie anywhere from MinValue to MaxValue and are stored without
			// rounding.
			Module.DesignAxialForce = AppConstants.MainForm.ReadValue(TextNEd, ResourceText.GetFormat(223609), AppConstants.MainForm.MinValue , AppConstants.MainForm.MaxValue, false, errorType);
			Module.DesignShearForce = AppConstants.MainForm.ReadValue(TextVEd, ResourceText.GetFormat(203366), AppConstants.MainForm.MinValue, AppConstants.MainForm.MaxValue, false, errorType);
			Module.DesignMomentY = AppConstants.MainForm.ReadValue(TextMyEd, ResourceText.GetFormat(358547), AppConstants.MainForm.MinValue, AppConstants.MainForm.MaxValue, false, errorType);
			Module.DesignMomentZ = AppConstants.MainForm.ReadValue(TextMzEd, ResourceText.GetFormat(358556), AppConstants.MainForm.MinValue, AppConstants.MainForm.MaxValue, false, errorType);

			if (!AppConstants.MainForm.SuspendUpdates )
				AppConstants.MainForm.Recalculate ();			
		}

		/// <summary>
		/// Does nothing for a null calculation or while updates are suspended.
		/// </summary>
		public void LoadModule(Berekening_Module301 calculation)
		{
			if (calculation == null || AppConstants.MainForm.SuspendUpdates)
				return;

			// The profile must be synced into the section form before the check runs, and the
			// report is rendered only after the check.
			Module301 module = calculation.module;
			Module = module;

			// update de profielen
			SyncModuleData();

			module.RunCheck ();
			RenderReport (calculation);
		}

		/// <summary>
		/// Copies the module's profile into the section form and rebuilds its section report.
		/// </summary>
		void SyncModuleData()
		{
			IProfile profile = Module.m_prof;

			// A description of exactly two numeric parts split on a lowercase 'x' resizes both
			// flanges: "70x150" gives m_b1 = m_b2 = 70 and m_tf1 = m_tf2 = 150. Any other text,
			// such as an uppercase 'X', three parts or a non-number, leaves the sizes unchanged.
			// Parsing follows the current culture.
			string[] parts = profile.m_desc.Split(new char[]{'x'});
			double width = 0;
			double thickness = 0;
			if (parts.Length == 2)
			{
				if (double.TryParse(parts[0], out width))
				{
					if (double.TryParse(parts[1], out thickness))
					{
						profile.m_tf1 = profile.m_tf2 = thickness;
						profile.m_b1 = profile.m_b2 = width;
					}
				}
 			}

			ConcreteCoverForm coverForm = AppConstants.MainForm.ValueParser;

			coverForm.displayText = profile.m_desc;						
			coverForm.SectionArea = profile.A;
			coverForm.Weight = profile.G;
			coverForm.Density = profile.m_gew;
			coverForm.ElasticModulus = profile.E;
			coverForm.Inertia = profile.m_I;
			coverForm.TopSectionModulus = profile.m_Wy_el1;
			coverForm.BottomSectionModulus = profile.m_Wy_el2;
			coverForm.baseAngle = profile.m_angle;
			coverForm.plotType = (ProfileShape) profile.m_shape;
			coverForm.ActiveTab = (MaterialType) profile.m_materialtype;
			coverForm.SelectedProduct = profile.m_materialname;
			coverForm.ProfileHeight = profile.m_h;
			coverForm.Width1 = profile.m_b1;
			coverForm.Width2 = profile.m_b2;
			coverForm.FlangeThickness1 = profile.m_tf1;
			coverForm.FlangeThickness2 = profile.m_tf2;
			coverForm.WebThickness = profile.m_tw;
			coverForm.Radius1 = profile.m_r1;
			coverForm.Radius2 = profile.m_r2;
			coverForm.Slope = profile.m_slope1;
			coverForm.Axis = profile.m_process;
			// The concrete and timber data are deep-copied, so edits in the section form do not
			// change this profile's objects.
			coverForm.ConcreteProfile = (IProfileConcrete)profile.m_concrete.DeepCopy();
			coverForm.TimberProfile = (IProfileTimber) profile.m_timber.DeepCopy();
			// The form's values were just set from the profile, so it starts unmodified before the
			// report is rebuilt.
			coverForm.IsDirty = false;
			coverForm.UpdateSectionReport ();
		}


	}
}
