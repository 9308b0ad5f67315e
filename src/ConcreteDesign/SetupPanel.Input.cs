/*
 * Provides the input view for a floor joist calculation: a scrolling column of captioned editors
 * beside a sketch of the joists. LoadFields copies the focused tree node's module into the
 * editors, and StoreFields validates them back into the module and derives the permanent load.
 * While loading, the isLoading flag keeps the editors' change events from being taken as user
 * edits. Edits are passed to the main form through InputChanged, and Render runs the module's
 * check before writing its report. DrawJoists paints both the on-screen sketch and, through
 * SetImageSize, the metafile.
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
    /// Input view of the floor joist calculation (Module302): the joist, span, spacing and floor
    /// loads, a sketch of the joists under the boarding, and the report (RenderBeamReport).
    /// </summary>
    public partial class SetupPanel : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Assigned by Render, LoadFields and StoreFields, so it stays null until one of them has
        /// run; OnProfileButtonClick and DrawJoists both check for that.
        /// </summary>
        public GalveZo.Module302 Calculation;

        /// <summary>True while the fields are filled from the module, so their events are no edits.</summary>
        bool isLoading;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitPanel;
        private Panel inputTable;
        private PictureBox sketchBox;
        private TextEdit descriptionBox;
        private ButtonEdit profileEdit;
        private TextEdit spanBox;
        private TextEdit bearingBox;
        private TextEdit spacingBox;
        private TextEdit boardThicknessBox;
        private TextEdit selfWeightBox;
        private TextEdit partitionBox;
        private CheckEdit movablePartitionCheck;
        private TextEdit ceilingBox;
        private TextEdit otherLoadBox;
        private TextEdit permanentLoadBox;
        private TextEdit imposedLoadBox;
        private TextEdit concentratedLoadBox;
        private CheckEdit deflectionCheck;
        /// <summary>
        /// Holds one label per editor in the same order as the editor array in InitializeComponent;
        /// StoreFields passes captions[i].Text as the field name in validation, so its indices 2 to
        /// 13 depend on that order.
        /// </summary>
        private LabelControl[] captions;

        public SetupPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places row i with its editor at y = 10 + 26i and its caption 4 pixels lower, so row 3
        /// has the editor at 88 and the caption at 92. Text boxes report edits on Leave, not on
        /// every keystroke, and the two check boxes report on CheckedChanged. The read-only
        /// permanent load box has no handler because StoreFields derives its value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitPanel = new SplitContainer();
            this.inputTable = new Panel();
            this.sketchBox = new PictureBox();
            this.descriptionBox = new TextEdit();
            this.profileEdit = new ButtonEdit();
            this.spanBox = new TextEdit();
            this.bearingBox = new TextEdit();
            this.spacingBox = new TextEdit();
            this.boardThicknessBox = new TextEdit();
            this.selfWeightBox = new TextEdit();
            this.partitionBox = new TextEdit();
            this.movablePartitionCheck = new CheckEdit();
            this.ceilingBox = new TextEdit();
            this.otherLoadBox = new TextEdit();
            this.permanentLoadBox = new TextEdit();
            this.imposedLoadBox = new TextEdit();
            this.concentratedLoadBox = new TextEdit();
            this.deflectionCheck = new CheckEdit();

            Control[] editors = { descriptionBox, profileEdit, spanBox, bearingBox, spacingBox, boardThicknessBox, selfWeightBox, partitionBox,
                movablePartitionCheck, ceilingBox, otherLoadBox, permanentLoadBox, imposedLoadBox, concentratedLoadBox, deflectionCheck };
            this.captions = new LabelControl[editors.Length];

            this.splitPanel.SuspendLayout();
            this.inputTable.SuspendLayout();
            this.SuspendLayout();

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
            }

            this.permanentLoadBox.ReadOnly = true;
            this.profileEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.descriptionBox.EditValueChanged += new EventHandler(this.OnDescriptionChanged);
            this.profileEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnProfileButtonClick);
            foreach (TextEdit box in new TextEdit[] { spanBox, bearingBox, spacingBox, boardThicknessBox, selfWeightBox, partitionBox,
                ceilingBox, otherLoadBox, imposedLoadBox, concentratedLoadBox })
            {
                box.Leave += new EventHandler(this.OnInputChanged);
            }
            this.movablePartitionCheck.CheckedChanged += new EventHandler(this.OnInputChanged);
            this.deflectionCheck.CheckedChanged += new EventHandler(this.OnInputChanged);

            this.sketchBox.Dock = DockStyle.Fill;
            this.sketchBox.BackColor = Color.White;
            this.sketchBox.Paint += new PaintEventHandler(this.OnSketchPaint);
            this.sketchBox.Resize += new EventHandler(this.OnSketchResize);

            this.splitPanel.Dock = DockStyle.Fill;
            this.splitPanel.Panel1.Controls.Add(this.inputTable);
            this.splitPanel.Panel2.Controls.Add(this.sketchBox);
            this.splitPanel.SplitterDistance = 380;

            this.Controls.Add(this.splitPanel);
            this.Name = "SetupPanel";
            this.Size = new Size(800, 600);
            this.inputTable.ResumeLayout(false);
            this.splitPanel.ResumeLayout(false);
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
                StoreFields();
            else
                LoadFields();
        }

        /// <summary>
        /// Only repaints the sketch; the editors are not reloaded from the module.
        /// </summary>
        public void RefreshView() { sketchBox.Invalidate(); }

        /// <summary>Runs the check and writes the report of the calculation into the shared builder.</summary>
        public void Render(GalveZo.Berekening_Module302 calc)
        {
            if (calc == null)
                return;
            Calculation = calc.module;
            // The check runs before the report so that the report reflects the module's current
            // input.
            Calculation.RunCheck();
            RenderBeamReport(calc);
        }

        public void Print(GalveZo.Berekening_Module302 calc) { Render(calc); }

        /// <summary>
        /// Sends a null to Print when the focused node's tag is not a Module302 calculation, and
        /// Render then returns without any output.
        /// </summary>
        public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module302); }

        /// <summary>Captions are the report's own texts for the same values.</summary>
        private void LocalizeTexts()
        {
            LanguageStrings lang = AppConstants.MainForm.translator;
            // The entries must follow the editor order, one text per caption; the two check boxes
            // take their caption from the label, which is why their own Text is cleared below.
            string[] texts = { lang.GetString(172), lang.GetText(44), lang.GetText(5201), lang.GetText(5202), lang.GetText(5203), lang.GetText(5521),
                lang.GetText(5220), lang.GetText(5221), lang.GetText(5221), lang.GetText(5208), lang.GetText(5222),
                StringTable.GetFormat(335784), StringTable.GetFormat(331032), StringTable.GetFormat(331094), lang.GetText(3503) };
            for (int i = 0; i < captions.Length; i++)
                captions[i].Text = texts[i];
            movablePartitionCheck.Text = "";
            deflectionCheck.Text = "";
        }

        private void LoadFields()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening_Module302 calc = node == null ? null : node.Tag as GalveZo.Berekening_Module302;
            // Leaves the editors untouched when no node is focused or the focused node holds
            // another kind of calculation.
            if (calc == null)
                return;
            Calculation = calc.module;
            LocalizeTexts();
            // Setting Text and Checked raises EditValueChanged and CheckedChanged, which would
            // otherwise rename the node or report an edit.
            isLoading = true;
            // Formatting with "{0}" gives each value's default ToString under the current culture.
            string number = "{0}";
            descriptionBox.Text = calc.omschrijving;
            profileEdit.Text = Calculation.m_prof.Description;
            spanBox.Text = string.Format(number, Calculation.m_dagmaat);
            bearingBox.Text = string.Format(number, Calculation.m_opleglengte);
            spacingBox.Text = string.Format(number, Calculation.JoistSpacing);
            boardThicknessBox.Text = string.Format(number, Calculation.m_dikte_vloerhout);
            selfWeightBox.Text = string.Format(number, Calculation.SelfWeight);
            partitionBox.Text = string.Format(number, Calculation.m_scheiding);
            movablePartitionCheck.Checked = Calculation.m_bscheiding_verplaatsbaar;
            ceilingBox.Text = string.Format(number, Calculation.m_eg_plafond);
            otherLoadBox.Text = string.Format(number, Calculation.m_overig);
            // Shows the permanent load as stored; it is only recomputed in StoreFields.
            permanentLoadBox.Text = string.Format(number, Calculation.PermanentLoad);
            imposedLoadBox.Text = string.Format(number, Calculation.ImposedLoad);
            concentratedLoadBox.Text = string.Format(number, Calculation.ConcentratedLoad);
            deflectionCheck.Checked = Calculation.m_bCheckDeflection;
            isLoading = false;
            sketchBox.Invalidate();
        }

        /// <summary>
        /// Writes the fields into the focused node's module and recalculates. The permanent load is
        /// the sum of the floor boarding, a fixed partition, the ceiling and the other loads (a
        /// movable partition counts as imposed load in the check instead).
        /// </summary>
        private void StoreFields()
        {
            TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening berekening = node == null ? null : (GalveZo.Berekening)node.Tag;
            // The check on mod guarantees that the cast to Berekening_Module302 on the next line
            // matches the node's calculation kind.
            if (berekening == null || berekening.mod != CalcKind.Module302)
                return;
            Calculation = ((GalveZo.Berekening_Module302)berekening).module;
            MainForm main = AppConstants.MainForm;
            ErrorType errorType = ErrorType.Critical;

            // The integer casts truncate, so a span of 3599.7 is stored as 3599. Span and spacing
            // have a lower bound of 1 and the other fields a lower bound of 0.
            Calculation.m_dagmaat = (int)main.ValidateRange(spanBox, captions[2].Text, 1, main.UpperBound, true, errorType);
            Calculation.m_opleglengte = (int)main.ValidateRange(bearingBox, captions[3].Text, 0, main.UpperBound, false, errorType);
            Calculation.JoistSpacing = (int)main.ValidateRange(spacingBox, captions[4].Text, 1, main.UpperBound, false, errorType);
            Calculation.m_dikte_vloerhout = (int)main.ValidateRange(boardThicknessBox, captions[5].Text, 0, main.UpperBound, false, errorType);
            Calculation.SelfWeight = main.ValidateRange(selfWeightBox, captions[6].Text, 0, main.UpperBound, false, errorType);
            Calculation.m_scheiding = main.ValidateRange(partitionBox, captions[7].Text, 0, main.UpperBound, false, errorType);
            Calculation.m_bscheiding_verplaatsbaar = movablePartitionCheck.Checked;
            Calculation.m_eg_plafond = main.ValidateRange(ceilingBox, captions[9].Text, 0, main.UpperBound, false, errorType);
            Calculation.m_overig = main.ValidateRange(otherLoadBox, captions[10].Text, 0, main.UpperBound, false, errorType);
            Calculation.ImposedLoad = main.ValidateRange(imposedLoadBox, captions[12].Text, 0, main.UpperBound, false, errorType);
            Calculation.ConcentratedLoad = main.ValidateRange(concentratedLoadBox, captions[13].Text, 0, main.UpperBound, false, errorType);
            Calculation.m_bCheckDeflection = deflectionCheck.Checked;

            // Adds the partition only when it is fixed. With self weight 0.3, ceiling 0.2, other
            // 0.1 and partition 0.5, the sum is 1.1 for a fixed partition and 0.6 for a movable
            // one.
            Calculation.PermanentLoad = Calculation.SelfWeight + Calculation.m_eg_plafond + Calculation.m_overig
                + (Calculation.m_bscheiding_verplaatsbaar ? 0.0 : Calculation.m_scheiding);
            isLoading = true;
            permanentLoadBox.Text = Calculation.PermanentLoad.ToString();
            isLoading = false;
            sketchBox.Invalidate();
        }

        /// <summary>
        /// Ignores events raised while the fields are being filled, so loading a node does not mark
        /// the project as changed.
        /// </summary>
        private void OnInputChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            AppConstants.MainForm.InputChanged();
        }

        private void OnDescriptionChanged(object sender, EventArgs e)
        {
            if (isLoading)
                return;
            // Renames the node and marks the project modified on each change, without going
            // through InputChanged.
            AppConstants.MainForm.RenameSelectedNode("", descriptionBox.Text);
            AppConstants.MainForm.detailsGroup.Text = descriptionBox.Text;
            AppConstants.MainForm.Modified = true;
        }

        private void OnProfileButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (Calculation == null)
                return;
            // The profile is edited in place on the module; the editor text is then refreshed and
            // the change reported.
            AppConstants.MainForm.EditProfile(Calculation.m_prof, false);
            profileEdit.Text = Calculation.m_prof.Description;
            AppConstants.MainForm.InputChanged();
        }

        /// <summary>
        /// Repaints on resize because the drawing scale depends on the box size.
        /// </summary>
        private void OnSketchResize(object sender, EventArgs e) { sketchBox.Invalidate(); }

        private void OnSketchPaint(object sender, PaintEventArgs e)
        {
            DrawJoists(e.Graphics, sketchBox.Width, sketchBox.Height);
        }

        /// <summary>
        /// Cross-section across the joists: three joists at their centre spacing under the floor
        /// boarding, with the spacing and the joist size written beside them, fitted to the area.
        /// </summary>
        private void DrawJoists(Graphics g, float width, float height)
        {
            if (Calculation == null || Calculation.m_prof == null)
                return;
            double b = Calculation.m_prof.m_b1;
            // Uses m_tf1 as the joist height when h is not positive.
            double h = Calculation.m_prof.h > 0 ? Calculation.m_prof.h : Calculation.m_prof.m_tf1;
            double t = Calculation.m_dikte_vloerhout;
            double spacing = Calculation.JoistSpacing;
            if (b <= 0 || h <= 0 || spacing <= 0)
                return;
            // Places joist i from (0.5 + i) × spacing, so the third joist ends at 2.5 × spacing +
            // b and half a spacing remains after it. With spacing 600 and b 71 this gives 1871.
            double totalWidth = 2 * spacing + b + spacing;
            double totalHeight = t + h;
            float margin = 40;
            // Takes the tighter of the two fits. In an 800 × 400 area with 40 px margins, a width
            // of 1871 and a height of 22 + 171 give min(720/1871, 320/193), which is about 0.385.
            double scale = Math.Min((width - 2 * margin) / totalWidth, (height - 2 * margin) / totalHeight);
            // The scale becomes zero or negative when the area is no larger than the margins, and
            // then nothing is drawn.
            if (scale <= 0)
                return;
            float x0 = margin;
            // Centres the drawing vertically while keeping it at the left margin.
            float y0 = (float)(height / 2 - totalHeight * scale / 2);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Pen pen = new Pen(Color.DarkBlue, 1.5f))
            using (Brush boarding = new SolidBrush(Color.BurlyWood))
            using (Brush timber = new SolidBrush(Color.Wheat))
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                RectangleF board = new RectangleF(x0, y0, (float)(totalWidth * scale), (float)(t * scale));
                g.FillRectangle(boarding, board);
                g.DrawRectangle(pen, board.X, board.Y, board.Width, board.Height);
                string number = "{0}";
                for (int i = 0; i < 3; i++)
                {
                    float x = (float)(x0 + (spacing / 2 + i * spacing) * scale);
                    RectangleF joist = new RectangleF(x, board.Bottom, (float)(b * scale), (float)(h * scale));
                    g.FillRectangle(timber, joist);
                    g.DrawRectangle(pen, joist.X, joist.Y, joist.Width, joist.Height);
                    // Draws only two dimension lines because three joists have two gaps between
                    // them.
                    if (i < 2)
                    {
                        // Centre-to-centre spacing line under the joists.
                        float xc1 = joist.X + joist.Width / 2;
                        float xc2 = xc1 + (float)(spacing * scale);
                        float yd = joist.Bottom + 15;
                        g.DrawLine(Pens.Black, xc1, yd, xc2, yd);
                        g.DrawLine(Pens.Black, xc1, yd - 4, xc1, yd + 4);
                        g.DrawLine(Pens.Black, xc2, yd - 4, xc2, yd + 4);
                        g.DrawString(string.Format(number, spacing), font, Brushes.Black, (xc1 + xc2) / 2 - 12, yd + 2);
                    }
                }
                // Writes the profile description 32 px below the bottom of the joists, under the
                // dimension text.
                g.DrawString(Calculation.m_prof.Description, font, Brushes.Black, x0, board.Bottom + (float)(h * scale) + 32);
            }
        }

        /// <summary>
        /// Records the joist sketch at the given size (hundredths of an inch) into the shared
        /// metafile that the report then inserts.
        /// </summary>
        private void SetImageSize(float width, float height)
        {
            Graphics screen = CreateGraphics();
            // Uses the screen's device context as the reference for the metafile's resolution; it
            // is released on both the failure path and the success path.
            IntPtr hdc = screen.GetHdc();
            // Runs before the Metafile is created on MetafilePath.
            AppConstants.MainForm.PrepareMetafile();
            System.Drawing.Imaging.Metafile metafile;
            try
            {
                metafile = new System.Drawing.Imaging.Metafile(AppConstants.MainForm.MetafilePath, hdc);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                screen.ReleaseHdc(hdc);
                screen.Dispose();
                return;
            }
            Graphics g = Graphics.FromImage(metafile);
            DrawJoists(g, width, height);
            // Disposing the Graphics before the metafile ends the GDI+ recording, so the drawing
            // is complete in the file.
            g.Dispose();
            metafile.Dispose();
            screen.ReleaseHdc(hdc);
            screen.Dispose();
        }
    }
}
