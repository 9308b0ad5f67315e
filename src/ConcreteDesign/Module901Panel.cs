using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
    /// <summary>
    /// Input panel of Module901: load, number of sections, section width and height, clearance;
    /// the module's calculation and its report.
    /// </summary>
    public partial class Module901Panel : DevExpress.XtraEditors.XtraUserControl
    {
        public GalveZo.Module901 CurrentModule;

        /// <summary>True while the fields are filled from the module, so their events are no edits.</summary>
        bool updating;

        private System.ComponentModel.IContainer components;
        private Panel inputTable;
        private TextEdit descriptionBox;
        private TextEdit loadBox;
        private SpinEdit sectionCountSpin;
        private TextEdit widthBox;
        private TextEdit heightBox;
        private TextEdit clearanceBox;
        private LabelControl[] captions;

        public Module901Panel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Six rows, each 26 px below the last; labels sit 4 px below their editor, so row 2 has
        /// its editor at y 62 and its label at y 66. The description (row 0) updates the tree node
        /// as it changes. The other editors signal an input change when focus leaves them. The spin
        /// also signals on every value change, so one edit can signal twice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.inputTable = new Panel();
            this.descriptionBox = new TextEdit();
            this.loadBox = new TextEdit();
            this.sectionCountSpin = new SpinEdit();
            this.widthBox = new TextEdit();
            this.heightBox = new TextEdit();
            this.clearanceBox = new TextEdit();
            Control[] editors = { descriptionBox, loadBox, sectionCountSpin, widthBox, heightBox, clearanceBox };
            this.captions = new LabelControl[editors.Length];
            this.inputTable.SuspendLayout();
            this.SuspendLayout();

            this.sectionCountSpin.Properties.MinValue = 1;
            this.sectionCountSpin.Properties.MaxValue = 100;
            this.inputTable.Dock = DockStyle.Fill;
            this.inputTable.AutoScroll = true;
            for (int i = 0; i < editors.Length; i++)
            {
                captions[i] = new LabelControl();
                captions[i].AutoSize = true;
                captions[i].Location = new Point(8, 14 + 26 * i);
                this.inputTable.Controls.Add(captions[i]);
                editors[i].Location = new Point(162, 10 + 26 * i);
                editors[i].Size = new Size(200, 21);
                this.inputTable.Controls.Add(editors[i]);
                if (i > 0)
                    editors[i].Leave += new EventHandler(this.OnInputChanged);
            }
            this.descriptionBox.EditValueChanged += new EventHandler(this.OnDescriptionChanged);
            this.sectionCountSpin.EditValueChanged += new EventHandler(this.OnInputChanged);

            this.Controls.Add(this.inputTable);
            this.Name = "Module901Panel";
            this.Size = new Size(600, 400);
            this.inputTable.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        public void SetEditMode(bool store)
        {
            // True copies the fields into the module, false fills the fields from it.
            if (store)
                StoreControls();
            else
                LoadControls();
        }

        public void RefreshView() { Invalidate(true); }

        public void Render(GalveZo.Berekening_Module901 calculation) { ShowModule(calculation); }

        public void Print(GalveZo.Berekening_Module901 calculation) { ShowModule(calculation); }

        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module901); }

        /// <summary>Runs the module's calculation and writes its report.</summary>
        public void ShowModule(GalveZo.Berekening_Module901 calculation)
        {
            // No calculation or report while the main form is loading a project.
            if (calculation == null || AppConstants.MainForm.IsLoading)
                return;
            CurrentModule = calculation.module;
            // The module may come without a result set, and the report reads Res.Lines and
            // Res.Checks.
            if (CurrentModule.Res == null)
                CurrentModule.Res = new ResultSet();
            CurrentModule.EnsureEngine();
            CurrentModule.Calculate();
            WriteReport(calculation);
        }

        /// <summary>Captions are the texts the module's own report gives the same values.</summary>
        void LocalizeTexts()
        {
            LanguageStrings lang = AppConstants.MainForm.translator;
            // One text id per caption, in editor order. Index 0 is the description, so the input
            // captions are indices 1 to 5.
            int[] ids = { 44, 1750, 1751, 1752, 1753, 1756 };
            for (int i = 0; i < captions.Length; i++)
                captions[i].Text = lang.GetText(ids[i]);
        }

        void LoadControls()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening_Module901 calculation = node == null ? null : node.Tag as GalveZo.Berekening_Module901;
            if (calculation == null)
                return;
            CurrentModule = calculation.module;
            LocalizeTexts();
            // Setting the fields raises their change events; the flag keeps those from renaming
            // the node or marking the project changed.
            updating = true;
            string number = "{0}";
            descriptionBox.Text = calculation.omschrijving;
            loadBox.Text = string.Format(number, CurrentModule.Load);
            // The spin accepts 1 to 100, so a stored count of 0 is shown as 1.
            sectionCountSpin.Value = Math.Max(1, CurrentModule.SectionCount);
            widthBox.Text = string.Format(number, CurrentModule.m_width);
            heightBox.Text = string.Format(number, CurrentModule.m_height);
            clearanceBox.Text = string.Format(number, CurrentModule.Clearance);
            updating = false;
        }

        void StoreControls()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening berekening = node == null ? null : (GalveZo.Berekening)node.Tag;
            // The focused node may hold another module's calculation; the kind is checked before
            // the cast.
            if (berekening == null || berekening.mod != CalcKind.Module901)
                return;
            CurrentModule = ((GalveZo.Berekening_Module901)berekening).module;
            MainForm main = AppConstants.MainForm;
            ErrorType errorType = ErrorType.Critical;
            // Caption indices follow the editor order: 1 load, 3 width, 4 height, 5 clearance.
            // Load and clearance may be 0; width and height must be at least 1.
            CurrentModule.Load = main.ValidateRange(loadBox, captions[1].Text, 0, main.UpperBound, true, errorType);
            CurrentModule.SectionCount = (int)sectionCountSpin.Value;
            CurrentModule.m_width = (int)main.ValidateRange(widthBox, captions[3].Text, 1, main.UpperBound, false, errorType);
            CurrentModule.m_height = (int)main.ValidateRange(heightBox, captions[4].Text, 1, main.UpperBound, false, errorType);
            CurrentModule.Clearance = (int)main.ValidateRange(clearanceBox, captions[5].Text, 0, main.UpperBound, false, errorType);
        }

        void OnInputChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.InputChanged();
        }

        void OnDescriptionChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.RenameSelectedNode("", descriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = descriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }

        /// <summary>
        /// Appends this calculation to the report: heading, the module's result lines, then the
        /// governing check, which also sets the main window's info label and icon.
        /// </summary>
        void WriteReport(GalveZo.Berekening_Module901 calculation)
        {
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings lang = AppConstants.MainForm.translator;
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddLines(1f);
            // The heading and input block are written only when the writer's Graph is not the
            // printing system's own.
            if (writer.Graph != writer.PrintingSystem.Graph)
            {
                if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked)
                    AppConstants.MainForm.NewReportPage();
                else
                    writer.EnsureSpace(25);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteLine(String.Format(StringTable.GetFormat(33599),
                    AppConstants.MainForm.moduleLoader.GetModuleName(901).ToUpper(), calculation.omschrijving), true, "");
                writer.AddLines(2f);
                writer.SetFont(AppConstants.MainForm.BodyFont);
                // The input, as the panel shows it (caption = value).
                object[] values = { CurrentModule.Load, CurrentModule.SectionCount, CurrentModule.m_width, CurrentModule.m_height, CurrentModule.Clearance };
                for (int i = 0; i < values.Length; i++)
                {
                    // captions[i + 1] skips the description caption, so each value pairs with its
                    // own caption.
                    writer.WriteLine(captions[i + 1].Text + " = " + values[i], false, "");
                    writer.AddLines(1f);
                }
                writer.AddLines(1f);
            }
            writer.SetFont(AppConstants.MainForm.BodyFont);
            AppConstants.MainForm.BuildReportPages(CurrentModule.Res.Lines);

            if (CurrentModule.Res.Checks.Count > 0)
            {
                // Sorted largest first, so [0] is the governing check. This reorders the module's
                // own Checks list. A value up to 1 counts as passing.
                CurrentModule.Res.Checks.Sort((x, y) => y.Value.CompareTo(x.Value));
                NamedValue governing = CurrentModule.Res.Checks[0];
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315),
                    string.Format(StringTable.GetFormat(192270), governing.Value), governing.Name);
                AppConstants.MainForm.placeholderImage.Image = governing.Value <= 1 ? StatusIcons.bOk : StatusIcons.bCritical;
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteLine(string.Format(StringTable.GetFormat(32972), calculation.omschrijving, lang.GetText(governing.Value <= 1 ? 4505 : 4506)), false, "");
                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.AddLines(1f);
            }
            else
            {
                // Without checks the label gets fixed values and the OK icon.
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
                AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
            }
            writer.AddLines(1f);
        }
    }
}
