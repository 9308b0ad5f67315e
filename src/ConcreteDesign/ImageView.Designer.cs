using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    partial class ImageView
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer splitPanel;
        private Panel inputTable;
        private PictureBox wallBox;
        private TextEdit descriptionBox;
        private TextEdit heightBox;
        private TextEdit thicknessBox;
        private TextEdit widthBox;
        private TextEdit freeLengthBox;
        private SpinEdit supportSidesSpin;
        private SpinEdit topSupportSpin;
        private TextEdit axialForceBox;
        private TextEdit maxAxialForceBox;
        private TextEdit topMomentBox;
        private TextEdit midMomentBox;
        private TextEdit bottomMomentBox;
        private ComboBoxEdit categoryCombo;
        private ComboBoxEdit stoneCombo;
        private ComboBoxEdit jointCombo;
        private ComboBoxEdit perforationCombo;
        private CheckEdit mortarCheck;
        private CheckEdit filledJointCheck;
        private TextEdit thetaBox;
        private Control[] editors;
        private LabelControl[] captions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitPanel = new SplitContainer();
            this.inputTable = new Panel();
            this.wallBox = new PictureBox();
            this.descriptionBox = new TextEdit();
            this.heightBox = new TextEdit();
            this.thicknessBox = new TextEdit();
            this.widthBox = new TextEdit();
            this.freeLengthBox = new TextEdit();
            this.supportSidesSpin = new SpinEdit();
            this.topSupportSpin = new SpinEdit();
            this.axialForceBox = new TextEdit();
            this.maxAxialForceBox = new TextEdit();
            this.topMomentBox = new TextEdit();
            this.midMomentBox = new TextEdit();
            this.bottomMomentBox = new TextEdit();
            this.categoryCombo = new ComboBoxEdit();
            this.stoneCombo = new ComboBoxEdit();
            this.jointCombo = new ComboBoxEdit();
            this.perforationCombo = new ComboBoxEdit();
            this.mortarCheck = new CheckEdit();
            this.filledJointCheck = new CheckEdit();
            this.thetaBox = new TextEdit();

            this.editors = new Control[] { descriptionBox, heightBox, thicknessBox, widthBox, freeLengthBox, supportSidesSpin, topSupportSpin,
                axialForceBox, maxAxialForceBox, topMomentBox, midMomentBox, bottomMomentBox, categoryCombo, stoneCombo, jointCombo,
                perforationCombo, mortarCheck, filledJointCheck, thetaBox };
            // Symbols of the module's own formulas (EN 1996 notation); the rest come from the
            // language table in FillLists.
            string[] symbols = { "", "hw [mm]", "t [mm]", "l [mm]", "lfree [mm]", "n", "ρ", "NEd [kN]", "NEd,max [kN]",
                "Mtop [kNm]", "Mmid [kNm]", "Mbot [kNm]", "", "", "", "", "fm", "fvk0", "θ" };
            this.captions = new LabelControl[editors.Length];

            this.splitPanel.SuspendLayout();
            this.inputTable.SuspendLayout();
            this.SuspendLayout();

            this.supportSidesSpin.Properties.MinValue = 2;
            this.supportSidesSpin.Properties.MaxValue = 4;
            this.topSupportSpin.Properties.MinValue = 0;
            this.topSupportSpin.Properties.MaxValue = 3;

            this.inputTable.Dock = DockStyle.Fill;
            this.inputTable.AutoScroll = true;
            for (int i = 0; i < editors.Length; i++)
            {
                captions[i] = new LabelControl();
                captions[i].AutoSize = true;
                captions[i].Text = symbols[i];
                captions[i].Location = new Point(8, 14 + 26 * i);
                this.inputTable.Controls.Add(captions[i]);
                editors[i].Location = new Point(142, 10 + 26 * i);
                editors[i].Size = new Size(200, 21);
                this.inputTable.Controls.Add(editors[i]);
                if (i > 0 && editors[i] is TextEdit && !(editors[i] is ComboBoxEdit) && !(editors[i] is SpinEdit))
                    editors[i].Leave += new EventHandler(this.OnInputChanged);
            }
            this.descriptionBox.EditValueChanged += new EventHandler(this.OnDescriptionChanged);
            this.supportSidesSpin.EditValueChanged += new EventHandler(this.OnInputChanged);
            this.topSupportSpin.EditValueChanged += new EventHandler(this.OnInputChanged);
            this.categoryCombo.SelectedIndexChanged += new EventHandler(this.OnInputChanged);
            this.stoneCombo.SelectedIndexChanged += new EventHandler(this.OnInputChanged);
            this.jointCombo.SelectedIndexChanged += new EventHandler(this.OnInputChanged);
            this.perforationCombo.SelectedIndexChanged += new EventHandler(this.OnInputChanged);
            this.mortarCheck.CheckedChanged += new EventHandler(this.OnInputChanged);
            this.filledJointCheck.CheckedChanged += new EventHandler(this.OnInputChanged);

            this.wallBox.Dock = DockStyle.Fill;
            this.wallBox.BackColor = Color.White;
            this.wallBox.Paint += new PaintEventHandler(this.OnWallPaint);
            this.wallBox.Resize += new EventHandler((s, e) => wallBox.Invalidate());

            this.splitPanel.Dock = DockStyle.Fill;
            this.splitPanel.Panel1.Controls.Add(this.inputTable);
            this.splitPanel.Panel2.Controls.Add(this.wallBox);
            this.splitPanel.SplitterDistance = 360;

            this.Controls.Add(this.splitPanel);
            this.Name = "ImageView";
            this.Size = new Size(800, 600);
            this.inputTable.ResumeLayout(false);
            this.splitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
