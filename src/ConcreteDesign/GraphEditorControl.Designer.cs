using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	public partial class GraphEditorControl : XtraUserControl
	{
		// Chart, analysis and sounding state the panel's code works on.
		private PileChartRenderer chart = new PileChartRenderer();
		private SheetPileAnalysis emptyPainter = new SheetPileAnalysis();
		private ChartDrawer painter = new ChartDrawer();
		private List<GalveZo.inlgefformat> pileRecords = new List<GalveZo.inlgefformat>();
		private List<int> checkedIndexes = new List<int>();
		private PipeSection calculationSettings = new PipeSection();
		private SoilTypeEntry numberParser = new SoilTypeEntry();
		/// <summary>Factors of the pile analysis: [1] and [3] divide the tip and shaft loads (SheetPileAnalysis.RunAnalysis).</summary>
		private List<double> coefficients = new List<double>() { 0, 0, 0, 0, 0 };
		private List<int> columnBounds = new List<int>();
		private LegendEntry measureSettings = new LegendEntry();
		private List<string> m_lijstpakket = new List<string>();
		private int m_gefsel = -1;
		private PointF pt_muis;
		private string projectName = "";
		private bool depthAdjusted;
		private bool dataChanged;
		private bool excavationChanged;
		private bool levelChanged;
		private bool calcDone;
		private int currentIndex;

		private System.ComponentModel.IContainer components = null;
		private OpenFileDialog openFileDialog;
		private CheckedListBox ItemList;
		private CheckedListBox optionList;
		private CheckedListBox displayList;
		private PictureBox PreviewPicture;
		private ListBox resultListBox;
		private ListBoxControl methodListBox;
		private ComboBoxEdit LevelSelectorCombo;
		private ComboBoxEdit typeCombo;
		private ComboBoxEdit lb_paaldef;
		private RadioButton primaryRadio;
		private RadioButton curveTwoRadio;
		private RadioButton secondaryRadio;
		private RadioButton labelRadioButton;
		private Panel factorGroup;
		private Panel viewGroup;
		private Panel optionsPanel;
		private TextEdit referenceBox;
		private TextEdit ExcavationBox;
		private TextEdit PileHeadBox;
		private TextEdit PileFootBox;
		private TextEdit TopLevelBox;
		private TextEdit FirstLevelBox;
		private TextEdit SecondLevelBox;
		private TextEdit RemarkBox;
		private TextEdit tbx_paal;
		private TextEdit FirstAnchorLabel;
		private TextEdit SecondAnchorLabel;
		private TextEdit ThirdAnchorLabel;
		private TextEdit TopAnchor;
		private TextEdit PileFootAnchor;
		private TextEdit ExcavationAnchor;
		private TextEdit TitleAnchor;
		private TextEdit PileHeadAnchor;
		private Label lb_beschik;
		private Label titleLabel;
		private Label depthLabel;
		private Label unitLabel;
		private SimpleButton openButton;
		private SimpleButton resetButton;
		private SimpleButton calculateButton;
		private SimpleButton resetPlotButton;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.openFileDialog = new OpenFileDialog();
			this.ItemList = new CheckedListBox();
			this.optionList = new CheckedListBox();
			this.displayList = new CheckedListBox();
			this.PreviewPicture = new PictureBox();
			this.resultListBox = new ListBox();
			this.methodListBox = new ListBoxControl();
			this.LevelSelectorCombo = new ComboBoxEdit();
			this.typeCombo = new ComboBoxEdit();
			this.lb_paaldef = new ComboBoxEdit();
			this.primaryRadio = new RadioButton();
			this.curveTwoRadio = new RadioButton();
			this.secondaryRadio = new RadioButton();
			this.labelRadioButton = new RadioButton();
			this.factorGroup = new Panel();
			this.viewGroup = new Panel();
			this.optionsPanel = new Panel();
			this.referenceBox = new TextEdit();
			this.ExcavationBox = new TextEdit();
			this.PileHeadBox = new TextEdit();
			this.PileFootBox = new TextEdit();
			this.TopLevelBox = new TextEdit();
			this.FirstLevelBox = new TextEdit();
			this.SecondLevelBox = new TextEdit();
			this.RemarkBox = new TextEdit();
			this.tbx_paal = new TextEdit();
			this.FirstAnchorLabel = new TextEdit();
			this.SecondAnchorLabel = new TextEdit();
			this.ThirdAnchorLabel = new TextEdit();
			this.TopAnchor = new TextEdit();
			this.PileFootAnchor = new TextEdit();
			this.ExcavationAnchor = new TextEdit();
			this.TitleAnchor = new TextEdit();
			this.PileHeadAnchor = new TextEdit();
			this.lb_beschik = new Label();
			this.titleLabel = new Label();
			this.depthLabel = new Label();
			this.unitLabel = new Label();
			this.openButton = new SimpleButton();
			this.resetButton = new SimpleButton();
			this.calculateButton = new SimpleButton();
			this.resetPlotButton = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).BeginInit();
			this.SuspendLayout();
			//
			// buttons
			//
			this.openButton.Location = new Point(8, 8);
			this.openButton.Size = new Size(80, 24);
			this.openButton.Text = "...";
			this.openButton.Click += new EventHandler(this.OpenFilesClick);
			this.calculateButton.Location = new Point(92, 8);
			this.calculateButton.Size = new Size(80, 24);
			this.calculateButton.Text = "=";
			this.calculateButton.Click += new EventHandler(this.OnCalculateClick);
			this.resetButton.Location = new Point(176, 8);
			this.resetButton.Size = new Size(40, 24);
			this.resetButton.Text = "0";
			this.resetButton.Click += new EventHandler(this.ResetDefaults);
			this.resetPlotButton.Location = new Point(220, 8);
			this.resetPlotButton.Size = new Size(40, 24);
			this.resetPlotButton.Text = "[ ]";
			this.resetPlotButton.Click += new EventHandler(this.OnResetPlotClicked);
			//
			// view and factor choice
			//
			this.viewGroup.Location = new Point(8, 36);
			this.viewGroup.Size = new Size(252, 24);
			this.secondaryRadio.Location = new Point(0, 2);
			this.secondaryRadio.Size = new Size(120, 20);
			this.secondaryRadio.Text = "qc";
			this.secondaryRadio.Checked = true;
			this.labelRadioButton.Location = new Point(124, 2);
			this.labelRadioButton.Size = new Size(120, 20);
			this.labelRadioButton.Text = "F - s";
			this.labelRadioButton.CheckedChanged += new EventHandler(this.OnLabelRadioChanged);
			this.viewGroup.Controls.Add(this.secondaryRadio);
			this.viewGroup.Controls.Add(this.labelRadioButton);
			this.factorGroup.Location = new Point(8, 62);
			this.factorGroup.Size = new Size(252, 24);
			this.primaryRadio.Location = new Point(0, 2);
			this.primaryRadio.Size = new Size(120, 20);
			this.primaryRadio.Text = "ξ 1";
			this.primaryRadio.Checked = true;
			this.curveTwoRadio.Location = new Point(124, 2);
			this.curveTwoRadio.Size = new Size(120, 20);
			this.curveTwoRadio.Text = "ξ 2";
			this.factorGroup.Controls.Add(this.primaryRadio);
			this.factorGroup.Controls.Add(this.curveTwoRadio);
			//
			// levels
			//
			this.depthLabel.Location = new Point(8, 92);
			this.depthLabel.Size = new Size(80, 20);
			this.depthLabel.Text = "m";
			this.unitLabel.Location = new Point(92, 92);
			this.unitLabel.Size = new Size(80, 20);
			this.unitLabel.Text = "kN/m2";
			this.referenceBox.Location = new Point(8, 114);
			this.referenceBox.Size = new Size(80, 20);
			this.ExcavationBox.Location = new Point(92, 114);
			this.ExcavationBox.Size = new Size(80, 20);
			this.ExcavationBox.Leave += new EventHandler(this.OnLevelBoxLeave);
			this.TopLevelBox.Location = new Point(176, 114);
			this.TopLevelBox.Size = new Size(84, 20);
			this.PileHeadBox.Location = new Point(8, 138);
			this.PileHeadBox.Size = new Size(80, 20);
			this.PileHeadBox.Leave += new EventHandler(this.OnLevelBoxLeave);
			this.PileFootBox.Location = new Point(92, 138);
			this.PileFootBox.Size = new Size(80, 20);
			this.PileFootBox.Leave += new EventHandler(this.OnLevelBoxLeave);
			this.RemarkBox.Location = new Point(176, 138);
			this.RemarkBox.Size = new Size(84, 20);
			this.FirstLevelBox.Location = new Point(8, 162);
			this.FirstLevelBox.Size = new Size(80, 20);
			this.SecondLevelBox.Location = new Point(92, 162);
			this.SecondLevelBox.Size = new Size(80, 20);
			this.LevelSelectorCombo.Location = new Point(176, 162);
			this.LevelSelectorCombo.Size = new Size(84, 20);
			this.LevelSelectorCombo.Properties.Items.Add("Vlotten");
			this.LevelSelectorCombo.Properties.Items.Add("12");
			this.LevelSelectorCombo.SelectedIndex = 0;
			this.LevelSelectorCombo.TextChanged += new EventHandler(this.OnLabelTextChanged);
			//
			// pile section values
			//
			this.FirstAnchorLabel.Location = new Point(8, 186);
			this.FirstAnchorLabel.Size = new Size(80, 20);
			this.SecondAnchorLabel.Location = new Point(92, 186);
			this.SecondAnchorLabel.Size = new Size(80, 20);
			this.ThirdAnchorLabel.Location = new Point(176, 186);
			this.ThirdAnchorLabel.Size = new Size(84, 20);
			//
			// factors
			//
			this.TopAnchor.Location = new Point(8, 210);
			this.TopAnchor.Size = new Size(48, 20);
			this.TopAnchor.TextChanged += new EventHandler(this.OnCoefficient1Changed);
			this.PileFootAnchor.Location = new Point(60, 210);
			this.PileFootAnchor.Size = new Size(48, 20);
			this.PileFootAnchor.TextChanged += new EventHandler(this.OnCoefficient2Changed);
			this.ExcavationAnchor.Location = new Point(112, 210);
			this.ExcavationAnchor.Size = new Size(48, 20);
			this.ExcavationAnchor.TextChanged += new EventHandler(this.OnCoefficient3Changed);
			this.TitleAnchor.Location = new Point(164, 210);
			this.TitleAnchor.Size = new Size(46, 20);
			this.TitleAnchor.TextChanged += new EventHandler(this.OnCoefficient4Changed);
			this.PileHeadAnchor.Location = new Point(214, 210);
			this.PileHeadAnchor.Size = new Size(46, 20);
			this.PileHeadAnchor.TextChanged += new EventHandler(this.OnCoefficient5Changed);
			this.typeCombo.Location = new Point(8, 234);
			this.typeCombo.Size = new Size(252, 20);
			//
			// methods, pile list and curve choice
			//
			this.methodListBox.Location = new Point(8, 258);
			this.methodListBox.Size = new Size(124, 96);
			this.methodListBox.SelectedIndexChanged += new EventHandler(this.OnMethodSelectionChanged);
			this.methodListBox.DrawItem += new ListBoxDrawItemEventHandler(this.OnListBoxDrawItem);
			this.lb_beschik.Location = new Point(136, 258);
			this.lb_beschik.Size = new Size(124, 16);
			this.lb_beschik.Text = "";
			this.lb_beschik.Visible = false;
			this.resultListBox.Location = new Point(136, 274);
			this.resultListBox.Size = new Size(124, 80);
			this.resultListBox.Visible = false;
			this.resultListBox.MouseUp += new MouseEventHandler(this.OnItemListMouseUp);
			this.tbx_paal.Location = new Point(136, 356);
			this.tbx_paal.Size = new Size(124, 20);
			this.tbx_paal.Visible = false;
			this.lb_paaldef.Location = new Point(8, 356);
			this.lb_paaldef.Size = new Size(124, 20);
			this.displayList.Location = new Point(8, 380);
			this.displayList.Size = new Size(80, 84);
			this.displayList.CheckOnClick = true;
			this.displayList.Items.AddRange(new object[] { "qc", "fs", "u2", "u3", "fr" });
			this.displayList.ItemCheck += new ItemCheckEventHandler(this.OnDisplayItemCheck);
			this.optionList.Location = new Point(92, 380);
			this.optionList.Size = new Size(168, 84);
			this.optionList.CheckOnClick = true;
			this.optionList.Items.AddRange(new object[] { "klfneg", "klfpos", "voetspan", "druklast", "treklast" });
			this.optionList.ItemCheck += new ItemCheckEventHandler(this.OnOptionItemCheck);
			this.optionsPanel.Location = new Point(8, 468);
			this.optionsPanel.Size = new Size(252, 8);
			this.optionsPanel.Visible = false;
			//
			// soundings and results
			//
			this.titleLabel.Location = new Point(8, 486);
			this.titleLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.titleLabel.Size = new Size(560, 16);
			this.titleLabel.Font = new Font("Tahoma", 8.25f);
			// One word per column, widened with no-break spaces; ComputeTextStops reads the stops up to the double space.
			this.titleLabel.Text = "GEF\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0Fdkar\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0zett2\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0zett1\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0veer\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0voet\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0druk\u00a0\u00a0\u00a0\u00a0\u00a0 \u00a0\u00a0\u00a0\u00a0\u00a0trek\u00a0\u00a0\u00a0\u00a0\u00a0  ";
			this.ItemList.Location = new Point(8, 506);
			this.ItemList.Size = new Size(824, 116);
			this.ItemList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ItemList.Font = new Font("Tahoma", 8.25f);
			this.ItemList.CheckOnClick = true;
			this.ItemList.ItemCheck += new ItemCheckEventHandler(this.OnSoundingItemCheck);
			//
			// chart
			//
			this.PreviewPicture.Location = new Point(272, 8);
			this.PreviewPicture.Size = new Size(560, 470);
			this.PreviewPicture.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			this.PreviewPicture.BackColor = Color.White;
			this.PreviewPicture.Paint += new PaintEventHandler(this.PaintChart);
			this.PreviewPicture.MouseMove += new MouseEventHandler(this.OnGraphMouseMove);
			this.PreviewPicture.MouseUp += new MouseEventHandler(this.OnGraphMouseUp);
			//
			// GraphEditorControl
			//
			this.Controls.Add(this.openButton);
			this.Controls.Add(this.calculateButton);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.resetPlotButton);
			this.Controls.Add(this.viewGroup);
			this.Controls.Add(this.factorGroup);
			this.Controls.Add(this.depthLabel);
			this.Controls.Add(this.unitLabel);
			this.Controls.Add(this.referenceBox);
			this.Controls.Add(this.ExcavationBox);
			this.Controls.Add(this.TopLevelBox);
			this.Controls.Add(this.PileHeadBox);
			this.Controls.Add(this.PileFootBox);
			this.Controls.Add(this.RemarkBox);
			this.Controls.Add(this.FirstLevelBox);
			this.Controls.Add(this.SecondLevelBox);
			this.Controls.Add(this.LevelSelectorCombo);
			this.Controls.Add(this.FirstAnchorLabel);
			this.Controls.Add(this.SecondAnchorLabel);
			this.Controls.Add(this.ThirdAnchorLabel);
			this.Controls.Add(this.TopAnchor);
			this.Controls.Add(this.PileFootAnchor);
			this.Controls.Add(this.ExcavationAnchor);
			this.Controls.Add(this.TitleAnchor);
			this.Controls.Add(this.PileHeadAnchor);
			this.Controls.Add(this.typeCombo);
			this.Controls.Add(this.methodListBox);
			this.Controls.Add(this.lb_beschik);
			this.Controls.Add(this.resultListBox);
			this.Controls.Add(this.tbx_paal);
			this.Controls.Add(this.lb_paaldef);
			this.Controls.Add(this.displayList);
			this.Controls.Add(this.optionList);
			this.Controls.Add(this.optionsPanel);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.ItemList);
			this.Controls.Add(this.PreviewPicture);
			this.Name = "GraphEditorControl";
			this.Size = new Size(840, 630);
			((System.ComponentModel.ISupportInitialize)(this.PreviewPicture)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
