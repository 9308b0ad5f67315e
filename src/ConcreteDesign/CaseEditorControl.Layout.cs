namespace ConcreteDesign
{
	using DevExpress.XtraEditors;
	
	using System.Windows.Forms;
	
	using DevExpress.XtraBars;
	
	using System.Drawing;
	
	
	/// <summary>
	/// Defines the <see cref="CaseEditorControl" />
	/// </summary>
	public partial class CaseEditorControl : DevExpress.XtraEditors.XtraUserControl
	{
		
		/// <summary>
		/// The method InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaseEditorControl));
			DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
			MainPanel = new DevExpress.XtraEditors.PanelControl();
			TabControl = new DevExpress.XtraTab.XtraTabControl();
			TabPageProfile = new DevExpress.XtraTab.XtraTabPage();
			GroupDescription = new DevExpress.XtraEditors.GroupControl();
			GroupDimensions = new DevExpress.XtraEditors.GroupControl();
			TextNEd = new DevExpress.XtraEditors.TextEdit();
			LabelNEd = new DevExpress.XtraEditors.LabelControl();
			LabelLcrz = new DevExpress.XtraEditors.LabelControl();
			LabelLcry = new DevExpress.XtraEditors.LabelControl();
			LabelVEd = new DevExpress.XtraEditors.LabelControl();
			TextMyEd = new DevExpress.XtraEditors.TextEdit();
			TextVEd = new DevExpress.XtraEditors.TextEdit();
			TextMzEd = new DevExpress.XtraEditors.TextEdit();
			LabelMyEd = new DevExpress.XtraEditors.LabelControl();
			LabelWidth = new DevExpress.XtraEditors.LabelControl();
			LabelDescription = new DevExpress.XtraEditors.LabelControl();
			LabelHeight = new DevExpress.XtraEditors.LabelControl();
			GroupMaterial = new DevExpress.XtraEditors.GroupControl();
			TextLcry = new DevExpress.XtraEditors.TextEdit();
			LabelSection = new DevExpress.XtraEditors.LabelControl();
			LabelSectionValue = new DevExpress.XtraEditors.LabelControl();
			LabelSectionUnit = new DevExpress.XtraEditors.LabelControl();
			TextLcrz = new DevExpress.XtraEditors.TextEdit();
			LabelTitle = new DevExpress.XtraEditors.LabelControl();
			LabelMzEd = new DevExpress.XtraEditors.LabelControl();
			TabPageLoads = new DevExpress.XtraTab.XtraTabPage();
			GroupSection = new DevExpress.XtraEditors.GroupControl();
			ButtonEditDescription = new DevExpress.XtraEditors.ButtonEdit();
			CasesLabel = new DevExpress.XtraEditors.LabelControl();
			DiagramBox = new System.Windows.Forms.PictureBox();
			StandaloneDock = new DevExpress.XtraBars.StandaloneBarDockControl();
			TabPageCases = new DevExpress.XtraTab.XtraTabPage();
			GroupCases = new DevExpress.XtraEditors.GroupControl();
			CasesGrid = new DevExpress.XtraGrid.GridControl();
			CasesView = new DevExpress.XtraGrid.Views.Grid.GridView();
			ColumnCaseName = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnCaseType = new DevExpress.XtraGrid.Columns.GridColumn();
			RepositoryCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			ColumnCaseValue = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnCaseNote = new DevExpress.XtraGrid.Columns.GridColumn();
			RepositoryButton = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			ColumnLoadOne = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadTwo = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadThree = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadFour = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadFive = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadSix = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadSeven = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadEight = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadNine = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadTen = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadEleven = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadTwelve = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadThirteen = new DevExpress.XtraGrid.Columns.GridColumn();
			ColumnLoadFourteen = new DevExpress.XtraGrid.Columns.GridColumn();
			BarManager = new DevExpress.XtraBars.BarManager(components);
			PopupMenu = new DevExpress.XtraBars.PopupMenu(components);
			AddLoadButton = new DevExpress.XtraBars.BarButtonItem();
			ButtonTwentyThree = new DevExpress.XtraBars.BarButtonItem();
			MainBar = new DevExpress.XtraBars.Bar();
			ButtonSeventeenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonEighteenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonNineteenth = new DevExpress.XtraBars.BarButtonItem();
			CaseTypeItem = new DevExpress.XtraBars.BarEditItem();
			RepositoryMaterial = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			EditItemShape = new DevExpress.XtraBars.BarEditItem();
			RepositoryShape = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			DockLeft = new DevExpress.XtraBars.BarDockControl();
			DockRight = new DevExpress.XtraBars.BarDockControl();
			DockBottom = new DevExpress.XtraBars.BarDockControl();
			DockFloat = new DevExpress.XtraBars.BarDockControl();
			ImageList = new System.Windows.Forms.ImageList(components);
			ButtonThirteenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonFourteenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonFifteenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonSixteenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonTwenty = new DevExpress.XtraBars.BarButtonItem();
			ButtonTwentyOne = new DevExpress.XtraBars.BarButtonItem();
			ButtonNinth = new DevExpress.XtraBars.BarButtonItem();
			ButtonTenth = new DevExpress.XtraBars.BarButtonItem();
			ButtonPrimary = new DevExpress.XtraBars.BarButtonItem();
			ButtonSecondary = new DevExpress.XtraBars.BarButtonItem();
			ButtonThird = new DevExpress.XtraBars.BarButtonItem();
			ButtonFourth = new DevExpress.XtraBars.BarButtonItem();
			MenuSubItem = new DevExpress.XtraBars.BarSubItem();
			ButtonFifth = new DevExpress.XtraBars.BarButtonItem();
			ButtonSixth = new DevExpress.XtraBars.BarButtonItem();
			ButtonSeventh = new DevExpress.XtraBars.BarButtonItem();
			ButtonEighth = new DevExpress.XtraBars.BarButtonItem();
			ButtonEleventh = new DevExpress.XtraBars.BarButtonItem();
			ButtonTwelfth = new DevExpress.XtraBars.BarButtonItem();
			DockTop = new DevExpress.XtraBars.BarDockControl();
			CasesSource = new System.Windows.Forms.BindingSource(components);
			LoadsSource = new System.Windows.Forms.BindingSource(components);
			((System.ComponentModel.ISupportInitialize)(DescriptionEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(MainPanel)).BeginInit();
			MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(TabControl)).BeginInit();
			TabControl.SuspendLayout();
			TabPageProfile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(GroupDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(GroupDimensions)).BeginInit();
			GroupDimensions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(TextNEd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TextMyEd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TextVEd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TextMzEd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(GroupMaterial)).BeginInit();
			GroupMaterial.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(TextLcry.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(TextLcrz.Properties)).BeginInit();
			TabPageLoads.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(GroupSection)).BeginInit();
			GroupSection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(ButtonEditDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(DiagramBox)).BeginInit();
			TabPageCases.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(GroupCases)).BeginInit();
			GroupCases.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(CasesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(CasesView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(BarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(PopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryMaterial)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryShape)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(CasesSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(LoadsSource)).BeginInit();
			base.SuspendLayout();
			// 
			// DescriptionEdit
			// 
			DescriptionEdit.Location = new System.Drawing.Point(13, 36);
			DescriptionEdit.Name = ResourceText.GetFormat(194082);
			DescriptionEdit.Properties.LookAndFeel.SkinName = ResourceText.GetFormat(316929);
			DescriptionEdit.Size = new System.Drawing.Size(366, 20);
			DescriptionEdit.TabIndex = 60;
			DescriptionEdit.EditValueChanged += new System.EventHandler(OnTitleEditChanged);
			DescriptionEdit.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// MainPanel
			// 
			MainPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			MainPanel.Controls.Add(TabControl);
			MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			MainPanel.Location = new System.Drawing.Point(0, 0);
			MainPanel.Name = ResourceText.GetFormat(272139);
			MainPanel.Size = new System.Drawing.Size(703, 462);
			MainPanel.TabIndex = 178;
			// 
			// TabControl
			// 
			TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			TabControl.Location = new System.Drawing.Point(2, 2);
			TabControl.Name = ResourceText.GetFormat(177334);
			TabControl.SelectedTabPage = TabPageProfile;
			TabControl.Size = new System.Drawing.Size(699, 458);
			TabControl.TabIndex = 204;
			TabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			TabPageProfile,
			TabPageLoads,
			TabPageCases});
			// 
			// TabPageProfile
			// 
			TabPageProfile.Controls.Add(GroupDescription);
			TabPageProfile.Controls.Add(GroupDimensions);
			TabPageProfile.Controls.Add(GroupMaterial);
			TabPageProfile.Controls.Add(LabelMzEd);
			TabPageProfile.Controls.Add(DescriptionEdit);
			TabPageProfile.Name = ResourceText.GetFormat(60362);
			TabPageProfile.Size = new System.Drawing.Size(694, 432);
			TabPageProfile.Text = ResourceText.GetFormat(177429);
			// 
			// GroupDescription
			// 
			GroupDescription.Location = new System.Drawing.Point(14, 86);
			GroupDescription.Name = ResourceText.GetFormat(207669);
			GroupDescription.Size = new System.Drawing.Size(366, 214);
			GroupDescription.TabIndex = 200;
			GroupDescription.Text = ResourceText.GetFormat(194150);
			// 
			// GroupDimensions
			// 
			GroupDimensions.Controls.Add(TextNEd);
			GroupDimensions.Controls.Add(LabelNEd);
			GroupDimensions.Controls.Add(LabelLcrz);
			GroupDimensions.Controls.Add(LabelLcry);
			GroupDimensions.Controls.Add(LabelVEd);
			GroupDimensions.Controls.Add(TextMyEd);
			GroupDimensions.Controls.Add(TextVEd);
			GroupDimensions.Controls.Add(TextMzEd);
			GroupDimensions.Controls.Add(LabelMyEd);
			GroupDimensions.Controls.Add(LabelWidth);
			GroupDimensions.Controls.Add(LabelDescription);
			GroupDimensions.Controls.Add(LabelHeight);
			GroupDimensions.Location = new System.Drawing.Point(417, 144);
			GroupDimensions.Name = ResourceText.GetFormat(224924);
			GroupDimensions.Size = new System.Drawing.Size(173, 132);
			GroupDimensions.TabIndex = 195;
			GroupDimensions.Text = ResourceText.GetFormat(196629);
			// 
			// TextNEd
			// 
			TextNEd.Location = new System.Drawing.Point(74, 32);
			TextNEd.Margin = new System.Windows.Forms.Padding(2);
			TextNEd.Name = ResourceText.GetFormat(225062);
			TextNEd.Properties.Appearance.Options.UseTextOptions = true;
			TextNEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextNEd.Size = new System.Drawing.Size(42, 20);
			TextNEd.TabIndex = 183;
			TextNEd.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// LabelNEd
			// 
			LabelNEd.Location = new System.Drawing.Point(16, 35);
			LabelNEd.Margin = new System.Windows.Forms.Padding(2);
			LabelNEd.Name = ResourceText.GetFormat(188846);
			LabelNEd.Size = new System.Drawing.Size(19, 13);
			LabelNEd.TabIndex = 180;
			LabelNEd.Text = ResourceText.GetFormat(223609);
			// 
			// LabelLcrz
			// 
			LabelLcrz.Location = new System.Drawing.Point(16, 83);
			LabelLcrz.Margin = new System.Windows.Forms.Padding(2);
			LabelLcrz.Name = ResourceText.GetFormat(188878);
			LabelLcrz.Size = new System.Drawing.Size(26, 13);
			LabelLcrz.TabIndex = 181;
			LabelLcrz.Text = ResourceText.GetFormat(367042);
			// 
			// LabelLcry
			// 
			LabelLcry.Location = new System.Drawing.Point(16, 107);
			LabelLcry.Margin = new System.Windows.Forms.Padding(2);
			LabelLcry.Name = ResourceText.GetFormat(188910);
			LabelLcry.Size = new System.Drawing.Size(25, 13);
			LabelLcry.TabIndex = 182;
			LabelLcry.Text = ResourceText.GetFormat(358556);
			// 
			// LabelVEd
			// 
			LabelVEd.Location = new System.Drawing.Point(132, 59);
			LabelVEd.Margin = new System.Windows.Forms.Padding(2);
			LabelVEd.Name = ResourceText.GetFormat(198914);
			LabelVEd.Size = new System.Drawing.Size(12, 13);
			LabelVEd.TabIndex = 191;
			LabelVEd.Text = ResourceText.GetFormat(214210);
			// 
			// TextMyEd
			// 
			TextMyEd.Location = new System.Drawing.Point(74, 80);
			TextMyEd.Margin = new System.Windows.Forms.Padding(2);
			TextMyEd.Name = ResourceText.GetFormat(359194);
			TextMyEd.Properties.Appearance.Options.UseTextOptions = true;
			TextMyEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextMyEd.Size = new System.Drawing.Size(42, 20);
			TextMyEd.TabIndex = 184;
			TextMyEd.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// TextVEd
			// 
			TextVEd.Location = new System.Drawing.Point(74, 56);
			TextVEd.Margin = new System.Windows.Forms.Padding(2);
			TextVEd.Name = ResourceText.GetFormat(203749);
			TextVEd.Properties.Appearance.Options.UseTextOptions = true;
			TextVEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextVEd.Size = new System.Drawing.Size(42, 20);
			TextVEd.TabIndex = 190;
			TextVEd.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// TextMzEd
			// 
			TextMzEd.Location = new System.Drawing.Point(74, 104);
			TextMzEd.Margin = new System.Windows.Forms.Padding(2);
			TextMzEd.Name = ResourceText.GetFormat(359142);
			TextMzEd.Properties.Appearance.Options.UseTextOptions = true;
			TextMzEd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextMzEd.Size = new System.Drawing.Size(42, 20);
			TextMzEd.TabIndex = 185;
			TextMzEd.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// LabelMyEd
			// 
			LabelMyEd.Location = new System.Drawing.Point(16, 59);
			LabelMyEd.Margin = new System.Windows.Forms.Padding(2);
			LabelMyEd.Name = ResourceText.GetFormat(272941);
			LabelMyEd.Size = new System.Drawing.Size(18, 13);
			LabelMyEd.TabIndex = 189;
			LabelMyEd.Text = ResourceText.GetFormat(203366);
			// 
			// LabelWidth
			// 
			LabelWidth.Location = new System.Drawing.Point(132, 35);
			LabelWidth.Margin = new System.Windows.Forms.Padding(2);
			LabelWidth.Name = ResourceText.GetFormat(193661);
			LabelWidth.Size = new System.Drawing.Size(12, 13);
			LabelWidth.TabIndex = 186;
			LabelWidth.Text = ResourceText.GetFormat(214210);
			// 
			// LabelDescription
			// 
			LabelDescription.Location = new System.Drawing.Point(132, 107);
			LabelDescription.Margin = new System.Windows.Forms.Padding(2);
			LabelDescription.Name = ResourceText.GetFormat(49451);
			LabelDescription.Size = new System.Drawing.Size(20, 13);
			LabelDescription.TabIndex = 188;
			LabelDescription.Text = ResourceText.GetFormat(214316);
			// 
			// LabelHeight
			// 
			LabelHeight.Location = new System.Drawing.Point(132, 83);
			LabelHeight.Margin = new System.Windows.Forms.Padding(2);
			LabelHeight.Name = ResourceText.GetFormat(192646);
			LabelHeight.Size = new System.Drawing.Size(20, 13);
			LabelHeight.TabIndex = 187;
			LabelHeight.Text = ResourceText.GetFormat(214316);
			// 
			// GroupMaterial
			// 
			GroupMaterial.Controls.Add(TextLcry);
			GroupMaterial.Controls.Add(LabelSection);
			GroupMaterial.Controls.Add(LabelSectionValue);
			GroupMaterial.Controls.Add(LabelSectionUnit);
			GroupMaterial.Controls.Add(TextLcrz);
			GroupMaterial.Controls.Add(LabelTitle);
			GroupMaterial.Location = new System.Drawing.Point(417, 39);
			GroupMaterial.Name = ResourceText.GetFormat(367051);
			GroupMaterial.Size = new System.Drawing.Size(173, 86);
			GroupMaterial.TabIndex = 196;
			GroupMaterial.Text = ResourceText.GetFormat(367098);
			// 
			// TextLcry
			// 
			TextLcry.Location = new System.Drawing.Point(75, 31);
			TextLcry.Margin = new System.Windows.Forms.Padding(2);
			TextLcry.Name = ResourceText.GetFormat(363072);
			TextLcry.Properties.Appearance.Options.UseTextOptions = true;
			TextLcry.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextLcry.Size = new System.Drawing.Size(41, 20);
			TextLcry.TabIndex = 150;
			TextLcry.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// LabelSection
			// 
			LabelSection.Location = new System.Drawing.Point(17, 34);
			LabelSection.Margin = new System.Windows.Forms.Padding(2);
			LabelSection.Name = ResourceText.GetFormat(179737);
			LabelSection.Size = new System.Drawing.Size(24, 13);
			LabelSection.TabIndex = 151;
			LabelSection.Text = ResourceText.GetFormat(362936);
			// 
			// LabelSectionValue
			// 
			LabelSectionValue.Location = new System.Drawing.Point(133, 34);
			LabelSectionValue.Margin = new System.Windows.Forms.Padding(2);
			LabelSectionValue.Name = ResourceText.GetFormat(177787);
			LabelSectionValue.Size = new System.Drawing.Size(16, 13);
			LabelSectionValue.TabIndex = 152;
			LabelSectionValue.Text = ResourceText.GetFormat(188654);
			// 
			// LabelSectionUnit
			// 
			LabelSectionUnit.Location = new System.Drawing.Point(17, 58);
			LabelSectionUnit.Margin = new System.Windows.Forms.Padding(2);
			LabelSectionUnit.Name = ResourceText.GetFormat(181439);
			LabelSectionUnit.Size = new System.Drawing.Size(23, 13);
			LabelSectionUnit.TabIndex = 174;
			LabelSectionUnit.Text = ResourceText.GetFormat(362947);
			// 
			// TextLcrz
			// 
			TextLcrz.Location = new System.Drawing.Point(75, 55);
			TextLcrz.Margin = new System.Windows.Forms.Padding(2);
			TextLcrz.Name = ResourceText.GetFormat(363099);
			TextLcrz.Properties.Appearance.Options.UseTextOptions = true;
			TextLcrz.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			TextLcrz.Size = new System.Drawing.Size(41, 20);
			TextLcrz.TabIndex = 173;
			TextLcrz.TextChanged += new System.EventHandler(OnCancelEdit);
			// 
			// LabelTitle
			// 
			LabelTitle.Location = new System.Drawing.Point(133, 58);
			LabelTitle.Margin = new System.Windows.Forms.Padding(2);
			LabelTitle.Name = ResourceText.GetFormat(183621);
			LabelTitle.Size = new System.Drawing.Size(16, 13);
			LabelTitle.TabIndex = 175;
			LabelTitle.Text = ResourceText.GetFormat(188654);
			// 
			// LabelMzEd
			// 
			LabelMzEd.Location = new System.Drawing.Point(14, 18);
			LabelMzEd.Margin = new System.Windows.Forms.Padding(2);
			LabelMzEd.Name = ResourceText.GetFormat(367121);
			LabelMzEd.Size = new System.Drawing.Size(61, 13);
			LabelMzEd.TabIndex = 192;
			LabelMzEd.Text = ResourceText.GetFormat(367172);
			// 
			// TabPageLoads
			// 
			TabPageLoads.Controls.Add(GroupSection);
			TabPageLoads.Name = ResourceText.GetFormat(60387);
			TabPageLoads.Size = new System.Drawing.Size(694, 432);
			TabPageLoads.Text = ResourceText.GetFormat(367197);
			// 
			// GroupSection
			// 
			GroupSection.Controls.Add(ButtonEditDescription);
			GroupSection.Controls.Add(CasesLabel);
			GroupSection.Controls.Add(DiagramBox);
			GroupSection.Controls.Add(StandaloneDock);
			GroupSection.Dock = System.Windows.Forms.DockStyle.Fill;
			GroupSection.Location = new System.Drawing.Point(0, 0);
			GroupSection.Name = ResourceText.GetFormat(334085);
			GroupSection.ShowCaption = false;
			GroupSection.Size = new System.Drawing.Size(694, 432);
			GroupSection.TabIndex = 203;
			GroupSection.Text = ResourceText.GetFormat(334085);
			// 
			// ButtonEditDescription
			// 
			ButtonEditDescription.Location = new System.Drawing.Point(215, 44);
			ButtonEditDescription.Name = ResourceText.GetFormat(321285);
			ButtonEditDescription.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			ButtonEditDescription.Size = new System.Drawing.Size(154, 20);
			ButtonEditDescription.TabIndex = 202;
			ButtonEditDescription.TextChanged += new System.EventHandler(OnCancelEdit);
			ButtonEditDescription.MouseClick += new System.Windows.Forms.MouseEventHandler(OnProfileClick);
			// 
			// CasesLabel
			// 
			CasesLabel.Location = new System.Drawing.Point(135, 47);
			CasesLabel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			CasesLabel.Name = ResourceText.GetFormat(174987);
			CasesLabel.Size = new System.Drawing.Size(56, 13);
			CasesLabel.TabIndex = 203;
			CasesLabel.Text = ResourceText.GetFormat(175034);
			// 
			// DiagramBox
			// 
			DiagramBox.Dock = System.Windows.Forms.DockStyle.Fill;
			DiagramBox.Location = new System.Drawing.Point(2, 28);
			DiagramBox.Name = ResourceText.GetFormat(363387);
			BarManager.SetPopupContextMenu(DiagramBox, PopupMenu);
			DiagramBox.Size = new System.Drawing.Size(690, 402);
			DiagramBox.TabIndex = 200;
			DiagramBox.TabStop = false;
			DiagramBox.Paint += new System.Windows.Forms.PaintEventHandler(OnDiagramPaint);
			DiagramBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnDiagramMouseUp);
			DiagramBox.MouseDown += new System.Windows.Forms.MouseEventHandler(OnDiagramMouseDown);
			DiagramBox.MouseMove += new System.Windows.Forms.MouseEventHandler(OnDiagramMouseMove);
			// 
			// StandaloneDock
			// 
			StandaloneDock.CausesValidation = false;
			StandaloneDock.Dock = System.Windows.Forms.DockStyle.Top;
			StandaloneDock.Location = new System.Drawing.Point(2, 2);
			StandaloneDock.Margin = new System.Windows.Forms.Padding(0);
			StandaloneDock.Name = ResourceText.GetFormat(367220);
			StandaloneDock.Size = new System.Drawing.Size(690, 26);
			StandaloneDock.Text = ResourceText.GetFormat(367220);
			// 
			// TabPageCases
			// 
			TabPageCases.Controls.Add(GroupCases);
			TabPageCases.Name = ResourceText.GetFormat(180561);
			TabPageCases.Size = new System.Drawing.Size(694, 432);
			TabPageCases.Text = ResourceText.GetFormat(197341);
			// 
			// GroupCases
			// 
			GroupCases.Controls.Add(CasesGrid);
			GroupCases.Dock = System.Windows.Forms.DockStyle.Fill;
			GroupCases.Location = new System.Drawing.Point(0, 0);
			GroupCases.Name = ResourceText.GetFormat(197290);
			GroupCases.Size = new System.Drawing.Size(694, 432);
			GroupCases.TabIndex = 4;
			GroupCases.Text = ResourceText.GetFormat(197341);
			// 
			// CasesGrid
			// 
			CasesGrid.Cursor = System.Windows.Forms.Cursors.Default;
			CasesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			CasesGrid.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.Edit.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.First.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.Last.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			CasesGrid.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			CasesGrid.Location = new System.Drawing.Point(2, 21);
			CasesGrid.MainView = CasesView;
			CasesGrid.MenuManager = BarManager;
			CasesGrid.Name = ResourceText.GetFormat(197364);
			CasesGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			RepositoryCombo,
			RepositoryButton});
			CasesGrid.Size = new System.Drawing.Size(690, 409);
			CasesGrid.TabIndex = 1;
			CasesGrid.UseEmbeddedNavigator = true;
			CasesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			CasesView});
			// 
			// CasesView
			// 
			CasesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			ColumnCaseName,
			ColumnCaseType,
			ColumnCaseValue,
			ColumnCaseNote,
			ColumnLoadOne,
			ColumnLoadTwo,
			ColumnLoadThree,
			ColumnLoadFour,
			ColumnLoadFive,
			ColumnLoadSix,
			ColumnLoadSeven,
			ColumnLoadEight,
			ColumnLoadNine,
			ColumnLoadTen,
			ColumnLoadEleven,
			ColumnLoadTwelve,
			ColumnLoadThirteen,
			ColumnLoadFourteen});
			CasesView.GridControl = CasesGrid;
			CasesView.Name = ResourceText.GetFormat(197409);
			CasesView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			CasesView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			CasesView.OptionsCustomization.AllowColumnMoving = false;
			CasesView.OptionsCustomization.AllowFilter = false;
			CasesView.OptionsCustomization.AllowQuickHideColumns = false;
			CasesView.OptionsCustomization.AllowSort = false;
			CasesView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			CasesView.OptionsView.ShowGroupPanel = false;
			// 
			// ColumnCaseName
			// 
			ColumnCaseName.FieldName = ResourceText.GetFormat(192470);
			ColumnCaseName.MaxWidth = 30;
			ColumnCaseName.MinWidth = 30;
			ColumnCaseName.Name = ResourceText.GetFormat(197448);
			ColumnCaseName.Visible = true;
			ColumnCaseName.VisibleIndex = 0;
			ColumnCaseName.Width = 30;
			// 
			// ColumnCaseType
			// 
			ColumnCaseType.ColumnEdit = RepositoryCombo;
			ColumnCaseType.FieldName = ResourceText.GetFormat(197035);
			ColumnCaseType.Name = ResourceText.GetFormat(197461);
			ColumnCaseType.Visible = true;
			ColumnCaseType.VisibleIndex = 2;
			ColumnCaseType.Width = 38;
			// 
			// RepositoryCombo
			// 
			RepositoryCombo.AutoHeight = false;
			RepositoryCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			RepositoryCombo.Items.AddRange(new object[] {
			ResourceText.GetFormat(197476),
			ResourceText.GetFormat(197483),
			ResourceText.GetFormat(197506)});
			RepositoryCombo.Name = ResourceText.GetFormat(197539);
			RepositoryCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// ColumnCaseValue
			// 
			ColumnCaseValue.FieldName = ResourceText.GetFormat(192475);
			ColumnCaseValue.Name = ResourceText.GetFormat(197616);
			ColumnCaseValue.Visible = true;
			ColumnCaseValue.VisibleIndex = 1;
			ColumnCaseValue.Width = 38;
			// 
			// ColumnCaseNote
			// 
			ColumnCaseNote.AppearanceCell.Options.UseTextOptions = true;
			ColumnCaseNote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnCaseNote.ColumnEdit = RepositoryButton;
			ColumnCaseNote.FieldName = ResourceText.GetFormat(197647);
			ColumnCaseNote.Name = ResourceText.GetFormat(197658);
			ColumnCaseNote.Visible = true;
			ColumnCaseNote.VisibleIndex = 3;
			ColumnCaseNote.Width = 38;
			// 
			// RepositoryButton
			// 
			RepositoryButton.AutoHeight = false;
			RepositoryButton.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			RepositoryButton.Name = ResourceText.GetFormat(197675);
			RepositoryButton.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(OnEditCasePressed);
			// 
			// ColumnLoadOne
			// 
			ColumnLoadOne.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadOne.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadOne.ColumnEdit = RepositoryButton;
			ColumnLoadOne.FieldName = ResourceText.GetFormat(197744);
			ColumnLoadOne.Name = ResourceText.GetFormat(197755);
			ColumnLoadOne.Visible = true;
			ColumnLoadOne.VisibleIndex = 4;
			ColumnLoadOne.Width = 38;
			// 
			// ColumnLoadTwo
			// 
			ColumnLoadTwo.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadTwo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadTwo.ColumnEdit = RepositoryButton;
			ColumnLoadTwo.FieldName = ResourceText.GetFormat(197772);
			ColumnLoadTwo.Name = ResourceText.GetFormat(197783);
			ColumnLoadTwo.Visible = true;
			ColumnLoadTwo.VisibleIndex = 5;
			ColumnLoadTwo.Width = 38;
			// 
			// ColumnLoadThree
			// 
			ColumnLoadThree.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadThree.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadThree.ColumnEdit = RepositoryButton;
			ColumnLoadThree.FieldName = ResourceText.GetFormat(197800);
			ColumnLoadThree.Name = ResourceText.GetFormat(197811);
			ColumnLoadThree.Visible = true;
			ColumnLoadThree.VisibleIndex = 6;
			ColumnLoadThree.Width = 38;
			// 
			// ColumnLoadFour
			// 
			ColumnLoadFour.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadFour.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadFour.ColumnEdit = RepositoryButton;
			ColumnLoadFour.FieldName = ResourceText.GetFormat(197828);
			ColumnLoadFour.Name = ResourceText.GetFormat(197839);
			ColumnLoadFour.Visible = true;
			ColumnLoadFour.VisibleIndex = 7;
			ColumnLoadFour.Width = 38;
			// 
			// ColumnLoadFive
			// 
			ColumnLoadFive.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadFive.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadFive.ColumnEdit = RepositoryButton;
			ColumnLoadFive.FieldName = ResourceText.GetFormat(197856);
			ColumnLoadFive.Name = ResourceText.GetFormat(197867);
			ColumnLoadFive.Visible = true;
			ColumnLoadFive.VisibleIndex = 8;
			ColumnLoadFive.Width = 38;
			// 
			// ColumnLoadSix
			// 
			ColumnLoadSix.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadSix.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadSix.ColumnEdit = RepositoryButton;
			ColumnLoadSix.FieldName = ResourceText.GetFormat(197884);
			ColumnLoadSix.Name = ResourceText.GetFormat(197895);
			ColumnLoadSix.Visible = true;
			ColumnLoadSix.VisibleIndex = 9;
			ColumnLoadSix.Width = 38;
			// 
			// ColumnLoadSeven
			// 
			ColumnLoadSeven.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadSeven.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadSeven.ColumnEdit = RepositoryButton;
			ColumnLoadSeven.FieldName = ResourceText.GetFormat(197912);
			ColumnLoadSeven.Name = ResourceText.GetFormat(197923);
			ColumnLoadSeven.Visible = true;
			ColumnLoadSeven.VisibleIndex = 10;
			ColumnLoadSeven.Width = 38;
			// 
			// ColumnLoadEight
			// 
			ColumnLoadEight.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadEight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadEight.ColumnEdit = RepositoryButton;
			ColumnLoadEight.FieldName = ResourceText.GetFormat(197940);
			ColumnLoadEight.Name = ResourceText.GetFormat(197951);
			ColumnLoadEight.Visible = true;
			ColumnLoadEight.VisibleIndex = 11;
			ColumnLoadEight.Width = 38;
			// 
			// ColumnLoadNine
			// 
			ColumnLoadNine.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadNine.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadNine.ColumnEdit = RepositoryButton;
			ColumnLoadNine.FieldName = ResourceText.GetFormat(197968);
			ColumnLoadNine.Name = ResourceText.GetFormat(197981);
			ColumnLoadNine.Visible = true;
			ColumnLoadNine.VisibleIndex = 12;
			ColumnLoadNine.Width = 38;
			// 
			// ColumnLoadTen
			// 
			ColumnLoadTen.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadTen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadTen.ColumnEdit = RepositoryButton;
			ColumnLoadTen.FieldName = ResourceText.GetFormat(198000);
			ColumnLoadTen.Name = ResourceText.GetFormat(198013);
			ColumnLoadTen.Visible = true;
			ColumnLoadTen.VisibleIndex = 13;
			ColumnLoadTen.Width = 38;
			// 
			// ColumnLoadEleven
			// 
			ColumnLoadEleven.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadEleven.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadEleven.ColumnEdit = RepositoryButton;
			ColumnLoadEleven.FieldName = ResourceText.GetFormat(198032);
			ColumnLoadEleven.Name = ResourceText.GetFormat(198045);
			ColumnLoadEleven.Visible = true;
			ColumnLoadEleven.VisibleIndex = 14;
			ColumnLoadEleven.Width = 38;
			// 
			// ColumnLoadTwelve
			// 
			ColumnLoadTwelve.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadTwelve.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadTwelve.ColumnEdit = RepositoryButton;
			ColumnLoadTwelve.FieldName = ResourceText.GetFormat(198064);
			ColumnLoadTwelve.Name = ResourceText.GetFormat(198077);
			ColumnLoadTwelve.Visible = true;
			ColumnLoadTwelve.VisibleIndex = 15;
			ColumnLoadTwelve.Width = 38;
			// 
			// ColumnLoadThirteen
			// 
			ColumnLoadThirteen.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadThirteen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadThirteen.ColumnEdit = RepositoryButton;
			ColumnLoadThirteen.FieldName = ResourceText.GetFormat(198096);
			ColumnLoadThirteen.Name = ResourceText.GetFormat(198109);
			ColumnLoadThirteen.Visible = true;
			ColumnLoadThirteen.VisibleIndex = 16;
			ColumnLoadThirteen.Width = 38;
			// 
			// ColumnLoadFourteen
			// 
			ColumnLoadFourteen.AppearanceCell.Options.UseTextOptions = true;
			ColumnLoadFourteen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			ColumnLoadFourteen.ColumnEdit = RepositoryButton;
			ColumnLoadFourteen.FieldName = ResourceText.GetFormat(198128);
			ColumnLoadFourteen.Name = ResourceText.GetFormat(198141);
			ColumnLoadFourteen.Visible = true;
			ColumnLoadFourteen.VisibleIndex = 17;
			ColumnLoadFourteen.Width = 56;
			// 
			// BarManager
			// 
			BarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			MainBar});
			BarManager.DockControls.Add(DockLeft);
			BarManager.DockControls.Add(DockRight);
			BarManager.DockControls.Add(DockBottom);
			BarManager.DockControls.Add(DockFloat);
			BarManager.DockControls.Add(StandaloneDock);
			BarManager.Form = this;
			BarManager.Images = ImageList;
			BarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			ButtonThirteenth,
			ButtonFourteenth,
			ButtonFifteenth,
			ButtonSeventeenth,
			ButtonEighteenth,
			ButtonNineteenth,
			ButtonSixteenth,
			CaseTypeItem,
			EditItemShape,
			ButtonTwenty,
			ButtonTwentyOne,
			AddLoadButton,
			ButtonTwentyThree,
			ButtonNinth,
			ButtonTenth});
			BarManager.LargeImages = ImageList;
			BarManager.MaxItemId = 32;
			BarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			RepositoryMaterial,
			RepositoryShape});
			// 
			// PopupMenu
			// 
			PopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(AddLoadButton),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonTwentyThree)});
			PopupMenu.Manager = BarManager;
			PopupMenu.MenuBarWidth = 20;
			PopupMenu.Name = ResourceText.GetFormat(48347);
			// 
			// AddLoadButton
			// 
			AddLoadButton.Caption = ResourceText.GetFormat(254311);
			AddLoadButton.Id = 30;
			AddLoadButton.ImageIndex = 4;
			AddLoadButton.Name = ResourceText.GetFormat(367271);
			AddLoadButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnRemoveClick);
			// 
			// ButtonTwentyThree
			// 
			ButtonTwentyThree.Caption = ResourceText.GetFormat(367304);
			ButtonTwentyThree.Id = 31;
			ButtonTwentyThree.ImageIndex = 5;
			ButtonTwentyThree.Name = ResourceText.GetFormat(367304);
			ButtonTwentyThree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnRemovePointClick);
			// 
			// MainBar
			// 
			MainBar.BarName = ResourceText.GetFormat(367197);
			MainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
			MainBar.DockCol = 0;
			MainBar.DockRow = 0;
			MainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			MainBar.FloatLocation = new System.Drawing.Point(-1117, 203);
			MainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(ButtonSeventeenth),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonEighteenth),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonNineteenth),
			new DevExpress.XtraBars.LinkPersistInfo(CaseTypeItem),
			new DevExpress.XtraBars.LinkPersistInfo(EditItemShape)});
			MainBar.OptionsBar.AllowQuickCustomization = false;
			MainBar.OptionsBar.DrawDragBorder = false;
			MainBar.OptionsBar.UseWholeRow = true;
			MainBar.StandaloneBarDockControl = StandaloneDock;
			MainBar.Text = ResourceText.GetFormat(367197);
			// 
			// ButtonSeventeenth
			// 
			ButtonSeventeenth.Caption = ResourceText.GetFormat(367351);
			ButtonSeventeenth.Id = 11;
			ButtonSeventeenth.ImageIndex = 1;
			ButtonSeventeenth.Name = ResourceText.GetFormat(367374);
			ButtonSeventeenth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnAddLoadClick);
			// 
			// ButtonEighteenth
			// 
			ButtonEighteenth.Caption = ResourceText.GetFormat(367413);
			ButtonEighteenth.Id = 12;
			ButtonEighteenth.ImageIndex = 0;
			ButtonEighteenth.Name = ResourceText.GetFormat(367430);
			ButtonEighteenth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnAddSupportClick);
			// 
			// ButtonNineteenth
			// 
			ButtonNineteenth.Caption = ResourceText.GetFormat(367469);
			ButtonNineteenth.Id = 13;
			ButtonNineteenth.ImageIndex = 2;
			ButtonNineteenth.Name = ResourceText.GetFormat(367482);
			ButtonNineteenth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnAddForceClick);
			// 
			// CaseTypeItem
			// 
			CaseTypeItem.Caption = ResourceText.GetFormat(186923);
			CaseTypeItem.Edit = RepositoryMaterial;
			CaseTypeItem.Id = 24;
			CaseTypeItem.Name = ResourceText.GetFormat(367521);
			CaseTypeItem.Width = 120;
			CaseTypeItem.EditValueChanged += new System.EventHandler(OnCaseTypeChanged);
			// 
			// RepositoryMaterial
			// 
			RepositoryMaterial.AutoHeight = false;
			RepositoryMaterial.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			RepositoryMaterial.Items.AddRange(new object[] {
			ResourceText.GetFormat(81160),
			ResourceText.GetFormat(46089),
			ResourceText.GetFormat(61850)});
			RepositoryMaterial.Name = ResourceText.GetFormat(367572);
			RepositoryMaterial.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// EditItemShape
			// 
			EditItemShape.Caption = ResourceText.GetFormat(367633);
			EditItemShape.Edit = RepositoryShape;
			EditItemShape.Id = 27;
			EditItemShape.Name = ResourceText.GetFormat(367660);
			EditItemShape.Width = 200;
			EditItemShape.EditValueChanged += new System.EventHandler(OnLoadTypeChanged);
			// 
			// RepositoryShape
			// 
			RepositoryShape.AutoHeight = false;
			RepositoryShape.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			RepositoryShape.Name = ResourceText.GetFormat(367707);
			RepositoryShape.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// DockLeft
			// 
			DockLeft.CausesValidation = false;
			DockLeft.Dock = System.Windows.Forms.DockStyle.Top;
			DockLeft.Location = new System.Drawing.Point(0, 0);
			DockLeft.Size = new System.Drawing.Size(703, 0);
			// 
			// DockRight
			// 
			DockRight.CausesValidation = false;
			DockRight.Dock = System.Windows.Forms.DockStyle.Bottom;
			DockRight.Location = new System.Drawing.Point(0, 462);
			DockRight.Size = new System.Drawing.Size(703, 0);
			// 
			// DockBottom
			// 
			DockBottom.CausesValidation = false;
			DockBottom.Dock = System.Windows.Forms.DockStyle.Left;
			DockBottom.Location = new System.Drawing.Point(0, 0);
			DockBottom.Size = new System.Drawing.Size(0, 462);
			// 
			// DockFloat
			// 
			DockFloat.CausesValidation = false;
			DockFloat.Dock = System.Windows.Forms.DockStyle.Right;
			DockFloat.Location = new System.Drawing.Point(703, 0);
			DockFloat.Size = new System.Drawing.Size(0, 462);
			// 
			// ImageList
			// 
			ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(187145))));
			ImageList.TransparentColor = System.Drawing.Color.Transparent;
			ImageList.Images.SetKeyName(0, ResourceText.GetFormat(187204));
			ImageList.Images.SetKeyName(1, ResourceText.GetFormat(187225));
			ImageList.Images.SetKeyName(2, ResourceText.GetFormat(187246));
			ImageList.Images.SetKeyName(3, ResourceText.GetFormat(187267));
			ImageList.Images.SetKeyName(4, ResourceText.GetFormat(48771));
			ImageList.Images.SetKeyName(5, ResourceText.GetFormat(317507));
			// 
			// ButtonThirteenth
			// 
			ButtonThirteenth.Caption = ResourceText.GetFormat(367776);
			ButtonThirteenth.Id = 8;
			ButtonThirteenth.ImageIndex = 6;
			ButtonThirteenth.Name = ResourceText.GetFormat(367805);
			// 
			// ButtonFourteenth
			// 
			ButtonFourteenth.Caption = ResourceText.GetFormat(226973);
			ButtonFourteenth.Id = 9;
			ButtonFourteenth.ImageIndex = 6;
			ButtonFourteenth.Name = ResourceText.GetFormat(254579);
			// 
			// ButtonFifteenth
			// 
			ButtonFifteenth.Caption = ResourceText.GetFormat(367834);
			ButtonFifteenth.Id = 10;
			ButtonFifteenth.ImageIndex = 6;
			ButtonFifteenth.Name = ResourceText.GetFormat(367865);
			// 
			// ButtonSixteenth
			// 
			ButtonSixteenth.Caption = ResourceText.GetFormat(367894);
			ButtonSixteenth.Id = 20;
			ButtonSixteenth.ImageIndex = 6;
			ButtonSixteenth.Name = ResourceText.GetFormat(250151);
			// 
			// ButtonTwenty
			// 
			ButtonTwenty.Caption = ResourceText.GetFormat(254311);
			ButtonTwenty.Id = 28;
			ButtonTwenty.ImageIndex = 4;
			ButtonTwenty.Name = ResourceText.GetFormat(257205);
			// 
			// ButtonTwentyOne
			// 
			ButtonTwentyOne.Caption = ResourceText.GetFormat(367304);
			ButtonTwentyOne.Id = 29;
			ButtonTwentyOne.ImageIndex = 5;
			ButtonTwentyOne.Name = ResourceText.GetFormat(253930);
			// 
			// ButtonNinth
			// 
			ButtonNinth.Caption = ResourceText.GetFormat(367919);
			ButtonNinth.Id = 11;
			ButtonNinth.ImageIndex = 4;
			ButtonNinth.Name = ResourceText.GetFormat(254094);
			// 
			// ButtonTenth
			// 
			ButtonTenth.Caption = ResourceText.GetFormat(367934);
			ButtonTenth.Id = 12;
			ButtonTenth.ImageIndex = 5;
			ButtonTenth.Name = ResourceText.GetFormat(254311);
			// 
			// ButtonPrimary
			// 
			ButtonPrimary.Caption = ResourceText.GetFormat(244648);
			ButtonPrimary.Id = 0;
			ButtonPrimary.ImageIndex = 0;
			ButtonPrimary.Name = ResourceText.GetFormat(367953);
			// 
			// ButtonSecondary
			// 
			ButtonSecondary.Caption = ResourceText.GetFormat(367994);
			ButtonSecondary.Id = 1;
			ButtonSecondary.ImageIndex = 1;
			ButtonSecondary.Name = ResourceText.GetFormat(368017);
			// 
			// ButtonThird
			// 
			ButtonThird.Caption = ResourceText.GetFormat(368050);
			ButtonThird.Id = 2;
			ButtonThird.ImageIndex = 3;
			ButtonThird.Name = ResourceText.GetFormat(368073);
			// 
			// ButtonFourth
			// 
			ButtonFourth.Caption = ResourceText.GetFormat(368106);
			ButtonFourth.Id = 3;
			ButtonFourth.ImageIndex = 2;
			ButtonFourth.Name = ResourceText.GetFormat(257370);
			// 
			// MenuSubItem
			// 
			MenuSubItem.Caption = ResourceText.GetFormat(253559);
			MenuSubItem.Id = 7;
			MenuSubItem.ImageIndex = 6;
			MenuSubItem.ImageIndexDisabled = 6;
			MenuSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(ButtonFifth),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonSixth),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonSeventh),
			new DevExpress.XtraBars.LinkPersistInfo(ButtonEighth)});
			MenuSubItem.Name = ResourceText.GetFormat(245054);
			MenuSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			// 
			// ButtonFifth
			// 
			ButtonFifth.Caption = ResourceText.GetFormat(367776);
			ButtonFifth.Id = 8;
			ButtonFifth.ImageIndex = 6;
			ButtonFifth.Name = ResourceText.GetFormat(368121);
			// 
			// ButtonSixth
			// 
			ButtonSixth.Caption = ResourceText.GetFormat(226973);
			ButtonSixth.Id = 9;
			ButtonSixth.ImageIndex = 6;
			ButtonSixth.Name = ResourceText.GetFormat(368178);
			// 
			// ButtonSeventh
			// 
			ButtonSeventh.Caption = ResourceText.GetFormat(367834);
			ButtonSeventh.Id = 10;
			ButtonSeventh.ImageIndex = 6;
			ButtonSeventh.Name = ResourceText.GetFormat(368227);
			// 
			// ButtonEighth
			// 
			ButtonEighth.Caption = ResourceText.GetFormat(367894);
			ButtonEighth.Id = 20;
			ButtonEighth.ImageIndex = 6;
			ButtonEighth.Name = ResourceText.GetFormat(368286);
			// 
			// ButtonEleventh
			// 
			ButtonEleventh.Caption = ResourceText.GetFormat(368339);
			ButtonEleventh.Id = 13;
			ButtonEleventh.ImageIndex = 8;
			ButtonEleventh.Name = ResourceText.GetFormat(368384);
			// 
			// ButtonTwelfth
			// 
			ButtonTwelfth.Caption = ResourceText.GetFormat(368421);
			ButtonTwelfth.Id = 14;
			ButtonTwelfth.ImageIndex = 7;
			ButtonTwelfth.Name = ResourceText.GetFormat(368462);
			// 
			// DockTop
			// 
			DockTop.CausesValidation = false;
			DockTop.Dock = System.Windows.Forms.DockStyle.Right;
			DockTop.Location = new System.Drawing.Point(703, 0);
			DockTop.Size = new System.Drawing.Size(0, 462);
			// 
			// CaseEditorControl
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(MainPanel);
			base.Controls.Add(DockTop);
			base.Controls.Add(DockBottom);
			base.Controls.Add(DockFloat);
			base.Controls.Add(DockRight);
			base.Controls.Add(DockLeft);
			base.Name = ResourceText.GetFormat(368495);
			base.Size = new System.Drawing.Size(703, 462);
			base.Load += new System.EventHandler(OnModuleSelected);
			base.KeyDown += new System.Windows.Forms.KeyEventHandler(OnEditorKeyDown);
			((System.ComponentModel.ISupportInitialize)(DescriptionEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(MainPanel)).EndInit();
			MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(TabControl)).EndInit();
			TabControl.ResumeLayout(false);
			TabPageProfile.ResumeLayout(false);
			TabPageProfile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(GroupDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(GroupDimensions)).EndInit();
			GroupDimensions.ResumeLayout(false);
			GroupDimensions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(TextNEd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TextMyEd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TextVEd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TextMzEd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(GroupMaterial)).EndInit();
			GroupMaterial.ResumeLayout(false);
			GroupMaterial.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(TextLcry.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(TextLcrz.Properties)).EndInit();
			TabPageLoads.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(GroupSection)).EndInit();
			GroupSection.ResumeLayout(false);
			GroupSection.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(ButtonEditDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(DiagramBox)).EndInit();
			TabPageCases.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(GroupCases)).EndInit();
			GroupCases.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(CasesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(CasesView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(BarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(PopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryMaterial)).EndInit();
			((System.ComponentModel.ISupportInitialize)(RepositoryShape)).EndInit();
			((System.ComponentModel.ISupportInitialize)(CasesSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(LoadsSource)).EndInit();
			base.ResumeLayout(false);

		}
	}
}
