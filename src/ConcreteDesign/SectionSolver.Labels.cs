using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using UtlLibrary;
using System.Drawing.Drawing2D;

namespace ConcreteDesign {
    public partial class SectionSolver {
        private string fileNamePrefix;
        private double appliedAxialForce;
        public double CentroidX2;
        private double Scale;
        private System.Drawing.Graphics graphics;
        public Canvas Canvas;
        public string FilePath;
        private List<LabelSpan> Labels;

        private void PlaceLabels(ChartData data) {
            List<PointLabel> labels = new List<PointLabel>();

            PointLabel label;
            for (var index = 0; index < data.Items.Count; index++) {
                label = new PointLabel();
                label.Item = data.Items[index];
                // The offset is measured from the midpoint of LowerBound and EndX. Its sign later
                // decides whether an overlapping label moves down or up.
                label.Offset = (float)(label.Item.Position - (EndX + LowerBound) / 2d);
                label.Count = 1;
                bool merged = false;
                for (int other = 0; other < labels.Count; other++) {
                    // Items are merged when their reference levels differ by less than 0.001 and
                    // their forces by less than tolerance. The first item seen keeps the label and
                    // its Count grows.
                    if (Math.Abs(labels[other].Item.ReferenceLevel - label.Item.ReferenceLevel) < 1d / 1000d) {
                        if (Math.Abs(labels[other].Item.Force - label.Item.Force) < tolerance) {
                            labels[other].Count++;
                            merged = true;
                            break;
                        }
                    }
                }
                if (!merged) labels.Add(label);
            }
            // With no labels, the spans from an earlier drawing stay in place and neither the
            // total nor the moment label is drawn.
            if (labels.Count == 0) return;
            labels.Sort(new LabelComparer());
            // Spans are cleared only here, so every label below is laid out against this drawing
            // alone.
            Labels.Clear();
            for (int other = 0; other < labels.Count; other++) {
                DrawDataLabel(labels[other]);
            }
            DrawTotalLabel(data);
            DrawPeakLabel(data);
        }

        private void DrawDataLabel(PointLabel label) {
            double x = 0;
            double y = -label.Item.Position;
            double rotation = -90d;

            string kind = label.Item.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled ? ResourceText.GetFormat(61850) : ResourceText.GetFormat(61847);
            string text = "";
            // A merged label also shows how many items it stands for.
            if (label.Count == 1) {
                text =  string.Format( ResourceText.GetFormat(61853), kind, Math.Abs(label.Item.Force) / 1000d);
            }
            else {
                text =  string.Format( ResourceText.GetFormat(61888), kind, label.Count, Math.Abs(label.Item.Force) / 1000d);
            }

            Canvas.Pen2.Width = 1.5f;
            if (label.Item.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled) {
                Canvas.Pen2.Color = Color.Gray;
                Canvas.SetColor(Color.Gray);
            }
            else {
                Canvas.Pen2.Color = Color.SteelBlue;
                Canvas.SetColor(Color.SteelBlue);
            }
            DrawRotatedText(x, y, label.Item.Force, text, rotation, label.Offset, 1);
        }

        private void DrawRotatedText(double x, double y, double value, string text, double angle, double offset, double sizeFactor) {
            angle = -angle;

            // The leader length is divided by Scale so labels keep the same drawn size at any
            // Scale. For example, Scale 2 gives 15 model units for sizeFactor 1.
            float length = (float) (30f * sizeFactor);
            float gap = (float) (length / Scale);
            if (value < 0) {
                Canvas.DrawLeader(length / Scale

                , x, y, 90 - angle, true
                , Canvas.CanvasColors.Millimeter);
            }
            else {
                Canvas.DrawLeader(length / Scale
                , x, y, 270 - angle, true
                , Canvas.CanvasColors.Millimeter);
            }


            Canvas.SetLineAlignment(StringAlignment.Center);
            SizeF size = Canvas.graphics.MeasureString(text, Canvas.Font);
            float textHeight = (float) (size.Height / Scale);
            float textWidth = (float) (size.Width / Scale);
            // Positive values put the text left of x and the rest put it right, matching the
            // alignment chosen below.
            float left = -textWidth - gap;
            float right = -gap;
            if (value <= 0) {
                left = gap;
                right = gap + textWidth;
            }
            else {
                left = -textWidth - gap;
                right = -gap;
            }
            float bottom = (float) (-textHeight / 2f + y);
            float top = (float) (textHeight / 2f + y);
            float shift = 0;
            // Keeps shifting until no span overlaps, since each move can land the box on another
            // label. The recorded span therefore carries the final vertical position.
            while (true) {
                float step = ComputeLabelShift(left, right, bottom, top, offset);
                if (step == 0) {
                    break;
                }
                shift += step;
                bottom += step;
                top += step;
            }
            if (value <= 0) {
                Canvas.SetAlignment(StringAlignment.Near);
                Canvas.DrawText(x + gap, y + shift, Canvas.CanvasColors.Millimeter, text, 0);
            }
            else {
                Canvas.SetAlignment(StringAlignment.Far);
                Canvas.DrawText(x - gap, y + shift, Canvas.CanvasColors.Millimeter, text, 0);
            }
            AddSpan(left, right, bottom, top, true);
        }

        private void DrawAxisLabel(double x, double y, double value, string text, double angle) {
            angle = -angle;

            float length = (float) 30f;
            float gap = (float) (length / Scale);
            // The canvas is rotated for the leaders and text, and must be rotated back before
            // returning.
            Canvas.Rotate(angle, Canvas.CanvasColors.Millimeter);
            if (value < 0) {
                x += gap;
                Canvas.DrawLeader(length / Scale
                , x, y, 180, true
                , Canvas.CanvasColors.Millimeter);
                // A second leader offset by half a gap gives a doubled arrow, and the text is
                // centered between the two.
                Canvas.DrawLeader(length / Scale
                , x + gap / 2f, y, 180, true
                , Canvas.CanvasColors.Millimeter);
            }
            else {
                x -= gap;
                Canvas.DrawLeader(length / Scale
                , x, y, 0, true
                , Canvas.CanvasColors.Millimeter);
                Canvas.DrawLeader(length / Scale
                , x - gap / 2f, y, 0, true
                , Canvas.CanvasColors.Millimeter);
            }
            Canvas.SetLineAlignment(StringAlignment.Far);
            if (value < 0) {
                Canvas.SetAlignment(StringAlignment.Center);
                Canvas.DrawText(x + gap / 2f, y, Canvas.CanvasColors.Millimeter, text, 0);
            }
            else {
                Canvas.SetAlignment(StringAlignment.Center);
                Canvas.DrawText(x - gap / 2f, y, Canvas.CanvasColors.Millimeter, text, 0);
            }

            // rotate back
            Canvas.Rotate(-angle, Canvas.CanvasColors.Millimeter);
        }

        private void DrawPeakLabel(ChartData data) {
            double x = 0;
            double y = -CentroidX2;
            // The moment is shown divided by 1,000,000, while forces are divided by 1,000.
            string text =  string.Format( ResourceText.GetFormat(61935), Math.Abs(data.Moment) / 1000000d);
            Canvas.Pen2.Width = 1.5f;
            DrawAxisTitle(x, y, data.Moment, text);
        }

        private void DrawTotalLabel(ChartData data) {
            double x = 0;
            double y = -CentroidX2;
            string text =  string.Format( ResourceText.GetFormat(61970), Math.Abs(data.rightBias) / 1000d);
            Canvas.Pen2.Width = 1.5f;
            Canvas.Pen2.Color = Color.Black;
            Canvas.SetColor(Color.Black);
            // The sign is reversed and the offset is 0, so this label is shifted upward when it
            // overlaps.
            DrawRotatedText(x, y, -data.rightBias, text, 90, 0, 1);
        }

        private void DrawAxisTitle(double x, double y, double value, string text) {
            Canvas.SetColor(Color.Black);

            float length = 30f;
            float radius = (float) (length / Scale * 0.75);
            float gap = (float) (length / Scale);
            Canvas.DrawArc(x, y, radius, 58, -58, Canvas.CanvasColors.Millimeter);

            // The arrowhead sits on the arc, on the side given by the sign of the moment.
            if (value < 0) {
                Canvas.DrawArrow(0.8 * length / Scale
                , x + radius * Math.Cos(1.2217304763960306), y + radius * Math.Sin(1.2217304763960306)
                , 35
                , true
                , Canvas.CanvasColors.Millimeter);

            }
            else {
                Canvas.DrawArrow(0.8 * length / Scale
                , x + radius * Math.Cos(-1.2217304763960306), y + radius * Math.Sin(-1.2217304763960306)
                , -35
                , true
                , Canvas.CanvasColors.Millimeter);
            }

            Canvas.SetLineAlignment(StringAlignment.Center);
            SizeF size = Canvas.graphics.MeasureString(text, Canvas.Font);
            float textHeight = (float) (size.Height / Scale);
            float textWidth = (float) (size.Width / Scale);
            float left = gap;
            float right = textWidth;
            float bottom = (float) (-textHeight / 2f + y);
            float top = (float) (textHeight / 2f + y);
            // This is a single shift, not a loop, so the title can still overlap a label after it
            // moves.
            float shift = ComputeLabelShift(left, right, bottom, top, 0);
            bottom += shift;
            top += shift;
            Canvas.SetAlignment(StringAlignment.Near);
            Canvas.DrawText(x + gap, y + shift, Canvas.CanvasColors.Millimeter, text, 1);

            AddSpan(left, right, bottom, top, true);
        }

        /// <summary>
        /// Returns how far to move a label box vertically so it clears every active span it
        /// overlaps. A box overlaps a span when its left or right edge lies within the span
        /// horizontally and its bottom or top edge lies within the span vertically, widened by
        /// margin. Example: span 10..14, box 11..13, offset 0 gives a step of 3, moving the box to
        /// 14..16.
        /// </summary>
        private float ComputeLabelShift(float left, float right, float bottom, float top
                                                       , double offset
                                                       , float margin = .5f) {
            float lowest = 9999999f;
            float highest = -9999999f;
            bool found = false;
            for (int index = 0; index < Labels.Count; index++)
            {
                if (Labels[index].Active) {
                    if (!(Labels[index].Left <= left && left <= Labels[index].Right)) {
                        if (!(Labels[index].Left <= right)) continue;
                        if (!(right <= Labels[index].Right)) continue;
                    }
                    if (!(Labels[index].Bottom - margin <= bottom && bottom <= Labels[index].Top + margin)) {
                        if (!(Labels[index].Bottom - margin <= top)) continue;
                        if (!(top <= Labels[index].Top + margin)) continue;
                    }
                    lowest = Math.Min(lowest, Labels[index].Bottom);
                    highest = Math.Max(highest, Labels[index].Top);
                    found = true;
                }
            }
            // When several spans overlap, the step is measured from the lowest bottom or highest
            // top among them. Once the box touches that edge, the next call returns 0.
            if (found) {
                // A positive offset pushes the box down below the overlapped spans, otherwise it
                // goes up.
                if (offset > 0) {
                    return -Math.Abs(lowest - top);
                }
                return Math.Abs(highest - bottom);
            }
            return 0;
        }
        private void AddSpan(float left, float right, float bottom, float top
                                                      , bool active) {
            LabelSpan span = new LabelSpan();
            span.Left = left;
            span.Right = right;
            span.Bottom = bottom;
            span.Top = top;
            span.Active = active;
            Labels.Add(span);
        }
        private void CreateTempFilePath() {
            bool tried = false;
            // The fixed seed makes every call try the same names in the same order. The first name
            // not already on disk is kept.
            Random random = new Random(123);
            FilePath = "";
            string tempPath = Path.GetTempPath();
            // The loop runs at least once, so FilePath is always set to a candidate.
            // At most 1000 names are tried, then the last is reused: the files are never deleted,
            // and a format without placeholders gives one name only, so the search would not end.
            for (int tries = 0; !tried || (File.Exists(FilePath) && tries < 1000); tries++) {
                tried = true;
                FilePath = tempPath + string.Format( ResourceText.GetFormat(62001), fileNamePrefix,
                    random.Next(1000));
            }
        }

        public void SaveAsMetafile(float width, float height, ChartData data) {
            Metafile metafile = null;
            Form form = new Form();
            Graphics formGraphics = form.CreateGraphics();
            // The hidden form's device context is the reference device for the metafile. It has to
            // be released on every exit path.
            IntPtr hdc = formGraphics.GetHdc();
            CreateTempFilePath();

            try {
                metafile = new Metafile(FilePath, hdc);
            }
            catch (Exception ex) {
  
                // If the metafile cannot be created, a message is shown and nothing is drawn.
                MessageBox.Show(ex.Message);
                formGraphics.ReleaseHdc(hdc);
                formGraphics.Dispose();
                return;
            }
            Graphics metafileGraphics = Graphics.FromImage(metafile);
            {
                // The width and height are truncated to whole pixels for the clip.
                Region clip = new Region(new Rectangle(0, 0, (int) width, (int) height));
                metafileGraphics.Clip = clip;
                metafileGraphics.CompositingQuality = CompositingQuality.HighQuality;
                DrawProfile(metafileGraphics, 1, 1, width, height, data, SectionSolver.RenderMode.Metafile);
            }
            metafileGraphics.Dispose();
            metafile.Dispose();
            formGraphics.ReleaseHdc(hdc);
            formGraphics.Dispose();

        }
    }
}
