#pragma warning disable 1591

namespace ConcreteDesign
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

	/// <summary>
	/// Settings panel for the project header and design choices. It edits the project found at the
	/// root of the project tree. It shows the partial factors computed from the chosen annex,
	/// consequence class and load-factor edition, and reports user edits through
	/// AppConstants.Services.MarkModified.
	/// </summary>
	public class  ProjectInfoControl : XtraUserControl
    {
        /// <summary>
        /// Set only by SyncFormWithProject, which also stores the same object in
        /// AppConstants.Services.ProjectSettings. Every change handler dereferences it, so a sync
        /// must run before the user can edit the panel.
        /// </summary>
        public GalveZo.Project CurrentProject;
        /// <summary>
        /// Guard flag. While it is true, every change handler returns at once, so text and
        /// selections the code writes itself neither mark the project modified nor recompute the
        /// factors.
        /// </summary>
        private bool isUpdating = false;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl62;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbAnnex;
        private DevExpress.XtraEditors.TextEdit tbOnderdeel;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit tbProjectnummer;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit cbStatus;
        private DevExpress.XtraEditors.LabelControl label8;
        private DevExpress.XtraEditors.TextEdit tbReferentieperiode;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.ComboBoxEdit cbConstructieklasse;
        private DevExpress.XtraEditors.ComboBoxEdit cbGevolgklasse;
        private DevExpress.XtraEditors.TextEdit tbRevision;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit d;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit tbUser;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit tbOpdrachtgever;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit tbProjectomschrijving;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit tbBerekeningsnummer;
        private DevExpress.XtraEditors.LabelControl labelControl20_1;
        private DevExpress.XtraEditors.ComboBoxEdit cbReferentieperiode;
        private DevExpress.XtraEditors.LabelControl cLabelLanguage;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl cLabelDesignlife;
        private DevExpress.XtraEditors.ComboBoxEdit cbNEN8700;
        private DevExpress.XtraEditors.LabelControl cLabelNumber;
        private DevExpress.XtraEditors.TextEdit TbGammaQ;
        private DevExpress.XtraEditors.LabelControl label6_1;
        private DevExpress.XtraEditors.TextEdit TbGammaG120;
        private DevExpress.XtraEditors.LabelControl label5_1;
        private DevExpress.XtraEditors.TextEdit TbGammaG135;

        public ProjectInfoControl()
        {
            // Div_Init builds the controls and attaches all change handlers. No handler can do
            // useful work until SyncFormWithProject has set CurrentProject.
            Div_Init();
        }

        /// <summary>
        /// Copies between the panel and the project in the root tree node. toProject true writes
        /// the form into the project; false fills the form from the project. A null Tag casts to
        /// null and ends the call before the form or CurrentProject is touched.
        /// </summary>
        public void SyncFormWithProject(bool toProject)
        {
            GalveZo.Berekening_Project BP = (GalveZo.Berekening_Project)AppConstants.Services.ProjectTree.Nodes[0].Tag;
            if (BP == null)
                return;
            // The project reference is refreshed before the isUpdating check, so even a skipped
            // write still rebinds the panel to the current root project.
            AppConstants.Services.ProjectSettings = CurrentProject = BP.project;
            // A write requested while the form is being filled is dropped, because it would copy a
            // half-filled form back into the project.
            if (toProject && isUpdating)
                return;

            // This must run before the fill branch sets isUpdating, because it always ends by
            // setting isUpdating to false.
            ApplyLocalizedTexts();

            if (toProject)
            {
                CurrentProject.m_gebruiker = tbUser.Text;
                CurrentProject.m_berekeningsnummer = tbBerekeningsnummer.Text;
                CurrentProject.m_projectnummer = tbProjectnummer.Text;
                CurrentProject.m_revision = tbRevision.Text;
                // Status is stored as the shown text, not as an index, so the stored value is
                // whatever the localized list or the user typed.
                CurrentProject.m_status = cbStatus.Text;
                CurrentProject.m_projectomschrijving = tbProjectomschrijving.Text;
                CurrentProject.m_opdrachtgever = tbOpdrachtgever.Text;
                CurrentProject.m_onderdeel = tbOnderdeel.Text;
                // The date is stored as the editor's display text, not as a DateTime.
                CurrentProject.m_date = d.Text;
                // The visible reference-period text box is copied; the hidden reference-period
                // combo is not.
                CurrentProject.m_referentieperiode = tbReferentieperiode.Text;
                // The list position is cast directly to the enum. The item order must match the
                // enum declaration order, and -1 (no selection) casts without error to a value
                // with no named member.
                CurrentProject.m_gevolgklasse = (AnnexCodeProvider.ConsequenceClass)cbGevolgklasse.SelectedIndex;
                CurrentProject.m_constructieklasse = (SectionCalculator.CrackMode)cbConstructieklasse.SelectedIndex;
                // List position to annex code. It must agree with the fill switch below and with
                // SetGamma. An index outside 0 to 4 leaves m_AnnexCode unchanged here, while
                // SetGamma maps it to Category4.
                switch (cbAnnex.SelectedIndex)
                {
                    case 0:
                        CurrentProject.m_AnnexCode = AnnexCode.Category1;
                        break;
                    case 1:
                        CurrentProject.m_AnnexCode = AnnexCode.Category5;
                        break;
                    case 2:
                        CurrentProject.m_AnnexCode = AnnexCode.Category6;
                        break;
                    case 3:
                        CurrentProject.m_AnnexCode = AnnexCode.Category3;
                        break;
                    case 4:
                        CurrentProject.m_AnnexCode = AnnexCode.Category2;
                        break;
                }
                // The edition is copied even when its combo is hidden because the annex is not at
                // index 0.
                CurrentProject.m_NEN8700 = (AnnexCodeProvider.Nen8700Class)cbNEN8700.SelectedIndex;
            }
            else
            {
                // Set before any control is written, so the SelectedIndexChanged handlers do not
                // call SetGamma. The stored factors are shown as saved rather than recomputed, and
                // the fill does not mark the project modified.
                isUpdating = true;
                tbUser.Text = CurrentProject.m_gebruiker;
                tbBerekeningsnummer.Text = CurrentProject.m_berekeningsnummer;
                tbProjectnummer.Text = CurrentProject.m_projectnummer;
                tbRevision.Text = CurrentProject.m_revision;
                cbStatus.Text = CurrentProject.m_status;
                tbProjectomschrijving.Text = CurrentProject.m_projectomschrijving;
                tbOpdrachtgever.Text = CurrentProject.m_opdrachtgever;
                tbOnderdeel.Text = CurrentProject.m_onderdeel;
                d.Text = CurrentProject.m_date;
                tbReferentieperiode.Text = CurrentProject.m_referentieperiode;
                cbGevolgklasse.SelectedIndex = (int)CurrentProject.m_gevolgklasse;
                cbConstructieklasse.SelectedIndex = (int)CurrentProject.m_constructieklasse;
                cbNEN8700.SelectedIndex = (int)CurrentProject.m_NEN8700;
                // Reverse of the mapping above. A code with no list entry, such as Category4,
                // leaves the current annex selection as it was.
                switch (CurrentProject.m_AnnexCode)
                {
                    case AnnexCode.Category1:
                        cbAnnex.SelectedIndex = 0;
                        break;
                    case AnnexCode.Category5:
                        cbAnnex.SelectedIndex = 1;
                        break;
                    case AnnexCode.Category6:
                        cbAnnex.SelectedIndex = 2;
                        break;
                    case AnnexCode.Category3:
                        cbAnnex.SelectedIndex = 3;
                        break;
                    case AnnexCode.Category2:
                        cbAnnex.SelectedIndex = 4;
                        break;
                }
                // Must follow the annex switch, because visibility is read from the annex index
                // just set.
                SetNEN8700();
                // A positive G135 value is taken to mean the factors have been computed. Otherwise
                // the three boxes keep the text they already hold.
                if (CurrentProject.m_gammaG135 > 0)
                {
                    // "0.00" always gives two decimals, using the current culture's separator;
                    // 1.35 shows as "1.35" under an invariant-style culture and 1.2 shows as
                    // "1.20".
                    TbGammaG135.Text = string.Format("{0:0.00}", CurrentProject.m_gammaG135);
                    TbGammaG120.Text = string.Format("{0:0.00}", CurrentProject.m_gammaG120);
                    TbGammaQ.Text = string.Format("{0:0.00}", CurrentProject.m_gammaQ);
                }
                // There is no try/finally, so an exception earlier in this branch leaves
                // isUpdating true and silences every handler from then on.
                isUpdating = false;
            }
        }

        /// <summary>The name MainForm uses for SyncFormWithProject when it starts an empty project.</summary>
        public void SetEditable(bool toProject) => SyncFormWithProject(toProject);
        /// <summary>Before the project page is printed the form is written into the project, so the header shows it.</summary>
        public void PrintForm() => SyncFormWithProject(true);

        /// <summary>
        /// Shared TextChanged handler for the free-text fields, status, date and structural class.
        /// It writes the form into the project, as a module panel's edit does, and flags the
        /// project as modified; it never recomputes factors.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            AppConstants.Services.SetPanelActive(true);
            AppConstants.Services.MarkModified();
        }

        /// <summary>
        /// Refills labels and the status and reference-period lists from the string table. The
        /// numbers are string ids. Runs on every sync.
        /// </summary>
        public void ApplyLocalizedTexts()
        {//load strings from Editor Language
            // Clearing and refilling the combo lists raises TextChanged, which would otherwise
            // reach OnValueChanged and mark the project modified.
            isUpdating = true;
            LanguageStrings editLang = AppConstants.Services.Strings;
            // This writes to the page that hosts the panel, not to a control of this class.
            AppConstants.Services.ProjectPage.Text = editLang.GetText(172);
            labelControl8.Text = editLang.GetText(338);
            labelControl24.Text = editLang.GetText(340);
            labelControl20.Text = editLang.GetText(339);
            label8.Text = editLang.GetText(1220);
            labelControl62.Text = editLang.GetText(1206);
            cLabelLanguage.Text = editLang.GetText(483);
            cbReferentieperiode.Properties.Items.Clear();
            cbReferentieperiode.Properties.Items.Add(editLang.GetText(1221));
            // Every call resets the hidden reference-period combo to its single entry.
            cbReferentieperiode.SelectedIndex = 0;
            labelControl20_1.Text = editLang.GetText(1208);
            labelControl3.Text = editLang.GetText(1200);
            labelControl15.Text = editLang.GetText(1201);
            labelControl7.Text = editLang.GetText(1202);
            labelControl11.Text = editLang.GetText(1228);
            labelControl12.Text = editLang.GetText(1227);
            labelControl5.Text = editLang.GetText(10113);
            labelControl4.Text = editLang.GetText(1209);
            labelControl9.Text = editLang.GetText(1215);
            // Clearing the items does not set a stored status. A status text not among the new
            // entries can still be shown as free text.
            cbStatus.Properties.Items.Clear();
            cbStatus.Properties.Items.Add(editLang.GetText(1216));
            cbStatus.Properties.Items.Add(editLang.GetText(1217));
            cbStatus.Properties.Items.Add(editLang.GetText(1218));
            // Only the first three annex entries get localized descriptions; entries 3 and 4 keep
            // the designer text. The list must hold at least three items or the indexer throws.
            cbAnnex.Properties.Items[0].Description = editLang.GetText(43);
            cbAnnex.Properties.Items[1].Description = editLang.GetText(42);
            cbAnnex.Properties.Items[2].Description = editLang.GetText(41);
            // Always ends false, whatever the flag was on entry.
            isUpdating = false;
        }

        /// <summary>
        /// Load fires once, when the control is first created for display. It replaces whatever
        /// date the box holds at that moment with today's date, formatted as two-digit day,
        /// two-digit month and four-digit year, separated by hyphens.
        /// </summary>
        private void Div_UC_ProjectData_Load(object sender, EventArgs e)
        {
            // Keeps this preset from marking the project modified.
            isUpdating = true;
            d.EditValue = string.Format("{0:dd-MM-yyyy}", System.DateTime.Today);
            isUpdating = false;
        }

        /// <summary>
        /// Edition change. The value is stored in the project first, because SetGamma reads the
        /// edition from CurrentProject rather than from the combo.
        /// </summary>
        private void cbNEN8700_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            CurrentProject.m_NEN8700 = (AnnexCodeProvider.Nen8700Class)cbNEN8700.SelectedIndex;
            SetGamma();
        }

        /// <summary>
        /// Recomputes the partial factors from the annex, the consequence class and the stored
        /// edition, then writes them into the project and the read-only boxes. The structural class
        /// does not take part.
        /// </summary>
        private void SetGamma()
        {
            // Stored first because CalculateGammas is passed this project field, not the combo
            // value.
            CurrentProject.m_gevolgklasse = (AnnexCodeProvider.ConsequenceClass)cbGevolgklasse.SelectedIndex;
            AnnexCode annexCode;
            // Same position-to-code mapping as SyncFormWithProject. Here no selection (-1) falls
            // through to Category4 instead of leaving the code unchanged.
            switch (cbAnnex.SelectedIndex)
            {
                case 0:
                    annexCode = AnnexCode.Category1;
                    break;
                case 1:
                    annexCode = AnnexCode.Category5;
                    break;
                case 2:
                    annexCode = AnnexCode.Category6;
                    break;
                case 3:
                    annexCode = AnnexCode.Category3;
                    break;
                case 4:
                    annexCode = AnnexCode.Category2;
                    break;
                default:
                    annexCode = AnnexCode.Category4;
                    break;
            }
            CurrentProject.m_AnnexCode = annexCode;
            AnnexCodeProvider bg = new AnnexCodeProvider(null, annexCode);

            // The out arguments write straight into the project fields. m_gammaGgunstig is stored
            // but has no box on this panel.
            bg.CalculateGammas(CurrentProject.m_gevolgklasse,
                CurrentProject.m_NEN8700,
                out CurrentProject.m_gammaG135, out CurrentProject.m_gammaG120,
                out CurrentProject.m_gammaGgunstig, out CurrentProject.m_gammaQ);

            TbGammaG135.Text = string.Format("{0:0.00}", CurrentProject.m_gammaG135);
            TbGammaG120.Text = string.Format("{0:0.00}", CurrentProject.m_gammaG120);
            TbGammaQ.Text = string.Format("{0:0.00}", CurrentProject.m_gammaQ);
        }

        /// <summary>
        /// Consequence-class change. The factors are recomputed before the project is flagged as
        /// modified.
        /// </summary>
        private void cbGevolgklasse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            SetGamma();
            OnValueChanged(sender, e);
        }

        /// <summary>
        /// Annex change. It toggles the edition controls, then recomputes with the stored edition,
        /// which is used even when its combo becomes hidden.
        /// </summary>
        private void cbAnnex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isUpdating)
                return;
            SetNEN8700();
            SetGamma();
            OnValueChanged(sender, e);
        }

        /// <summary>
        /// Shows the edition combo and its label only for the annex at list position 0. The arrays
        /// allow more controls to be toggled together.
        /// </summary>
        private void SetNEN8700()
        {
            LabelControl[] ctrlLbl = { cLabelDesignlife };
            ComboBoxEdit[] ctrlCb = { cbNEN8700};
            bool onCtrl = (cbAnnex.SelectedIndex == 0);
            foreach (ComboBoxEdit cb in ctrlCb)
                cb.Visible = onCtrl;
            foreach (LabelControl l in ctrlLbl)
                l.Visible = onCtrl;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void  Dispose(bool disposing)
		{
			// With disposing false, only the base class runs, and no managed components are
			// touched.
			if (disposing )
			{
				if (components != null)
				{
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds and lays out the controls. In each block, a handler is attached only after the
		/// preset EditValue is set.
		/// </summary>
		private void Div_Init()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectInfoControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.labelControl62 = new DevExpress.XtraEditors.LabelControl();
            this.cbAnnex = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbOnderdeel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tbProjectnummer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cbStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.tbReferentieperiode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.cbConstructieklasse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbGevolgklasse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbRevision = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.d = new DevExpress.XtraEditors.DateEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tbUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.tbOpdrachtgever = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tbProjectomschrijving = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.tbBerekeningsnummer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20_1 = new DevExpress.XtraEditors.LabelControl();
            this.cbReferentieperiode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cLabelLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cLabelDesignlife = new DevExpress.XtraEditors.LabelControl();
            this.cbNEN8700 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cLabelNumber = new DevExpress.XtraEditors.LabelControl();
            this.TbGammaQ = new DevExpress.XtraEditors.TextEdit();
            this.label6_1 = new DevExpress.XtraEditors.LabelControl();
            this.TbGammaG120 = new DevExpress.XtraEditors.TextEdit();
            this.label5_1 = new DevExpress.XtraEditors.LabelControl();
            this.TbGammaG135 = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAnnex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOnderdeel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferentieperiode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConstructieklasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGevolgklasse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRevision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.d.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpdrachtgever.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectomschrijving.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBerekeningsnummer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReferentieperiode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNEN8700.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaQ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaG120.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaG135.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl62
            // 
            this.labelControl62.Location = new System.Drawing.Point(38, 307);
            this.labelControl62.Name = "labelControl62";
            this.labelControl62.Size = new System.Drawing.Size(79, 13);
            this.labelControl62.TabIndex = 72;
            this.labelControl62.Text = "Uiterst. Uiterste";
            // 
            // cbAnnex
            // 
            this.cbAnnex.EditValue = ((short)(1));
            this.cbAnnex.Location = new System.Drawing.Point(159, 304);
            this.cbAnnex.Name = "cbAnnex";
            this.cbAnnex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // Arguments are description, value and image index into imageList1. The order German,
            // Netherlands, United Kingdom, Belgium, Vietnam is the position order mapped to annex
            // codes in three switches.
            this.cbAnnex.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("German", ((short)(0)), 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Netherlands", ((short)(1)), 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("United Kingdom", ((short)(2)), 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("(Flemisch) Belgium", 3, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Vietnam", 4, 5)});
            this.cbAnnex.Properties.LargeImages = this.imageList1;
            this.cbAnnex.ShowToolTips = false;
            this.cbAnnex.Size = new System.Drawing.Size(155, 20);
            this.cbAnnex.TabIndex = 71;
            // Attached after EditValue is set, so the preset does not reach SetGamma, which would
            // dereference the still-null CurrentProject.
            this.cbAnnex.SelectedIndexChanged += new System.EventHandler(this.cbAnnex_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // Key order must match the image indexes given to the annex items; index 0 is not used
            // by any annex item.
            this.imageList1.Images.SetKeyName(0, "world-32x32.png");
            this.imageList1.Images.SetKeyName(1, "NL.png");
            this.imageList1.Images.SetKeyName(2, "DE.png");
            this.imageList1.Images.SetKeyName(3, "UK.png");
            this.imageList1.Images.SetKeyName(4, "BE.png");
            this.imageList1.Images.SetKeyName(5, "VN.png");
            // 
            // tbOnderdeel
            // 
            this.tbOnderdeel.Location = new System.Drawing.Point(159, 117);
            this.tbOnderdeel.Name = "tbOnderdeel";
            this.tbOnderdeel.Size = new System.Drawing.Size(355, 20);
            this.tbOnderdeel.TabIndex = 69;
            this.tbOnderdeel.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(38, 120);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(50, 13);
            this.labelControl7.TabIndex = 70;
            this.labelControl7.Text = "Onderdeel";
            // 
            // tbProjectnummer
            // 
            this.tbProjectnummer.Location = new System.Drawing.Point(159, 65);
            this.tbProjectnummer.Name = "tbProjectnummer";
            this.tbProjectnummer.Size = new System.Drawing.Size(155, 20);
            this.tbProjectnummer.TabIndex = 67;
            this.tbProjectnummer.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(38, 68);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 13);
            this.labelControl3.TabIndex = 68;
            this.labelControl3.Text = "Calculation vrs";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(333, 281);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(84, 13);
            this.labelControl20.TabIndex = 66;
            this.labelControl20.Text = "from Construction";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(450, 42);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(31, 13);
            this.labelControl9.TabIndex = 65;
            this.labelControl9.Text = "Status";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(38, 281);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(62, 13);
            this.labelControl8.TabIndex = 64;
            this.labelControl8.Text = "Execution class";
            // 
            // cbStatus
            // 
            this.cbStatus.EditValue = "Concept";
            this.cbStatus.Location = new System.Drawing.Point(496, 39);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStatus.Properties.Items.AddRange(new object[] {
            "Concept",
            "Revision",
            "Final"});
            this.cbStatus.ShowToolTips = false;
            this.cbStatus.Size = new System.Drawing.Size(109, 20);
            this.cbStatus.TabIndex = 3;
            this.cbStatus.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(212, 255);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 13);
            this.label8.TabIndex = 61;
            this.label8.Text = "year";
            // 
            // tbReferentieperiode
            // 
            this.tbReferentieperiode.EditValue = "50";
            this.tbReferentieperiode.Location = new System.Drawing.Point(159, 252);
            this.tbReferentieperiode.Name = "tbReferentieperiode";
            this.tbReferentieperiode.Size = new System.Drawing.Size(47, 20);
            this.tbReferentieperiode.TabIndex = 8;
            this.tbReferentieperiode.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(38, 255);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(95, 13);
            this.labelControl24.TabIndex = 60;
            this.labelControl24.Text = "Reference period";
            // 
            // cbConstructieklasse
            // 
            this.cbConstructieklasse.AllowDrop = true;
            // The structural-class list has six entries, and their positions are cast to
            // SectionCalculator.CrackMode in SyncFormWithProject.
            this.cbConstructieklasse.EditValue = "RC2FAT";
            this.cbConstructieklasse.Location = new System.Drawing.Point(440, 278);
            this.cbConstructieklasse.Name = "cbConstructieklasse";
            this.cbConstructieklasse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbConstructieklasse.Properties.Items.AddRange(new object[] {
            "RC1",
            "RC2",
            "RC3",
            "RC2FAT",
            "RCBT",
            "RC4"});
            this.cbConstructieklasse.Size = new System.Drawing.Size(49, 20);
            this.cbConstructieklasse.TabIndex = 10;
            this.cbConstructieklasse.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // cbGevolgklasse
            // 
            this.cbGevolgklasse.EditValue = "2";
            this.cbGevolgklasse.Location = new System.Drawing.Point(159, 278);
            this.cbGevolgklasse.Name = "cbGevolgklasse";
            this.cbGevolgklasse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The consequence-class positions 0 to 2 are cast to
            // AnnexCodeProvider.ConsequenceClass.
            this.cbGevolgklasse.Properties.Items.AddRange(new object[] {
            "1a",
            "2",
            "3"});
            this.cbGevolgklasse.Size = new System.Drawing.Size(49, 20);
            toolTipTitleItem1.Text = "Execution class";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "The execution class results from the measurements of NEN-EN 1090-1.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.cbGevolgklasse.SuperTip = superToolTip1;
            this.cbGevolgklasse.TabIndex = 9;
            // Attached after the preset EditValue, for the same reason as the annex combo.
            this.cbGevolgklasse.SelectedIndexChanged += new System.EventHandler(this.cbGevolgklasse_SelectedIndexChanged);
            // 
            // tbRevision
            // 
            this.tbRevision.EditValue = "1";
            this.tbRevision.Location = new System.Drawing.Point(370, 39);
            this.tbRevision.Name = "tbRevision";
            this.tbRevision.Size = new System.Drawing.Size(47, 20);
            this.tbRevision.TabIndex = 2;
            this.tbRevision.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(329, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(34, 13);
            this.labelControl4.TabIndex = 46;
            this.labelControl4.Text = "Version";
            // 
            // d
            // 
            this.d.EditValue = new System.DateTime(2010, 10, 13, 0, 0, 0, 0);
            this.d.Location = new System.Drawing.Point(159, 195);
            this.d.Name = "d";
            this.d.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.d.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.d.Size = new System.Drawing.Size(100, 20);
            this.d.TabIndex = 7;
            this.d.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(38, 198);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(31, 13);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "Date";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(159, 169);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(155, 20);
            this.tbUser.TabIndex = 6;
            this.tbUser.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(38, 172);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(63, 13);
            this.labelControl12.TabIndex = 35;
            this.labelControl12.Text = "Client name";
            // 
            // tbOpdrachtgever
            // 
            this.tbOpdrachtgever.Location = new System.Drawing.Point(159, 143);
            this.tbOpdrachtgever.Name = "tbOpdrachtgever";
            this.tbOpdrachtgever.Size = new System.Drawing.Size(355, 20);
            this.tbOpdrachtgever.TabIndex = 5;
            this.tbOpdrachtgever.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(38, 146);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(73, 13);
            this.labelControl11.TabIndex = 33;
            this.labelControl11.Text = "Project name";
            // 
            // tbProjectomschrijving
            // 
            this.tbProjectomschrijving.Location = new System.Drawing.Point(159, 91);
            this.tbProjectomschrijving.Name = "tbProjectomschrijving";
            this.tbProjectomschrijving.Size = new System.Drawing.Size(355, 20);
            this.tbProjectomschrijving.TabIndex = 4;
            this.tbProjectomschrijving.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(38, 94);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(93, 13);
            this.labelControl15.TabIndex = 31;
            this.labelControl15.Text = "Calculation name";
            // 
            // tbBerekeningsnummer
            // 
            this.tbBerekeningsnummer.Location = new System.Drawing.Point(159, 39);
            this.tbBerekeningsnummer.Name = "tbBerekeningsnummer";
            this.tbBerekeningsnummer.Size = new System.Drawing.Size(155, 20);
            this.tbBerekeningsnummer.TabIndex = 1;
            this.tbBerekeningsnummer.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // labelControl20_1
            // 
            this.labelControl20_1.Location = new System.Drawing.Point(38, 42);
            this.labelControl20_1.Name = "labelControl20_1";
            this.labelControl20_1.Size = new System.Drawing.Size(96, 13);
            this.labelControl20_1.TabIndex = 16;
            this.labelControl20_1.Text = "Project Engineer";
            // 
            // cbReferentieperiode
            // 
            this.cbReferentieperiode.AllowDrop = true;
            this.cbReferentieperiode.EditValue = "50 Jaar";
            this.cbReferentieperiode.Location = new System.Drawing.Point(159, 384);
            this.cbReferentieperiode.Name = "cbReferentieperiode";
            this.cbReferentieperiode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbReferentieperiode.Properties.Items.AddRange(new object[] {
            "50 Jaar"});
            this.cbReferentieperiode.Size = new System.Drawing.Size(376, 20);
            this.cbReferentieperiode.TabIndex = 73;
            // Hidden, but still refilled by ApplyLocalizedTexts. It is never copied to the
            // project.
            this.cbReferentieperiode.Visible = false;
            this.cbReferentieperiode.TextChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // cLabelLanguage
            // 
            this.cLabelLanguage.Location = new System.Drawing.Point(38, 387);
            this.cLabelLanguage.Name = "cLabelLanguage";
            this.cLabelLanguage.Size = new System.Drawing.Size(25, 13);
            this.cLabelLanguage.TabIndex = 74;
            this.cLabelLanguage.Text = "Norm";
            this.cLabelLanguage.Visible = false;
            // 
            // cLabelDesignlife
            // 
            this.cLabelDesignlife.Location = new System.Drawing.Point(333, 307);
            this.cLabelDesignlife.Name = "cLabelDesignlife";
            this.cLabelDesignlife.Size = new System.Drawing.Size(47, 13);
            this.cLabelDesignlife.TabIndex = 103;
            this.cLabelDesignlife.Text = "Fundamental loading factors";
            // 
            // cbNEN8700
            // 
            this.cbNEN8700.AllowDrop = true;
            this.cbNEN8700.EditValue = "NB-1990";
            this.cbNEN8700.Location = new System.Drawing.Point(440, 304);
            this.cbNEN8700.Name = "cbNEN8700";
            this.cbNEN8700.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            // The positions 0 to 4 are cast to AnnexCodeProvider.Nen8700Class in both directions.
            this.cbNEN8700.Properties.Items.AddRange(new object[] {
            "NB-1990",
            "NB-2007",
            "NB-2015",
            "NB/AC-2016",
            "NB-2021"});
            this.cbNEN8700.Size = new System.Drawing.Size(192, 20);
            toolTipTitleItem2.Text = "Fundamental loading factors";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Preset edition of NEN-EN 1990 which can be altered on the Limit States and Load " +
    "Cases Labels.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.cbNEN8700.SuperTip = superToolTip2;
            this.cbNEN8700.TabIndex = 102;
            // Attached after the preset EditValue, so the designer preset does not store an
            // edition into a null project.
            this.cbNEN8700.SelectedIndexChanged += new System.EventHandler(this.cbNEN8700_SelectedIndexChanged);
            // 
            // cLabelNumber
            // 
            this.cLabelNumber.Location = new System.Drawing.Point(414, 333);
            this.cLabelNumber.Name = "cLabelNumber";
            this.cLabelNumber.Size = new System.Drawing.Size(20, 13);
            this.cLabelNumber.TabIndex = 101;
            this.cLabelNumber.Text = "Edit";
            // 
            // TbGammaQ
            // 
            this.TbGammaQ.Location = new System.Drawing.Point(440, 330);
            this.TbGammaQ.Name = "TbGammaQ";
            // The factor boxes are output only. They have no change handler and are never copied
            // back into the project.
            this.TbGammaQ.Properties.ReadOnly = true;
            this.TbGammaQ.Size = new System.Drawing.Size(35, 20);
            this.TbGammaQ.TabIndex = 100;
            // 
            // label6_1
            // 
            this.label6_1.Location = new System.Drawing.Point(283, 333);
            this.label6_1.Name = "label6_1";
            this.label6_1.Size = new System.Drawing.Size(54, 13);
            this.label6_1.TabIndex = 99;
            this.label6_1.Text = "G Gunstig";
            // 
            // TbGammaG120
            // 
            this.TbGammaG120.Location = new System.Drawing.Point(343, 330);
            this.TbGammaG120.Name = "TbGammaG120";
            this.TbGammaG120.Properties.ReadOnly = true;
            this.TbGammaG120.Size = new System.Drawing.Size(35, 20);
            this.TbGammaG120.TabIndex = 98;
            // 
            // label5_1
            // 
            this.label5_1.Location = new System.Drawing.Point(164, 333);
            this.label5_1.Name = "label5_1";
            this.label5_1.Size = new System.Drawing.Size(54, 13);
            this.label5_1.TabIndex = 97;
            this.label5_1.Text = "G120/ P120";
            // 
            // TbGammaG135
            // 
            this.TbGammaG135.Location = new System.Drawing.Point(224, 330);
            this.TbGammaG135.Name = "TbGammaG135";
            this.TbGammaG135.Properties.ReadOnly = true;
            this.TbGammaG135.Size = new System.Drawing.Size(35, 20);
            this.TbGammaG135.TabIndex = 96;
            // 
            // ProjectInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cLabelDesignlife);
            this.Controls.Add(this.cbNEN8700);
            this.Controls.Add(this.cLabelNumber);
            this.Controls.Add(this.TbGammaQ);
            this.Controls.Add(this.label6_1);
            this.Controls.Add(this.TbGammaG120);
            this.Controls.Add(this.label5_1);
            this.Controls.Add(this.TbGammaG135);
            this.Controls.Add(this.cLabelLanguage);
            this.Controls.Add(this.cbReferentieperiode);
            this.Controls.Add(this.tbBerekeningsnummer);
            this.Controls.Add(this.labelControl62);
            this.Controls.Add(this.labelControl20_1);
            this.Controls.Add(this.cbAnnex);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.tbOnderdeel);
            this.Controls.Add(this.tbProjectomschrijving);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.tbProjectnummer);
            this.Controls.Add(this.tbOpdrachtgever);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.d);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbRevision);
            this.Controls.Add(this.tbReferentieperiode);
            this.Controls.Add(this.cbGevolgklasse);
            this.Controls.Add(this.labelControl24);
            this.Controls.Add(this.cbConstructieklasse);
            this.Name = "ProjectInfoControl";
            this.Size = new System.Drawing.Size(720, 466);
            // The Load handler overwrites the date box on first display, even after an earlier
            // sync.
            this.Load += new System.EventHandler(this.Div_UC_ProjectData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbAnnex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOnderdeel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbReferentieperiode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbConstructieklasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGevolgklasse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRevision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.d.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpdrachtgever.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjectomschrijving.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBerekeningsnummer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReferentieperiode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbNEN8700.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaQ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaG120.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbGammaG135.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
