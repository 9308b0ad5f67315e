using DevExpress.XtraEditors;
namespace ConcreteDesign
{
	partial class ConcreteDesignPanel 
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing)
			{
				if( components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConcreteDesignPanel));
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			this.DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
			this.splitC = new System.Windows.Forms.SplitContainer();
			this.grpBelasting = new DevExpress.XtraEditors.GroupControl();
			this.tbVEd = new DevExpress.XtraEditors.TextEdit();
			this.lblVEd = new DevExpress.XtraEditors.LabelControl();
			this.lblVEdUnit = new DevExpress.XtraEditors.LabelControl();
			this.grpDetails = new DevExpress.XtraEditors.GroupControl();
			this.cbBeta = new DevExpress.XtraEditors.CheckEdit();
			this.tbBeta = new DevExpress.XtraEditors.TextEdit();
			this.lblAlphaUnit = new DevExpress.XtraEditors.LabelControl();
			this.tbAlpha = new DevExpress.XtraEditors.SpinEdit();
			this.lblAlpha = new DevExpress.XtraEditors.LabelControl();
			this.tbWapz = new DevExpress.XtraEditors.ButtonEdit();
			this.tbWapy = new DevExpress.XtraEditors.ButtonEdit();
			this.lblLaag = new DevExpress.XtraEditors.LabelControl();
			this.cbStaafsType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblWapz = new DevExpress.XtraEditors.LabelControl();
			this.lblCUnit = new DevExpress.XtraEditors.LabelControl();
			this.tbC = new DevExpress.XtraEditors.TextEdit();
			this.lblWapy = new DevExpress.XtraEditors.LabelControl();
			this.lblC = new DevExpress.XtraEditors.LabelControl();
			this.lblBetonkwaliteit = new DevExpress.XtraEditors.LabelControl();
			this.tbBetonkwaliteit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblBetonstaalsoort = new DevExpress.XtraEditors.LabelControl();
			this.tbBetonstaalsoort = new DevExpress.XtraEditors.ComboBoxEdit();
			this.grpSpec = new DevExpress.XtraEditors.GroupControl();
			this.lblVorm = new DevExpress.XtraEditors.LabelControl();
			this.cbVormkolom = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.pbGraph = new System.Windows.Forms.PictureBox();
			this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
			this.cbVormondersteuning = new DevExpress.XtraEditors.ImageComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitC)).BeginInit();
			this.splitC.Panel1.SuspendLayout();
			this.splitC.Panel2.SuspendLayout();
			this.splitC.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpBelasting)).BeginInit();
			this.grpBelasting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbVEd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDetails)).BeginInit();
			this.grpDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbBeta.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBeta.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlpha.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWapz.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWapy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStaafsType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbC.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBetonkwaliteit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBetonstaalsoort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSpec)).BeginInit();
			this.grpSpec.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbVormkolom.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbGraph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbVormondersteuning.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// DescriptionEdit
			// 
			this.DescriptionEdit.Location = new System.Drawing.Point(9, 11);
			this.DescriptionEdit.Name = "tbOmschrijving";
			this.DescriptionEdit.Size = new System.Drawing.Size(229, 20);
			this.DescriptionEdit.TabIndex = 61;
			this.DescriptionEdit.EditValueChanged += new System.EventHandler( this.tbOmschrijving_TextChanged);
			// 
			// splitC
			// 
			this.splitC.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitC.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitC.Location = new System.Drawing.Point( 0, 0);
			this.splitC.Name = "splitC";
			this.splitC.Panel1.Controls.Add( this.grpBelasting);
			this.splitC.Panel1.Controls.Add( this.grpDetails);
			this.splitC.Panel1.Controls.Add( this.grpSpec);
			this.splitC.Panel1.Controls.Add( this.DescriptionEdit);
			this.splitC.Panel2.Controls.Add( this.pbGraph);
			this.splitC.Size = new System.Drawing.Size( 874, 661);
			this.splitC.SplitterDistance = 244;
			this.splitC.TabIndex = 179;
			// 
			// grpBelasting
			// 
			this.grpBelasting.Controls.Add( this.tbVEd);
			this.grpBelasting.Controls.Add( this.lblVEd);
			this.grpBelasting.Controls.Add( this.lblVEdUnit);
			this.grpBelasting.Location = new System.Drawing.Point(9, 508);
			this.grpBelasting.Margin = new System.Windows.Forms.Padding(2);
			this.grpBelasting.Name = StringTable.GetFormat( 203704);
			this.grpBelasting.Size = new System.Drawing.Size(229, 146);
			this.grpBelasting.TabIndex = 188;
			this.grpBelasting.Text = StringTable.GetFormat( 196629);
			// 
			// tbVEd
			// 
			this.tbVEd.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.tbVEd.EditValue = StringTable.GetFormat( 179963);
			this.tbVEd.Location = new System.Drawing.Point(117, 32);
			this.tbVEd.Name = StringTable.GetFormat( 203749);
			this.tbVEd.Size = new System.Drawing.Size(40, 20);
			this.tbVEd.TabIndex = 125;
			this.tbVEd.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblVEd
			// 
			this.lblVEd.Location = new System.Drawing.Point(15, 35);
			this.lblVEd.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblVEd.Name = StringTable.GetFormat( 193661);
			this.lblVEd.Size = new System.Drawing.Size(18, 13);
			this.lblVEd.TabIndex = 126;
			this.lblVEd.Text = StringTable.GetFormat( 203366);
			// 
			// lblVEdUnit
			// 
			this.lblVEdUnit.Location = new System.Drawing.Point(163, 35);
			this.lblVEdUnit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblVEdUnit.Name = StringTable.GetFormat( 188910);
			this.lblVEdUnit.Size = new System.Drawing.Size(20, 13);
			this.lblVEdUnit.TabIndex = 127;
			this.lblVEdUnit.Text = StringTable.GetFormat( 14337);
			// 
			// grpDetails
			// 
			this.grpDetails.Controls.Add( this.cbBeta);
			this.grpDetails.Controls.Add( this.tbBeta);
			this.grpDetails.Controls.Add( this.lblAlphaUnit);
			this.grpDetails.Controls.Add( this.tbAlpha);
			this.grpDetails.Controls.Add( this.lblAlpha);
			this.grpDetails.Controls.Add( this.tbWapz);
			this.grpDetails.Controls.Add( this.tbWapy);
			this.grpDetails.Controls.Add( this.lblLaag);
			this.grpDetails.Controls.Add( this.cbStaafsType);
			this.grpDetails.Controls.Add( this.lblWapz);
			this.grpDetails.Controls.Add( this.lblCUnit);
			this.grpDetails.Controls.Add( this.tbC);
			this.grpDetails.Controls.Add( this.lblWapy);
			this.grpDetails.Controls.Add( this.lblC);
			this.grpDetails.Controls.Add( this.lblBetonkwaliteit);
			this.grpDetails.Controls.Add( this.tbBetonkwaliteit);
			this.grpDetails.Controls.Add( this.lblBetonstaalsoort);
			this.grpDetails.Controls.Add( this.tbBetonstaalsoort);
			this.grpDetails.Location = new System.Drawing.Point(9, 258);
			this.grpDetails.Margin = new System.Windows.Forms.Padding(2);
			this.grpDetails.Name = "grpDetails";
			this.grpDetails.Size = new System.Drawing.Size(229, 246);
			this.grpDetails.TabIndex = 187;
			this.grpDetails.Text = "knop367";
			// 
			// cbBeta
			// 
			this.cbBeta.Location = new System.Drawing.Point(13, 214);
			this.cbBeta.Name = StringTable.GetFormat( 203850);
			this.cbBeta.Properties.Caption = StringTable.GetFormat( 203879);
			this.cbBeta.Size = new System.Drawing.Size(75, 19);
			this.cbBeta.TabIndex = 181;
			this.cbBeta.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// tbBeta
			// 
			this.tbBeta.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.tbBeta.EditValue = "";
			this.tbBeta.Location = new System.Drawing.Point(117, 214);
			this.tbBeta.Name = StringTable.GetFormat( 203904);
			this.tbBeta.Size = new System.Drawing.Size(40, 20);
			this.tbBeta.TabIndex = 179;
			this.tbBeta.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblAlphaUnit
			// 
			this.lblAlphaUnit.Location = new System.Drawing.Point(163, 191);
			this.lblAlphaUnit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblAlphaUnit.Name = StringTable.GetFormat( 203931);
			this.lblAlphaUnit.Size = new System.Drawing.Size(42, 13);
			this.lblAlphaUnit.TabIndex = 178;
			this.lblAlphaUnit.Text = StringTable.GetFormat( 203994);
			// 
			// tbAlpha
			// 
			this.tbAlpha.EditValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.tbAlpha.Location = new System.Drawing.Point(117, 188);
			this.tbAlpha.Name = StringTable.GetFormat( 204011);
			this.tbAlpha.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
																new DevExpress.XtraEditors.Controls.EditorButton(
																DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbAlpha.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.tbAlpha.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
			this.tbAlpha.Size = new System.Drawing.Size(40, 20);
			toolTipTitleItem1.Text = StringTable.GetFormat( 81160);
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = StringTable.GetFormat( 81160);
			superToolTip1.Items.Add( toolTipTitleItem1);
			superToolTip1.Items.Add( toolTipItem1);
			this.tbAlpha.SuperTip = superToolTip1;
			this.tbAlpha.TabIndex = 177;
			this.tbAlpha.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblAlpha
			// 
			this.lblAlpha.Location = new System.Drawing.Point(15, 191);
			this.lblAlpha.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblAlpha.Name = StringTable.GetFormat( 204050);
			this.lblAlpha.Size = new System.Drawing.Size(96, 13);
			this.lblAlpha.TabIndex = 176;
			this.lblAlpha.Text = "drksls (cat III en IV)";
			// 
			// tbWapz
			// 
			this.tbWapz.Location = new System.Drawing.Point(117, 110);
			this.tbWapz.Name = StringTable.GetFormat( 204132);
			this.tbWapz.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
															new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbWapz.Size = new System.Drawing.Size(106, 20);
			toolTipTitleItem2.Text = "kol719";
			toolTipItem2.LeftIndent = 6;
			toolTipItem2.Text = "kol720";
			superToolTip2.Items.Add( toolTipTitleItem2);
			superToolTip2.Items.Add( toolTipItem2);
			superToolTip2.MaxWidth = 400;
			this.tbWapz.SuperTip = superToolTip2;
			this.tbWapz.TabIndex = 175;
			this.tbWapz.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler( this.tbWapz_ButtonClick);
			this.tbWapz.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// tbWapy
			// 
			this.tbWapy.Location = new System.Drawing.Point(117, 84);
			this.tbWapy.Name = StringTable.GetFormat( 204175);
			this.tbWapy.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
															new DevExpress.XtraEditors.Controls.EditorButton()});
			this.tbWapy.Size = new System.Drawing.Size(106, 20);
			toolTipTitleItem3.Text = "kol719";
			toolTipItem3.LeftIndent = 6;
			toolTipItem3.Text = "kol720";
			superToolTip3.Items.Add( toolTipTitleItem3);
			superToolTip3.Items.Add( toolTipItem3);
			superToolTip3.MaxWidth = 400;
			this.tbWapy.SuperTip = superToolTip3;
			this.tbWapy.TabIndex = 174;
			this.tbWapy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler( this.tbWapy_ButtonClick);
			this.tbWapy.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblLaag
			// 
			this.lblLaag.Location = new System.Drawing.Point(14, 139);
			this.lblLaag.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblLaag.Name = StringTable.GetFormat( 204218);
			this.lblLaag.Size = new System.Drawing.Size(35, 13);
			this.lblLaag.TabIndex = 173;
			this.lblLaag.Text = "laag";
			// 
			// cbStaafsType
			// 
			this.cbStaafsType.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
			this.cbStaafsType.EditValue = StringTable.GetFormat( 204272);
			this.cbStaafsType.Location = new System.Drawing.Point(117, 136);
			this.cbStaafsType.Name = StringTable.GetFormat( 204293);
			this.cbStaafsType.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
																		new DevExpress.XtraEditors.Controls.EditorButton(
																			DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbStaafsType.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat( 204272),
            StringTable.GetFormat( 204334)});
			this.cbStaafsType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbStaafsType.ShowToolTips = false;
			this.cbStaafsType.Size = new System.Drawing.Size(105, 20);
			this.cbStaafsType.TabIndex = 172;
			this.cbStaafsType.TabStop = false;
			this.cbStaafsType.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblWapz
			// 
			this.lblWapz.Location = new System.Drawing.Point(14, 113);
			this.lblWapz.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblWapz.Name = StringTable.GetFormat( 204355);
			this.lblWapz.Size = new System.Drawing.Size(75, 13);
			this.lblWapz.TabIndex = 170;
			this.lblWapz.Text = "rotatiehor.";
			// 
			// lblCUnit
			// 
			this.lblCUnit.Location = new System.Drawing.Point(163, 165);
			this.lblCUnit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblCUnit.Name = StringTable.GetFormat( 49451);
			this.lblCUnit.Size = new System.Drawing.Size(24, 13);
			this.lblCUnit.TabIndex = 169;
			this.lblCUnit.Text = StringTable.GetFormat( 5564);
			// 
			// tbC
			// 
			this.tbC.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.tbC.EditValue = "";
			this.tbC.Location = new System.Drawing.Point(117, 162);
			this.tbC.Name = StringTable.GetFormat( 196069);
			this.tbC.Size = new System.Drawing.Size(40, 20);
			this.tbC.TabIndex = 167;
			this.tbC.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblWapy
			// 
			this.lblWapy.Location = new System.Drawing.Point(14, 87);
			this.lblWapy.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblWapy.Name = StringTable.GetFormat( 204419);
			this.lblWapy.Size = new System.Drawing.Size(76, 13);
			this.lblWapy.TabIndex = 165;
			this.lblWapy.Text = "rotatievert.";
			// 
			// lblC
			// 
			this.lblC.Location = new System.Drawing.Point(14, 165);
			this.lblC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblC.Name = StringTable.GetFormat( 196167);
			this.lblC.Size = new System.Drawing.Size(45, 13);
			this.lblC.TabIndex = 168;
			this.lblC.Text = "dikte ";
			// 
			// lblBetonkwaliteit
			// 
			this.lblBetonkwaliteit.Location = new System.Drawing.Point(15, 35);
			this.lblBetonkwaliteit.Name = StringTable.GetFormat( 179531);
			this.lblBetonkwaliteit.Size = new System.Drawing.Size(67, 13);
			this.lblBetonkwaliteit.TabIndex = 129;
			this.lblBetonkwaliteit.Text = StringTable.GetFormat( 179572);
			// 
			// tbBetonkwaliteit
			// 
			this.tbBetonkwaliteit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
			this.tbBetonkwaliteit.EditValue = StringTable.GetFormat( 173951);
			this.tbBetonkwaliteit.Location = new System.Drawing.Point(117, 32);
			this.tbBetonkwaliteit.Name = StringTable.GetFormat( 177877);
			this.tbBetonkwaliteit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbBetonkwaliteit.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat( 177932),
            StringTable.GetFormat( 177945),
            StringTable.GetFormat( 173938),
            StringTable.GetFormat( 173951),
            StringTable.GetFormat( 204483),
            StringTable.GetFormat( 173964),
            StringTable.GetFormat( 173977),
            StringTable.GetFormat( 173990),
            StringTable.GetFormat( 174003),
            StringTable.GetFormat( 174016),
            StringTable.GetFormat( 174029),
            StringTable.GetFormat( 177958),
            StringTable.GetFormat( 158762),
            StringTable.GetFormat( 177971),
            StringTable.GetFormat( 177984),
            StringTable.GetFormat( 177997)});
			this.tbBetonkwaliteit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.tbBetonkwaliteit.ShowToolTips = false;
			this.tbBetonkwaliteit.Size = new System.Drawing.Size(90, 20);
			this.tbBetonkwaliteit.TabIndex = 130;
			this.tbBetonkwaliteit.TabStop = false;
			this.tbBetonkwaliteit.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// lblBetonstaalsoort
			// 
			this.lblBetonstaalsoort.Location = new System.Drawing.Point(15, 61);
			this.lblBetonstaalsoort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lblBetonstaalsoort.Name = StringTable.GetFormat( 179272);
			this.lblBetonstaalsoort.Size = new System.Drawing.Size(76, 13);
			this.lblBetonstaalsoort.TabIndex = 128;
			this.lblBetonstaalsoort.Text = StringTable.GetFormat( 179315);
			// 
			// tbBetonstaalsoort
			// 
			this.tbBetonstaalsoort.AllowDrop = true;
			this.tbBetonstaalsoort.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
			this.tbBetonstaalsoort.EditValue = StringTable.GetFormat( 178847);
			this.tbBetonstaalsoort.Location = new System.Drawing.Point(117, 58);
			this.tbBetonstaalsoort.Name = StringTable.GetFormat( 178858);
			this.tbBetonstaalsoort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tbBetonstaalsoort.Properties.Items.AddRange( new object[] {
            StringTable.GetFormat( 178915),
            StringTable.GetFormat( 178847),
            StringTable.GetFormat( 178926),
            StringTable.GetFormat( 178937),
            StringTable.GetFormat( 178954),
            StringTable.GetFormat( 178973),
            StringTable.GetFormat( 178990),
            StringTable.GetFormat( 179009),
            StringTable.GetFormat( 179026),
            StringTable.GetFormat( 179043),
            StringTable.GetFormat( 179062),
            StringTable.GetFormat( 179079)});
			this.tbBetonstaalsoort.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.tbBetonstaalsoort.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tbBetonstaalsoort.Size = new System.Drawing.Size(90, 20);
			this.tbBetonstaalsoort.TabIndex = 127;
			this.tbBetonstaalsoort.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// grpSpec
			// 
			this.grpSpec.Controls.Add( this.cbVormondersteuning);
			this.grpSpec.Controls.Add( this.lblVorm);
			this.grpSpec.Controls.Add( this.cbVormkolom);
			this.grpSpec.Location = new System.Drawing.Point(9, 36);
			this.grpSpec.Margin = new System.Windows.Forms.Padding(2);
			this.grpSpec.Name = "grpSpec";
			this.grpSpec.Size = new System.Drawing.Size(229, 214);
			this.grpSpec.TabIndex = 186;
			this.grpSpec.Text = "specificaties";
			// 
			// lblVorm
			// 
			this.lblVorm.Location = new System.Drawing.Point(16, 31);
			this.lblVorm.Name = StringTable.GetFormat( 204496);
			this.lblVorm.Size = new System.Drawing.Size(24, 13);
			this.lblVorm.TabIndex = 182;
			this.lblVorm.Text = StringTable.GetFormat( 194377);
			// 
			// cbVormkolom
			// 
			this.cbVormkolom.EditValue = 0;
			this.cbVormkolom.Location = new System.Drawing.Point(16, 50);
			this.cbVormkolom.Name = StringTable.GetFormat( 204531);
			this.cbVormkolom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbVormkolom.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Rechthoek", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ellips", 1, 1)});
			this.cbVormkolom.Properties.LargeImages = this.imageList;
			this.cbVormkolom.Properties.SmallImages = this.imageList;
			this.cbVormkolom.Size = new System.Drawing.Size(201, 42);
			this.cbVormkolom.TabIndex = 0;
			this.cbVormkolom.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) ( resources.GetObject( "imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList.Images.SetKeyName( 0, "");
			this.imageList.Images.SetKeyName( 1, "KolomklPort.ico");
			// 
			// imageListIcons
			// 
			this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer) ( resources.GetObject( StringTable.GetFormat( 204584))));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListIcons.Images.SetKeyName( 0, StringTable.GetFormat( 204639));
			this.imageListIcons.Images.SetKeyName( 1, StringTable.GetFormat( 204670));
			this.imageListIcons.Images.SetKeyName( 2, StringTable.GetFormat( 204699));
			this.imageListIcons.Images.SetKeyName( 3, StringTable.GetFormat( 204728));
			this.imageListIcons.Images.SetKeyName( 4, StringTable.GetFormat( 204759));
			this.imageListIcons.Images.SetKeyName( 5, StringTable.GetFormat( 204788));
			this.imageListIcons.Images.SetKeyName( 6, StringTable.GetFormat( 204827));
			this.imageListIcons.Images.SetKeyName( 7, StringTable.GetFormat( 204868));
			this.imageListIcons.Images.SetKeyName( 8, StringTable.GetFormat( 204909));
			this.imageListIcons.Images.SetKeyName( 9, StringTable.GetFormat( 204948));
			this.imageListIcons.Images.SetKeyName( 10, StringTable.GetFormat( 205001));
			this.imageListIcons.Images.SetKeyName( 11, StringTable.GetFormat( 205056));
			this.imageListIcons.Images.SetKeyName( 12, StringTable.GetFormat( 205111));
			this.imageListIcons.Images.SetKeyName( 13, StringTable.GetFormat( 205166));
			this.imageListIcons.Images.SetKeyName( 14, StringTable.GetFormat( 205207));
			this.imageListIcons.Images.SetKeyName( 15, StringTable.GetFormat( 205246));
			// 
			// pbGraph
			// 
			this.pbGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbGraph.Location = new System.Drawing.Point(0, 0);
			this.pbGraph.Name = "pbGraph";
			this.pbGraph.Size = new System.Drawing.Size(626, 661);
			toolTipTitleItem4.Text = "NB";
			toolTipItem4.LeftIndent = 6;
			toolTipItem4.Text = "Sleep de dwarskracht om aan de gewenste uittrektoestand te voldoen.";
			superToolTip4.Items.Add( toolTipTitleItem4);
			superToolTip4.Items.Add( toolTipItem4);
			this.toolTip.SetSuperTip( this.pbGraph, superToolTip4);
			this.pbGraph.TabIndex = 177;
			this.pbGraph.TabStop = false;
			this.pbGraph.Paint += new System.Windows.Forms.PaintEventHandler( this.pbGraph_Paint);
			this.pbGraph.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pbGraph_MouseDown);
			this.pbGraph.MouseMove += new System.Windows.Forms.MouseEventHandler( this.pbGraph_MouseMove);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 20000;
			this.toolTip.InitialDelay = 1000;
			this.toolTip.ReshowDelay = 50;
			this.toolTip.Rounded = true;
			this.toolTip.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
			this.toolTip.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler( this.PhysicalModel_BeforeShow);
			// 
			// cbVormondersteuning
			// 
			this.cbVormondersteuning.EditValue = 0;
			this.cbVormondersteuning.Location = new System.Drawing.Point(16, 98);
			this.cbVormondersteuning.Name = StringTable.GetFormat( 205516);
			this.cbVormondersteuning.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbVormondersteuning.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Opgaand", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ingraven", 1, 1)});
			this.cbVormondersteuning.Properties.LargeImages = this.imageList;
			this.cbVormondersteuning.Properties.SmallImages = this.imageList;
			this.cbVormondersteuning.Size = new System.Drawing.Size(201, 42);
			this.cbVormondersteuning.TabIndex = 183;
			this.cbVormondersteuning.EditValueChanged += new System.EventHandler( this.PropertiesEditValueChanged);
			// 
			// ConcreteDesignPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.splitC);
			this.Name = StringTable.GetFormat( 205623);
			this.Size = new System.Drawing.Size(874, 661);
			this.Load += new System.EventHandler( this.ConcreteDesignPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).EndInit();
			this.splitC.Panel1.ResumeLayout(false);
			this.splitC.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitC)).EndInit();
			this.splitC.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpBelasting)).EndInit();
			this.grpBelasting.ResumeLayout(false);
			this.grpBelasting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbVEd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDetails)).EndInit();
			this.grpDetails.ResumeLayout(false);
			this.grpDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbBeta.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBeta.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlpha.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWapz.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbWapy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbStaafsType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbC.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBetonkwaliteit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbBetonstaalsoort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpSpec)).EndInit();
			this.grpSpec.ResumeLayout(false);
			this.grpSpec.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbVormkolom.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbGraph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbVormondersteuning.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public TextEdit DescriptionEdit;
		private System.Windows.Forms.SplitContainer splitC;
		private ImageComboBoxEdit cbVormkolom;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ImageList imageListIcons;
		private LabelControl lblBetonkwaliteit;
		private DevExpress.XtraEditors.ComboBoxEdit tbBetonkwaliteit;
		private LabelControl lblBetonstaalsoort;
		private DevExpress.XtraEditors.ComboBoxEdit tbBetonstaalsoort;
		private System.Windows.Forms.PictureBox pbGraph;
		private DevExpress.XtraEditors.LabelControl lblVEd;
		private DevExpress.XtraEditors.LabelControl lblVEdUnit;
		private DevExpress.XtraEditors.TextEdit tbVEd;
		private DevExpress.XtraEditors.LabelControl lblWapy;
		private DevExpress.XtraEditors.TextEdit tbC;
		private DevExpress.XtraEditors.LabelControl lblC;
		private DevExpress.XtraEditors.LabelControl lblCUnit;
		private DevExpress.XtraEditors.GroupControl grpBelasting;
		private DevExpress.XtraEditors.GroupControl grpDetails;
		private DevExpress.XtraEditors.GroupControl grpSpec;
		private LabelControl lblVorm;
		private LabelControl lblLaag;
		private DevExpress.XtraEditors.ComboBoxEdit cbStaafsType;
		private DevExpress.XtraEditors.LabelControl lblWapz;
		private DevExpress.XtraEditors.ButtonEdit tbWapy;
		private DevExpress.XtraEditors.ButtonEdit tbWapz;
		private DevExpress.Utils.ToolTipController toolTip;
		private DevExpress.XtraEditors.SpinEdit tbAlpha;
		private DevExpress.XtraEditors.LabelControl lblAlpha;
		private DevExpress.XtraEditors.LabelControl lblAlphaUnit;
		private DevExpress.XtraEditors.CheckEdit cbBeta;
		private DevExpress.XtraEditors.TextEdit tbBeta;
		private DevExpress.XtraEditors.ImageComboBoxEdit cbVormondersteuning;
	}
}
