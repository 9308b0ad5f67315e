using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
    /// <summary>
    /// Panel of Module305. The module exists only as a name (it holds no input and computes
    /// nothing), so the panel opens as an empty sheet: the calculation's description, and a report
    /// of its heading only.
    /// </summary>
    public class Module305Panel : DevExpress.XtraEditors.XtraUserControl
    {
        public GalveZo.Module305 CurrentModule;

        /// <summary>True while the field is filled from the calculation, so its event is no edit.</summary>
        bool updating;

        private LabelControl descriptionLabel;
        private TextEdit descriptionBox;

        public Module305Panel()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.descriptionLabel = new LabelControl();
            this.descriptionBox = new TextEdit();
            this.SuspendLayout();
            this.descriptionLabel.Location = new Point(12, 15);
            this.descriptionLabel.AutoSize = true;
            this.descriptionBox.Location = new Point(150, 12);
            this.descriptionBox.Size = new Size(250, 20);
            this.descriptionBox.EditValueChanged += new EventHandler(this.OnDescriptionChanged);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionBox);
            this.Name = "Module305Panel";
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }

        public void SetEditMode(bool store)
        {
            // There is no input to store; loading shows the focused calculation's description.
            if (store)
                return;
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening_Module305 calculation = node == null ? null : node.Tag as GalveZo.Berekening_Module305;
            if (calculation == null)
                return;
            CurrentModule = calculation.module;
            updating = true;
            descriptionLabel.Text = AppConstants.MainForm.translator.GetText(44);
            descriptionBox.Text = calculation.omschrijving;
            updating = false;
        }

        public void RefreshView() { Invalidate(true); }

        /// <summary>Writes the calculation's heading into the report; the sheet has nothing else.</summary>
        public void Render(GalveZo.Berekening_Module305 calculation)
        {
            if (calculation == null)
                return;
            CurrentModule = calculation.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.WriteLine(String.Format(StringTable.GetFormat(33599),
                AppConstants.MainForm.moduleLoader.GetModuleName(305).ToUpper(), calculation.omschrijving), true, "");
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddLines(1f);
        }

        public void Print(GalveZo.Berekening_Module305 calculation) { Render(calculation); }

        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module305); }

        void OnDescriptionChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.RenameSelectedNode("", descriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = descriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }
    }
}
