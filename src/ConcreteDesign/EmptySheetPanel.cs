using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
    /// <summary>
    /// Panel of a module that exists only as a name (it holds no input and computes nothing), so
    /// the panel opens as an empty sheet: the calculation's description, and a report of its
    /// heading only. It has the calls MainForm makes on every module panel.
    /// </summary>
    public class EmptySheetPanel<TCalculation> : XtraUserControl where TCalculation : GalveZo.Berekening
    {
        /// <summary>The module number, as the module picker names it.</summary>
        readonly int number;

        /// <summary>True while the field is filled from the calculation, so its event is no edit.</summary>
        bool updating;

        private LabelControl descriptionLabel;
        private TextEdit descriptionBox;

        public EmptySheetPanel(int number)
        {
            this.number = number;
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
            this.Name = GetType().Name;
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }

        public void SetEditMode(bool store)
        {
            // There is no input to store; loading shows the focused calculation's description.
            if (store)
                return;
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            TCalculation calculation = node == null ? null : node.Tag as TCalculation;
            if (calculation == null)
                return;
            updating = true;
            descriptionLabel.Text = AppConstants.MainForm.translator.GetText(44);
            descriptionBox.Text = calculation.omschrijving;
            updating = false;
        }

        public void RefreshView() { Invalidate(true); }

        /// <summary>Writes the calculation's heading into the report; the sheet has nothing else.</summary>
        public void Render(TCalculation calculation)
        {
            if (calculation == null)
                return;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.WriteLine(String.Format(StringTable.GetFormat(33599),
                AppConstants.MainForm.moduleLoader.GetModuleName(number).ToUpper(), calculation.omschrijving), true, "");
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddLines(1f);
        }

        public void Print(TCalculation calculation) { Render(calculation); }

        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as TCalculation); }

        void OnDescriptionChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.RenameSelectedNode("", descriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = descriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }
    }

    public class Module305Panel : EmptySheetPanel<GalveZo.Berekening_Module305> { public Module305Panel() : base(305) { } }
    public class Module306Panel : EmptySheetPanel<GalveZo.Berekening_Module306> { public Module306Panel() : base(306) { } }
    public class Module403Panel : EmptySheetPanel<GalveZo.Berekening_Module403> { public Module403Panel() : base(403) { } }
    public class Module404Panel : EmptySheetPanel<GalveZo.Berekening_Module404> { public Module404Panel() : base(404) { } }
    public class Module502Panel : EmptySheetPanel<GalveZo.Berekening_Module502> { public Module502Panel() : base(502) { } }
    public class Module503Panel : EmptySheetPanel<GalveZo.Berekening_Module503> { public Module503Panel() : base(503) { } }
    public class Module504Panel : EmptySheetPanel<GalveZo.Berekening_Module504> { public Module504Panel() : base(504) { } }
    public class Module505Panel : EmptySheetPanel<GalveZo.Berekening_Module505> { public Module505Panel() : base(505) { } }
}
