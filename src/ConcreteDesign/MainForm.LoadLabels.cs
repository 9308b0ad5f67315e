using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars.Ribbon;
namespace ConcreteDesign {
	public partial class MainForm : RibbonForm {
		public double Distance; // used for load
		//buat load edit
		public BeamLoadDialog editor; // load window add
		public bool AddRequested; // draw add load
		public Grade CurrentLoadCategory; //mode di cad
		public double Depth;
		private int scanStart; // terkait rectangle couple
		public int SelectedLoad;
		public int SelectedCase; // what icase for draw multi
		private System.Collections.Generic.List<PathSegment> filledShapes;
		public int DefaultBeam;
		public int PendingCase;
		private float baseSize; // panjang arrow
		public void AddBeamLoad() { //add_load
			if (AddRequested) {
				if (DefaultBeam != -1) {
					// The dialog is reused, so every field it shows is set again before each use.
					if (editor == null) {
						editor = new BeamLoadDialog(this);
					}
					editor.BeamIndex = AppConstants.MainForm.DefaultBeam;
					editor.SetLoadKind((LoadKind2)CurrentLoadCategory);
					editor.CaseIndex = AppConstants.MainForm.Frame.current_case;
					editor.Angle = 0.0;
					editor.Depth = 0.0;
					editor.DepthReference = LoadDirection.Centroid;
					int beamIndex = DefaultBeam;
					if (editor.ShowDialog() == DialogResult.OK) {
						beamIndex = editor.BeamIndex;
						GalveZo.IBeamLoad load = new GalveZo.IBeamLoad(Frame.IBeam[beamIndex].m_nr, (int)editor.LoadKind, editor.Load1, editor.Load2, editor.Distance, editor.Length, editor.Angle, editor.CustomLength, editor.Depth, editor.DepthReference);
                        // The case comes from the dialog's combo, and SelectedCase follows it.
                        PendingCase = editor.CaseCombo.SelectedIndex;
                        SelectedCase = PendingCase;
                        Frame.ICase[PendingCase].IBeamLoad.Add(load);
                        Modified = true;
                    }
					// The request is consumed once the dialog closes, whatever the result. It
					// stays set while DefaultBeam is −1.
					AddRequested = false;
				}
			}
		}
        public void EditBeamLoad() { //edit_load
            int loadIndex = SelectedLoad;
            int caseIndex = SelectedCase;
            if (caseIndex != -1 && loadIndex != -1) {
                if (loadIndex < Frame.ICase[caseIndex].IBeamLoad.Count) {
                    if (editor == null) {
                        editor = new BeamLoadDialog(this);
                    }
					// loadIndex must be below this case's load count. The check above makes sure
					// of that.
					GalveZo.IBeamLoad load = Frame.ICase[caseIndex].IBeamLoad[loadIndex];
					int originalCase = caseIndex;
                    editor.BeamIndex = FindBeamIndex(load.m_beam_nr);
					editor.SetLoadKind((LoadKind2)load.m_type);
					editor.Load1 = load.m_load1;
					editor.Load2 = load.m_load2;
					Distance = load.a;
					editor.Distance = load.a;
					editor.Length = load.L;
					editor.CustomLength = load.m_bcustom_L;
					editor.Depth = load.m_z;
					editor.DepthReference = load.m_zref;
					editor.BeamLength = 0.0; //buat di load edit
					editor.Angle = load.m_angle;
					editor.CaseIndex = originalCase;
					editor.EditMode = true;
					DialogResult result = editor.ShowDialog();
					// EditMode is cleared whether or not the dialog was accepted, so the next add
					// does not open in edit mode.
					editor.EditMode = false;
					if (result == DialogResult.OK) {
                        load.m_beam_nr = Frame.IBeam[editor.BeamIndex].m_nr;
						load.m_load1 = editor.Load1;
						load.m_load2 = editor.Load2;
						load.m_type = (int)editor.LoadKind;
						load.a = editor.Distance;
						load.m_bcustom_L = editor.CustomLength;
                        // The load length is capped so it ends at the beam end; for example a
                        // length of 3 at distance 4 on a beam of length 5 gives 1.
                        load.L = Math.Min(editor.Length, editor.BeamLength - editor.Distance); // panjang proyeksi untuk user input
                        load.m_z = editor.Depth;
						load.m_zref = editor.DepthReference;
                        load.m_angle = editor.Angle;
                        int targetCase = editor.CaseIndex;
                        if (editor.CaseIndex != caseIndex && loadIndex != -1) {
                            GalveZo.IBeamLoad moved = new GalveZo.IBeamLoad();
                            moved = load;
							// The target case gets the same object that was just edited. Adding it
							// there before removing it from the old list means it is never held by
							// neither list. loadIndex stays valid because the removal is from a
							// different list.
							Frame.ICase[targetCase].IBeamLoad.Add(moved);
							Frame.ICase[caseIndex].IBeamLoad.RemoveAt(loadIndex);
                        }
      					AppConstants.MainForm.Modified = true;
					}
                }
            }
		}
		private void DrawArrow(float x, float y, ArrowKind kind) {
			float size = 11;
			x = (float)(OriginX + x * Scale);
			y = (float)(OriginY - y * Scale);
			size = (float)(0.6 * size);
			Canvas.SetPen(new Pen(Color.Red, 2));
			Canvas.DrawCircle(x, y, size, ChartPainter.DrawMode.Pixel); //dessin
		}
		private void AddFilledShape(PointF[] points, int count, int loadIndex) {
			AddFilledShape(points, count, loadIndex, 0.0f, 0.0f);
		}
		private void AddFilledShape(PointF[] points, int count, int loadIndex, float xMin, float xMax) {
			PointF[] screenPoints = new PointF[count];
			PathSegment segment;
			for (int i = 0; i < count; i++) {
				screenPoints[i] = Canvas.ToScreen(points[i].X, points[i].Y, ChartPainter.DrawMode.Millimeter);
			}
			segment = new PathSegment();
			segment.Points = screenPoints;
			segment.XMin = xMin;
			segment.XMax = xMax;
			// Equal bounds mark a shape without a range. Points are stored in screen units, but
			// XMin and XMax stay in the drawing units they were passed in.
			if (Math.Abs(xMin - xMax) > 0.001) {
				segment.HasRange = true;
			}
			segment.LoadIndex = loadIndex;
			segment.PreviousIndex = -1;
			segment.NextIndex = -1;
			filledShapes.Add(segment);
		}
		private float ComputeLabelOffset(float xMin, float xMax, double direction) {
			float lowest = 9999999;
			float highest = -9999999;
			bool overlaps = false;
			// Only shapes from scanStart onward that carry a range are compared, so arrow boxes
			// never push labels aside.
			for (int i = scanStart; i < filledShapes.Count; i++) {
				if (filledShapes[i].HasRange) {
					lowest = Math.Min(lowest, filledShapes[i].XMin);
					highest = Math.Max(highest, filledShapes[i].XMax);
					// A label counts as overlapping when either of its ends falls inside a range
					// already recorded.
					if (filledShapes[i].XMin <= xMin && xMin <= filledShapes[i].XMax || filledShapes[i].XMin <= xMax && xMax <= filledShapes[i].XMax) {
						overlaps = true;
					}
				}
			}
			// The shift clears all recorded ranges at once. With ranges 10–12 and 15–17, a new
			// label at 11–13 with positive direction gets 17 − 11 = 6 and lands at 17–19. With
			// negative direction it gets 10 − 13 = −3 and lands at 7–9.
			if (overlaps) {
				if (direction < 0) {
					return lowest - xMax;
				}
				else {
					return highest - xMin;
				}
			}
			return 0.0f;
		}
        private void DrawLoadLabel(double x, double y, double value, string text, double angle, int loadIndex, double direction, double factor) {
			// The font is restored at the end so the bold font for a selected load does not carry
			// over to later drawing.
			Font savedFont = Canvas.CurrentFont;
			angle = -angle;
			if (loadIndex == SelectedLoad) {
				Canvas.SetColor(Color.Black);
				Canvas.SetFont(new Font(StringTable.GetFormat(47624), 8, FontStyle.Bold));
			} else {
				Canvas.SetColor(Color.DarkBlue);
			}
			// baseSize is in pixels; dividing by Scale gives drawing units. With angle 0, dx is 0
			// and dy is the full length, so the arrow is vertical.
			float length = (float)(baseSize * factor);
			float dx = (float)(length / Scale * Math.Sin(angle * Math.PI / 180));
			float dy = (float)(length / Scale * Math.Cos(angle * Math.PI / 180));
			// A negative load's arrow starts at the point. Otherwise it starts at the tail end and
			// points back toward the point.
			if (value < 0) {
				Canvas.DrawArrow(length / Scale, x, y, 90 - angle, true, ChartPainter.DrawMode.Millimeter);
			} else {
				Canvas.DrawArrow(length / Scale, x + dx, y - dy, 270 - angle, true, ChartPainter.DrawMode.Millimeter);
			}
			// The arrow box is half as wide as the arrow is long.
			float halfWidth = (float)((length / Scale) / 4.0D);
			PointF[] locar = new PointF[5];
			locar[0].X = -halfWidth;
			locar[0].Y = 0;
			locar[1].X = -halfWidth + dx;
			locar[1].Y = -dy;
			locar[2].X = halfWidth + dx;
			locar[2].Y = -dy;
			locar[3].X = halfWidth;
			locar[3].Y = 0;
			locar[4].X = -halfWidth;
			locar[4].Y = 0;
			for (int i = 0; i < 5; i++) {
				locar[i].X += (float)x;
				locar[i].Y += (float)y;
			}
			AddFilledShape(locar, 5, loadIndex);
			Canvas.SetAlignment(StringAlignment.Near);
			Canvas.SetLineAlignment(StringAlignment.Center);
			SizeF textSize = Canvas.graphics.MeasureString(text, Canvas.CurrentFont);
			float textHeight = (float)(textSize.Height / Scale);
			float textWidth = (float)(textSize.Width / Scale);

			// The text is drawn rotated by −90, so its height spans x and its width spans y.
			float xMin = (float)(-textHeight / 2 + dx + x);
			float xMax = (float)(textHeight / 2 + dx + x);
			float offset = ComputeLabelOffset(xMin, xMax, direction);
			// The offset goes into dx so the text and its box below shift together.
			dx += offset; // penambahan koreksi tampilan angka
			Canvas.DrawText(x + dx, y - dy, ChartPainter.DrawMode.Millimeter, text, -90);

			locar[0].X = -textHeight / 2 + dx;
			locar[0].Y = -dy;
			locar[1].X = -textHeight / 2 + dx;
			locar[1].Y = -textWidth - dy;
			locar[2].X = textHeight / 2 + dx;
			locar[2].Y = -textWidth - dy;
			locar[3].X = textHeight / 2 + dx;
			locar[3].Y = -dy;
			locar[4].X = -textHeight / 2 + dx;
			locar[4].Y = -dy;
			for (int i = 0; i < 5; i++) {
				locar[i].X += (float)x;
				locar[i].Y += (float)y;
			}
			// The label box's left and right edges become its range, so later labels avoid it.
			AddFilledShape(locar, 5, loadIndex, locar[0].X, locar[2].X);
			Canvas.SetFont(savedFont);
		}
		private void DrawBendingLabel(double x, double y, double value, string text, int loadIndex, double direction) {
			Font savedFont = Canvas.CurrentFont;
			if (loadIndex == SelectedLoad) {
				Canvas.SetColor(Color.Black);
				Canvas.SetFont(new Font(StringTable.GetFormat(47624), 8, FontStyle.Bold));
			} else {
				Canvas.SetColor(Color.DarkBlue);
			}
			// The arc radius is half the arrow length, in drawing units.
			float radius = (float)((baseSize / Scale) / 2);
			Canvas.DrawArc(x, y, radius, -30, -150, ChartPainter.DrawMode.Millimeter);
			if (value < 0) {
				Canvas.DrawArrowHead(0.6 * (baseSize / Scale), x + radius * Math.Cos(-0.5061454830783556), y + radius * Math.Sin(-0.5061454830783556), 146, true, ChartPainter.DrawMode.Millimeter);
			} else {
				Canvas.DrawArrowHead(0.6 * (baseSize / Scale), x + radius * Math.Cos(-2.6354471705114375), y + radius * Math.Sin(-2.6354471705114375), 39, true, ChartPainter.DrawMode.Millimeter);
			}
			PointF[] locar = new PointF[5];
			locar[0].X = -radius;
			locar[0].Y = 0;
			locar[1].X = -radius;
			locar[1].Y = -radius;
			locar[2].X = radius;
			locar[2].Y = -radius;
			locar[3].X = radius;
			locar[3].Y = 0;
			locar[4].X = -radius;
			locar[4].Y = 0;
			for (int i = 0; i < 5; i++) {
				locar[i].X += (float)x;
				locar[i].Y += (float)y;
			}
			AddFilledShape(locar, 5, loadIndex);
			Canvas.SetAlignment(StringAlignment.Near);
			Canvas.SetLineAlignment(StringAlignment.Center);
			SizeF textSize = Canvas.graphics.MeasureString(text, Canvas.CurrentFont);
			float textHeight = (float)(textSize.Height / Scale);
			float textWidth = (float)(textSize.Width / Scale);

			float xMin = (float)(-textHeight / 2 + x);
			float xMax = (float)(textHeight / 2 + x);
			float offset = ComputeLabelOffset(xMin, xMax, direction);
			Canvas.DrawText(x + offset, y - radius, ChartPainter.DrawMode.Millimeter, text, -90);
			locar[0].X = -textHeight / 2 + offset;
			locar[0].Y = -radius;
			locar[1].X = -textHeight / 2 + offset;
			locar[1].Y = -textWidth - radius;
			locar[2].X = textHeight / 2 + offset;
			locar[2].Y = -textWidth - radius;
			locar[3].X = textHeight / 2 + offset;
			locar[3].Y = -radius;
			locar[4].X = -textHeight / 2 + offset;
			locar[4].Y = -radius;
			for (int i = 0; i < 5; i++) {
				locar[i].X += (float)x;
				locar[i].Y += (float)y;
			}
			AddFilledShape(locar, 5, loadIndex, locar[0].X, locar[2].X);
			Canvas.SetFont(savedFont);
		}
	}
}
