namespace ConcreteDesign
{

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;

using GalveZo;

public class PrintPagesDialog : XtraForm
{
	private MainForm mainForm ;
	private bool treeReady = false ;

	private IContainer components = null;
	private SimpleButton cancelButton;
	private SimpleButton okButton;
	private TreeView calculationTree;
	public CheckEdit optionOneCheck;
	private LabelControl pageLabel;
	private SpinEdit pageOffsetSpin;
	public CheckEdit optionTwoCheck;
	public CheckEdit optionThreeCheck;
	public CheckEdit optionFourCheck;
	private TextEdit pageText;
	public CheckEdit optionFiveCheck;

	/// <summary>The names under which the module reports read optionFourCheck (each calculation on a new page).</summary>
	public CheckEdit NewPageCheck => optionFourCheck;
	public CheckEdit PageBreakCheck => optionFourCheck;
	public CheckEdit pageBreakCheckBox => optionFourCheck;
	public CheckEdit NewPageBeforePrint => optionFourCheck;
	public CheckEdit chkAfdruk1Pag => optionFourCheck;
	public CheckEdit ReportColumnItem => optionFourCheck;
	public CheckEdit DrawFrameCheck => optionFourCheck;
	public CheckEdit SectionDrawingsCheck => optionFourCheck;
	public CheckEdit GraphPercentageMaxCheck => optionFourCheck;

 	public PrintPagesDialog(MainForm mainForm) {
 		this.mainForm = mainForm;
		this.InitializeComponent();
 	}

	private void FillTree(TreeListNode parentNode, TreeNode parentTreeNode  = null) {
		for (TreeListNode node = (parentNode == null ? this.mainForm.ProjectTree.Nodes.FirstNode : parentNode.FirstNode); node != null; node = node.NextNode) {
			TreeNode subNode = (parentTreeNode == null ? this.calculationTree.Nodes.Add((string) node.GetValue(0)) : parentTreeNode.Nodes.Add((string) node.GetValue(0)));
			subNode.Tag = node.Tag;
			// Each project tree node's Tag must be a Berekening, or this cast throws and the load
			// aborts.
			Berekening calc = (Berekening) node.Tag;
			subNode.Checked = calc.bPrint;
			if (node.HasChildren) this.FillTree(node, subNode);
		}
	}

	private void PrintPagesDialog_Load(object sender, EventArgs e) {
		this.Text = this.mainForm.translator.Translate(800);
		this.optionTwoCheck.Text = this.mainForm.translator.Translate(348);
		this.okButton.Text = this.mainForm.translator.Translate(420);
		this.cancelButton.Text = this.mainForm.translator.Translate(419);

		this.pageLabel.Text = this.mainForm.translator.Translate(823);
		this.optionOneCheck.Text = this.mainForm.translator.Translate(824);
		this.optionThreeCheck.Text = this.mainForm.translator.Translate(827);
		this.optionFourCheck.Text = this.mainForm.translator.Translate(828);
		this.optionFiveCheck.Text = this.mainForm.translator.Translate(833);


		this.pageText.Text = AppConstants.MainForm.Project.m_page;

		this.calculationTree.CheckBoxes = true;
		// Removes the placeholder nodes built in InitializeComponent before the project tree is
		// mirrored.
		this.calculationTree.Nodes.Clear();
		this.treeReady = false;
		this.FillTree(null);
		this.treeReady = true;
		this.calculationTree.ExpandAll();
	}

	private void OkButton_Click(object sender, EventArgs e) {
		// If parsing fails, TryParse stores 0 in PageOffset, below the spin editor's minimum of 1.
		bool success = int.TryParse(this.pageOffsetSpin.Text, out this.mainForm.PageOffset);
		// The page text reaches the project only on OK; Cancel leaves it unchanged.
		AppConstants.MainForm.Project.m_page = this.pageText.Text;
		this.DialogResult = DialogResult.OK;
		this.Close();

	}

	private void CalculationTree_AfterCheck(object sender, TreeViewEventArgs e) {
		// FillTree sets Checked on each node it adds, which raises this event; the flag stops that
		// load from writing bPrint back or cascading.
		if(this.treeReady){
			((Berekening) e.Node.Tag).bPrint = e.Node.Checked;

			for (int i = 0; i < e.Node.Nodes.Count; i++) {
				// Setting Checked in code raises AfterCheck again for the child, so the change
				// reaches every level below.
				e.Node.Nodes[i].Checked = e.Node.Checked;
				((Berekening) e.Node.Nodes[i].Tag).bPrint = e.Node.Checked;
			}
		}
	}

	protected override void Dispose(bool disposing) {
		if(disposing){
			if(this.components != null)
				this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		TreeNode treeNode1 = new TreeNode(ResourceText.GetFormat(375235));
		TreeNode treeNode2 = new TreeNode(ResourceText.GetFormat(375246),new TreeNode[]{treeNode1});
		TreeNode treeNode3 = new TreeNode(ResourceText.GetFormat(375257));
		TreeNode treeNode4 = new TreeNode(ResourceText.GetFormat(375268));
		TreeNode treeNode5 = new TreeNode(ResourceText.GetFormat(375279));
		TreeNode treeNode6 = new TreeNode(ResourceText.GetFormat(375290));
		TreeNode treeNode7 = new TreeNode(ResourceText.GetFormat(375301));
		TreeNode treeNode8 = new TreeNode(ResourceText.GetFormat(375312),new TreeNode[]{treeNode3,treeNode4,treeNode5,treeNode6,treeNode7});
		this.cancelButton = new SimpleButton();
		this.okButton = new SimpleButton();
		this.calculationTree = new TreeView();
		this.optionOneCheck = new CheckEdit();
		this.pageLabel = new LabelControl();
		this.pageOffsetSpin = new SpinEdit();
		this.optionTwoCheck = new CheckEdit();
		this.optionThreeCheck = new CheckEdit();
		this.optionFourCheck = new CheckEdit();
		this.pageText = new TextEdit();
		this.optionFiveCheck = new CheckEdit();
		((ISupportInitialize)(this.optionOneCheck.Properties)).BeginInit();
		((ISupportInitialize)(this.pageOffsetSpin.Properties)).BeginInit();
		((ISupportInitialize)(this.optionTwoCheck.Properties)).BeginInit();
		((ISupportInitialize)(this.optionThreeCheck.Properties)).BeginInit();
		((ISupportInitialize)(this.optionFourCheck.Properties)).BeginInit();
		((ISupportInitialize)(this.pageText.Properties)).BeginInit();
		((ISupportInitialize)(this.optionFiveCheck.Properties)).BeginInit();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(221, 560);
		this.cancelButton.Name = ResourceText.GetFormat(175091);
		this.cancelButton.Size = new Size(80, 25);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = ResourceText.GetFormat(188380);
		// 
		// okButton
		// 
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Location = new Point(348, 560);
		this.okButton.Name = ResourceText.GetFormat(175057);
		this.okButton.Size = new Size(80, 25);
		this.okButton.TabIndex = 2;
		this.okButton.Text = ResourceText.GetFormat(48048);
		this.okButton.Click += new EventHandler(this.OkButton_Click);
		// 
		// calculationTree
		// 
		this.calculationTree.CheckBoxes = true;
		this.calculationTree.Location = new Point(12, 88);
		this.calculationTree.Name = ResourceText.GetFormat(375323);
		treeNode1.Name = ResourceText.GetFormat(375235);
		treeNode1.Text = ResourceText.GetFormat(375235);
		treeNode2.Name = ResourceText.GetFormat(375246);
		treeNode2.Text = ResourceText.GetFormat(375246);
		treeNode3.Checked = true;
		treeNode3.Name = ResourceText.GetFormat(375257);
		treeNode3.Text = ResourceText.GetFormat(375257);
		treeNode4.Name = ResourceText.GetFormat(375268);
		treeNode4.Text = ResourceText.GetFormat(375268);
		treeNode5.Name = ResourceText.GetFormat(375279);
		treeNode5.Text = ResourceText.GetFormat(375279);
		treeNode6.Name = ResourceText.GetFormat(375290);
		treeNode6.Text = ResourceText.GetFormat(375290);
		treeNode7.Name = ResourceText.GetFormat(375301);
		treeNode7.Text = ResourceText.GetFormat(375301);
		treeNode8.Name = ResourceText.GetFormat(375312);
		treeNode8.Text = ResourceText.GetFormat(375312);
		this.calculationTree.Nodes.AddRange(new TreeNode[]{treeNode2,treeNode8});
		this.calculationTree.Size = new Size(416, 435);
		this.calculationTree.TabIndex = 3;
		this.calculationTree.AfterCheck += new TreeViewEventHandler(this.CalculationTree_AfterCheck);
		// 
		// optionOneCheck
		// 
		this.optionOneCheck.EditValue = true;
		this.optionOneCheck.Location = new Point(13, 13);
		this.optionOneCheck.Name = ResourceText.GetFormat(375342);
		this.optionOneCheck.Properties.Caption = ResourceText.GetFormat(375375);
		this.optionOneCheck.Size = new Size(132, 19);
		this.optionOneCheck.TabIndex = 0x42;
		// 
		// pageLabel
		// 
		this.pageLabel.Location = new Point(136, 16);
		this.pageLabel.Name = ResourceText.GetFormat(375398);
		this.pageLabel.Size = new Size(87, 13);
		this.pageLabel.TabIndex = 0x43;
		this.pageLabel.Text = ResourceText.GetFormat(375455);
		// 
		// pageOffsetSpin
		// 
		this.pageOffsetSpin.EditValue = new decimal(new int[]{0x1,0x0,0x0,0x0});
		this.pageOffsetSpin.Location = new Point(368, 13);
		this.pageOffsetSpin.Name = ResourceText.GetFormat(375488);
		this.pageOffsetSpin.Properties.Buttons.AddRange(new EditorButton[]{new EditorButton()});
		this.pageOffsetSpin.Properties.MaxValue = new decimal(new int[]{0xf4240,0x0,0x0,0x0});
		this.pageOffsetSpin.Properties.MinValue = new decimal(new int[]{0x1,0x0,0x0,0x0});
		this.pageOffsetSpin.Properties.SpinStyle = SpinStyles.Vertical;
		this.pageOffsetSpin.Size = new Size(60, 20);
		this.pageOffsetSpin.TabIndex = 0x44;
		// 
		// optionTwoCheck
		// 
		this.optionTwoCheck.Location = new Point(221, 529);
		this.optionTwoCheck.Name = ResourceText.GetFormat(375537);
		this.optionTwoCheck.Properties.Caption = ResourceText.GetFormat(375576);
		this.optionTwoCheck.Size = new Size(111, 19);
		this.optionTwoCheck.TabIndex = 0x45;
		// 
		// optionThreeCheck
		// 
		this.optionThreeCheck.EditValue = true;
		this.optionThreeCheck.Location = new Point(13, 38);
		this.optionThreeCheck.Name = ResourceText.GetFormat(375609);
		this.optionThreeCheck.Properties.Caption = ResourceText.GetFormat(375642);
		this.optionThreeCheck.Size = new Size(132, 19);
		this.optionThreeCheck.TabIndex = 0x46;
		// 
		// optionFourCheck
		// 
		this.optionFourCheck.EditValue = true;
		this.optionFourCheck.Location = new Point(189, 39);
		this.optionFourCheck.Name = ResourceText.GetFormat(375665);
		this.optionFourCheck.Properties.Caption = ResourceText.GetFormat(375726);
		this.optionFourCheck.Size = new Size(206, 19);
		this.optionFourCheck.TabIndex = 0x47;
		// 
		// pageText
		// 
		this.pageText.Location = new Point(249, 13);
		this.pageText.Name = ResourceText.GetFormat(375771);
		this.pageText.Size = new Size(113, 20);
		this.pageText.TabIndex = 0x48;
		// 
		// optionFiveCheck
		// 
		this.optionFiveCheck.Location = new Point(13, 63);
		this.optionFiveCheck.Name = ResourceText.GetFormat(375798);
		this.optionFiveCheck.Properties.Caption = ResourceText.GetFormat(375825);
		this.optionFiveCheck.Size = new Size(143, 19);
		this.optionFiveCheck.TabIndex = 0x49;
		// 
		// PrintPagesDialog
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new SizeF(6F,13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new Size(0x1b8,0x255);
		this.Controls.Add(this.optionFiveCheck);
		this.Controls.Add(this.pageText);
		this.Controls.Add(this.optionFourCheck);
		this.Controls.Add(this.optionThreeCheck);
		this.Controls.Add(this.optionTwoCheck);
		this.Controls.Add(this.pageOffsetSpin);
		this.Controls.Add(this.pageLabel);
		this.Controls.Add(this.optionOneCheck);
		this.Controls.Add(this.calculationTree);
		this.Controls.Add(this.okButton);
		this.Controls.Add(this.cancelButton);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = ResourceText.GetFormat(375870);
		this.ShowIcon = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = ResourceText.GetFormat(375901);
		this.Load +=new EventHandler(this.PrintPagesDialog_Load);
		((ISupportInitialize)(this.optionOneCheck.Properties)).EndInit();
		((ISupportInitialize)(this.pageOffsetSpin.Properties)).EndInit();
		((ISupportInitialize)(this.optionTwoCheck.Properties)).EndInit();
		((ISupportInitialize)(this.optionThreeCheck.Properties)).EndInit();
		((ISupportInitialize)(this.optionFourCheck.Properties)).EndInit();
		((ISupportInitialize)(this.pageText.Properties)).EndInit();
		((ISupportInitialize)(this.optionFiveCheck.Properties)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}

}
