using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// The state and services of the main window that its parts and the panels use: the document,
	/// the report fonts and margins, the panels, the dialogs and the names the code gives them.
	/// </summary>
	public partial class MainForm
	{
		// The document and the calculation services.
		public SData CalculationData = new SData();
		public Project Project;
		public MainForm.ReportWriter Builder;
		public ConfigStore Config;
		public CheckMode Mode2;
		public En1995Model CalcEngine;
		public En1995Model DesignModel;
		public En1991Calculations Calculations = new En1991Calculations();
		public AnnexCodeProvider AnnexCodes;
		public SectionCalculator Context;
		public SectionCalculator Calculator;
		public PrintPagesDialog OptionsForm;
		public ItemEditorForm GeneralEditor;
		public ItemEditorForm SectionEditor;
		public InputDialog PromptDialog;
		public DragCurrentInfo DragCurrent;
		public ScreenPoint canvasClickPosition;
		public LoadFactorDialog LoadFactorForm = new LoadFactorDialog();
		/// <summary>The column calculation (Module1 or its Module104 sheet) of the focused node.</summary>
		private Module1 Calculation => (ProjectTree.FocusedNode?.Tag as Berekening_Module104)?.module ?? (ProjectTree.FocusedNode?.Tag as Berekening_Module1)?.module1;
		public IFrame2d CurrentFrame { get => Frame; set => Frame = value; }
		public double Position { get => PointX; set => PointX = value; }
		public List<NamedValue> Warnings = new List<NamedValue>();
		public bool m_DefaultLoadingProvides;
		public int PageOffset;
		public PageSelectForm moduleLoader;
		private ProfileManager profileManager;
		private InputDialog valueDialog;
		private TextEntryDialog textDialog;
		private HistoryList recentHistory;
		private List<ProgramEntry> programNodes = new List<ProgramEntry>();
		private CopyBuffer copyBuffer;
		private List<SegmentModel> kl_models = new List<SegmentModel>();
		private List<SectionSolver> sectionSolvers = new List<SectionSolver>();
		private SystemStatus systemStatus;
		private TreeListNode rootNode;
		private TreeListNode lastFocusedNode;
		private CalcKind currentMode;
		private CalcKind displayedMode;
		private readonly Stack<SData> undoStates = new Stack<SData>();
		private readonly Stack<SData> redoStates = new Stack<SData>();
		internal static string profileFolderName = "";

		// The panels, created on first use by OnFocusedNodeChanged.
		private ProjectInfoControl generalView;
		private ConcreteReportControl chartView;
		private ButtonEditorControl gridView;
		private Module103Panel module103Panel;
		private MatrixView matrixView;
		private ConcreteDesignPanel detailGridView;
		private WeldParameterEditor module201Panel;
		private Module202Panel module202Panel;
		private ConnectionEditor listGridView;
		private ProfileEditorControl importView;
		private CalculationReportView exportView;
		private BoltConnectionEditor module206Panel;
		private Module207Panel module207Panel;
		private Module209Panel module209Panel;
		private BeamDiagramControl module210Panel;
		private AnchorBoltReportControl filterView;
		private CaseEditorControl logView;
		private SetupPanel helpView;
		private ItemListControl aboutView;
		private OptionsPanel module304Panel;
		private Module305Panel module305Panel;
		private Module306Panel module306Panel;
		private ImageView imageView;
		private WallDesignPanel formulaView;
		private Module403Panel module403Panel;
		private Module404Panel module404Panel;
		private GraphEditorControl module501Panel;
		private Module502Panel module502Panel;
		private Module503Panel module503Panel;
		private Module504Panel module504Panel;
		private Module505Panel module505Panel;
		private Module901Panel budgetView;

		// Plain state of the window.
		private string AppTitle = Application.ProductName;
		private string versionText = Application.ProductVersion;
		private string ReportTitle = "";
		private string ReportSubtitle = "";
		private string sourcePath = "";
		private string storedValue = "";
		private string tempFilePath = "";
		private string historyFilePath = "";
		public string MetafilePath = "";
		private string skinCaptionPrefix = "\u2022 ";
		private string note = "";
		private string ErrorMessage = "", ErrorCaption = "", ErrorHint = "";
		private bool modified, isDocumentOpen, isReadOnly, canEdit, isSilent, isRendered, suppressPreview, suppressAlerts;
		private bool hasPrintableItems, hasErrors, hasWarnings, hasInformation, hasCopy, buildingTree, isUpdatingTree, showingNode;
		private bool eventsEnabled = true, historyDisabled, includeFormInPdf, decimalComma, updatingSkins, highlighted;
		private int lastPageIndex = -1, calculationImageIndex, projectImageIndex, programImageIndex, groupImageIndex;
		private int firstIndex, lastIndex;
		private Cursor previousCursor;
		private LoadLabelMode labelMode;
		public Orientation2 DiagramOrientation;
		public double PointX;
		public double NodeSize = 6, BeamWidth = 4;

		/// <summary>Open bounds of a value range: a bound equal to these means no limit on that side.</summary>
		public double UpperBound = double.MaxValue;
		public double LowerBound = double.MinValue;

		// Report fonts, colours and margins (1/100 inch).
		public Font BodyFont = new Font("Arial", 9f);
		public Font HeadingFont = new Font("Arial", 11f, FontStyle.Bold);
		public Font TitleFont = new Font("Arial", 14f, FontStyle.Bold);
		public Font SubheadingFont = new Font("Arial", 10f, FontStyle.Bold);
		public Font SectionFont = new Font("Arial", 10f, FontStyle.Bold | FontStyle.Underline);
		public Font DescriptionFont = new Font("Arial", 9f, FontStyle.Italic);
		public Font SmallFont = new Font("Arial", 7f);
		public Font boldFont = new Font("Arial", 9f, FontStyle.Bold);
		public Font markedFont = new Font("Arial", 9f, FontStyle.Bold | FontStyle.Italic);
		public Font warningFont = new Font("Arial", 9f, FontStyle.Bold);
		public Font LabelFont { get; set; } = new Font("Arial", 8f);
		public Font HighlightFont { get; set; } = new Font("Arial", 8f, FontStyle.Bold);
		public Color accentColor = Color.FromArgb(0, 84, 147);
		public Color warningColor = Color.FromArgb(192, 0, 0);
		public Color headerColor = Color.FromArgb(220, 230, 241);
		private float leftMargin = 0f, unitWidth = 100f, topMargin = 0f, footerTop = 1000f, footerBottom = 1050f;

		// Drawing sizes of the dimension lines, labels and load symbols (pixels); a distributed load is
		// drawn loadMagnitudeScale high at its larger end, and stacked loads one such height apart.
		private float arrowLength = 8f, dotSize = 3f;
		private float loadMagnitudeScale = 20f, arrowHeadLength = 8f, arrowHeadHalfWidth = 3f, arrowShaftHalfWidth = 1f;
		public float ArrowLength = 8f, SymbolSize = 10f, MomentRadius = 12f, MomentWidth = 2f;
		public float LabelOffset = 4f, LabelHeight = 12f, LabelOffsetX = 4f, LabelOffsetY = 4f;

		// The names other files give to the members above.
		public LanguageStrings Strings => translator;
		public Project ProjectSettings { get => Project; set => Project = value; }
		public TreeList CalculationTree => ProjectTree;
		public TreeList ProjectExplorer => ProjectTree;
		public TreeList treeList => ProjectTree;
		public TreeList TreeList => ProjectTree;
		public ConcreteCoverForm ValueParser => CurrentProfile;
		public AnnexCodeProvider AnnexProvider { get => AnnexCodes; set => AnnexCodes = value; }
		public AnnexCodeProvider SafetyFactors => AnnexCodes;
		public LoadFactorDialog CombinationDialog => LoadFactorForm;
		public CheckMode CurrentMode => Mode2;
		public CheckMode ActiveCheckMode => Mode2;
		public Font BoldFont => boldFont;
		public Font SubHeadingFont => SubheadingFont;
		public Font SubtitleFont => SubheadingFont;
		public double MaxNumber => UpperBound;
		public double MaxValue => UpperBound;
		public double MaximumValue => UpperBound;
		public double m_maxValue => UpperBound;
		public double MinValue => LowerBound;
		public double MinimumValue => LowerBound;
		public string ExportFilePath => MetafilePath;
		public string DocumentFileName => MetafilePath;
		public Control TitleControl => detailsGroup;
		public Control DescriptionLabel => detailsGroup;
		public Control FileNameControl => detailsGroup;
		public Control ProjectPage => generalView;
		public InputDialog InputPrompt { get => PromptDialog; set => PromptDialog = value; }
		public InputDialog InputAnchor { get => PromptDialog; set => PromptDialog = value; }
		public InputDialog DragStart { get => PromptDialog; set => PromptDialog = value; }
		public InputDialog PromptLocation { get => PromptDialog; set => PromptDialog = value; }
		public InputDialog m_mlp { get => PromptDialog; set => PromptDialog = value; }
		public InputDialog GeselectedePuntOmschrijving { get => PromptDialog; set => PromptDialog = value; }
		public NewProfileDialog ProfileDialog;
		private HistoryList recentFiles => recentHistory;

		/// <summary>True while a document is being read, so the panels do not react to the values they are given.</summary>
		public bool IsLoading => isUpdatingTree;
		public bool IsLoadingProject => IsLoading;
		public bool IsUpdating => IsLoading;
		public bool IsBusy => IsLoading;
		public bool SuspendUpdates => IsLoading;
		public bool m_init => IsLoading;
		public bool IsReadingDocument => IsLoading;
		public bool IsModified { get => Modified; set => Modified = value; }
		public bool DataChanged { get => Modified; set => Modified = value; }

		/// <summary>Reads the number of an editor, checks it against the range and marks the editor when it lies outside.</summary>
		public double ReadNumber(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType) => ValidateRange(editor, label, lower, upper, clearErrors, errorType);
		public double ReadValue(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType) => ValidateRange(editor, label, lower, upper, clearErrors, errorType);
		public double ValidateDouble(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType) => ValidateRange(editor, label, lower, upper, clearErrors, errorType);
		public double CheckTextEdit(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType) => ValidateRange(editor, label, lower, upper, clearErrors, errorType);
		public double ParseValue(TextEdit editor, string label, double lower, double upper, bool clearErrors, ErrorType errorType) => ValidateRange(editor, label, lower, upper, clearErrors, errorType);

		/// <summary>The number an editor holds, read with either decimal separator; an empty or unreadable text gives 0.</summary>
		private double ValidateRange(TextEdit editor, bool clearErrors)
		{
			if (clearErrors)
			{
				errorProvider.SetError(editor, null, ErrorType.None);
			}
			return ParseDecimal(editor.Text);
		}

		/// <summary>Shows the message beside the editor.</summary>
		private void AssignError(TextEdit editor, string message)
		{
			errorProvider.SetError(editor, message, ErrorType.Critical);
		}

		/// <summary>Shows a message beside a control of a panel.</summary>
		public void ErrorDialog(Control control, string message)
		{
			errorProvider.SetError(control, message, ErrorType.Critical);
		}

		public void ClearErrors()
		{
			errorProvider.ClearErrors();
		}

		/// <summary>The input of the current calculation changed: mark the document and rebuild the preview.</summary>
		public void Recalculate()
		{
			// The preview reads the panel's input back, and a panel's read step may ask for a
			// recalculation again: that inner call has nothing more to do.
			if (isUpdatingTree || recalculating)
			{
				return;
			}
			recalculating = true;
			try
			{
				canEdit = false;
				UpdatePreview();
			}
			finally
			{
				recalculating = false;
			}
			if (!isReadOnly)
			{
				MarkModified();
			}
		}
		private bool recalculating;
		public void RecalculateAll() => Recalculate();
		public void RequestCalculation() => Recalculate();
		public void InputChanged() => Recalculate();
		public void OnValuesChanged() => Recalculate();
		public void UpdateResults() => Recalculate();
		public void RefreshResults() => Recalculate();
		public void RefreshResults(bool refresh) => Recalculate();
		public void Refresh_() => Recalculate();
		public void RefreshProject() => Recalculate();
		public void UpdateProject() => Recalculate();
		public void RedrawModel() => Recalculate();
		public void UpdateDrawing() => Recalculate();
		public void VisualiseerHele() => Recalculate();
		public void profileChanged() => Recalculate();
		public void ApplyGraphPercentageMax() => NewPage();
		public void StartCalculation() => Recalculate();
		public void RefreshAll() => Recalculate();

		/// <summary>Redraws the panel and the preview of the current calculation.</summary>
		public void RefreshViews()
		{
			if (ProjectTree.FocusedNode != null && displayedMode != CalcKind.none)
			{
				RefreshView();
			}
		}

		/// <summary>The data changed: keep the state after the change for undo, and mark the document.</summary>
		public void MarkModified()
		{
			SaveFocusedNodeAsUndo();
			Modified = true;
		}
		public void MarkChanged() => MarkModified();

		/// <summary>Keeps a copy of the project as it is now, after a change, for undo: the top of
		/// undoStates is the current state. A recalculation keeps its copy once the preview is rebuilt.</summary>
		public void SaveFocusedNodeAsUndo()
		{
			if (CalculationData == null || isUpdatingTree || showingNode || recalculating)
			{
				return;
			}
			ReloadTree();
			undoStates.Push((SData)CalculationData.DeepCopy());
			redoStates.Clear();
		}

		/// <summary>A new, reset or opened document: its undo history starts with it as it is now.</summary>
		private void StartUndoHistory()
		{
			undoStates.Clear();
			SaveFocusedNodeAsUndo();
		}

		/// <summary>Goes back to the state kept before the current one (Ctrl+Z).</summary>
		public void Undo()
		{
			if (undoStates.Count > 1)
			{
				redoStates.Push(undoStates.Pop());
				Restore(undoStates.Peek());
			}
		}

		/// <summary>Goes forward to the state undone last (Ctrl+Y).</summary>
		public void Redo()
		{
			if (redoStates.Count > 0)
			{
				undoStates.Push(redoStates.Pop());
				Restore(undoStates.Peek());
			}
		}

		/// <summary>Makes a copy of a kept state the document (the kept one stays as it was). The node
		/// focused before stays focused where the state has a node of the same kind in its place.</summary>
		private void Restore(SData state)
		{
			int focused = CalculationData.stree.FindIndex(node => node.berekening == ProjectTree.FocusedNode?.Tag);
			bool kept = focused >= 0 && focused < state.stree.Count && state.stree[focused].berekening.mod == CalculationData.stree[focused].berekening.mod;
			CalculationData = (SData)state.DeepCopy();
			displayedMode = CalcKind.none;
			RebuildTreeView(kept ? focused : 0);
			Modified = true;
		}

		/// <summary>Rebuilds the tree from the document (CalculationData.stree).</summary>
		private void LoadExplorer(bool keepFocus) => RebuildTreeView();

		/// <summary>Writes the tree back into the document before it is saved.</summary>
		private void UpdateCalculationData(bool beforeSave) => ReloadTree();
		/// <summary>Before a report, a node is shown once where no node of its kind has been shown in this
		/// window: a module's panel, which prints its calculations, is made when a node of its kind is
		/// first shown (an opened document shows none). A panel already made keeps its input.</summary>
		private void UpdateSystemData(bool beforeReport)
		{
			ReloadTree();
			TreeListNode focused = ProjectTree.FocusedNode;
			bool shown = false;
			void Show(IEnumerable<TreeListNode> nodes) { foreach (TreeListNode node in nodes) { if (node.Tag is Berekening calculation && !shownKinds.Contains(calculation.mod)) { ProjectTree.SetFocusedNode(node); shown = true; } Show(node.Nodes); } }
			Show(ProjectTree.Nodes);
			if (shown)
			{
				ProjectTree.SetFocusedNode(focused);
			}
		}
		/// <summary>The kinds of the nodes shown in this window.</summary>
		private readonly HashSet<CalcKind> shownKinds = new HashSet<CalcKind>();

		/// <summary>A new or reopened window: an empty document.</summary>
		private void InitializeData()
		{
			if (CalculationData == null)
			{
				CalculationData = new SData();
			}
			AnnexCodes = new AnnexCodeProvider(translator, Project.m_AnnexCode);
			Context = Calculator = new SectionCalculator(translator, Project.m_AnnexCode);
		}

		private void ResetData()
		{
			CalculationData = new SData();
			ResetTree();
		}

		/// <summary>The data folder changed: the profile catalogue is read again from it.</summary>
		private void ResetWorkspace()
		{
			Profiles = new SectionCatalog(GetSettingsFilePath());
			UpdateProfileList();
		}

		private void UpdateProfileList() => RefreshViews();

		private void UpdateView()
		{
			UpdateItemStates();
			if (ProjectTree.FocusedNode != null)
			{
				OnFocusedNodeChanged(ProjectTree, null);
			}
		}

		private void ApplyOptions() => RefreshViews();

		private void UpdateState() => Modified = true;

		/// <summary>Shows in the header whether the checks of the preview hold.</summary>
		private void UpdateStatus()
		{
			infoLabel.Text = hasErrors ? translator.GetText(4506) : translator.GetText(4505);
			placeholderImage.Image = hasErrors ? StatusIcons.bCritical : hasWarnings ? StatusIcons.bInformation : StatusIcons.bOk;
		}

		/// <summary>A fresh metafile path for a drawing that goes into the report.</summary>
		private void PrepareExport()
		{
			if (File.Exists(MetafilePath))
			{
				File.Delete(MetafilePath);
			}
		}
		public void PrepareMetafile() => PrepareExport();
		public void InitMetafile() => PrepareExport();
		public void PrepareExportFile() => PrepareExport();
		public string GetDocumentName() { PrepareExport(); return MetafilePath; }
		public void ClearMetafile() => PrepareExport();
		public void DeleteMetafile() => PrepareExport();
		public void RemoveMetaFileBeheerReport_Paint() => PrepareExport();
		public void SetGdiMapMode() { }

		/// <summary>Starts a new page of the report.</summary>
		public void NewPage() => Builder.NewPage();
		public void StartNewPage() => NewPage();
		public void NewReportPage() => NewPage();
		public void InsertPageBreak() => NewPage();
		public void StartNewReport() => NewPage();
		public void PrintTitleBlock() => WriteHeader();
		public void AffdrukEenPaginaCurveDia() => NewPage();
		public void PrepareRTF_doorsnedes() => PrepareExport();

		/// <summary>Renames the focused calculation in the tree and in the header.</summary>
		public void SetTitle(string caption, string text)
		{
			TreeListNode node = ProjectTree.FocusedNode;
			if (node != null && text.Length > 0)
			{
				node.SetValue(0, text);
				((Berekening)node.Tag).omschrijving = text;
			}
			detailsGroup.Text = text;
		}
		public void SetCaption(string caption, string text) => SetTitle(caption, text);
		public void SetNodeText(string caption, string text) => SetTitle(caption, text);
		public void SetSourceFile(string caption, string text) => SetTitle(caption, text);
		public void SetTextValue(string caption, string text) => SetTitle(caption, text);
		public void UpdateCaption(string caption, string text) => SetTitle(caption, text);
		public void UpdateFocusedNodeText(string caption, string text) => SetTitle(caption, text);
		public void UpdateTitle(string caption, string text) => SetTitle(caption, text);
		public void RenameSelectedNode(string caption, string text) => SetTitle(caption, text);

		/// <summary>Moves the focused calculation to the top of its group.</summary>
		public void MoveItemToTop()
		{
			TreeListNode node = ProjectTree.FocusedNode;
			if (node != null && node.ParentNode != null && ProjectTree.GetNodeIndex(node) > 0)
			{
				ProjectTree.SetNodeIndex(node, 0);
				Modified = true;
			}
		}

		private void OnMoveItemUp(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			TreeListNode node = ProjectTree.FocusedNode;
			if (node != null && node.ParentNode != null)
			{
				int index = ProjectTree.GetNodeIndex(node);
				if (index > 0)
				{
					ProjectTree.SetNodeIndex(node, index - 1);
					SaveFocusedNodeAsUndo();
					Modified = true;
				}
			}
		}

		/// <summary>Deletes the focused calculation (not the project root).</summary>
		private void OnDeleteItem(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			TreeListNode node = ProjectTree.FocusedNode;
			if (node != null && node.ParentNode != null && ((Berekening)node.Tag).mod != CalcKind.Program)
			{
				ProjectTree.DeleteNode(node);
				SaveFocusedNodeAsUndo();
				Modified = true;
			}
		}

		/// <summary>Adds a calculation of the chosen kind under the program node and selects it.</summary>
		private void SelectModule(ModuleKind kind)
		{
			Berekening calculation = CreateCalculation(kind);
			TreeListNode parent = lastFocusedNode ?? rootNode;
			TreeListNode node = ProjectTree.AppendNode(new object[] { calculation.omschrijving, 1 }, parent);
			node.Tag = calculation;
			node.ImageIndex = node.StateImageIndex = node.SelectImageIndex = calculationImageIndex;
			ProjectTree.ExpandAll();
			ProjectTree.SetFocusedNode(node);
			SaveFocusedNodeAsUndo();
		}

		/// <summary>Lengths of the longitudinal bars of a beam, for the marks where bars end. The frame
		/// model keeps no bar lengths, so a beam has none.</summary>
		private List<double> renewSC(int beamIndex) => new List<double>();

		/// <summary>Checks that this machine can run the program: a 64-bit process where the profile
		/// asks for it, and a runtime at the required level. It grants nothing.</summary>
		private void CheckSystemRequirements()
		{
			systemStatus = SystemStatus.Ok;
			if (Environment.Version.Major < profileManager.RequiredLevel)
			{
				systemStatus = SystemStatus.RequirementsNotMet;
			}
			else if (IntPtr.Size * 8 < profileManager.SystemLevel * 2)
			{
				systemStatus = SystemStatus.WrongPlatform;
			}
		}

		/// <summary>Chooses the panel that draws into a picture box of a panel (frame canvas kinds).</summary>
		public void SetDrawingTarget(Control target, MainForm.ItemKind kind)
		{
			drawingTarget = target;
			drawingKind = kind;
			target.Invalidate();
		}
		private Control drawingTarget;
		private MainForm.ItemKind drawingKind;

		/// <summary>The profile editor, as panels call it: EditProfile.</summary>
		public DialogResult ShowProfileDialog(IProfile profile, bool isNew) => EditProfile(profile, isNew);

		public void Lock() => isReadOnly = true;
		public void FocusMainForm() => Activate();
		public void SetBoltRowsValid(bool valid) => hasErrors = !valid;
		/// <summary>A panel stored its calculation's input: the document changed.</summary>
		public void Toegevoegd_berekening_forUI() => MarkModified();

		/// <summary>The ring segments of a model that BuildReportPages prints as a table.</summary>
		private sealed class SegmentModel
		{
			public List<CalcEngine.cStoreBasetoBeadCenter> store_basetocenter = new List<CalcEngine.cStoreBasetoBeadCenter>();
			public int count_storebasetocenter;
		}

		/// <summary>Result lines sorted with the largest unity check first.</summary>
		private sealed class SortComparers
		{
			public static readonly SortComparers Instance = new SortComparers();
			internal int CompareResults(NamedValue first, NamedValue second) => second.Value.CompareTo(first.Value);
		}
	}
}
