using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

namespace ConcreteDesign
{
	public partial class MainForm
	{
		// The main window's controls: bars with the command items, the project tree, the panel
		// area and the report preview.
		private BarManager barManager;
		private BarManager ribbonManager;
		private Bar mainMenu;
		private Bar toolBar;
		private Bar statusBar;
		private BarSubItem fileMenu;
		private BarSubItem viewMenu;
		private BarSubItem helpMenu;
		private BarSubItem exportSubItem;
		private BarSubItem skinMenuItem;
		private BarSubItem dataFolderMenu;
		private BarButtonItem newItem;
		private BarButtonItem openItem;
		private BarButtonItem saveItem;
		private BarButtonItem saveAsItem;
		private BarButtonItem closeItem;
		private BarButtonItem exitItem;
		private BarButtonItem printItem;
		private BarButtonItem pdfItem;
		private BarButtonItem printPreviewItem;
		private BarButtonItem optionsItem;
		private BarButtonItem profileItem;
		private BarButtonItem paintStyleButton;
		private BarButtonItem helpItem;
		private BarButtonItem aboutItem;
		private BarButtonItem mergeItem;
		private BarButtonItem dockPanelItem;
		private BarButtonItem localFolderItem;
		private BarButtonItem standardFolderItem;
		private BarButtonItem sharedFolderItem;
		private BarButtonItem customFolderItem;
		private BarButtonItem addItemButton;
		private BarButtonItem moveUpButton;
		private BarButtonItem deleteItemButton;
		private BarButtonItem replaceButton;
		private BarButtonItem refreshButton;
		private BarButtonItem actionButton1;
		private BarButtonItem actionButton2;
		private BarButtonItem actionButton3;
		private BarButtonItem actionButton4;
		private BarButtonItem actionButton5;
		private BarButtonItem actionButton6;
		private BarButtonItem actionButton7;
		private BarButtonItem actionButton8;
		private BarStaticItem fileNameItem;
		private BarStaticItem modifiedStatusItem;
		public BarStaticItem statusCoordinates;
		public BarCheckItem OptionCheckItem;
		private BarListItem recentFilesList;
		private PopupControlContainer recentFilesPopup;
		private DockManager dockManager;
		private DockPanel dockPanel;
		public TreeList ProjectTree;
		private SplitContainerControl splitContainer;
		private PrintControl printControl;
		public GroupControl detailsGroup;
		public LabelControl infoLabel;
		public PictureBox placeholderImage;
		private DXErrorProvider errorProvider;
		private AlertControl Notifier;
		private ImageCollection Images;
		private ImageCollection skinImages;
		private ImageCollection defaultImages;

		/// <summary>
		/// Builds the main window. AppConstants.MainForm and Services are set first, because the
		/// panels and dialogs built here and later read them.
		/// </summary>
		public MainForm()
		{
			AppConstants.MainForm = this;
			AppConstants.Services = this;
			translator = new LanguageStrings();
			Project = new GalveZo.Project();
			profileManager = new ProfileManager(GetSettingsFilePath());
			InitializeComponent();
			labelOffset = 4f;
			pinLength = 12f;
			gapSize = 3f;
			baseSize = 10f;
			filledShapes = new System.Collections.Generic.List<PathSegment>();
			SelectedLoad = SelectedCase = DefaultBeam = -1;
			tempFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "temp.xbf");
			MetafilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "report.emf");
			Load += OnProfileLoad;
		}

		/// <summary>
		/// As the window loads: asks for the user's profile when none is chosen (closing the prompt
		/// closes the window, which ends the program), then reads what that profile's folder holds.
		/// </summary>
		private void OnProfileLoad(object sender, EventArgs e)
		{
			EnsureProfileSelected();
			if (!profileManager.HasSelection())
			{
				return;
			}
			Config = new ConfigStore(GetSettingsFilePath() + "settings.ini");
			historyFilePath = GetSettingsFilePath() + "history.txt";
			InitializeCulture();
			DetectDecimalSeparator();
			Profiles = new SectionCatalog(GetSettingsFilePath());
			CalcEngine = new En1995Model(Application.StartupPath, Project.m_AnnexCode, translator, Profiles);
			CurrentProfile = new ConcreteCoverForm(this);
			OptionsForm = new PrintPagesDialog(this);
			moduleLoader = new PageSelectForm();
			valueDialog = new InputDialog(0, 0);
			textDialog = new TextEntryDialog("");
			RestoreWindowBounds();
			PopulateSkinMenu();
			recentHistory = new HistoryList(recentFilesList.Strings);
			LoadLines(recentHistory);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			Text = AppTitle;
			Size = new Size(1280, 860);
			KeyPreview = true;

			Images = new ImageCollection();
			skinImages = new ImageCollection();
			defaultImages = new ImageCollection();
			Images.Images.Add(StatusIcons.bInformation);

			barManager = ribbonManager = new BarManager();
			barManager.BeginInit();
			barManager.Form = this;
			barManager.Categories.Add(new BarManagerCategory(StringTable.GetFormat(243047)));
			barManager.Categories.Add(new BarManagerCategory(StringTable.GetFormat(243056)));

			newItem = Command(248, OnNewDocumentClick);
			openItem = Command(249, OnOpenDocumentClick);
			saveItem = Command(250, OnSaveClick);
			saveItem.ItemShortcut = new BarShortcut(Keys.Control | Keys.S);
			saveAsItem = Command(251, OnSaveAsClick);
			closeItem = Command(252, OnCloseDocumentClick);
			exitItem = Command(253, OnExitClick);
			printItem = Command(254, OnFirstCommandClick);
			pdfItem = Command(255, OnCommandTwoClick);
			printPreviewItem = Command(256, OnCommandThreeClick);
			optionsItem = Command(257, ShowOptionsForm);
			profileItem = Command(258, ShowProfileDialog);
			paintStyleButton = Command(259, OnPaintStyleClick);
			helpItem = Command(260, OnHelpClick);
			aboutItem = Command(261, OnAboutClick);
			mergeItem = Command(262, ShowAboutBox);
			dockPanelItem = Command(263, TogglePanelVisibility);
			localFolderItem = Command(264, SetStateFirst);
			standardFolderItem = Command(265, SetStateSecond);
			sharedFolderItem = Command(266, SetStateThird);
			customFolderItem = Command(267, SetStateFourth);
			addItemButton = Command(268, (s, e) => OnRefreshRequested(s, e));
			moveUpButton = Command(269, OnMoveItemUp);
			deleteItemButton = Command(282, OnDeleteItem);
			replaceButton = Command(283, OnEmptyItemClick);
			refreshButton = Command(284, (s, e) => RefreshView());
			actionButton1 = addItemButton;
			actionButton2 = deleteItemButton;
			actionButton3 = moveUpButton;
			actionButton4 = saveItem;
			actionButton5 = saveAsItem;
			actionButton6 = newItem;
			actionButton7 = openItem;
			actionButton8 = replaceButton;
			// The commands on the open document and on its calculations; UpdateItemStates
			// enables them only while a document is open.
			foreach (BarItem item in new BarItem[] { saveItem, closeItem, printItem, pdfItem, printPreviewItem })
				item.Category = barManager.Categories[0];
			foreach (BarItem item in new BarItem[] { addItemButton, moveUpButton, deleteItemButton, replaceButton, refreshButton })
				item.Category = barManager.Categories[1];

			OptionCheckItem = new BarCheckItem { Caption = translator.GetText(285) };
			barManager.Items.Add(OptionCheckItem);
			recentFilesList = new BarListItem { Caption = translator.GetText(286) };
			recentFilesList.ListItemClick += OpenRecentItem;
			barManager.Items.Add(recentFilesList);
			recentFilesPopup = new PopupControlContainer();
			skinMenuItem = new BarSubItem { Caption = translator.GetText(287) };
			barManager.Items.Add(skinMenuItem);
			exportSubItem = new BarSubItem { Caption = translator.GetText(288) };
			barManager.Items.Add(exportSubItem);
			exportSubItem.AddItem(printItem);
			exportSubItem.AddItem(pdfItem);
			exportSubItem.AddItem(printPreviewItem);
			dataFolderMenu = new BarSubItem { Caption = translator.GetText(289) };
			barManager.Items.Add(dataFolderMenu);
			foreach (BarItem item in new BarItem[] { localFolderItem, standardFolderItem, sharedFolderItem, customFolderItem })
				dataFolderMenu.AddItem(item);

			fileMenu = new BarSubItem { Caption = translator.GetText(290) };
			foreach (BarItem item in new BarItem[] { newItem, openItem, saveItem, saveAsItem, recentFilesList, closeItem, exportSubItem, exitItem })
				fileMenu.AddItem(item);
			viewMenu = new BarSubItem { Caption = translator.GetText(291) };
			foreach (BarItem item in new BarItem[] { optionsItem, profileItem, dataFolderMenu, OptionCheckItem, skinMenuItem, paintStyleButton, dockPanelItem })
				viewMenu.AddItem(item);
			helpMenu = new BarSubItem { Caption = translator.GetText(292) };
			foreach (BarItem item in new BarItem[] { helpItem, aboutItem, mergeItem })
				helpMenu.AddItem(item);
			foreach (BarItem item in new BarItem[] { fileMenu, viewMenu, helpMenu })
				barManager.Items.Add(item);

			mainMenu = new Bar { Text = "MainMenu", DockStyle = BarDockStyle.Top };
			toolBar = new Bar { Text = "Tools", DockStyle = BarDockStyle.Top };
			statusBar = new Bar { Text = "Status", DockStyle = BarDockStyle.Bottom };
			barManager.Bars.Add(mainMenu);
			barManager.Bars.Add(toolBar);
			barManager.Bars.Add(statusBar);
			barManager.MainMenu = mainMenu;
			barManager.StatusBar = statusBar;
			foreach (BarItem item in new BarItem[] { fileMenu, viewMenu, helpMenu })
				mainMenu.ItemLinks.Add(item);
			foreach (BarItem item in new BarItem[] { newItem, openItem, saveItem, addItemButton, moveUpButton, deleteItemButton, refreshButton, printPreviewItem, printItem, pdfItem })
				toolBar.ItemLinks.Add(item);
			fileNameItem = new BarStaticItem();
			modifiedStatusItem = new BarStaticItem();
			statusCoordinates = new BarStaticItem();
			foreach (BarItem item in new BarItem[] { fileNameItem, modifiedStatusItem, statusCoordinates })
			{
				barManager.Items.Add(item);
				statusBar.ItemLinks.Add(item);
			}

			dockManager = new DockManager { Form = this };
			dockPanel = new DockPanel { Dock = DockStyle.Left, Width = 280 };
			ProjectTree = new TreeList { Dock = DockStyle.Fill };
			ProjectTree.Columns.Add(new TreeListColumn { Caption = translator.GetText(172), Visible = true });
			ProjectTree.SelectImageList = Images;
			ProjectTree.FocusedNodeChanged += OnFocusedNodeChanged;
			dockPanel.Controls.Add(ProjectTree);

			splitContainer = new SplitContainerControl { Dock = DockStyle.Fill, Orientation = Orientation.Vertical, Size = new Size(1000, 800), FixedPanel = FixedPanel.Panel1, SplitterDistance = 560 };
			detailsGroup = new GroupControl { Dock = DockStyle.Top, Height = 44 };
			infoLabel = new LabelControl { Location = new Point(40, 20), AutoSize = true };
			placeholderImage = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Location = new Point(8, 18), Size = new Size(24, 24) };
			detailsGroup.Controls.Add(infoLabel);
			detailsGroup.Controls.Add(placeholderImage);
			printControl = new PrintControl { Dock = DockStyle.Fill };
			splitContainer.Panel2.Controls.Add(printControl);
			splitContainer.Panel2.Controls.Add(detailsGroup);
			errorProvider = new DXErrorProvider();
			Notifier = new AlertControl();
			Notifier.ButtonClick += OpenDocument;

			Controls.Add(splitContainer);
			Controls.Add(dockPanel);
			barManager.EndInit();

			Load += OnFormLoad;
			Shown += OnRefreshData;
			FormClosing += OnFormClosing;
			KeyDown += HandleUndoRedoKeys;
			ResumeLayout(false);
		}

		/// <summary>A command item of the bars, with its caption and click handler.</summary>
		private BarButtonItem Command(int captionId, ItemClickEventHandler handler)
		{
			BarButtonItem item = new BarButtonItem(barManager, translator.GetText(captionId));
			item.ItemClick += handler;
			return item;
		}
	}
}
