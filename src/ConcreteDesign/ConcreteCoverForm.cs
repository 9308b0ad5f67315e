using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraTab;
using UtlLibrary;

namespace ConcreteDesign
{
	public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
	{
		private MainForm mainWindow;
        public CProf profile;

        public double baseAngle;
        public string displayText;
        public SectionShape plotType;
        public MaterialType ActiveTab;
        public string SelectedProduct;
        public double ProfileHeight;
        public double Width1;
        public double Width2;
        public double FlangeThickness1;
        public double FlangeThickness2;
        public double WebThickness;
        public double Radius1;
        public double Radius2;
        public double Slope;
        public BendingAxis Axis;

        public double Density;
        public double ElasticModulus;
        public bool OverrideEnabled;

        public Double SectionArea;
        public Double Weight;
        public Double TorsionalConstant;
        public Double Inertia;
        public Double AxialForce;
        public Double TopSectionModulus;
        public Double BottomSectionModulus;
        public Double RightSectionModulus;
        public Double LeftSectionModulus;

        public ContourOffsetter results;        
        private Graphics graphics;

        private ChartPainter sectionDrawer;
        private double scale;
        private double originX;
        private double originY;
        private double extentMaxX;
        private double extentMaxY;
        private double extentMinX;
        private double extentMinY;

        public int mouseX;
        public int mouseY;
        public bool IsDirty;

        private DragHandle hoveredHandle;

		public En1995Model TimberModel;
		private Boolean isReadOnly;
        public string projectPath;
		public string annexCode;
        public string designCode;

		private bool isUpdating;
        private bool bottomEdited;
        private bool isInitialized;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl titleLabel;
		private DevExpress.XtraEditors.SimpleButton PrimaryButton;
		private DevExpress.XtraEditors.SimpleButton SecondaryButton;
        public DevExpress.XtraEditors.ButtonEdit ProfilePathEdit;
		private DevExpress.XtraEditors.TextEdit nameEdit;
		private DevExpress.XtraEditors.LabelControl nameLabel;
		private ImageList iconList;
		private DevExpress.XtraEditors.ImageComboBoxEdit shapeCombo;
		private PictureBox Preview;
		private ErrorProvider errorProvider;
		private DevExpress.XtraEditors.SplitContainerControl mainSplit;
		private SplitContainer leftSplit;
		private DevExpress.XtraEditors.RadioGroup modeGroup;
		private DevExpress.XtraEditors.LabelControl widthLabel;
		private DevExpress.XtraEditors.LabelControl heightLabel;
		private DevExpress.XtraEditors.TextEdit modulusEdit;
		private DevExpress.XtraEditors.ComboBoxEdit materialCombo;
		private DevExpress.XtraEditors.ComboBoxEdit gradeCombo;
		private DevExpress.XtraEditors.LabelControl gradeLabel;
		private DevExpress.XtraEditors.TextEdit densityEdit;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private XtraTabPage generalPage;
		private XtraTabPage concretePage;
		private ImageList tabIcons;
		private DevExpress.XtraEditors.CheckEdit useSymmetryCheck;
		private DevExpress.XtraEditors.CheckEdit showGridCheck;
		private DevExpress.XtraEditors.LabelControl rotationLabel;
		private DevExpress.XtraEditors.TextEdit rotationEdit;
		private DevExpress.XtraEditors.LabelControl angleLabel;
		private DevExpress.XtraEditors.LabelControl thicknessLabel;
		private DevExpress.XtraEditors.LabelControl lengthLabel;
		private DevExpress.XtraEditors.TextEdit spanEdit;
		private DevExpress.XtraEditors.LabelControl spanLabel;
		private DevExpress.XtraEditors.LabelControl coverLabel;
		private DevExpress.XtraEditors.TextEdit coverEdit;
		private DevExpress.XtraEditors.LabelControl coverUnitLabel;
		private DevExpress.XtraEditors.LabelControl densityLabel;
		private DevExpress.XtraEditors.LabelControl modulusLabel;
		private DevExpress.XtraEditors.ComboBoxEdit modulusCombo;
		private DevExpress.XtraEditors.ComboBoxEdit yieldCombo;
		private DevExpress.XtraEditors.LabelControl yieldLabel;
		private DevExpress.XtraEditors.ComboBoxEdit ultimateCombo;
		private DevExpress.XtraEditors.CheckEdit autoSizeCheck;
		private DevExpress.XtraEditors.CheckEdit autoLoadCheck;
		private DevExpress.XtraEditors.ImageComboBoxEdit typeCombo;
		private PictureBox coverPicture;
		private SplitContainer rightSplit;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider validator;
		private DevExpress.XtraEditors.ComboBoxEdit sizeCombo;
		private DevExpress.XtraEditors.CheckEdit includeHolesCheck;
		private DevExpress.XtraEditors.LabelControl holesLabel;
		private DevExpress.XtraEditors.LabelControl holeDiameterLabel;
		private DevExpress.XtraEditors.TextEdit holeDiameterEdit;
		private DevExpress.XtraEditors.TextEdit holeSpacingEdit;
		private DevExpress.XtraEditors.LabelControl holeSpacingLabel;
		private DevExpress.XtraEditors.ButtonEdit creepResultEdit;
		private DevExpress.XtraEditors.LabelControl holeUnitLabel;
		private DevExpress.XtraEditors.CheckedComboBoxEdit holeTypesCombo;
		private DevExpress.XtraEditors.CheckedComboBoxEdit boltTypesCombo;
		private GroupBox loadGroup;
		private GroupBox supportGroup;
		private GroupBox anchorGroup;
		private GroupBox detailGroup;
		private DevExpress.XtraEditors.LabelControl supportLabel;
		private DevExpress.XtraEditors.ComboBoxEdit supportCombo;
		private DevExpress.XtraEditors.LabelControl supportTypeLabel;
		private DevExpress.XtraEditors.ComboBoxEdit supportTypeCombo;
		private DevExpress.XtraEditors.LabelControl loadLabel;
		private DevExpress.XtraEditors.ButtonEdit loadPathEdit;
		private DevExpress.XtraEditors.ButtonEdit anchorPathEdit;
		private DevExpress.XtraEditors.TextEdit anchorEdit;
		private DevExpress.XtraEditors.LabelControl anchorLabel;
		private DevExpress.XtraEditors.LabelControl boltLabel;
		private DevExpress.XtraEditors.LabelControl countLabel;
		private DevExpress.XtraEditors.SpinEdit countSpin;
		private DevExpress.XtraEditors.LabelControl boltSizeLabel;
		private DevExpress.XtraEditors.CheckedComboBoxEdit boltSizesCombo;
		private DevExpress.XtraEditors.LabelControl edgeLabel;
		private DevExpress.XtraEditors.LabelControl edgeDistanceLabel;
		private DevExpress.XtraEditors.CheckedComboBoxEdit edgeSizesCombo;
		private DevExpress.XtraEditors.LabelControl pitchLabel;
		private DevExpress.XtraEditors.TextEdit pitchEdit;
		private DevExpress.XtraEditors.LabelControl gageLabel;
		private DevExpress.XtraEditors.ComboBoxEdit gageCombo;
		private DevExpress.XtraEditors.LabelControl pitchUnitLabel;
		private DevExpress.XtraEditors.ComboBoxEdit pitchCombo;
		private DevExpress.XtraEditors.LabelControl finishLabel;
		private DevExpress.XtraEditors.LabelControl finishTypeLabel;
		private DevExpress.XtraEditors.LabelControl weldLabel;
		private DevExpress.XtraEditors.TextEdit weldEdit;
		private DevExpress.XtraEditors.LabelControl weldSizeLabel;
		private DevExpress.XtraEditors.RadioGroup weldModeGroup;
		private SplitContainer bottomSplit;
		private DevExpress.XtraEditors.LabelControl reportLabel;
		private DevExpress.XtraEditors.ComboBoxEdit reportCombo;
		private DevExpress.XtraEditors.LabelControl reportTypeLabel;
		private DevExpress.XtraEditors.CheckEdit includeNotesCheck;
		private DevExpress.XtraEditors.ComboBoxEdit notesCombo;
		private DevExpress.XtraEditors.LabelControl notesLabel;
		private DevExpress.XtraEditors.ComboBoxEdit languageCombo;
		private DevExpress.XtraEditors.LabelControl languageLabel;
		private DevExpress.XtraEditors.LabelControl unitsLabel;
		private DevExpress.XtraEditors.ComboBoxEdit unitsCombo;
		private DevExpress.XtraEditors.ComboBoxEdit precisionCombo;
		private DevExpress.XtraEditors.ComboBoxEdit roundingCombo;
		private DevExpress.XtraEditors.ComboBoxEdit scaleCombo;
		private DevExpress.XtraEditors.LabelControl scaleLabel;
		private DevExpress.XtraTab.XtraTabControl detailTabs;
		private DevExpress.XtraTab.XtraTabPage loadTab;
		private DevExpress.XtraTab.XtraTabPage supportTab;
		private DevExpress.XtraTab.XtraTabPage weldTab;
		private DevExpress.XtraTab.XtraTabPage reportTab;
		private DevExpress.XtraEditors.LabelControl sideLabel;
		private DevExpress.XtraEditors.ButtonEdit aggregateEdit;
		private DevExpress.XtraEditors.ButtonEdit cementEdit;
		private DevExpress.XtraEditors.ButtonEdit admixtureEdit;
		private DevExpress.XtraEditors.ButtonEdit waterEdit;
		private DevExpress.XtraEditors.TextEdit plateThicknessEdit;
		private DevExpress.XtraEditors.LabelControl plateThicknessLabel;
		private DevExpress.XtraEditors.LabelControl plateWidthLabel;
		private DevExpress.XtraEditors.LabelControl plateLengthLabel;
		private DevExpress.XtraEditors.TextEdit plateLengthEdit;
		private DevExpress.XtraEditors.LabelControl plateUnitLabel;
		private DevExpress.XtraEditors.LabelControl plateNoteLabel;
		private DevExpress.XtraEditors.TextEdit plateNoteEdit;
		private DevExpress.XtraEditors.LabelControl plateCountLabel;
		private ImageList plateIcons;
		private DevExpress.XtraTab.XtraTabPage extraTab;
		private DevExpress.XtraEditors.LabelControl extraLabel;
		private DevExpress.XtraEditors.LabelControl extraNoteLabel;
		private DevExpress.XtraEditors.CheckedComboBoxEdit extraOptionsCombo;
		private DevExpress.XtraEditors.ComboBoxEdit extraChoiceCombo;
		private DevExpress.XtraEditors.GroupControl optionsGroup;
		private DevExpress.XtraEditors.ComboBoxEdit optionOneCombo;
		private DevExpress.XtraEditors.ComboBoxEdit optionTwoCombo;
		private DevExpress.XtraEditors.ComboBoxEdit optionThreeCombo;
		private DevExpress.XtraEditors.ComboBoxEdit concreteGradeComboBox;
		private DevExpress.XtraEditors.CheckEdit optionCheck;
		private DevExpress.XtraEditors.LabelControl optionOneLabel;
		private DevExpress.XtraEditors.LabelControl optionTwoLabel;
		private DevExpress.XtraEditors.LabelControl optionThreeLabel;
		private DevExpress.XtraEditors.LabelControl optionFourLabel;
		private DevExpress.XtraEditors.ButtonEdit exposureClassEdit;
		private DevExpress.Utils.ToolTipController toolTips;
		private DevExpress.XtraEditors.ComboBoxEdit finalCombo;

        /// <summary>
        /// Created with the form so it is non-null from construction on.
        /// </summary>
        public GalveZo.IProfileConcrete ConcreteProfile = new GalveZo.IProfileConcrete();

        private HelperInfo helper = new HelperInfo();
        private DrawMode currentDrawMode;
        private CProfdata profileData;

        private ContourPoint[] contourPartsA;
        private int contourPartsACount;
        private ContourPoint[] contourPartsB;
        private int contourPartsBCount;
        private ContourPoint[] contourPartsC;
        private int contourPartsCCount;
        private ContourPoint[] bottomPoints;
        private int bottomCount;

        private InputDialog inputDialog = new InputDialog(0, 0);
        private InputValidator noteForm = new InputValidator();

        /// <summary>
        /// Created with the form, like ConcreteProfile, so it is non-null from construction on.
        /// </summary>
        public GalveZo.IProfileTimber TimberProfile = new GalveZo.IProfileTimber();
        private bool autoRefresh = true;
        private double maxLimit = 9.999999e+06;
        private double minLimit = -9.999999e+06;
        /// <summary>
        /// Public so the owner can change the error levels. By default primary checks report as
        /// Critical and secondary checks as Warning.
        /// </summary>
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType ErrorLevelPrimary = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType ErrorLevelSecondary = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
        private float MarkerWidth = 7;
        private float MarkerHeight = 3;
        private float MarkerSize = 4;
        /// <summary>
        /// TopLoads, BottomLoads and Material are built inline, before the constructor body runs,
        /// so they exist even while InitializeComponent is executing.
        /// </summary>
        public SectionSolver TopLoads = new SectionSolver();
        public SectionSolver BottomLoads = new SectionSolver();
        public Material Material = new Material();

        public ConcreteCoverForm(MainForm mainForm)
		{
	  		// Controls must exist before anything below touches the form, so this call stays
	  		// first.
	  		InitializeComponent();
			
			mainWindow = mainForm;

            // Needs mainWindow already assigned, since the profile is built from the main form's
            // profile list.
            profile = new CProf(mainWindow.Profiles);

            // Starting section values. Width2 and FlangeThickness2 begin equal to Width1 and FlangeThickness1 (200 and 200, 15 and
            // 15), so the two widths and the two flange thicknesses agree when the dialog first opens.
            ProfileHeight = 300;
			Width1 = 200;
			Width2 = 200;
			FlangeThickness1 = 15;
			FlangeThickness2 = 15;
			WebThickness = 10;
			Radius1 = 0;
			Radius2 = 20;
			Slope = 0;
			baseAngle = 0;

			plotType = SectionShape.Standard;
			ActiveTab = MaterialType.GeneralTab; 
			SelectedProduct = "";

            // The annex is read once, here. Only this constructor builds the design model, so this
            // form keeps the annex that was current when it was created.
            AnnexCode annex = mainForm.Project.m_AnnexCode;
            // Chained assignment: the main form's DesignModel and TimberModel point to the same
            // En1995Model instance. The main form keeps this model after the dialog closes.
            mainForm.DesignModel = TimberModel = new En1995Model(Application.StartupPath, annex, AppConstants.MainForm.translator, AppConstants.MainForm.Profiles);
		}
        /// <summary>
        /// Opens the editor for the active tab. Each editor is created on first use and cached on
        /// the main form, so its state carries over between openings and between dialogs. Tabs
        /// other than the general and section tabs do nothing.
        /// </summary>
        private void HandlePathEditClick(object sender, MouseEventArgs e)
		{
			if(ActiveTab == MaterialType.GeneralTab)
			{
				if(mainWindow.GeneralEditor == null)
				{
					mainWindow.GeneralEditor = new ItemEditorForm(mainWindow,ActiveTab);
				}
				// The current path text is passed in so the editor opens on the name already
				// entered.
				mainWindow.GeneralEditor.SelectedName = ProfilePathEdit.Text;
				if(mainWindow.GeneralEditor.ShowDialog() == DialogResult.OK)
				{ 
					// An OK with an empty name is ignored: the path text stays as it was and
					// OnProfileNameEntered is not raised.
					if(mainWindow.GeneralEditor.SelectedName.Length > 0)
					{
						ProfilePathEdit.Text = mainWindow.GeneralEditor.SelectedName;
						OnProfileNameEntered(sender,e);
					}
				}
			}
            else if (ActiveTab == MaterialType.SectionTab)
			{
				if(mainWindow.SectionEditor == null)
				{
					mainWindow.SectionEditor = new ItemEditorForm(mainWindow,ActiveTab);
				}
				mainWindow.SectionEditor.SelectedName = ProfilePathEdit.Text;
				// The name is read only after OK, because && short-circuits; a cancelled editor
				// never changes the form.
				if(mainWindow.SectionEditor.ShowDialog() == DialogResult.OK && mainWindow.SectionEditor.SelectedName.Length > 0)
				{
					// Only a pick from the section editor switches the shape to Custom, and
					// plotType must be set before SelectShapeIndex reads it. The new name is
					// applied after that, and OnProfileNameEntered is raised last so it sees both
					// the shape and the name.
					plotType = SectionShape.Custom;
					SelectShapeIndex();
					ProfilePathEdit.Text = mainWindow.SectionEditor.SelectedName;
					OnProfileNameEntered(sender,e);
				}
			}
		}

		/// <summary>
		/// Clears the general editor's selection only. If that editor was never created or has no
		/// selection, this does nothing and creates nothing.
		/// </summary>
		public void ClearSelectedItems()
		{
			if(mainWindow.GeneralEditor != null)
			{
				if(mainWindow.GeneralEditor.SelectedItems != null)
				{
					mainWindow.GeneralEditor.SelectedItems = null;
					// RefreshSelection runs only when a selection was actually cleared.
					mainWindow.GeneralEditor.RefreshSelection();
				}
			}
		}

		/// <summary>
		/// Always targets the general editor, whatever the active tab. Unlike ClearSelectedItems,
		/// it creates the editor if needed, so a selection can be stored before the editor is first
		/// shown.
		/// </summary>
		public void SetSelectedItems(System.Collections.Generic.List<Int32> selectedItems)
		{
			if(mainWindow.GeneralEditor == null)
			{
				mainWindow.GeneralEditor = new ItemEditorForm(mainWindow, MaterialType.GeneralTab);
			}
			// The caller's list reference is stored as given, not copied.
			mainWindow.GeneralEditor.SelectedItems = selectedItems;
			mainWindow.GeneralEditor.RefreshSelection();
		}


    }
}
