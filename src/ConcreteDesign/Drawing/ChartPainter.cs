using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ConcreteDesign
{
	/// <summary>
	/// GDI+ drawing helper of the editors, previews and report figures. World coordinates (mm,
	/// y pointing down on the page, so callers pass -z) go to the screen as
	/// origin + scale * (R(theta) * p + offset). The pixel and absolute modes leave out the
	/// rotation and the offset. Angles are degrees. The other names callers use for each
	/// operation are one-line members at the end.
	/// </summary>
	public class ChartPainter
	{
		/// <summary>How the coordinates of a call are taken.</summary>
		public enum DrawMode
		{
			/// <summary>World coordinates with rotation and offset.</summary>
			Millimeter,
			Normal,
			World,
			Transformed,
			Point,
			Arrow,
			/// <summary>As Millimeter; outlines are drawn dark blue.</summary>
			xDarkBlue,
			/// <summary>World coordinates without rotation and offset.</summary>
			Pixel,
			Absolute,
			/// <summary>Rotation angles in degrees (SetRotation).</summary>
			Degree,
			Degrees,
		}

		public Graphics graphics;
		Pen pen = new Pen(Color.Black, 0f);
		Brush brush = Brushes.Black;
		Color textColor = Color.Black;
		Color gradientStart;
		Color gradientEnd;
		float gradientAngle;
		bool gradient;
		Font font = SystemFonts.DefaultFont;
		Font nameFont = SystemFonts.DefaultFont;
		StringAlignment alignment = StringAlignment.Near;
		StringAlignment lineAlignment = StringAlignment.Near;
		double originX;
		double originY;
		double scale = 1.0;
		double offsetX;
		double offsetY;
		double rotation;

		public ChartPainter(Graphics graphics)
		{
			this.graphics = graphics;
		}

		#region State
		public void SetOrigin(double x, double y)
		{
			originX = x;
			originY = y;
		}

		public void SetScale(double value) { scale = value; }

		/// <summary>Moves the world origin of the rotated and offset modes to (x, y).</summary>
		public void Translate(double x, double y)
		{
			offsetX = x;
			offsetY = y;
		}

		/// <summary>Sets the rotation angle.</summary>
		public void SetRotation(double angle, DrawMode mode) { rotation = angle; }

		/// <summary>
		/// Turns the drawing by angle in the Millimeter and Normal modes (so a turn is undone by
		/// the opposite turn); in the other modes it sets the angle.
		/// </summary>
		public void Rotate(double angle, DrawMode mode)
		{
			if (mode == DrawMode.Millimeter || mode == DrawMode.Normal) rotation += angle;
			else rotation = angle;
		}

		public double RotationAngle { get { return rotation; } }

		public void SetPen(Pen value) { pen = value; }

		public Pen Pen { get { return pen; } }

		public void SetFont(Font value) { font = value; }

		public Font CurrentFont { get { return font; } }

		/// <summary>The font of DrawCenteredName.</summary>
		public void SetNameFont(Font value) { nameFont = value; }

		public Font CoordFont { get { return nameFont; } }

		public void SetAlignment(StringAlignment value) { alignment = value; }

		public void SetLineAlignment(StringAlignment value) { lineAlignment = value; }

		/// <summary>Solid colour of fills, arrow heads and text.</summary>
		public void SetColor(Color value)
		{
			brush = new SolidBrush(value);
			textColor = value;
			gradient = false;
		}

		public void SetBrush(Brush value)
		{
			brush = value;
			gradient = false;
		}

		public void SetTextColor(Color value) { textColor = value; }

		/// <summary>Fills run from start to end colour at angle over each shape.</summary>
		public void SetGradient(Color start, Color end, float angle)
		{
			gradientStart = start;
			gradientEnd = end;
			gradientAngle = angle;
			gradient = true;
		}

		/// <summary>Fills are hatched in fore on back; angle 45 gives forward and -45/135 backward diagonals.</summary>
		public void SetHatch(Color back, Color fore, int angle)
		{
			HatchStyle style = angle == 45 ? HatchStyle.ForwardDiagonal : angle == -45 || angle == 135 ? HatchStyle.BackwardDiagonal : HatchStyle.Cross;
			brush = new HatchBrush(style, fore, back);
			gradient = false;
		}
		#endregion

		#region Transform
		static bool Plain(DrawMode mode) { return mode == DrawMode.Pixel || mode == DrawMode.Absolute; }

		/// <summary>The screen point of a world point.</summary>
		public PointF ToScreen(double x, double y, DrawMode mode)
		{
			if (!Plain(mode))
			{
				double a = rotation * Math.PI / 180.0;
				double rx = x * Math.Cos(a) - y * Math.Sin(a);
				double ry = x * Math.Sin(a) + y * Math.Cos(a);
				x = rx + offsetX;
				y = ry + offsetY;
			}
			return new PointF((float)(originX + x * scale), (float)(originY + y * scale));
		}

		PointF[] ToScreen(PointF[] points, int count, DrawMode mode)
		{
			PointF[] result = new PointF[count];
			for (int i = 0; i < count; i++) result[i] = ToScreen(points[i].X, points[i].Y, mode);
			return result;
		}

		float Angle(DrawMode mode) { return Plain(mode) ? 0f : (float)rotation; }

		Pen OutlinePen(DrawMode mode)
		{
			if (mode != DrawMode.xDarkBlue) return pen;
			Pen p = (Pen)pen.Clone();
			p.Color = Color.DarkBlue;
			return p;
		}

		Brush FillBrush(PointF[] screen)
		{
			if (!gradient) return brush;
			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			foreach (PointF p in screen)
			{
				minX = Math.Min(minX, p.X); minY = Math.Min(minY, p.Y);
				maxX = Math.Max(maxX, p.X); maxY = Math.Max(maxY, p.Y);
			}
			RectangleF bounds = new RectangleF(minX, minY, Math.Max(maxX - minX, 1f), Math.Max(maxY - minY, 1f));
			return new LinearGradientBrush(bounds, gradientStart, gradientEnd, gradientAngle);
		}
		#endregion

		#region Lines and shapes
		public void DrawLine(double x1, double y1, double x2, double y2, DrawMode mode)
		{
			graphics.DrawLine(OutlinePen(mode), ToScreen(x1, y1, mode), ToScreen(x2, y2, mode));
		}

		public void DrawPolygon(PointF[] points, int count, DrawMode mode)
		{
			if (count < 2) return;
			graphics.DrawPolygon(OutlinePen(mode), ToScreen(points, count, mode));
		}

		public void DrawPolyline(PointF[] points, int count, DrawMode mode)
		{
			if (count < 2) return;
			graphics.DrawLines(OutlinePen(mode), ToScreen(points, count, mode));
		}

		public void FillPolygon(PointF[] points, int count, DrawMode mode)
		{
			if (count < 3) return;
			PointF[] screen = ToScreen(points, count, mode);
			graphics.FillPolygon(FillBrush(screen), screen);
		}

		/// <summary>Fills the polygon and draws its outline.</summary>
		public void FillAndBorder(PointF[] points, int count, DrawMode mode)
		{
			FillPolygon(points, count, mode);
			DrawPolygon(points, count, mode);
		}

		/// <summary>A rectangle of width by height centred on (x, y).</summary>
		public void DrawRectangle(double x, double y, double width, double height, DrawMode mode)
		{
			DrawPolygon(Corners(x, y, width, height), 4, mode);
		}

		public void FillRectangle(double x, double y, double width, double height, DrawMode mode)
		{
			FillPolygon(Corners(x, y, width, height), 4, mode);
		}

		static PointF[] Corners(double x, double y, double width, double height)
		{
			float l = (float)(x - width / 2), r = (float)(x + width / 2), t = (float)(y - height / 2), b = (float)(y + height / 2);
			return new PointF[] { new PointF(l, t), new PointF(r, t), new PointF(r, b), new PointF(l, b) };
		}

		RectangleF Circle(double x, double y, double radius, DrawMode mode)
		{
			PointF c = ToScreen(x, y, mode);
			float r = (float)Math.Abs(radius * scale);
			return new RectangleF(c.X - r, c.Y - r, 2 * r, 2 * r);
		}

		public void DrawCircle(double x, double y, double radius, DrawMode mode)
		{
			RectangleF r = Circle(x, y, radius, mode);
			if (r.Width > 0f) graphics.DrawEllipse(OutlinePen(mode), r);
		}

		public void FillCircle(double x, double y, double radius, DrawMode mode)
		{
			RectangleF r = Circle(x, y, radius, mode);
			if (r.Width > 0f) graphics.FillEllipse(FillBrush(new PointF[] { r.Location, new PointF(r.Right, r.Bottom) }), r);
		}

		/// <summary>A filled circle with its outline (reinforcing bars).</summary>
		public void DrawHatchCircle(double x, double y, double radius, DrawMode mode)
		{
			FillCircle(x, y, radius, mode);
			DrawCircle(x, y, radius, mode);
		}

		/// <summary>A cross of half-size size through (x, y).</summary>
		public void DrawCross(double x, double y, double size, DrawMode mode)
		{
			DrawLine(x - size, y, x + size, y, mode);
			DrawLine(x, y - size, x, y + size, mode);
		}

		/// <summary>A roller support of diameter size under (x, y), with its ground line.</summary>
		public void DrawRoller(double x, double y, double size, DrawMode mode)
		{
			DrawCircle(x, y, size / 2, mode);
			DrawLine(x - size, y + size / 2, x + size, y + size / 2, mode);
		}

		/// <summary>An arc of radius about (x, y) from start to end angle (GDI+ angles, clockwise on screen).</summary>
		public void DrawArc(double x, double y, double radius, double start, double end, DrawMode mode)
		{
			RectangleF r = Circle(x, y, radius, mode);
			if (r.Width > 0f && end != start) graphics.DrawArc(pen, r, (float)start + Angle(mode), (float)(end - start));
		}

		/// <summary>A full circle outline.</summary>
		public void DrawArc(double x, double y, double radius, DrawMode mode) { DrawCircle(x, y, radius, mode); }

		/// <summary>Half (half true) or all of an ellipse of width by height centred on (x, y), from start.</summary>
		public void DrawArc(double width, double height, double x, double y, double start, bool half, DrawMode mode)
		{
			PointF c = ToScreen(x, y, mode);
			float w = (float)Math.Abs(width * scale), h = (float)Math.Abs(height * scale);
			if (w > 0f && h > 0f) graphics.DrawArc(pen, c.X - w / 2, c.Y - h / 2, w, h, (float)start + Angle(mode), half ? 180f : 360f);
		}

		/// <summary>
		/// An arrow of length from its tail (x, y) towards angle (degrees, counter-clockwise on
		/// screen), with its head at the far end, filled when filled is set.
		/// </summary>
		public void DrawArrow(double length, double x, double y, double angle, bool filled, DrawMode mode)
		{
			double a = angle * Math.PI / 180.0;
			double tipX = x + length * Math.Cos(a), tipY = y - length * Math.Sin(a);
			DrawLine(x, y, tipX, tipY, mode);
			DrawArrowHead(0.3 * length, tipX, tipY, angle, filled, mode);
		}

		/// <summary>An arrow head of length size with its tip at (x, y), pointing towards angle.</summary>
		public void DrawArrowHead(double size, double x, double y, double angle, bool filled, DrawMode mode)
		{
			double a = angle * Math.PI / 180.0;
			double bx = x - size * Math.Cos(a), by = y + size * Math.Sin(a);
			double nx = size / 3 * Math.Sin(a), ny = size / 3 * Math.Cos(a);
			PointF[] head = { new PointF((float)x, (float)y), new PointF((float)(bx + nx), (float)(by + ny)), new PointF((float)(bx - nx), (float)(by - ny)) };
			if (filled) FillPolygon(head, 3, mode);
			DrawPolygon(head, 3, mode);
		}

		/// <summary>An arc of radius about (x, y) from start to end angle with an arrow head at its end.</summary>
		public void PlotExtCircleArrow(double x, double y, double radius, double start, double end, DrawMode mode)
		{
			DrawArc(x, y, radius, start, end, mode);
			double e = end * Math.PI / 180.0;
			double sense = end < start ? -1.0 : 1.0;
			double tx = -Math.Sin(e) * sense, ty = Math.Cos(e) * sense;
			DrawArrowHead(radius / 3, x + radius * Math.Cos(e), y + radius * Math.Sin(e), Math.Atan2(-ty, tx) * 180.0 / Math.PI, true, mode);
		}
		#endregion

		#region Text
		/// <summary>Text at (x, y), placed by the alignments and turned by angle (GDI+ sense).</summary>
		public void DrawText(double x, double y, DrawMode mode, string text, double angle)
		{
			DrawText(x, y, mode, text, angle, font);
		}

		public void DrawText(double x, double y, DrawMode mode, string text) { DrawText(x, y, mode, text, 0.0); }

		void DrawText(double x, double y, DrawMode mode, string text, double angle, Font textFont)
		{
			PointF p = ToScreen(x, y, mode);
			GraphicsState state = graphics.Save();
			graphics.TranslateTransform(p.X, p.Y);
			graphics.RotateTransform((float)angle + Angle(mode));
			using (StringFormat format = new StringFormat())
			using (Brush textBrush = new SolidBrush(textColor))
			{
				format.Alignment = alignment;
				format.LineAlignment = lineAlignment;
				graphics.DrawString(text, textFont, textBrush, 0f, 0f, format);
			}
			graphics.Restore(state);
		}

		/// <summary>A name or coordinate in the CoordFont.</summary>
		public void DrawCenteredName(double x, double y, DrawMode mode, string text)
		{
			DrawText(x, y, mode, text, 0.0, nameFont);
		}
		#endregion

		#region Other names of the same operations
		public Graphics m_grNull { get { return graphics; } }
		public Font currentFont { get { return font; } }
		public double theta { get { return rotation; } }
		public Pen Pen2 { get { return pen; } }
		public Pen CurrentPen { get { return pen; } }
		public void SetOffset(double x, double y) { Translate(x, y); }
		public void SetCenter(double x, double y) { Translate(x, y); }
		public void SetLinePosition(double x, double y) { Translate(x, y); }
		public void PlotXCOffset(double x, double y) { Translate(x, y); }
		public void PlotXCRotate(double angle, DrawMode mode) { SetRotation(angle, mode); }
		public void MakeZoom(double value) { SetScale(value); }
		public void zetschaal(double value) { SetScale(value); }
		public void zetoorsprong(double x, double y) { SetOrigin(x, y); }
		public void SetLineParams(Pen value) { SetPen(value); }
		public void LineStyle(Pen value) { SetPen(value); }
		public void zetpen(Pen value) { SetPen(value); }
		public void Font(Font value) { SetFont(value); }
		public void zetfont(Font value) { SetFont(value); }
		public void SetHorizontalAlignment(StringAlignment value) { SetAlignment(value); }
		public void SetHAlign(StringAlignment value) { SetAlignment(value); }
		public void HAlign(StringAlignment value) { SetAlignment(value); }
		public void SetTextAlignment(StringAlignment value) { SetAlignment(value); }
		public void SetNameAlignment(StringAlignment value) { SetAlignment(value); }
		public void zettekstalignment(StringAlignment value) { SetAlignment(value); }
		public void SetVerticalAlignment(StringAlignment value) { SetLineAlignment(value); }
		public void SetVAlign(StringAlignment value) { SetLineAlignment(value); }
		public void VAlign(StringAlignment value) { SetLineAlignment(value); }
		public void SetCoordAlignment(StringAlignment value) { SetLineAlignment(value); }
		public void zetteksttrans(StringAlignment value) { SetLineAlignment(value); }
		public void SetBrushColor(Color value) { SetColor(value); }
		public void SetFillColor(Color value) { SetColor(value); }
		public void SetBrush(Color value) { SetColor(value); }
		public void FontColor(Color value) { SetTextColor(value); }
		public void FillColor(Color start, Color end, int angle) { SetGradient(start, end, angle); }
		public void zetvulling(Color start, Color end, int angle) { SetGradient(start, end, angle); }
		public void SetPenHatchBrush(Color start, Color end, float angle) { SetGradient(start, end, angle); }
		public void Fill(PointF[] points, int count, DrawMode mode) { FillPolygon(points, count, mode); }
		public void DrawHatchPolygon(PointF[] points, int count, DrawMode mode) { FillAndBorder(points, count, mode); }
		public void HatchLines(PointF[] points, int count, DrawMode mode) { FillAndBorder(points, count, mode); }
		public void teken_vlak(PointF[] points, int count, DrawMode mode) { FillAndBorder(points, count, mode); }
		public void teken_polyline(PointF[] points, int count, DrawMode mode) { DrawPolyline(points, count, mode); }
		public void DrawLines(PointF[] points, int count, DrawMode mode) { DrawPolyline(points, count, mode); }
		public void Lines(PointF[] points, int count, DrawMode mode) { DrawPolyline(points, count, mode); }
		public void FillCentered(double x, double y, double width, double height, DrawMode mode) { FillRectangle(x, y, width, height, mode); }
		public void FillCentered(double x, double y, double size, DrawMode mode) { FillCircle(x, y, size / 2, mode); }
		public void DrawPie(double x, double y, double radius, DrawMode mode) { FillCircle(x, y, radius, mode); }
		public void DrawPoint(double x, double y, double size, DrawMode mode) { FillCircle(x, y, size, mode); }
		public void DrawMarker(double x, double y, double size, DrawMode mode) { FillCircle(x, y, size, mode); }
		public void raster(double x, double y, double radius, DrawMode mode) { DrawHatchCircle(x, y, radius, mode); }
		public void PlotArrow(double length, double x, double y, double angle, bool filled, DrawMode mode) { DrawArrow(length, x, y, angle, filled, mode); }
		public void DrawLeader(double length, double x, double y, double angle, bool filled, DrawMode mode) { DrawArrow(length, x, y, angle, filled, mode); }
		public void tekenlijn23(double length, double x, double y, double angle, bool filled, DrawMode mode) { DrawArrow(length, x, y, angle, filled, mode); }
		public void PlotArc(double size, double x, double y, double angle, bool filled, DrawMode mode) { DrawArrowHead(size, x, y, angle, filled, mode); }
		public void DrawString(double x, double y, DrawMode mode, string text, double angle) { DrawText(x, y, mode, text, angle); }
		public void PlotText(double x, double y, DrawMode mode, string text, double angle) { DrawText(x, y, mode, text, angle); }
		public void tekentekst2(double x, double y, DrawMode mode, string text, double angle) { DrawText(x, y, mode, text, angle); }
		#endregion
	}

	/// <summary>
	/// The painter of the calibration (M-N-kappa) diagrams: a ChartPainter whose SetOffset sets
	/// the screen origin, with the mode names CanvasColors.Millimeter / Model / Pixel.
	/// </summary>
	public class Canvas : ChartPainter
	{
		public static class CanvasColors
		{
			public const DrawMode Millimeter = DrawMode.Millimeter;
			public const DrawMode Model = DrawMode.World;
			public const DrawMode Pixel = DrawMode.Pixel;
		}

		public Canvas(Graphics graphics) : base(graphics)
		{
		}

		public new void SetOffset(double x, double y) { SetOrigin(x, y); }

		public new Font Font { get { return CurrentFont; } }
	}
}
