using System;
using UtlLibrary;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using GalveZo;
using System.Drawing.Printing;

namespace ConcreteDesign
{
    /// <summary>
    /// Editor for a Module206 bolted connection. It moves values between the controls and the model
    /// of the focused project-tree node, paints the scaled sketch and writes it to the report.
    /// </summary>
    public class BoltConnectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        public GalveZo.Module206 Module;
        /// <summary>
        /// True while LoadFromModule writes into the controls. Change handlers check it to tell
        /// loading apart from user edits.
        /// </summary>
        bool loading = false;
        public ChartPainter Painter;
        double maxX, maxY, minX, minY, originX, originY;

        public BoltConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True copies the controls into the model and recalculates; false fills the controls from
        /// the model.
        /// </summary>
        public void SyncModule(bool save)
        {
            if (save) SaveToModule();
            else LoadFromModule();
        }

        #region tekenpanel

        public void RefreshDrawing()
        {
            drawingPanel.Invalidate();
        }

        // MainForm's panel contract (MainForm.Preview/.ModulePrint) onto this panel's own methods.
        public void RefreshView() { RefreshDrawing(); }
        public void Render(GalveZo.Berekening_Module206 calculation) { ShowModule(calculation); }
        public void Print(GalveZo.Berekening_Module206 calculation) { ShowModule(calculation); }
        public void PrintForm() { ShowModule(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module206); }

        void LoadFromModule()
        {
            var node = AppConstants.MainForm.ProjectTree.FocusedNode;
            var calculation = (GalveZo.Berekening_Module206)node.Tag;
            if (calculation == null) return;

            Module = calculation.module;

            ClearState();
            // Set before the controls are filled so that Input_Changed and
            // DescriptionEdit_EditValueChanged do not flag the project as modified for values
            // loaded from the model.
            loading = true;
            DescriptionEdit.Text = calculation.omschrijving;
            // SelectedIndex is cast straight to ConnectionType here and back in SaveToModule, so
            // the combo item order must stay in step with the enum numbering.
            connectionTypeCombo.SelectedIndex = (int)Module.m_type_verbinding;
            profileEdit.Text = Module.m_prof.m_desc;

            steelQualityCombo.Text = Module.m_staalkwaliteit;
            boltQualityCombo.Text = Module.m_boutkwaliteit;
            boltSizeCombo.Text = Module.m_bout;
            boltRowsSpin.Value = (decimal)Module.m_nbout;

            drawingPanel.Invalidate();

            loading = false;
        }

        void SaveToModule()
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            Berekening baseCalculation = (Berekening)node.Tag;
            // Checks the calculation kind before casting to the Module206 calculation, so focusing
            // another kind of node leaves the model untouched.
            if (baseCalculation == null || baseCalculation.mod != CalcKind.Module206) return;

            var calculation = (GalveZo.Berekening_Module206)node.Tag;
            if (calculation == null) return;

            Module = (GalveZo.Module206)calculation.module;

            Module.m_type_verbinding = (ConnectionType)connectionTypeCombo.SelectedIndex;
            Module.m_prof.m_desc = profileEdit.Text;
            Module.m_staalkwaliteit = steelQualityCombo.Text;
            Module.m_boutkwaliteit = boltQualityCombo.Text;
            Module.m_bout = boltSizeCombo.Text;
            // The spin is limited to 2..10 bolt rows.
            Module.m_nbout = (int)boltRowsSpin.Value;
            // Calculate runs after every field is written so the results match the new input.
            Module.Calculate();

            // While the main form is loading, results are not refreshed here.
            if (!AppConstants.MainForm.IsLoading)
                AppConstants.MainForm.RefreshResults();
        }

        public void ShowModule(GalveZo.Berekening_Module206 calculation)
        {
            if (calculation == null) return;
            // Nothing is shown or reported while the main form is loading.
            if (AppConstants.MainForm.IsLoading) return;

            Module = (GalveZo.Module206)calculation.module;
            // Results are updated before the report is written from them.
            Module.UpdateResults();
            WriteReport(calculation);

            AppConstants.MainForm.infoLabel.Text = "t";
            AppConstants.MainForm.placeholderImage.Image = null;
            drawingPanel.Invalidate();

        }

        void WriteReport(GalveZo.Berekening_Module206 calculation)
        {

            // bereken en teken
            Module = (GalveZo.Module206)calculation.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings strings = AppConstants.MainForm.translator;

            // The profile sketch block is written only when CurrentGraph differs from
            // PrintingSystem.Graph; otherwise only the heading below is written.
            if (writer.CurrentGraph != writer.PrintingSystem.Graph)
            {
                // teken profieldoorsnede
                if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked) AppConstants.MainForm.StartNewPage();
                else writer.AddSpacing(15);
                writer.NewLine();
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteText(AppConstants.MainForm.translator.GetText(801), false);
                writer.NewLine();
                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.NewLine();

                float recW = 150;
                float recH = 100;
                // Converts 150 × 100 mm to hundredths of an inch: 150 · 100 / 25.4 ≈ 590.6 and 100
                // · 100 / 25.4 ≈ 393.7.
                float newW = (float)(recW * 100f / 25.4);
                float newH = (float)(recH * 100f / 25.4);

                Metafile tempMetaFile = null;
                Graphics g1 = CreateGraphics();
                // The screen HDC is the metafile's reference device. Every path out of this block
                // must release it and dispose g1, the catch included.
                IntPtr gdc = g1.GetHdc();
                AppConstants.MainForm.PrepareMetafile();
                try
                {
                    // use original image as a template, gdc gives the DPI
                    tempMetaFile = new Metafile(AppConstants.MainForm.MetafilePath, gdc);
                } 
                catch (Exception ex)
                {
                    // The return leaves the whole method, so after a metafile failure the report
                    // also gets no connection heading below.
                    DialogResult result = MessageBox.Show(ex.Message);
                    g1.ReleaseHdc(gdc);
                    g1.Dispose();
                    return;
                }
                Graphics myGraphics = Graphics.FromImage(tempMetaFile);
                myGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // Refresh mode halves the margins and uses 6 pt fonts.
                DrawConnection(myGraphics, 1, 1, newW, newH, DrawMode.Refresh);
                // The Graphics and the metafile are disposed before InsertImage reads
                // MetafilePath, so the recording is finished when the file is read. The HDC is
                // released only after the metafile that used it as reference is gone.
                myGraphics.Dispose();
                tempMetaFile.Dispose();
                g1.ReleaseHdc(gdc);
                g1.Dispose();

                writer.InsertImage(AppConstants.MainForm.MetafilePath);
                writer.NewLine();
            }

            // teken doorsnede verbinding
            writer.AddSpacing(10);
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.NewLine();

            writer.WriteText(strings.GetText(180).ToUpper() + " " + strings.GetText(694), false);
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.NewLine(2f);

            AppConstants.MainForm.LogFirstDetail();
            AppConstants.MainForm.BuildReportPages(Module.Res.ReportLines);

            writer.NewLine();

        }

        public void ClearState()
        {
        }

        void DescriptionEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Node text and group caption follow the description even during loading; only the
            // Modified flag is gated.
            AppConstants.MainForm.SetNodeText("", DescriptionEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = DescriptionEdit.Text;
            if (!loading)
            {
                AppConstants.MainForm.Modified = true;
            }
        }
        #endregion
        #region tekenfuncties
        private void DrawConnection(Graphics g, double left, double top, double width, double height, DrawMode mode)
        {
            MainForm mainForm = AppConstants.MainForm;
            Painter = new ChartPainter(g);
            mainForm.Canvas = Painter;
            maxX = -9e10;
            maxY = -9e10;
            minX = 9e10;
            minY = 9e10;

            double d1 = Module.m_prof.m_h;
            // Connection length is end distance e1 on both sides plus n bolt spacings. Example: e1
            // = 40, n = 3, s = 70 gives cf = 40 + 210 + 40 = 290.
            double cf = Module.m_e1 + Module.m_nbout * Module.m_s + Module.m_e1;

            minX = -50;
            // The x range runs from −50 to 1.5·cf + b1 to leave room for the cross-section drawn
            // to the right. The y range is ±0.75·h.
            maxX = 1.5 * cf + Module.m_prof.m_b1;
            maxY = 1.5 * d1 / 2;
            minY = -1.5 * d1 / 2;

            var xMax = maxX;
            var yMax = maxY;
            var xMin = minX;
            var yMin = minY;

            double marginLeft = 20;
            double marginRight = 40;
            double marginTop = 20;
            double marginBottom = 20;
            double marginLegend = 15;

            if (mode != DrawMode.Active)
            {
                marginLeft *= 0.5;
                marginRight *= 0.5;
                marginTop *= 0.5;
                marginBottom *= 0.5;
            }

            // Scale follows from the width alone. Example: width 837 and margins 20 + 40 + 15 =
            // 75, with cf = 290 and b1 = 200, give maxX = 635 and a range of 685, so scale = 762 /
            // 685 ≈ 1.11 px per unit.
            scale = ((width - marginLeft - marginRight - marginLegend) / ((xMax - xMin)));

            Pen blackPen = new Pen(Brushes.Black, 1);
            Pen bluePen = new Pen(Brushes.DarkBlue, 1);
            Pen axisPen = new Pen(Color.Black, 0);
            float[] axisDash = { 30, 5, 10, 5 };
            axisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            axisPen.DashPattern = axisDash;

            Pen endPen = new Pen(Color.Black, 0);
            float[] endDash = { 30, 5, 10, 5 };
            endPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            endPen.DashPattern = endDash;

            // Centres the x and y ranges in the space left after the margins. The painter and the
            // bolt ellipses below both use these values.
            originX = marginLeft - xMin * scale + ((width - marginLeft - marginRight - ((xMax) - (xMin)) * scale) / 2);
            originY = marginTop + yMax * scale + ((height - marginTop - marginBottom - ((yMax) - (yMin)) * scale) / 2);
            mainForm.Scale = scale;
            mainForm.OriginX = originX;
            mainForm.OriginY = originY;
            Painter.SetOrigin(originX, originY);
            Painter.SetScale(scale);

            Font titleFont;
            if (mode == DrawMode.Active)
            {
                titleFont = new Font("Calibri", 8, FontStyle.Bold);
                AppConstants.MainForm.LabelFont = new Font("Calibri", 8, FontStyle.Regular);
                AppConstants.MainForm.HighlightFont = new Font("Calibri", 8, FontStyle.Bold);
            }
            else
            {
                titleFont = new Font("Calibri", 6, FontStyle.Bold);
                AppConstants.MainForm.LabelFont = new Font("Calibri", 6, FontStyle.Regular);
                AppConstants.MainForm.HighlightFont = new Font("Calibri", 6, FontStyle.Bold);
            }

            Painter.SetFont(titleFont);
            Painter.SetAlignment(StringAlignment.Near);
            Painter.SetPen(new Pen(Color.DarkBlue, 1));

            // Flange and end lines are drawn only for an open section. Other shapes get only the
            // end line, the axis and the bolts.
            if (Module.m_prof.m_shape == (int)SectionShape.Open)
            { // open
                Painter.DrawLine(0, -d1 / 2, cf, -d1 / 2, ChartPainter.DrawMode.Normal);
                Painter.DrawLine(0, -d1 / 2 + Module.m_prof.m_tf1, cf, -d1 / 2 + Module.m_prof.m_tf1, ChartPainter.DrawMode.Normal);
                Painter.DrawLine(0, d1 / 2, cf, d1 / 2, ChartPainter.DrawMode.Normal);
                Painter.DrawLine(0, d1 / 2, 0, -d1 / 2, ChartPainter.DrawMode.Normal);
            }

            Painter.SetPen(endPen);

            // The end line sits at x = cf and runs 1.2 × half the depth above and below the axis.
            Painter.DrawLine(cf, -1.2 * d1 / 2, cf, 1.2 * d1 / 2, ChartPainter.DrawMode.Normal);

            Painter.SetPen(axisPen);
            Painter.DrawLine(0, 0, cf, 0, ChartPainter.DrawMode.Normal); // y=0 lijn

            RectangleF boltRect = new RectangleF();
            boltRect.Height = boltRect.Width = (float)(Module.m_dbout * scale);
            for (int i = 0; i < Module.m_nbout; i++)
            {
                double x = 0, y = 0;
                if (Module.m_type_verbinding == ConnectionType.CornerNut)
                {
                    x = Module.m_e1 + i * Module.m_s;
                    // Bolt centre is y = h/2 − w. Example: h = 300 and w = 35 give y = 115.
                    y = Module.m_prof.m_h / 2 - Module.m_w;
                }
                else if (Module.m_type_verbinding == ConnectionType.StartPlate)
                {
                    x = Module.m_e1 + i * Module.m_s;
                    y = Module.m_prof.m_h / 2 - Module.m_w;
                }
                // Bolts are drawn straight on g, not through Painter, so they use originX, originY
                // and scale as they stand here. They must be drawn before originX is shifted
                // below. The rectangle's corner is the centre minus half the diameter, with y
                // added rather than negated.
                boltRect.X = (float)(originX + (x - Module.m_dbout / 2) * scale);
                boltRect.Y = (float)(originY + (y - Module.m_dbout / 2) * scale);
                g.FillEllipse(Brushes.LightSlateGray, boltRect);
                g.DrawEllipse(bluePen, boltRect);

                Painter.SetPen(blackPen);
                // The cross-hair arms reach one bolt diameter either side of the centre.
                Painter.DrawLine(x - Module.m_dbout, y, x + Module.m_dbout, y, ChartPainter.DrawMode.Normal);
                Painter.DrawLine(x, y - Module.m_dbout, x, y + Module.m_dbout, ChartPainter.DrawMode.Normal);
            }

            if (mode == DrawMode.Active)
            {
                // Moves the origin right so the profile outline is drawn beside the connection.
                // Example in Active mode with cf = 290, b1 = 200 and scale 1.11: (435 + 100) ·
                // 1.11 + 7.5 / 1.11 ≈ 601 px.
                originX += (1.5 * cf + Module.m_prof.m_b1 / 2) * scale + 0.5 * marginLegend / scale;
            }
            else
            {
                originX += (1.5 * cf + Module.m_prof.m_b1 / 2) * scale + 0.25 * marginLegend / scale;
            }

            mainForm.OriginX = originX;
            mainForm.OriginY = originY;
            Painter.SetOrigin(originX, originY);
            // The deep copy, not m_prof itself, is handed to SaveProfile.
            var profileCopy = (GalveZo.IProfile)Module.m_prof.DeepCopy();
            mainForm.SaveProfile(profileCopy);

            UtlLibrary.CProf section = AppConstants.MainForm.CurrentProfile.profile;

            System.Drawing.PointF[] outline;

            // With nCon zero the array is empty and no outline is drawn.
            outline = new PointF[section.nCon];
            if (section.nCon > 0)
            {
                for (int i = 0; i < section.nCon; i++)
                {
                    outline[i].X = (float)(section.Con[i].X);
                    // Contour Y is negated and shifted by h/2 before drawing.
                    outline[i].Y = (float)(-section.Con[i].Y + profileCopy.m_h / 2);
                }

                Painter.SetFillColor(Color.LightSteelBlue);

                Painter.FillPolygon(outline, section.nCon, ChartPainter.DrawMode.Normal);
                Painter.SetPen(new Pen(Brushes.Black));
                Painter.DrawPolygon(outline, section.nCon, ChartPainter.DrawMode.Normal);
            }
        }

        void DrawingPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            float panelWidth = drawingPanel.Size.Width;
            float panelHeight = drawingPanel.Size.Height;
            DrawConnection(g, 1, 1, panelWidth, panelHeight, DrawMode.Active);
        }

        void BoltConnectionEditor_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region tab_profiel
        /// <summary>
        /// Copies the profile into the shared profile dialog. The concrete and timber sub-profiles
        /// are deep copies, so cancelling the dialog leaves the model's objects as they were.
        /// </summary>
        void FillProfileForm()
        {
            ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
            IProfile profile = Module.m_prof;
            form.ElasticModulus = profile.m_E;
            form.SectionArea = profile.A;
            form.Inertia = profile.m_I;
            form.TopSectionModulus = profile.m_Wy_el1;
            form.BottomSectionModulus = profile.m_Wy_el2;
            form.Density = profile.m_gew;
            form.Weight = profile.m_G;
            form.ActiveTab = (MaterialType)profile.m_materialtype;
            form.SelectedProduct = profile.m_materialname;
            form.RefreshMaterial();
            form.baseAngle = profile.m_angle;
            form.plotType = (SectionShape)profile.m_shape;
            form.ProfileHeight = profile.m_h;
            form.Width1 = profile.m_b1;
            form.Width2 = profile.m_b2;
            form.FlangeThickness1 = profile.m_tf1;
            form.FlangeThickness2 = profile.m_tf2;
            form.WebThickness = profile.m_tw;
            form.Radius1 = profile.m_r1;
            form.Radius2 = profile.m_r2;
            form.Slope = profile.m_slope1;
            form.Axis = profile.m_process;
            form.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
            form.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.DeepCopy();
        }

        void ProfileEdit_MouseClick(object sender, MouseEventArgs e)
        {
            ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
            form.ProfilePathEdit.Text = profileEdit.Text;
            form.Text = AppConstants.MainForm.translator.GetText(577);
            FillProfileForm();

            // Only OK writes back. Area, E, I, the two section moduli and the angle are rounded to
            // whole numbers; weights and dimensions are copied unrounded.
            if (form.ShowDialog() == DialogResult.OK)
            {
                IProfile profile = Module.m_prof;
                profile.Description = form.ProfilePathEdit.Text;
                profile.A = Math.Round(form.SectionArea, 0);
                profile.E = Math.Round(form.ElasticModulus, 0);
                profile.m_I = Math.Round(form.Inertia, 0);
                profile.m_Wy_el1 = Math.Round(form.TopSectionModulus, 0);
                profile.m_Wy_el2 = Math.Round(form.BottomSectionModulus, 0);
                profile.m_G = form.Weight;
                profile.m_gew = form.Density;
                profile.m_angle = Math.Round(form.baseAngle, 0);
                profile.m_shape = (int)form.plotType;
                profile.m_materialtype = (int)form.ActiveTab;
                profile.m_materialname = form.SelectedProduct;
                profile.m_h = form.ProfileHeight;
                profile.m_b1 = form.Width1;
                profile.m_b2 = form.Width2;
                profile.m_tf1 = form.FlangeThickness1;
                profile.m_tf2 = form.FlangeThickness2;
                profile.m_tw = form.WebThickness;
                profile.m_r1 = form.Radius1;
                profile.m_r2 = form.Radius2;
                profile.m_slope1 = form.Slope;
                profile.m_process = form.Axis;

                profile.m_concrete = (GalveZo.IProfileConcrete)form.ConcreteProfile.DeepCopy();
                profile.m_timber = (GalveZo.IProfileTimber)form.TimberProfile.DeepCopy();

                // Setting this text fires ProfileEdit_TextChanged, which suggests the bolt layout
                // again for open shapes.
                profileEdit.Text = form.ProfilePathEdit.Text;
                AppConstants.MainForm.InputChanged();
            }
        }

        void DrawingPanel_MouseDown(object sender, MouseEventArgs e)
        {

            int x, y;
            // Uses the screen cursor position, not e.Location, for the drag start.
            Point onScreen = System.Windows.Forms.Control.MousePosition;
            x = onScreen.X;
            y = onScreen.Y;

            MainForm mainForm = AppConstants.MainForm;

            // Acts only while the main form reports a hovered label. Each handle edits one model
            // field through a positive-number prompt.
            if (mainForm.HoveredLabel != DragHandle.None)
            {
                mainForm.DragStart = new InputDialog(x, y);
                mainForm.DragCurrent = new DragCurrentInfo(x, y);

                if (mainForm.HoveredLabel == DragHandle.EndDistance)
                {
                    Module.m_e1 = mainForm.PromptPositiveDouble(Module.m_e1);
                }
                else if (mainForm.HoveredLabel == DragHandle.EdgeDistance)
                {
                    Module.m_w = mainForm.PromptPositiveDouble(Module.m_w);
                }
                else if (mainForm.HoveredLabel == DragHandle.EdgeDistance1)
                {
                    Module.m_w1 = mainForm.PromptPositiveDouble(Module.m_w1);
                }

                else if (mainForm.HoveredLabel == DragHandle.Spacing)
                {
                    Module.m_s = mainForm.PromptPositiveDouble(Module.m_s);
                }

                else if (mainForm.HoveredLabel == DragHandle.Pitch)
                {
                    Module.m_p = mainForm.PromptPositiveDouble(Module.m_p);
                }

                else if (mainForm.HoveredLabel == DragHandle.Profile)
                {
                    ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
                    IProfile profile = Module.m_prof;
                    form.ProfilePathEdit.Text = profile.m_desc;
                    form.plotType = (SectionShape)profile.m_shape;
                    form.Text = AppConstants.MainForm.translator.GetText(577);
                    EditProfile(profile);
                }
            }
        }

        /// <summary>
        /// This is the same dialog round trip as ProfileEdit_MouseClick, but profileEdit.Text is
        /// not updated. ProfileEdit_TextChanged therefore does not run and the bolt layout is kept.
        /// </summary>
        void EditProfile(IProfile profile)
        {

            ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
            form.ProfilePathEdit.Text = profile.m_desc;
            form.Text = AppConstants.MainForm.translator.GetText(577);

            form.displayText = profile.m_desc;
            form.SectionArea = profile.A;
            form.Weight = profile.G;
            form.Density = profile.m_gew;
            form.ElasticModulus = profile.E;
            form.Inertia = profile.m_I;
            form.TopSectionModulus = profile.m_Wy_el1;
            form.BottomSectionModulus = profile.m_Wy_el2;
            form.baseAngle = profile.m_angle;
            form.plotType = (SectionShape)profile.m_shape;
            form.ActiveTab = (MaterialType)profile.m_materialtype;
            form.SelectedProduct = profile.m_materialname;
            form.ProfileHeight = profile.m_h;
            form.Width1 = profile.m_b1;
            form.Width2 = profile.m_b2;
            form.FlangeThickness1 = profile.m_tf1;
            form.FlangeThickness2 = profile.m_tf2;
            form.WebThickness = profile.m_tw;
            form.Radius1 = profile.m_r1;
            form.Radius2 = profile.m_r2;
            form.Slope = profile.m_slope1;
            form.Axis = profile.m_process;

            form.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.DeepCopy();
            form.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.DeepCopy();

            if (form.ShowDialog() == DialogResult.OK)
            {
                profile.Description = form.ProfilePathEdit.Text;
                profile.A = Math.Round(form.SectionArea, 0);
                profile.E = Math.Round(form.ElasticModulus, 0);
                profile.m_I = Math.Round(form.Inertia, 0);
                profile.m_Wy_el1 = Math.Round(form.TopSectionModulus, 0);
                profile.m_Wy_el2 = Math.Round(form.BottomSectionModulus, 0);
                profile.m_G = form.Weight;
                profile.m_gew = form.Density;
                profile.m_angle = Math.Round(form.baseAngle, 0);
                profile.m_shape = (int)form.plotType;
                profile.m_materialtype = (int)form.ActiveTab;
                profile.m_materialname = form.SelectedProduct;
                profile.m_h = form.ProfileHeight;
                profile.m_b1 = form.Width1;
                profile.m_b2 = form.Width2;
                profile.m_tf1 = form.FlangeThickness1;
                profile.m_tf2 = form.FlangeThickness2;
                profile.m_tw = form.WebThickness;
                profile.m_r1 = form.Radius1;
                profile.m_r2 = form.Radius2;
                profile.m_slope1 = form.Slope;
                profile.m_process = form.Axis;

                profile.m_concrete = (GalveZo.IProfileConcrete)form.ConcreteProfile.DeepCopy();
                profile.m_timber = (GalveZo.IProfileTimber)form.TimberProfile.DeepCopy();

                AppConstants.MainForm.InputChanged();
            }
        }

        void Input_Changed(object sender, EventArgs e)
        {
            if (!loading)
            {
                AppConstants.MainForm.InputChanged();
            }
        }

        /// <summary>
        /// This runs on every text change, including the assignments made by LoadFromModule and
        /// ProfileEdit_MouseClick. Outside loading, for an open shape it derives bolt
        /// size, spacing and edge distances again from flange width m_b1, replacing earlier edits
        /// of those values.
        /// </summary>
        void ProfileEdit_TextChanged(object sender, EventArgs e)
        {
            Module.m_prof.Description = profileEdit.Text;
            AppConstants.MainForm.SaveProfile(Module.m_prof);

            if (!loading && Module.m_prof.m_shape == (int)SectionShape.Open)
            { // open
                double edge;
                double edge1;
                double spacing;
                // Module.m_bout is an out argument, so SuggestBoltLayout assigns it even when the
                // call returns false. Only spacing and the edge distances depend on the result.
                if (Module.SuggestBoltLayout(Module.m_prof.m_b1, out Module.m_bout, out edge, out edge1, out spacing))
                {
                    Module.m_s = spacing;
                    Module.m_w = edge;
                    Module.m_w1 = edge1;
                    // LoadFromModule must run before SaveToModule. It pushes the suggested bolt
                    // size into boltSizeCombo, and SaveToModule then reads the combo back into
                    // m_bout. In the other order the old combo text would overwrite the
                    // suggestion.
                    LoadFromModule();
                    SaveToModule();
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoltConnectionEditor));
            this.DescriptionEdit = new DevExpress.XtraEditors.TextEdit();
            this.mainSplit = new System.Windows.Forms.SplitContainer();
            this.profileGroup = new DevExpress.XtraEditors.GroupControl();
            this.profileLabel = new DevExpress.XtraEditors.LabelControl();
            this.profileEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.boltRowsLabel = new DevExpress.XtraEditors.LabelControl();
            this.boltRowsSpin = new DevExpress.XtraEditors.SpinEdit();
            this.boltSizeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.boltQualityLabel = new DevExpress.XtraEditors.LabelControl();
            this.steelQualityLabel = new DevExpress.XtraEditors.LabelControl();
            this.steelQualityCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.boltQualityCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.drawingSplit = new System.Windows.Forms.SplitContainer();
            this.drawingPanel = new System.Windows.Forms.PictureBox();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.iconImages = new System.Windows.Forms.ImageList(this.components);
            this.toolsBar = new DevExpress.XtraBars.Bar();
            this.connectionTypeCombo = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.connectionImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplit)).BeginInit();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileGroup)).BeginInit();
            this.profileGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltRowsSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltSizeCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.steelQualityCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltQualityCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.drawingSplit)).BeginInit();
            this.drawingSplit.Panel1.SuspendLayout();
            this.drawingSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.drawingPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionTypeCombo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(13, 17);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Properties.LookAndFeel.SkinName = "Office 2013 Light Gray";
            this.DescriptionEdit.Size = new System.Drawing.Size(208, 20);
            this.DescriptionEdit.TabIndex = 61;
            this.DescriptionEdit.EditValueChanged += new System.EventHandler(this.DescriptionEdit_EditValueChanged);
            // 
            // mainSplit
            // 
            this.mainSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.mainSplit.Location = new System.Drawing.Point(0, 0);
            this.mainSplit.Name = "mainSplit";
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.profileGroup);
            this.mainSplit.Panel1.Controls.Add(this.DescriptionEdit);
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.drawingSplit);
            this.mainSplit.Panel2.Controls.Add(this.standaloneBarDockControl);
            this.mainSplit.Size = new System.Drawing.Size(1071, 625);
            this.mainSplit.SplitterDistance = 230;
            this.mainSplit.TabIndex = 202;
            // 
            // profileGroup
            // 
            this.profileGroup.Controls.Add(this.connectionTypeCombo);
            this.profileGroup.Controls.Add(this.profileLabel);
            this.profileGroup.Controls.Add(this.profileEdit);
            this.profileGroup.Controls.Add(this.boltRowsLabel);
            this.profileGroup.Controls.Add(this.boltRowsSpin);
            this.profileGroup.Controls.Add(this.boltSizeCombo);
            this.profileGroup.Controls.Add(this.boltQualityLabel);
            this.profileGroup.Controls.Add(this.steelQualityLabel);
            this.profileGroup.Controls.Add(this.steelQualityCombo);
            this.profileGroup.Controls.Add(this.boltQualityCombo);
            this.profileGroup.Location = new System.Drawing.Point(13, 86);
            this.profileGroup.Name = "profileGroup";
            this.profileGroup.Size = new System.Drawing.Size(208, 389);
            this.profileGroup.TabIndex = 76;
            this.profileGroup.Text = "Profiel";
            // 
            // profileLabel
            // 
            this.profileLabel.Location = new System.Drawing.Point(15, 130);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(30, 13);
            this.profileLabel.TabIndex = 220;
            this.profileLabel.Text = "Profiel";
            // 
            // profileEdit
            // 
            this.profileEdit.AllowDrop = true;
            this.profileEdit.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.profileEdit.EditValue = "test";
            this.profileEdit.Location = new System.Drawing.Point(66, 127);
            this.profileEdit.Margin = new System.Windows.Forms.Padding(2);
            this.profileEdit.Name = "profileEdit";
            this.profileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.profileEdit.Size = new System.Drawing.Size(119, 20);
            this.profileEdit.TabIndex = 219;
            this.profileEdit.ToolTip = "Kies profiel: dubbelklik om profielkeuze-scherm te openen\r\n";
            this.profileEdit.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.profileEdit.TextChanged += new System.EventHandler(this.ProfileEdit_TextChanged);
            this.profileEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ProfileEdit_MouseClick);
            // 
            // boltRowsLabel
            // 
            this.boltRowsLabel.Location = new System.Drawing.Point(7, 198);
            this.boltRowsLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.boltRowsLabel.Name = "boltRowsLabel";
            this.boltRowsLabel.Size = new System.Drawing.Size(68, 13);
            this.boltRowsLabel.TabIndex = 216;
            this.boltRowsLabel.Text = "Aantal boutrijen";
            // 
            // boltRowsSpin
            // 
            this.boltRowsSpin.EditValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.boltRowsSpin.Location = new System.Drawing.Point(81, 195);
            this.boltRowsSpin.Name = "boltRowsSpin";
            this.boltRowsSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boltRowsSpin.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.boltRowsSpin.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.boltRowsSpin.Size = new System.Drawing.Size(35, 20);
            this.boltRowsSpin.TabIndex = 217;
            this.boltRowsSpin.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // boltSizeCombo
            // 
            this.boltSizeCombo.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.True;
            this.boltSizeCombo.EditValue = "-";
            this.boltSizeCombo.Location = new System.Drawing.Point(121, 195);
            this.boltSizeCombo.Margin = new System.Windows.Forms.Padding(2);
            this.boltSizeCombo.Name = "boltSizeCombo";
            this.boltSizeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boltSizeCombo.Properties.Items.AddRange(new object[] {
            "M12",
            "M16",
            "-",
            "M20",
            "M22",
            "M24"});
            this.boltSizeCombo.Size = new System.Drawing.Size(46, 20);
            this.boltSizeCombo.TabIndex = 218;
            this.boltSizeCombo.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // boltQualityLabel
            // 
            this.boltQualityLabel.Location = new System.Drawing.Point(7, 235);
            this.boltQualityLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.boltQualityLabel.Name = "boltQualityLabel";
            this.boltQualityLabel.Size = new System.Drawing.Size(61, 13);
            this.boltQualityLabel.TabIndex = 212;
            this.boltQualityLabel.Text = "Boutkwaliteit";
            // 
            // steelQualityLabel
            // 
            this.steelQualityLabel.Location = new System.Drawing.Point(10, 165);
            this.steelQualityLabel.Margin = new System.Windows.Forms.Padding(2);
            this.steelQualityLabel.Name = "steelQualityLabel";
            this.steelQualityLabel.Size = new System.Drawing.Size(49, 13);
            this.steelQualityLabel.TabIndex = 215;
            this.steelQualityLabel.Text = "Staalkwali.";
            // 
            // steelQualityCombo
            // 
            this.steelQualityCombo.EditValue = "Fe360";
            this.steelQualityCombo.Location = new System.Drawing.Point(86, 162);
            this.steelQualityCombo.Margin = new System.Windows.Forms.Padding(2);
            this.steelQualityCombo.Name = "steelQualityCombo";
            this.steelQualityCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.steelQualityCombo.Properties.Items.AddRange(new object[] {
            "Fe360",
            "Fe510",
            "Fe690"});
            this.steelQualityCombo.Size = new System.Drawing.Size(60, 20);
            this.steelQualityCombo.TabIndex = 214;
            this.steelQualityCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
            // 
            // boltQualityCombo
            // 
            this.boltQualityCombo.EditValue = "4.6";
            this.boltQualityCombo.Location = new System.Drawing.Point(83, 232);
            this.boltQualityCombo.Margin = new System.Windows.Forms.Padding(2);
            this.boltQualityCombo.Name = "boltQualityCombo";
            this.boltQualityCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.boltQualityCombo.Properties.Items.AddRange(new object[] {
            "4.6",
            "5.6",
            "8.8",
            "4.6",
            "10.9"});
            this.boltQualityCombo.Size = new System.Drawing.Size(46, 20);
            this.boltQualityCombo.TabIndex = 213;
            this.boltQualityCombo.TextChanged += new System.EventHandler(this.Input_Changed);
            // 
            // drawingSplit
            // 
            this.drawingSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.drawingSplit.Location = new System.Drawing.Point(0, 0);
            this.drawingSplit.Name = "drawingSplit";
            this.drawingSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // drawingSplit.Panel1
            // 
            this.drawingSplit.Panel1.Controls.Add(this.drawingPanel);
            this.drawingSplit.Size = new System.Drawing.Size(837, 625);
            this.drawingSplit.SplitterDistance = 431;
            this.drawingSplit.TabIndex = 203;
            // 
            // drawingPanel
            // 
            this.drawingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawingPanel.Location = new System.Drawing.Point(0, 0);
            this.drawingPanel.Name = "drawingPanel";
            this.drawingPanel.Size = new System.Drawing.Size(837, 431);
            this.drawingPanel.TabIndex = 201;
            this.drawingPanel.TabStop = false;
            this.drawingPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.DrawingPanel_Paint);
            this.drawingPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawingPanel_MouseDown);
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
            this.standaloneBarDockControl.Manager = null;
            this.standaloneBarDockControl.Name = "standaloneBarDockControl2";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(837, 0);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl2";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // iconImages
            // 
            this.iconImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ccd8c5c434df0740090f087eeebc5b3f0.ImageStream")));
            this.iconImages.TransparentColor = System.Drawing.Color.Magenta;
            this.iconImages.Images.SetKeyName(0, "up.bmp");
            this.iconImages.Images.SetKeyName(1, "down.bmp");
            this.iconImages.Images.SetKeyName(2, "remove.bmp");
            this.iconImages.Images.SetKeyName(3, "information.bmp");
            this.iconImages.Images.SetKeyName(4, "edit.bmp");
            this.iconImages.Images.SetKeyName(5, "information.png");
            this.iconImages.Images.SetKeyName(6, "delete.bmp");
            this.iconImages.Images.SetKeyName(7, "remove2.bmp");
            this.iconImages.Images.SetKeyName(8, "copy_element.bmp");
            this.iconImages.Images.SetKeyName(9, "remove.bmp");
            this.iconImages.Images.SetKeyName(10, "Help.png");
            this.iconImages.Images.SetKeyName(11, "add2.bmp");
            this.iconImages.Images.SetKeyName(12, "Clear.png");
            this.iconImages.Images.SetKeyName(13, "Mappen2.png");
            // 
            // toolsBar
            // 
            this.toolsBar.BarAppearance.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolsBar.BarAppearance.Normal.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolsBar.BarAppearance.Normal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.toolsBar.BarAppearance.Normal.Options.UseBackColor = true;
            this.toolsBar.BarAppearance.Normal.Options.UseBorderColor = true;
            this.toolsBar.BarName = "Tools";
            this.toolsBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Standalone;
            this.toolsBar.DockCol = 0;
            this.toolsBar.DockRow = 0;
            this.toolsBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolsBar.FloatLocation = new System.Drawing.Point(334, 270);
            this.toolsBar.OptionsBar.AllowQuickCustomization = false;
            this.toolsBar.OptionsBar.DrawBorder = false;
            this.toolsBar.OptionsBar.DrawDragBorder = false;
            this.toolsBar.OptionsBar.UseWholeRow = true;
            this.toolsBar.Text = "Tools";
            // 
            // connectionTypeCombo
            // 
            this.connectionTypeCombo.EditValue = 0;
            this.connectionTypeCombo.Location = new System.Drawing.Point(22, 30);
            this.connectionTypeCombo.Name = "connectionTypeCombo";
            this.connectionTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.connectionTypeCombo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Hoekmoer", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Boutmoer", ((short)(1)), 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Startplaat", 2, 1)});
            this.connectionTypeCombo.Properties.LargeImages = this.connectionImages;
            this.connectionTypeCombo.Size = new System.Drawing.Size(107, 92);
            this.connectionTypeCombo.TabIndex = 221;
            this.connectionTypeCombo.EditValueChanged += new System.EventHandler(this.Input_Changed);
            // 
            // connectionImages
            // 
            this.connectionImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ce7c0bd64e9e8cde29631ea2731297224.ImageStream")));
            this.connectionImages.TransparentColor = System.Drawing.Color.Magenta;
            this.connectionImages.Images.SetKeyName(0, "hm.png");
            this.connectionImages.Images.SetKeyName(1, "sp.png");
            this.connectionImages.Images.SetKeyName(2, "bm.png");
            this.connectionImages.Images.SetKeyName(3, "ov.png");
            this.connectionImages.Images.SetKeyName(4, "sp_ov.png");
            // 
            // BoltConnectionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplit);
            this.Name = "BoltConnectionEditor";
            this.Size = new System.Drawing.Size(1071, 625);
            this.Load += new System.EventHandler(this.BoltConnectionEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DescriptionEdit.Properties)).EndInit();
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplit)).EndInit();
            this.mainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileGroup)).EndInit();
            this.profileGroup.ResumeLayout(false);
            this.profileGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltRowsSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltSizeCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.steelQualityCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.boltQualityCombo.Properties)).EndInit();
            this.drawingSplit.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drawingSplit)).EndInit();
            this.drawingSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.drawingPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionTypeCombo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        System.ComponentModel.IContainer components;
        public DevExpress.XtraEditors.TextEdit DescriptionEdit;
        System.Windows.Forms.PictureBox drawingPanel;
        System.Windows.Forms.SplitContainer mainSplit;
        DevExpress.XtraBars.Bar toolsBar;
        DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        System.Windows.Forms.ImageList iconImages;
        DevExpress.XtraEditors.GroupControl profileGroup;
        DevExpress.Utils.ToolTipController toolTipController;
        DevExpress.XtraEditors.LabelControl boltQualityLabel;
        DevExpress.XtraEditors.LabelControl steelQualityLabel;
        DevExpress.XtraEditors.ComboBoxEdit steelQualityCombo;
        DevExpress.XtraEditors.ComboBoxEdit boltQualityCombo;
        DevExpress.XtraEditors.LabelControl boltRowsLabel;
        DevExpress.XtraEditors.SpinEdit boltRowsSpin;
        DevExpress.XtraEditors.ComboBoxEdit boltSizeCombo;
        DevExpress.XtraEditors.LabelControl profileLabel;
        DevExpress.XtraEditors.ButtonEdit profileEdit;
        System.Windows.Forms.SplitContainer drawingSplit;
        DevExpress.XtraEditors.ImageComboBoxEdit connectionTypeCombo;
        System.Windows.Forms.ImageList connectionImages;
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType CriticalErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical;
        public DevExpress.XtraEditors.DXErrorProvider.ErrorType WarningErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
        /// <summary>
        /// Stays 1 until DrawConnection has run once.
        /// </summary>
        double scale = 1;
    }
}
