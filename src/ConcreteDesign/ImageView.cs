/*
 * Input panel and report for one Module401 calculation. LoadControls and StoreControls move values
 * between the editors and the module of the focused project-tree node, and SetEditMode picks
 * between them. The updating flag keeps the events raised while the fields are filled from
 * counting as user edits. ShowModule runs the module's check and then WriteReport, which writes
 * the input and results and sets the main window's status. DrawWall sketches the wall from
 * CurrentModule and leaves the box blank until a module with positive sizes is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
    /// <summary>
    /// Input panel of the masonry wall under vertical load (Module401): wall size and supports,
    /// loads and end moments, masonry choice; a sketch of the wall; the check and its report.
    /// </summary>
    public partial class ImageView : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by LoadControls, StoreControls, ShowModule and WriteReport. DrawWall reads it and
        /// draws nothing while it is null.
        /// </summary>
        public GalveZo.Module401 CurrentModule;

        /// <summary>True while the fields are filled from the module, so their events are no edits.</summary>
        bool updating;

        /// <summary>
        /// Only builds the controls. The combo lists stay empty and the captions keep their symbols
        /// until LoadControls calls FillLists.
        /// </summary>
        public ImageView()
        {
            InitializeComponent();
        }

        public void SetEditMode(bool store)
        {
            // True copies the fields into the module, false fills the fields from it.
            if (store)
                StoreControls();
            else
                LoadControls();
        }

        public void RefreshView() { wallBox.Invalidate(); }

        public void Render(GalveZo.Berekening_Module401 calculation) { ShowModule(calculation); }

        public void Print(GalveZo.Berekening_Module401 calculation) { ShowModule(calculation); }

        /// <summary>
        /// When the focused node's Tag is not a Berekening_Module401, the 'as' cast gives null and
        /// ShowModule returns without writing anything.
        /// </summary>
        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module401); }

        /// <summary>
        /// Runs the module's check (the wall thickness serves as t1 and t2) and writes the report.
        /// </summary>
        public void ShowModule(GalveZo.Berekening_Module401 calculation)
        {
            // Nothing is calculated or reported while the main form is still loading.
            if (calculation == null || AppConstants.MainForm.IsLoading)
                return;
            CurrentModule = calculation.module;
            // WriteReport reads Res.Lines and Res.Checks, so a missing result set is created
            // before the check runs.
            if (CurrentModule.Res == null)
                CurrentModule.Res = new ResultSet();
            CurrentModule.EnsureCalculator();
            CurrentModule.RunCheck(CurrentModule.WallThickness, CurrentModule.WallThickness);
            WriteReport(calculation);
        }

        /// <summary>
        /// Each list is cleared before it is filled, so repeated loads do not append duplicate
        /// items. It must run before LoadControls sets SelectedIndex, or those indexes would point
        /// into empty lists.
        /// </summary>
        void FillLists()
        {
            MasonryFormulas names = new MasonryFormulas();
            LanguageStrings lang = AppConstants.MainForm.translator;
            categoryCombo.Properties.Items.Clear();
            // The category combo has exactly two entries, so m_categorie_stenen selects index 0 or
            // 1.
            categoryCombo.Properties.Items.Add(StringTable.GetFormat(170357));
            categoryCombo.Properties.Items.Add(StringTable.GetFormat(170360));
            stoneCombo.Properties.Items.Clear();
            for (int i = 0; i < names.StoneTypes.Length; i++)
                stoneCombo.Properties.Items.Add(names.StoneTypeName(i));
            jointCombo.Properties.Items.Clear();
            for (int i = 0; i < names.JointTypes.Length; i++)
                jointCombo.Properties.Items.Add(names.JointTypeName(i));
            perforationCombo.Properties.Items.Clear();
            for (int i = 0; i < names.Perforations.Length; i++)
                perforationCombo.Properties.Items.Add(names.PerforationName(i));
            // Caption indexes follow the editors array: 0 is the description, and 12 to 15 are the
            // category, stone, joint and perforation combos. The other captions keep the symbols
            // set in InitializeComponent.
            captions[0].Text = lang.GetText(44);
            captions[12].Text = lang.GetText(1035001);
            captions[13].Text = lang.GetText(1035003);
            captions[14].Text = lang.GetText(1035004);
            captions[15].Text = lang.GetText(1035002);
        }

        /// <summary>
        /// Returns silently when no node is focused or its Tag is not a Module401 calculation,
        /// leaving the fields unchanged.
        /// </summary>
        void LoadControls()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening_Module401 calculation = node == null ? null : node.Tag as GalveZo.Berekening_Module401;
            if (calculation == null)
                return;
            CurrentModule = calculation.module;
            FillLists();
            // Setting Text, Value, SelectedIndex and Checked raises the handlers wired in
            // InitializeComponent. Without this flag, a plain load would call InputChanged and
            // rename the tree node.
            updating = true;
            // "{0}" writes each number with its default formatting in the current culture.
            string number = "{0}";
            descriptionBox.Text = calculation.omschrijving;
            heightBox.Text = string.Format(number, CurrentModule.WallHeight);
            thicknessBox.Text = string.Format(number, CurrentModule.WallThickness);
            widthBox.Text = string.Format(number, CurrentModule.WallWidth);
            freeLengthBox.Text = string.Format(number, CurrentModule.FreeLength);
            // The spin accepts only 2 to 4, so a stored 1 shows as 2 and a stored 5 shows as 4.
            supportSidesSpin.Value = Math.Max(2, Math.Min(4, CurrentModule.SupportSides));
            topSupportSpin.Value = CurrentModule.TopSupportType;
            axialForceBox.Text = string.Format(number, CurrentModule.AxialForce);
            maxAxialForceBox.Text = string.Format(number, CurrentModule.m_NEdmax);
            topMomentBox.Text = string.Format(number, CurrentModule.TopMoment);
            midMomentBox.Text = string.Format(number, CurrentModule.MidMoment);
            bottomMomentBox.Text = string.Format(number, CurrentModule.BottomMoment);
            categoryCombo.SelectedIndex = CurrentModule.m_categorie_stenen;
            stoneCombo.SelectedIndex = CurrentModule.m_type_steen;
            jointCombo.SelectedIndex = CurrentModule.m_type_voeg;
            perforationCombo.SelectedIndex = CurrentModule.m_type_perforatie;
            mortarCheck.Checked = CurrentModule.m_bMatSpecMortel;
            filledJointCheck.Checked = CurrentModule.m_bGevuldeStootvoeg;
            thetaBox.Text = string.Format(number, CurrentModule.m_theta_on);
            updating = false;
            wallBox.Invalidate();
        }

        /// <summary>
        /// Uses a direct cast to Berekening and then checks the kind, so only Module401 nodes are
        /// written. Each numeric box goes through ValidateRange with the caption text of its own
        /// row and a lower bound. That bound is 1 for height, thickness and width, 0 for the free
        /// length, and main.LowerBound for the forces, moments and theta.
        /// </summary>
        void StoreControls()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening berekening = node == null ? null : (GalveZo.Berekening)node.Tag;
            if (berekening == null || berekening.mod != CalcKind.Module401)
                return;
            CurrentModule = ((GalveZo.Berekening_Module401)berekening).module;
            MainForm main = AppConstants.MainForm;
            ErrorType errorType = ErrorType.Critical;

            CurrentModule.WallHeight = main.ValidateRange(heightBox, captions[1].Text, 1, main.UpperBound, true, errorType);
            CurrentModule.WallThickness = main.ValidateRange(thicknessBox, captions[2].Text, 1, main.UpperBound, false, errorType);
            CurrentModule.WallWidth = main.ValidateRange(widthBox, captions[3].Text, 1, main.UpperBound, false, errorType);
            CurrentModule.FreeLength = main.ValidateRange(freeLengthBox, captions[4].Text, 0, main.UpperBound, false, errorType);
            // Spin values are decimals and are truncated to int.
            CurrentModule.SupportSides = (int)supportSidesSpin.Value;
            CurrentModule.TopSupportType = (int)topSupportSpin.Value;
            CurrentModule.AxialForce = main.ValidateRange(axialForceBox, captions[7].Text, main.LowerBound, main.UpperBound, false, errorType);
            CurrentModule.m_NEdmax = main.ValidateRange(maxAxialForceBox, captions[8].Text, main.LowerBound, main.UpperBound, false, errorType);
            CurrentModule.TopMoment = main.ValidateRange(topMomentBox, captions[9].Text, main.LowerBound, main.UpperBound, false, errorType);
            CurrentModule.MidMoment = main.ValidateRange(midMomentBox, captions[10].Text, main.LowerBound, main.UpperBound, false, errorType);
            CurrentModule.BottomMoment = main.ValidateRange(bottomMomentBox, captions[11].Text, main.LowerBound, main.UpperBound, false, errorType);
            // A combo with no selection reports -1, which is stored as 0.
            CurrentModule.m_categorie_stenen = Math.Max(0, categoryCombo.SelectedIndex);
            CurrentModule.m_type_steen = Math.Max(0, stoneCombo.SelectedIndex);
            CurrentModule.m_type_voeg = Math.Max(0, jointCombo.SelectedIndex);
            CurrentModule.m_type_perforatie = Math.Max(0, perforationCombo.SelectedIndex);
            CurrentModule.m_bMatSpecMortel = mortarCheck.Checked;
            CurrentModule.m_bGevuldeStootvoeg = filledJointCheck.Checked;
            CurrentModule.m_theta_on = main.ValidateRange(thetaBox, captions[18].Text, main.LowerBound, main.UpperBound, false, errorType);
            wallBox.Invalidate();
        }

        /// <summary>
        /// Wired to the Leave event of the plain text boxes after the description, to the spins'
        /// EditValueChanged, to the combos' SelectedIndexChanged and to the check boxes'
        /// CheckedChanged.
        /// </summary>
        void OnInputChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.InputChanged();
        }

        /// <summary>
        /// Description edits rename the tree node and the details group at once and mark the
        /// project modified, without calling InputChanged.
        /// </summary>
        void OnDescriptionChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            AppConstants.MainForm.RenameSelectedNode("", descriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = descriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }

        void OnWallPaint(object sender, PaintEventArgs e)
        {
            DrawWall(e.Graphics, wallBox.Width, wallBox.Height);
        }

        /// <summary>
        /// Elevation of the wall (width by height) and its section (thickness), side by side at one
        /// scale, with the axial force as an arrow on top.
        /// </summary>
        void DrawWall(Graphics g, float width, float height)
        {
            // A module with zero or negative height or width would give no usable scale, so
            // nothing is drawn.
            if (CurrentModule == null || CurrentModule.WallHeight <= 0 || CurrentModule.WallWidth <= 0)
                return;
            float margin = 50;
            // Horizontal extent in model units: the wall width, a 200 gap, and the section width
            // with room for twice the thickness. For example, width 3000, thickness 100 and height
            // 2700 in a 560 by 470 box give total 3400. Scale is then min(460/3400, 370/2700),
            // which is 0.1353.
            double total = CurrentModule.WallWidth + 2 * CurrentModule.WallThickness + 200;
            double scale = Math.Min((width - 2 * margin) / total, (height - 2 * margin) / CurrentModule.WallHeight);
            // Scale is zero or negative when the box is no wider or taller than the two 50-pixel
            // margins.
            if (scale <= 0)
                return;
            float x0 = margin;
            float y0 = margin;
            float w = (float)(CurrentModule.WallWidth * scale);
            float h = (float)(CurrentModule.WallHeight * scale);
            // The section is drawn at least 1 pixel wide. In the example above, t is 13.5 pixels
            // and xs is 50 + 405.9 + 27.1, which is 482.9.
            float t = Math.Max(1f, (float)(CurrentModule.WallThickness * scale));
            float xs = x0 + w + (float)(200 * scale);
            string number = "{0}";
            using (Pen pen = new Pen(Color.DarkBlue, 1.5f))
            using (Brush brick = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.HorizontalBrick, Color.IndianRed, Color.MistyRose))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.FillRectangle(brick, x0, y0, w, h);
                g.DrawRectangle(pen, x0, y0, w, h);
                g.FillRectangle(brick, xs, y0, t, h);
                g.DrawRectangle(pen, xs, y0, t, h);
                // Axial force on top of the section.
                float xa = xs + t / 2;
                // The arrow runs from 35 pixels above the top edge down to the edge, which fits
                // inside the 50-pixel margin. The height label at x0 - 45 uses the same margin.
                g.DrawLine(Pens.Red, xa, y0 - 35, xa, y0 - 2);
                g.FillPolygon(Brushes.Red, new PointF[] { new PointF(xa - 4, y0 - 10), new PointF(xa + 4, y0 - 10), new PointF(xa, y0 - 1) });
                g.DrawString(string.Format(number, CurrentModule.AxialForce), font, Brushes.Red, xa + 6, y0 - 35);
                g.DrawString(string.Format(number, CurrentModule.WallWidth), font, Brushes.Black, x0 + w / 2 - 15, y0 + h + 5);
                g.DrawString(string.Format(number, CurrentModule.WallHeight), font, Brushes.Black, x0 - 45, y0 + h / 2);
                g.DrawString(string.Format(number, CurrentModule.WallThickness), font, Brushes.Black, xs - 5, y0 + h + 5);
            }
        }

        /// <summary>
        /// Appends this calculation to the report: heading and input, the module's result lines,
        /// then the governing check, which also sets the main window's info label and icon.
        /// </summary>
        void WriteReport(GalveZo.Berekening_Module401 calculation)
        {
            CurrentModule = calculation.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings lang = AppConstants.MainForm.translator;
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddLines(1f);
            // The heading, masonry choice and input block are written only when the writer's Graph
            // differs from its PrintingSystem's Graph. Otherwise only the results part follows.
            if (writer.Graph != writer.PrintingSystem.Graph)
            {
                // With the option checked each calculation starts a new page; otherwise 25 units
                // of space are kept free for the heading.
                if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked)
                    AppConstants.MainForm.NewReportPage();
                else
                    writer.EnsureSpace(25);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteLine(String.Format(StringTable.GetFormat(33599),
                    AppConstants.MainForm.moduleLoader.GetModuleName(401).ToUpper(), calculation.omschrijving), true, "");
                writer.AddLines(2f);
                writer.SetFont(AppConstants.MainForm.BodyFont);
                MasonryFormulas names = new MasonryFormulas();
                writer.WriteLine(String.Format(StringTable.GetFormat(223675), lang.GetText(1035002), names.PerforationName(CurrentModule.m_type_perforatie)), false, "");
                writer.AddLines(1f);
                writer.WriteLine(String.Format(StringTable.GetFormat(223675), lang.GetText(1035003), names.StoneTypeName(CurrentModule.m_type_steen)), false, "");
                writer.AddLines(1f);
                writer.WriteLine(String.Format(StringTable.GetFormat(223675), lang.GetText(1035004), names.JointTypeName(CurrentModule.m_type_voeg)), false, "");
                writer.AddLines(2f);
                // Rows 1 to 11 run from wall height to bottom moment. Their values are the editor
                // texts as shown, not the module's stored numbers.
                for (int i = 1; i <= 11; i++)
                {
                    writer.WriteLine(captions[i].Text + " = " + editors[i].Text, false, "");
                    writer.AddLines(1f);
                }
            }

            writer.EnsureSpace(20);
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.AddLines(1f);
            writer.WriteLine(lang.GetText(180).ToUpper() + StringTable.GetFormat(224615), false, "");
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.AddLines(2f);
            // RunCheck left its lines in the engine: they are copied into Res first.
            CurrentModule.FillResults(AppConstants.MainForm.OptionCheckItem.Checked);
            AppConstants.MainForm.BuildReportPages(CurrentModule.Res.Lines);

            if (CurrentModule.Res.Checks.Count > 0)
            {
                // Highest ratio first: index 0 is the governing check.
                CurrentModule.Res.Checks.Sort((x, y) => y.Value.CompareTo(x.Value));
                NamedValue governing = CurrentModule.Res.Checks[0];
                // A governing value equal to 99999 gets an empty suffix instead of the formatted
                // ratio.
                string suffix = governing.Value != 99999 ? string.Format(StringTable.GetFormat(192270), governing.Value) : "";
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), suffix, governing.Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
                // A ratio of 0.85 gets the OK icon and the plain heading line. A ratio of 1.02
                // gets the critical icon and a bold accent-coloured line, after which font and
                // colour return to body and black.
                AppConstants.MainForm.placeholderImage.Image = governing.Value <= 1 ? StatusIcons.bOk : StatusIcons.bCritical;
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                if (governing.Value <= 1)
                {
                    writer.WriteLine(string.Format(StringTable.GetFormat(32972), calculation.omschrijving, lang.GetText(4505)), false, "");
                }
                else
                {
                    writer.SetFont(AppConstants.MainForm.boldFont);
                    writer.SetColor(AppConstants.MainForm.accentColor);
                    writer.WriteLine(string.Format(StringTable.GetFormat(32972), calculation.omschrijving, lang.GetText(4506)), false, "");
                    writer.SetFont(AppConstants.MainForm.BodyFont);
                    writer.SetColor(Color.Black);
                }
                writer.AddLines(1f);
            }
            else
            {
                // With no checks the label is filled with 0, 99 and a fixed text, and the OK icon
                // is shown.
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
                AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
            }
            writer.AddLines(1f);
        }
    }
}
