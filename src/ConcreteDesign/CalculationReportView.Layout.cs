using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.ToolTips;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Newtonsoft.Json;

namespace ConcreteDesign
{
    public partial class CalculationReportView : XtraUserControl
    {
        #region InitializeComponent
        /// <summary>
        /// Toolbar and context-menu items call the same tool handlers; new bar items need Ids below
        /// MaxItemId (36).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculationReportView));
            this.valueEdit = new DevExpress.XtraEditors.TextEdit();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.roundCheck = new DevExpress.XtraEditors.CheckEdit();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.firstLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.engineeringLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.fixedPointLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.grammeLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.scientificLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.tonLargeItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.smallImages = new System.Windows.Forms.ImageList(this.components);
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.firstItem = new DevExpress.XtraBars.BarButtonItem();
            this.scientificItem = new DevExpress.XtraBars.BarButtonItem();
            this.fixedPointItem = new DevExpress.XtraBars.BarButtonItem();
            this.grammeItem = new DevExpress.XtraBars.BarButtonItem();
            this.kilogramItem = new DevExpress.XtraBars.BarButtonItem();
            this.tonItem = new DevExpress.XtraBars.BarButtonItem();
            this.resetItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyItem = new DevExpress.XtraBars.BarButtonItem();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.saveItem = new DevExpress.XtraBars.BarButtonItem();
            this.printItem = new DevExpress.XtraBars.BarButtonItem();
            this.largeImages = new DevExpress.Utils.ImageCollection(this.components);
            this.canvas = new System.Windows.Forms.PictureBox();
            this.contextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.resultGroup = new DevExpress.XtraEditors.GroupControl();
            this.copyEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.firstSpinLabel = new DevExpress.XtraEditors.LabelControl();
            this.firstSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.secondSpinLabel = new DevExpress.XtraEditors.LabelControl();
            this.unitRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.secondSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.thirdSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.unitLabel = new DevExpress.XtraEditors.LabelControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.inputGroup = new DevExpress.XtraEditors.GroupControl();
            this.itemListBox = new DevExpress.XtraEditors.ListBoxControl();
            this.spareBar = new DevExpress.XtraBars.Bar();
            this.stateImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.roundCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGroup)).BeginInit();
            this.resultGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGroup)).BeginInit();
            this.inputGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemListBox)).BeginInit();
            this.SuspendLayout();
            // 
            // valueEdit
            // 
            this.valueEdit.Location = new System.Drawing.Point(13, 17);
            this.valueEdit.Name = ResourceText.GetFormat(194082);
            this.valueEdit.Size = new System.Drawing.Size(208, 20);
            this.valueEdit.TabIndex = 61;
            this.valueEdit.EditValueChanged += new System.EventHandler(this.SyncInputText);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = ResourceText.GetFormat(176058);
            this.splitContainer.Panel1.Controls.Add(this.roundCheck);
            this.splitContainer.Panel1.Controls.Add(this.helpButton);
            this.splitContainer.Panel1.Controls.Add(this.applyButton);
            this.splitContainer.Panel1.Controls.Add(this.resultGroup);
            this.splitContainer.Panel1.Controls.Add(this.cancelButton);
            this.splitContainer.Panel1.Controls.Add(this.closeButton);
            this.splitContainer.Panel1.Controls.Add(this.inputGroup);
            this.splitContainer.Panel1.Controls.Add(this.valueEdit);
            this.splitContainer.Panel2.Controls.Add(this.canvas);
            this.splitContainer.Panel2.Controls.Add(this.standaloneBarDockControl);
            this.splitContainer.Size = new System.Drawing.Size(1071, 625);
            this.splitContainer.SplitterDistance = 230;
            this.splitContainer.TabIndex = 202;
            // 
            // roundCheck
            // 
            this.roundCheck.Location = new System.Drawing.Point(15, 513);
            this.roundCheck.MenuManager = this.barManager;
            this.roundCheck.Name = ResourceText.GetFormat(320044);
            this.roundCheck.Properties.Caption = ResourceText.GetFormat(320109);
            this.roundCheck.Size = new System.Drawing.Size(154, 19);
            this.roundCheck.TabIndex = 79;
            this.roundCheck.EditValueChanged += new System.EventHandler(this.OnOptionValueChanged);
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.Controller = this.barAndDockingController;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Images = this.smallImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.barButtonItem4,
            this.barButtonItem5,
            this.barButtonItem6,
            this.barButtonItem7,
            this.firstItem,
            this.scientificItem,
            this.fixedPointItem,
            this.grammeItem,
            this.kilogramItem,
            this.tonItem,
            this.resetItem,
            this.copyItem,
            this.barLargeButtonItem1,
            this.fixedPointLargeItem,
            this.firstLargeItem,
            this.scientificLargeItem,
            this.tonLargeItem,
            this.grammeLargeItem,
            this.engineeringLargeItem,
            this.saveItem,
            this.printItem});
            this.barManager.LargeImages = this.largeImages;
            this.barManager.MainMenu = this.toolBar;
            this.barManager.MaxItemId = 36;
            // 
            // toolBar
            // 
            this.toolBar.BarAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolBar.BarAppearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolBar.BarAppearance.Normal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolBar.BarAppearance.Normal.ForeColor = System.Drawing.Color.Black;
            this.toolBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.toolBar.BarAppearance.Normal.Options.UseBorderColor = true;
            this.toolBar.BarAppearance.Normal.Options.UseForeColor = true;
            this.toolBar.BarName = ResourceText.GetFormat(189317);
            this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.FloatLocation = new System.Drawing.Point(334, 270);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.firstLargeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.engineeringLargeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fixedPointLargeItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.grammeLargeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.scientificLargeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.tonLargeItem, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawBorder = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.toolBar.Text = ResourceText.GetFormat(189317);
            // 
            // firstLargeItem
            // 
            this.firstLargeItem.Caption = ResourceText.GetFormat(320154);
            this.firstLargeItem.Id = 29;
            this.firstLargeItem.ImageOptions.ImageIndex = 7;
            this.firstLargeItem.ImageOptions.LargeImageIndex = 2;
            this.firstLargeItem.Name = ResourceText.GetFormat(320167);
            this.firstLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnResetToolItemClick);
            // 
            // engineeringLargeItem
            // 
            this.engineeringLargeItem.Caption = ResourceText.GetFormat(189171);
            this.engineeringLargeItem.Id = 33;
            this.engineeringLargeItem.ImageOptions.ImageIndex = 3;
            this.engineeringLargeItem.ImageOptions.LargeImageIndex = 5;
            this.engineeringLargeItem.Name = ResourceText.GetFormat(320210);
            this.engineeringLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPanToolItemClick);
            // 
            // fixedPointLargeItem
            // 
            this.fixedPointLargeItem.Caption = ResourceText.GetFormat(320249);
            this.fixedPointLargeItem.Id = 28;
            this.fixedPointLargeItem.ImageOptions.ImageIndex = 1;
            this.fixedPointLargeItem.ImageOptions.LargeImageIndex = 4;
            this.fixedPointLargeItem.Name = ResourceText.GetFormat(320272);
            this.fixedPointLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDrawToolItemClick);
            // 
            // grammeLargeItem
            // 
            this.grammeLargeItem.Caption = ResourceText.GetFormat(320323);
            this.grammeLargeItem.Id = 32;
            this.grammeLargeItem.ImageOptions.ImageIndex = 0;
            this.grammeLargeItem.ImageOptions.LargeImageIndex = 3;
            this.grammeLargeItem.Name = ResourceText.GetFormat(320346);
            this.grammeLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPointerToolItemClick);
            // 
            // scientificLargeItem
            // 
            this.scientificLargeItem.Caption = ResourceText.GetFormat(320397);
            this.scientificLargeItem.Id = 30;
            this.scientificLargeItem.ImageOptions.ImageIndex = 10;
            this.scientificLargeItem.ImageOptions.LargeImageIndex = 0;
            this.scientificLargeItem.Name = ResourceText.GetFormat(320404);
            this.scientificLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInsertToolItemClick);
            // 
            // tonLargeItem
            // 
            this.tonLargeItem.Caption = ResourceText.GetFormat(320441);
            this.tonLargeItem.Id = 31;
            this.tonLargeItem.ImageOptions.ImageIndex = 2;
            this.tonLargeItem.ImageOptions.LargeImageIndex = 1;
            this.tonLargeItem.Name = ResourceText.GetFormat(320458);
            this.tonLargeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMoveToolItemClick);
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.standaloneBarDockControl.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.standaloneBarDockControl.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.standaloneBarDockControl.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.standaloneBarDockControl.Appearance.Options.UseBackColor = true;
            this.standaloneBarDockControl.Appearance.Options.UseForeColor = true;
            this.standaloneBarDockControl.AutoSize = true;
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl.Manager = this.barManager;
            this.standaloneBarDockControl.Name = ResourceText.GetFormat(247290);
            this.standaloneBarDockControl.Size = new System.Drawing.Size(837, 60);
            this.standaloneBarDockControl.Text = ResourceText.GetFormat(247290);
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.LookAndFeel.SkinName = ResourceText.GetFormat(272166);
            this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1071, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 625);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1071, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 625);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1071, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 625);
            // 
            // smallImages
            // 
            this.smallImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(48562))));
            this.smallImages.TransparentColor = System.Drawing.Color.Magenta;
            this.smallImages.Images.SetKeyName(0, ResourceText.GetFormat(317287));
            this.smallImages.Images.SetKeyName(1, ResourceText.GetFormat(317330));
            this.smallImages.Images.SetKeyName(2, ResourceText.GetFormat(317379));
            this.smallImages.Images.SetKeyName(3, ResourceText.GetFormat(317414));
            this.smallImages.Images.SetKeyName(4, ResourceText.GetFormat(48771));
            this.smallImages.Images.SetKeyName(5, ResourceText.GetFormat(248571));
            this.smallImages.Images.SetKeyName(6, ResourceText.GetFormat(48640));
            this.smallImages.Images.SetKeyName(7, ResourceText.GetFormat(317451));
            this.smallImages.Images.SetKeyName(8, ResourceText.GetFormat(241763));
            this.smallImages.Images.SetKeyName(9, ResourceText.GetFormat(317379));
            this.smallImages.Images.SetKeyName(10, ResourceText.GetFormat(258572));
            this.smallImages.Images.SetKeyName(11, ResourceText.GetFormat(241879));
            this.smallImages.Images.SetKeyName(12, ResourceText.GetFormat(317486));
            this.smallImages.Images.SetKeyName(13, ResourceText.GetFormat(317507));
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.CausesValidation = true;
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.ImageIndex = 42;
            this.barButtonItem1.Name = ResourceText.GetFormat(247341);
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem1.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem1.SuperTip = superToolTip1;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.Name = ResourceText.GetFormat(249650);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = ResourceText.GetFormat(249681);
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.Name = ResourceText.GetFormat(249681);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.ImageOptions.ImageIndex = 40;
            this.barButtonItem4.Name = ResourceText.GetFormat(247398);
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem2.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItem4.SuperTip = superToolTip2;
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 4;
            this.barButtonItem5.Name = ResourceText.GetFormat(249712);
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Id = 5;
            this.barButtonItem6.ImageOptions.ImageIndex = 1;
            this.barButtonItem6.Name = ResourceText.GetFormat(247445);
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipTitleItem3.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItem6.SuperTip = superToolTip3;
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Id = 6;
            this.barButtonItem7.Name = ResourceText.GetFormat(249743);
            // 
            // firstItem
            // 
            this.firstItem.Caption = ResourceText.GetFormat(320154);
            this.firstItem.Id = 19;
            this.firstItem.ImageOptions.ImageIndex = 7;
            this.firstItem.Name = ResourceText.GetFormat(320497);
            this.firstItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnResetToolItemClick);
            // 
            // scientificItem
            // 
            this.scientificItem.Caption = ResourceText.GetFormat(189171);
            this.scientificItem.Id = 20;
            this.scientificItem.ImageOptions.ImageIndex = 3;
            this.scientificItem.Name = ResourceText.GetFormat(320536);
            this.scientificItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPanToolItemClick);
            // 
            // fixedPointItem
            // 
            this.fixedPointItem.Caption = ResourceText.GetFormat(320249);
            this.fixedPointItem.Id = 21;
            this.fixedPointItem.ImageOptions.ImageIndex = 1;
            this.fixedPointItem.Name = ResourceText.GetFormat(320571);
            this.fixedPointItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnDrawToolItemClick);
            // 
            // grammeItem
            // 
            this.grammeItem.Caption = ResourceText.GetFormat(320618);
            this.grammeItem.Id = 22;
            this.grammeItem.ImageOptions.ImageIndex = 0;
            this.grammeItem.Name = ResourceText.GetFormat(320641);
            this.grammeItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPointerToolItemClick);
            // 
            // kilogramItem
            // 
            this.kilogramItem.Caption = ResourceText.GetFormat(320397);
            this.kilogramItem.Id = 23;
            this.kilogramItem.ImageOptions.ImageIndex = 10;
            this.kilogramItem.Name = ResourceText.GetFormat(320688);
            this.kilogramItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnInsertToolItemClick);
            // 
            // tonItem
            // 
            this.tonItem.Caption = ResourceText.GetFormat(320441);
            this.tonItem.Id = 24;
            this.tonItem.ImageOptions.ImageIndex = 2;
            this.tonItem.Name = ResourceText.GetFormat(320721);
            this.tonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnMoveToolItemClick);
            // 
            // resetItem
            // 
            this.resetItem.Caption = ResourceText.GetFormat(320764);
            this.resetItem.Id = 25;
            this.resetItem.ImageOptions.ImageIndex = 4;
            this.resetItem.Name = ResourceText.GetFormat(254311);
            this.resetItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnResetItemClick);
            // 
            // copyItem
            // 
            this.copyItem.Caption = ResourceText.GetFormat(257028);
            this.copyItem.Id = 26;
            this.copyItem.ImageOptions.ImageIndex = 12;
            this.copyItem.Name = ResourceText.GetFormat(320777);
            this.copyItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnCopyItemClick);
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = ResourceText.GetFormat(320810);
            this.barLargeButtonItem1.Id = 27;
            this.barLargeButtonItem1.ImageOptions.LargeImageIndex = 1;
            this.barLargeButtonItem1.Name = ResourceText.GetFormat(320810);
            // 
            // saveItem
            // 
            this.saveItem.Caption = ResourceText.GetFormat(320849);
            this.saveItem.Id = 34;
            this.saveItem.ImageOptions.ImageIndex = 11;
            this.saveItem.Name = ResourceText.GetFormat(320858);
            this.saveItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSaveItemClick);
            // 
            // printItem
            // 
            this.printItem.Caption = ResourceText.GetFormat(320895);
            this.printItem.Id = 35;
            this.printItem.ImageOptions.ImageIndex = 13;
            this.printItem.Name = ResourceText.GetFormat(320916);
            this.printItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnPrintItemClick);
            // 
            // largeImages
            // 
            this.largeImages.ImageSize = new System.Drawing.Size(32, 32);
            this.largeImages.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(ResourceText.GetFormat(257876))));
            this.largeImages.Images.SetKeyName(0, ResourceText.GetFormat(258572));
            this.largeImages.Images.SetKeyName(1, ResourceText.GetFormat(320965));
            this.largeImages.Images.SetKeyName(2, ResourceText.GetFormat(321000));
            this.largeImages.Images.SetKeyName(3, ResourceText.GetFormat(321035));
            this.largeImages.Images.SetKeyName(4, ResourceText.GetFormat(321078));
            this.largeImages.Images.SetKeyName(5, ResourceText.GetFormat(321127));
            // 
            // canvas
            // 
            this.canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas.Location = new System.Drawing.Point(0, 60);
            this.canvas.Name = ResourceText.GetFormat(317246);
            this.barManager.SetPopupContextMenu(this.canvas, this.contextMenu);
            this.canvas.Size = new System.Drawing.Size(837, 565);
            this.canvas.TabIndex = 201;
            this.canvas.TabStop = false;
            this.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.OnCanvasPaint);
            this.canvas.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDoubleClick);
            this.canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseDown);
            this.canvas.MouseLeave += new System.EventHandler(this.OnRefreshTick);
            this.canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.HandleMouseMove);
            this.canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCanvasMouseUp);
            // 
            // contextMenu
            // 
            this.contextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.firstItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.scientificItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fixedPointItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.grammeItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.kilogramItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.tonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.resetItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItem)});
            this.contextMenu.Manager = this.barManager;
            this.contextMenu.MenuBarWidth = 20;
            this.contextMenu.Name = ResourceText.GetFormat(48347);
            // 
            // helpButton
            // 
            this.helpButton.ImageOptions.ImageIndex = 13;
            this.helpButton.ImageOptions.ImageList = this.smallImages;
            this.helpButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.helpButton.Location = new System.Drawing.Point(121, 243);
            this.helpButton.Name = ResourceText.GetFormat(321164);
            this.helpButton.Size = new System.Drawing.Size(100, 23);
            this.helpButton.TabIndex = 78;
            this.helpButton.Text = ResourceText.GetFormat(320895);
            this.helpButton.Click += new System.EventHandler(this.OnHelpButtonClick);
            // 
            // applyButton
            // 
            this.applyButton.ImageOptions.ImageIndex = 12;
            this.applyButton.ImageOptions.ImageList = this.smallImages;
            this.applyButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.applyButton.Location = new System.Drawing.Point(15, 214);
            this.applyButton.Name = ResourceText.GetFormat(321211);
            this.applyButton.Size = new System.Drawing.Size(100, 23);
            this.applyButton.TabIndex = 77;
            this.applyButton.Text = ResourceText.GetFormat(257028);
            this.applyButton.Click += new System.EventHandler(this.OnApplyButtonClick);
            // 
            // resultGroup
            // 
            this.resultGroup.Controls.Add(this.copyEdit);
            this.resultGroup.Controls.Add(this.firstSpinLabel);
            this.resultGroup.Controls.Add(this.firstSpinEdit);
            this.resultGroup.Controls.Add(this.secondSpinLabel);
            this.resultGroup.Controls.Add(this.unitRadioGroup);
            this.resultGroup.Controls.Add(this.secondSpinEdit);
            this.resultGroup.Controls.Add(this.thirdSpinEdit);
            this.resultGroup.Controls.Add(this.unitLabel);
            this.resultGroup.Location = new System.Drawing.Point(13, 301);
            this.resultGroup.Name = ResourceText.GetFormat(321244);
            this.resultGroup.Size = new System.Drawing.Size(208, 206);
            this.resultGroup.TabIndex = 76;
            this.resultGroup.Text = ResourceText.GetFormat(282112);
            // 
            // copyEdit
            // 
            this.copyEdit.Location = new System.Drawing.Point(14, 36);
            this.copyEdit.MenuManager = this.barManager;
            this.copyEdit.Name = ResourceText.GetFormat(321285);
            this.copyEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.copyEdit.Size = new System.Drawing.Size(189, 20);
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            toolTipTitleItem4.Text = ResourceText.GetFormat(81160);
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = ResourceText.GetFormat(81160);
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.copyEdit.SuperTip = superToolTip4;
            this.copyEdit.TabIndex = 73;
            this.copyEdit.ToolTipController = this.toolTipController;
            this.copyEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnCopyEditButtonClick);
            this.copyEdit.EditValueChanged += new System.EventHandler(this.OnCopyEditValueChanged);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // firstSpinLabel
            // 
            this.firstSpinLabel.Location = new System.Drawing.Point(14, 65);
            this.firstSpinLabel.Name = ResourceText.GetFormat(321322);
            this.firstSpinLabel.Size = new System.Drawing.Size(34, 13);
            this.firstSpinLabel.TabIndex = 66;
            this.firstSpinLabel.Text = ResourceText.GetFormat(321349);
            // 
            // firstSpinEdit
            // 
            this.firstSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.firstSpinEdit.Location = new System.Drawing.Point(61, 62);
            this.firstSpinEdit.MenuManager = this.barManager;
            this.firstSpinEdit.Name = ResourceText.GetFormat(321362);
            this.firstSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.firstSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.firstSpinEdit.Properties.Mask.EditMask = ResourceText.GetFormat(321381);
            this.firstSpinEdit.Size = new System.Drawing.Size(55, 20);
            this.firstSpinEdit.TabIndex = 67;
            this.firstSpinEdit.EditValueChanged += new System.EventHandler(this.OnOptionValueChanged);
            // 
            // secondSpinLabel
            // 
            this.secondSpinLabel.Location = new System.Drawing.Point(14, 90);
            this.secondSpinLabel.Name = ResourceText.GetFormat(321384);
            this.secondSpinLabel.Size = new System.Drawing.Size(33, 13);
            this.secondSpinLabel.TabIndex = 68;
            this.secondSpinLabel.Text = ResourceText.GetFormat(321411);
            // 
            // unitRadioGroup
            // 
            this.unitRadioGroup.Location = new System.Drawing.Point(58, 113);
            this.unitRadioGroup.MenuManager = this.barManager;
            this.unitRadioGroup.Name = ResourceText.GetFormat(177002);
            this.unitRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.unitRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.unitRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.unitRadioGroup.Properties.Columns = 3;
            this.unitRadioGroup.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.unitRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceText.GetFormat(55256)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceText.GetFormat(177040)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceText.GetFormat(177033)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceText.GetFormat(177045)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ResourceText.GetFormat(175233))});
            this.unitRadioGroup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.unitRadioGroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.unitRadioGroup.Size = new System.Drawing.Size(134, 48);
            this.unitRadioGroup.TabIndex = 72;
            this.unitRadioGroup.SelectedIndexChanged += new System.EventHandler(this.OnUnitChanged);
            // 
            // secondSpinEdit
            // 
            this.secondSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.secondSpinEdit.Location = new System.Drawing.Point(61, 87);
            this.secondSpinEdit.MenuManager = this.barManager;
            this.secondSpinEdit.Name = ResourceText.GetFormat(321424);
            this.secondSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.secondSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.secondSpinEdit.Properties.Mask.EditMask = ResourceText.GetFormat(321381);
            this.secondSpinEdit.Size = new System.Drawing.Size(55, 20);
            this.secondSpinEdit.TabIndex = 69;
            this.secondSpinEdit.EditValueChanged += new System.EventHandler(this.OnOptionValueChanged);
            // 
            // thirdSpinEdit
            // 
            this.thirdSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.thirdSpinEdit.Location = new System.Drawing.Point(58, 167);
            this.thirdSpinEdit.MenuManager = this.barManager;
            this.thirdSpinEdit.Name = ResourceText.GetFormat(321443);
            this.thirdSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.thirdSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.thirdSpinEdit.Properties.Mask.EditMask = ResourceText.GetFormat(81157);
            this.thirdSpinEdit.Size = new System.Drawing.Size(58, 20);
            this.thirdSpinEdit.TabIndex = 71;
            this.thirdSpinEdit.EditValueChanged += new System.EventHandler(this.OnOptionValueChanged);
            // 
            // unitLabel
            // 
            this.unitLabel.Location = new System.Drawing.Point(14, 120);
            this.unitLabel.Name = ResourceText.GetFormat(175198);
            this.unitLabel.Size = new System.Drawing.Size(24, 13);
            this.unitLabel.TabIndex = 70;
            this.unitLabel.Text = ResourceText.GetFormat(175233);
            // 
            // cancelButton
            // 
            this.cancelButton.ImageOptions.ImageIndex = 4;
            this.cancelButton.ImageOptions.ImageList = this.smallImages;
            this.cancelButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(15, 243);
            this.cancelButton.Name = ResourceText.GetFormat(242067);
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 74;
            this.cancelButton.Text = ResourceText.GetFormat(320764);
            this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
            // 
            // closeButton
            // 
            this.closeButton.ImageOptions.ImageIndex = 11;
            this.closeButton.ImageOptions.ImageList = this.smallImages;
            this.closeButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.closeButton.Location = new System.Drawing.Point(121, 214);
            this.closeButton.Name = ResourceText.GetFormat(321470);
            this.closeButton.Size = new System.Drawing.Size(100, 23);
            this.closeButton.TabIndex = 73;
            this.closeButton.Text = ResourceText.GetFormat(320849);
            this.closeButton.Click += new System.EventHandler(this.OnCloseButtonClick);
            // 
            // inputGroup
            // 
            this.inputGroup.Controls.Add(this.itemListBox);
            this.inputGroup.Location = new System.Drawing.Point(13, 58);
            this.inputGroup.Name = ResourceText.GetFormat(321505);
            this.inputGroup.Size = new System.Drawing.Size(208, 150);
            this.inputGroup.TabIndex = 62;
            this.inputGroup.Text = ResourceText.GetFormat(321552);
            // 
            // itemListBox
            // 
            this.itemListBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.itemListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemListBox.Location = new System.Drawing.Point(2, 20);
            this.itemListBox.Name = ResourceText.GetFormat(321581);
            this.itemListBox.Size = new System.Drawing.Size(204, 128);
            this.itemListBox.TabIndex = 0;
            this.itemListBox.SelectedIndexChanged += new System.EventHandler(this.OnItemSelected);
            // 
            // spareBar
            // 
            this.spareBar.BarAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.spareBar.BarAppearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.spareBar.BarAppearance.Normal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.spareBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.spareBar.BarAppearance.Normal.Options.UseBorderColor = true;
            this.spareBar.BarName = ResourceText.GetFormat(189317);
            this.spareBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.spareBar.DockCol = 0;
            this.spareBar.DockRow = 0;
            this.spareBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.spareBar.FloatLocation = new System.Drawing.Point(334, 270);
            this.spareBar.OptionsBar.AllowQuickCustomization = false;
            this.spareBar.OptionsBar.DrawBorder = false;
            this.spareBar.OptionsBar.DrawDragBorder = false;
            this.spareBar.OptionsBar.UseWholeRow = true;
            this.spareBar.Text = ResourceText.GetFormat(189317);
            // 
            // stateImages
            // 
            this.stateImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceText.GetFormat(261606))));
            this.stateImages.TransparentColor = System.Drawing.Color.Transparent;
            this.stateImages.Images.SetKeyName(0, ResourceText.GetFormat(258399));
            this.stateImages.Images.SetKeyName(1, ResourceText.GetFormat(258572));
            this.stateImages.Images.SetKeyName(2, ResourceText.GetFormat(258640));
            this.stateImages.Images.SetKeyName(3, ResourceText.GetFormat(258726));
            this.stateImages.Images.SetKeyName(4, ResourceText.GetFormat(258757));
            // 
            // CalculationReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = ResourceText.GetFormat(321632);
            this.Size = new System.Drawing.Size(1071, 625);
            this.Load += new System.EventHandler(this.OnViewLoad);
            ((System.ComponentModel.ISupportInitialize)(this.valueEdit.Properties)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.roundCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.largeImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGroup)).EndInit();
            this.resultGroup.ResumeLayout(false);
            this.resultGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thirdSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputGroup)).EndInit();
            this.inputGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemListBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
