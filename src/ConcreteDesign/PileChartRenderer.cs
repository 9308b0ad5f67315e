using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using GalveZo;

namespace ConcreteDesign
{
	/// <summary>
	/// Draws the chart parts in chart units, which Projector maps to page coordinates. Several
	/// methods share and overwrite LabelBounds, LabelText and LabelFormat, so each one sets them
	/// before use; LabelFormat.Alignment carries over between calls.
	/// </summary>
	class PileChartRenderer
	{
		public PointF AxisTopLeft;
		public PointF AxisOrigin;
		public PointF GridStep;
		public double HorizontalScale;
		public float ChartStartDepth;
		public float DepthOffset;
		float TickStep;
		public Font LabelFont;
		public SolidBrush LabelBrush;
		public Rectangle LabelBounds;
		public Rectangle BarBounds;
		public String LabelText;
		public bool IsHeaderPending;
		public Color CurrentColor;
		public CoordinateMapper Projector = new CoordinateMapper();
		public ChartDrawer TextWriter = new ChartDrawer();
		public List<Color> ColorPalette = new List<Color>();
		public StringFormat LabelFormat;
		/// <summary>The mapper under the name the panel uses, and the depth shift of its y flip.</summary>
		public CoordinateMapper CoordinateMapper { get { return Projector; } }
		public float Transform { get { return ChartStartDepth; } }
		/// <summary>Screen rectangle of the plotted area (depth axis from AxisTopLeft.Y down to AxisOrigin.Y).</summary>
		public Rectangle PlotArea
		{
			get
			{
				PointF a = Projector.Apply(new PointF(AxisOrigin.X, AxisTopLeft.Y));
				PointF b = Projector.Apply(new PointF(AxisTopLeft.X, AxisOrigin.Y));
				return Rectangle.FromLTRB((int)Math.Min(a.X, b.X), (int)Math.Min(a.Y, b.Y), (int)Math.Max(a.X, b.X), (int)Math.Max(a.Y, b.Y));
			}
		}

		public PileChartRenderer()
		{
			// Horizontal values run from 0 at AxisOrigin.X to 30 at AxisTopLeft.X. The depth grid
			// starts at ChartStartDepth.
			AxisTopLeft = new PointF(30, 0);
			AxisOrigin = new PointF(0, 0);
			GridStep = new PointF(2, 1);
			ChartStartDepth = -100;
			LabelFont = new Font("FontArial", 7);
			LabelBrush = new SolidBrush(Color.Black);
			LabelFormat = new StringFormat();
			LabelFormat.LineAlignment = StringAlignment.Center;
			LabelBounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("00000", LabelFont));
		}

		/// <summary>
		/// Method must determine the right color
		/// </summary>
		/// <param name="index">curve index</param>
		/// <returns>corresponding color</returns>
		public Color GetDepthColor(int index) 
		{
			// index must lie between 1 and 128. Below 1 the first branch divides by zero or goes
			// negative, and above 128 blue passes 255, which FromArgb rejects. The result is also
			// stored in CurrentColor. Example: index 3 gives (85, 0, 60).
			if (index < 10)
				return CurrentColor = Color.FromArgb(255 / index, 0, (20 * index));

			if (index < 20)
				return CurrentColor = Color.FromArgb(255, 10 * index, 0);

			if (index < 30)
				return CurrentColor = Color.FromArgb(255, 0, 8 * index);

			return CurrentColor = Color.FromArgb(255, index, 2 * (index - 1));
		}
		#region basis grafiekje
		public void DrawGridAndTitle(Graphics graphics, string reference)
		{
			Pen blackPen = new Pen(Color.Black, 1.5f);
			Pen lightPen = new Pen(Color.LightSteelBlue, 0.5f);
			Pen pen;										//color of lines
			pen = blackPen;

			PointF start, end;
			start = new PointF();
			end = new PointF();
			float limit = 0, first = 0, step;

			//initial size
			LabelBounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("0000.000", LabelFont));

			for (int i = 0; i < 2; i++)
			{
				LabelText = String.Format("{0:0.000}", ChartStartDepth % 1);

				if (i == 0)
				{
					step = GridStep.X;
					first = AxisOrigin.X;
					limit = AxisTopLeft.X;
				}
				else
				{
					step = GridStep.Y;
					first = ChartStartDepth;
					limit = AxisOrigin.Y - 1;
				}
				// The test d - step < limit lets the line at limit itself be drawn. With origin 0,
				// step 2 and limit 30 the lines fall on 0, 2, …, 30.
				for (float d = first; d - step < limit; d += step)
				{
					pen = lightPen;
					if (i == 0)
					{
						start = Projector.Apply(new PointF(d, AxisTopLeft.Y));
						end = Projector.Apply(new PointF(d, AxisOrigin.Y));
						// With step 2, only 0, 10, 20 and 30 are multiples of 5; those get the
						// black pen and a label.
						if ((d % 5) == 0)
						{
							pen = blackPen;
							LabelBounds.Location = new Point((int)start.X - LabelBounds.Size.Width / 4, (int)start.Y - LabelBounds.Size.Height);
							LabelText = String.Format("{0:0.00}", d - first);
							graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);
						}
					}
					else
					{
						start = Projector.Apply(new PointF(AxisTopLeft.X, d));
						end = Projector.Apply(new PointF(AxisOrigin.X, d));
						LabelText = String.Format("{0:0.000}", ChartStartDepth - d);

						// Parsing the three-decimal text back rounds off the float drift from
						// repeated additions. The multiple-of-5 test then hits -100, -105 and so
						// on instead of missing them by a tiny fraction.
						if (float.Parse(LabelText) % 5 == 0)
						{
							pen = blackPen;
							LabelBounds.Location = new Point((int)end.X - LabelBounds.Size.Width, (int)end.Y - LabelBounds.Size.Height / 2);
							graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);
						}
					}

					graphics.DrawLine(pen, start, end);
					pen = lightPen;
				}


				pen = blackPen;
				start = Projector.Apply(new PointF(AxisTopLeft.X, AxisTopLeft.Y));
				end = Projector.Apply(new PointF(AxisOrigin.X, AxisTopLeft.Y));

				graphics.DrawLine(pen, start, end);

				LabelBounds.Location = new Point((int)start.X + LabelBounds.Size.Width / 4, (int)start.Y - LabelBounds.Size.Height);
				LabelText = "Diepte t.o.v NAP";
				graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);

				start = Projector.Apply(new PointF(AxisTopLeft.X, AxisOrigin.Y));
				end = Projector.Apply(new PointF(AxisOrigin.X, AxisOrigin.Y));

				graphics.DrawLine(pen, start, end);
			}

			GraphicsState state = graphics.Save();

			LabelText = "Diepte te.o.v." + reference;
			end = new PointF(AxisOrigin.X - LabelBounds.Size.Width / 8, (AxisOrigin.Y - AxisTopLeft.Y) / 2);
			end = Projector.Apply(end);
			// With MatrixOrder.Append the translation is applied after the -90° rotation. The text
			// turns about its own origin and then moves to the mapped point without being rotated.
			// Swapping these two calls would rotate the target point as well. Restore undoes both.
			graphics.RotateTransform(-90);
			graphics.TranslateTransform(end.X, end.Y, MatrixOrder.Append);
			graphics.DrawString(LabelText, LabelFont, Brushes.Black, 0, 0);
			graphics.Restore(state);
			blackPen.Dispose();
		}

		public void DrawAxisLabels(Graphics graphics, string reference)
		{
			LabelBounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("00000", LabelFont));

			PointF mapped, point;
			float increment, limit, start;

			for (int i = 0; i < 2; i++)
			{
				if (i == 0)
				{
					TickStep = GridStep.X;
					start = AxisOrigin.X; limit = AxisTopLeft.X;
				}
				else
				{
					TickStep = GridStep.Y;
					// The (int) cast truncates toward zero, so a start depth of -100.4 is labelled
					// from -100.
					start = (int)ChartStartDepth;
					limit = AxisOrigin.Y;
				}
				increment = 5;
				LabelFormat.Alignment = (i == 0) ? StringAlignment.Center : StringAlignment.Far;
				// y counts grid steps in fives, giving one label every five lines. With X step 2
				// and limit 30 the labels read 0, 10, 20, 30; the y-1 in the test lets 30 through.
				for (float y = 0; (TickStep * (y - 1) < limit); y = y + increment)
				{
					point = (i == 0) ? new PointF(start + TickStep * y, AxisTopLeft.Y) : new PointF(AxisOrigin.X, TickStep * y);
					mapped = Projector.Apply(point);
					LabelBounds.Location = (i == 0) ? (new Point((int)mapped.X - LabelBounds.Size.Width / 2, (int)mapped.Y - LabelBounds.Size.Height)) : (new Point((int)mapped.X - LabelBounds.Size.Width - 3, (int)mapped.Y - LabelBounds.Size.Height / 2));
					// Depth labels count down from the truncated start depth. With step 1 and
					// start -100, y=5 reads -105.000.
					LabelText = (i == 0) ? String.Format("{0:0.00}", point.X) : String.Format("{0:0.000}", (-point.Y + start));
					graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);
				}
			}

			GraphicsState state = graphics.Save();

			LabelText = "Diepte te.o.v." + reference;

			point = new PointF(AxisOrigin.X - LabelBounds.Size.Width / 10, (AxisOrigin.Y - AxisTopLeft.Y) / 2);
			point = Projector.Apply(point);

			graphics.RotateTransform(-90);

			graphics.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
			graphics.DrawString(LabelText, LabelFont, Brushes.Black, 0, 0);
			graphics.Restore(state);
		}

		public void DrawHorizontalScale(Graphics graphics)
		{
			PointF d, top;
			float increment, count;

			Pen gridPen = new Pen(Color.LightBlue, 0.3f);
			gridPen.DashStyle = DashStyle.Dash;

			increment = 1;
			count = 10;

			d = new PointF(0, 0);
			LabelBounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("00.0%", LabelFont));
			for (float i = 0; i < count; i += increment)
			{
				// Labels run right to left from x=30: 0.00 sits at the right edge and 9.00 at
				// x=21. Dashed lines are drawn only at odd values.
				d = new PointF(30 - increment * i, AxisOrigin.Y - AxisTopLeft.Y * 0);

				d = Projector.Apply(d);
				LabelBounds.Location = new Point((int)d.X - LabelBounds.Size.Width / 2, (int)d.Y + LabelBounds.Size.Height / 2);
				LabelText = String.Format("{0:0.00}", i);
				graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);

				top = new PointF(30 - increment * i, AxisTopLeft.Y);
				top = Projector.Apply(top);
				if ((i % 2) != 0)
					graphics.DrawLine(gridPen, d, top);
			}

			LabelText = "sondPlus";
			// d still holds the last tick at x=21, so the title sits left of the scale's end,
			// below the labels.
			LabelBounds = new Rectangle(new Point((int)d.X - LabelBounds.Size.Width / 1, (int)(d.Y + LabelBounds.Size.Height * 1.5)), TextRenderer.MeasureText(LabelText, LabelFont));
			graphics.DrawString(LabelText, LabelFont, LabelBrush, LabelBounds, LabelFormat);
		}

		public void DrawPercentScale(Graphics graphics)
		{
			PointF d;
			float increment, limit;

			increment = 2;
			limit = 6;

			Rectangle bounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("000.00%", LabelFont));
			for (float i = 0; i < limit; i = i + increment)
			{
				// i takes 0, 2 and 4. These are placed at x = 0, 4 and 8 and labelled 0.0%, 0.1%
				// and 0.2%.
				d = new PointF(increment * i, AxisOrigin.Y - AxisTopLeft.Y * 0);
				d = Projector.Apply(d);
				bounds.Location = new Point((int)(d.X - bounds.Size.Width / 2d), (int)d.Y + bounds.Size.Height / 2);
				LabelText = String.Format("{0:0.0}%", i * 5 / 100);
				graphics.DrawString(LabelText, LabelFont, LabelBrush, bounds, LabelFormat);
			}

			LabelText = "Power";

			d = new PointF(0, AxisOrigin.Y - AxisTopLeft.Y * 0);
			d = Projector.Apply(d);
			bounds = new Rectangle(new Point((int)d.X - bounds.Size.Width / 2, (int)(d.Y + bounds.Size.Height * 1.5)), TextRenderer.MeasureText(LabelText, LabelFont));

			graphics.DrawString(LabelText, LabelFont, LabelBrush, bounds, LabelFormat);
		}

		public void DrawForceScale(Graphics graphics, inlgefformat data, float offsetX)
		{
			PointF d;
			int tick;
			Rectangle psize = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("0000000000000", LabelFont));
			LabelFormat.Alignment = StringAlignment.Center;
			int m_drukmaxmax, m_trekmaxmax;

			// Rounds up to the next whole hundred: 1234 gives 1300, and an exact 1200 also gives
			// 1300.
			m_drukmaxmax = ((int)(data.m_drukmax / 100d + 1d) * 100);
			// The tension end reads klfneg from the tenth row from the end and negates it, so sond
			// needs at least ten rows.
			m_trekmaxmax = -((int)(data.sond[data.sond.Count - 10].klfneg / 100d + 1d) * 100);

			// HorizontalScale fits the whole force range into 25 chart units. For drukmax 1234 and
			// klfneg 450 the range is -500 to 1300, so 25/1800 ≈ 0.0139 units per force unit.
			// Curve types 6 to 10 read this value, so this method has to run before those curves
			// are drawn.
			HorizontalScale = (25d / (m_drukmaxmax - m_trekmaxmax));

			for (tick = m_trekmaxmax; tick < m_drukmaxmax; tick += 300)
			{
				d = new PointF((float)(tick * HorizontalScale + offsetX), AxisTopLeft.Y - 1.25f);
				d = Projector.Apply(d);
				psize.Location = new Point((int)(d.X - psize.Size.Width / 2d), (int)d.Y + psize.Size.Height / 2);
				LabelText = String.Format("{0:0.00}", tick);
				graphics.DrawString(LabelText, LabelFont, LabelBrush, psize, LabelFormat);
			}

			// The ticks step by 300 from the tension end and reach zero only when that end is a
			// multiple of 300, so the zero label is drawn separately.
			tick = 0;
			d = new PointF((float)(tick * HorizontalScale + offsetX), (AxisTopLeft.Y - 1.25f));

			d = Projector.Apply(d);

			psize.Location = new Point((int)(d.X - psize.Size.Width / 2d), (int)d.Y + psize.Size.Height / 2);
			LabelText = String.Format("{0:0.00}", tick);
			graphics.DrawString(LabelText, LabelFont, LabelBrush, psize, LabelFormat);

			LabelText = "Kleef (positief is druk)";
			d = new PointF((float)(m_trekmaxmax * HorizontalScale + offsetX), AxisTopLeft.Y - 2.25f);
			d = Projector.Apply(d);
			psize = new Rectangle(new Point((int)d.X - psize.Size.Width / 2, (int)(d.Y + psize.Size.Height * 1.1)), TextRenderer.MeasureText(LabelText, LabelFont));
			graphics.DrawString(LabelText, LabelFont, LabelBrush, psize, LabelFormat);
		}

		public void DrawSoundingCurve(Graphics graphics, inlgefformat data, PipeSection pipe, int colorIndex, int curveType, double length, float offsetX)
		{
			Pen pen = new Pen(Color.Black);
			float[] dashPattern = { 5, 2, 15, 4 };

			// Types above 5 are the force curves 6 to 10 and are drawn dashed.
			if (curveType > 5)
			{
				pen.Color = GetDepthColor((colorIndex + curveType - 1));
				pen.DashPattern = dashPattern;
				pen.Width = 1;
			}
			else
			{
				// colorIndex -1 draws the curve in silver.
				pen.Color = (colorIndex > -1) ? GetDepthColor((colorIndex + curveType - 1)) : Color.Silver;
				pen.DashStyle = DashStyle.Solid;
				pen.Width = 1;
			}

			Rectangle header;
			header = new Rectangle();

			PointF previous, current;
			int first;
			first = 0;
			if (curveType != 1)
			{
				// Every type except 1 skips rows down to the level -ontgraving + m_Z; a row below
				// that level must exist.
				while (data.sond[first].diepte + DepthOffset <= -data.ontgraving + data.m_Z)
					first++;
			}

			// One-shot: the start-level text and zero line are drawn only with the first curve.
			// The flag has to be set again before another chart.
			if (IsHeaderPending)			// nulregel
			{
				IsHeaderPending = false;
				previous = new PointF(AxisTopLeft.X / 3, DepthOffset);

				LabelText = "aanvang t.o.v. NAP: " + String.Format("{0:0.000}", data.m_Z) + "  peil: " + data.m_peiltxt;

				previous = Projector.Apply(previous);
				header.Location = new Point((int)previous.X, (int)previous.Y - LabelFont.Height);
				header.Size = TextRenderer.MeasureText(LabelText, LabelFont);
				graphics.DrawString(LabelText, LabelFont, LabelBrush, header, LabelFormat);
				previous = Projector.Apply(new PointF(AxisOrigin.X, DepthOffset));
				current = Projector.Apply(new PointF(AxisTopLeft.X, DepthOffset));
				graphics.DrawLine(pen, previous, current);
			}

			// Type 4 is plotted leftward from the right edge, so it starts there; the other types
			// start at 0.
			current = (curveType == 4) ? Projector.Apply(new PointF(AxisTopLeft.X, (float)(data.sond[first].diepte + DepthOffset))) : Projector.Apply(new PointF(0, (float)(data.sond[first].diepte + DepthOffset)));

			int row = first + 1;
			// Stops 4 pile diameters plus 2 m above the deepest reading: 400 mm gives 3.6 m.
			while (data.sond[row].diepte < data.sond[data.sond.Count - 1].diepte - (4d * pipe.Diameter / 1000d) - 2)
			{
				previous = current;
				current.Y = (float)(data.sond[row].diepte + DepthOffset);

				switch (curveType)
				{
					case 1:
						current.X = Math.Min((float)data.sond[row].sondinl, AxisTopLeft.X);
						break;

					case 2:	//druk
						current.X = data.sond[row].sondw >= 0 ? Math.Min((float)data.sond[row].sondw, AxisTopLeft.X) : 0;
						break;

					case 3:	//wrijving
						// Friction is divided by 0.05: 0.1 plots at 2 units.
						current.X = data.sond[row].wrijving > 0 ? (float)(data.sond[row].wrijving / 0.05) : 0;
						break;

					case 4:
						// Measured leftward from the right edge. Zero or negative values stay on
						// the edge.
						current.X = data.sond[row].wrijvrel > 0 ? (float)(AxisTopLeft.X - data.sond[row].wrijvrel) : (float)AxisTopLeft.X;
						break;

					case 5:	//Power
						current.X = (float)data.sond[row].sondwmod;
						break;

					case 6:	//kleef neg
						// Negated so that negative skin friction plots left of offsetX.
						current.X = (float)(-data.sond[row].klfneg * HorizontalScale) + offsetX;
						break;

					case 7:	//kleef pos
						current.X = (float)(data.sond[row].klfpos * HorizontalScale) + offsetX;
						break;

					case 8:	//voetSpan
						current.X = (float)(data.sond[row].voetspan[5] * HorizontalScale) + offsetX;
						break;

					case 9:	//druklast
						current.X = (float)(data.sond[row].druklast * HorizontalScale) + offsetX;
						break;

					case 10://treklast
						current.X = (float)(data.sond[row].treklast * HorizontalScale) + offsetX;
						break;
				}

				current = Projector.Apply(current);

				graphics.DrawLine(pen, previous, current);
				// Only every other row is drawn.
				row = row + 2;
			}

			pen.Dispose();
		}

		public void DrawSoilLayers(Graphics graphics, inlgefformat data, LegendEntry legend)
		{
			PointF d;
			int i;
			RectangleF size = new RectangleF();
			d = new PointF(15, 2);
			d = Projector.DivideByScale(d);
			// Each block is at least 15 by 2.
			size.Size = new Size((int)((d.X < 15) ? 15 : d.X), (int)((d.Y < 2) ? 2 : d.Y));

			// The last row gets no block.
			for (i = 0; i < data.sond.Count - 1; i++)
			{
				d = new PointF(AxisTopLeft.X + 3, (float)data.sond[i].m_diepte + DepthOffset);
				d = Projector.Apply(d);
				size.Location = d;
				int j = data.sond[i].m_grdsrt;
				// m_grdsrt -1 is drawn in red; any other value indexes legend.Entries.
				SolidBrush brush = (j == -1) ? new SolidBrush(Color.Red) : new SolidBrush(legend.Entries[j].Tint);
				graphics.FillRectangle(brush, size);
			}

		}

		public void DrawPileLevels(Graphics graphics, inlgefformat data, PipeSection pipe)
		{
			PointF f1, f2;
			string text;
			Font font = new System.Drawing.Font("FontArial", 8);
			SolidBrush redBrush = new SolidBrush(Color.Red);
			float top = (float)data.m_paalkop, bottom = (float)data.m_paalvoet, x = pipe.Scale;

			f1 = Projector.MapWithYFlip(new PointF(x, top), ChartStartDepth);
			f2 = Projector.MapWithYFlip(new PointF(x - 1, bottom), ChartStartDepth);

			BarBounds.Location = new Point((int)f1.X, (int)f1.Y);
			// The bar is one unit wide, left of pipe.Scale, and runs from head to toe.
			BarBounds.Size = new Size((int)(f1.X - f2.X), (int)(f2.Y - f1.Y));
			graphics.FillRectangle(new SolidBrush(Color.DarkGray), BarBounds);

			text = top.ToString("F");
			f1 = Projector.MapWithYFlip(new PointF(x - 2.5f, top), ChartStartDepth);
			// The head label is centred on its level; the toe label below sits fully above its
			// level.
			f1.Y = f1.Y - font.Height / 2;
			graphics.DrawString(text, font, redBrush, f1);

			text = bottom.ToString("F");
			f1 = Projector.MapWithYFlip(new PointF(x - 3.5f, bottom), ChartStartDepth);
			f1.Y = f1.Y - font.Height;
			graphics.DrawString(text, font, redBrush, f1);
		}
		#endregion

		public void DrawPileResistance(Graphics graphics, inlgefformat data, PipeSection pipe, string correction)
		{
			double value;
			int index, row;
			List<PointF> points = new List<PointF>();
			PointF lineStart;
			PointF lineEnd;
			Pen blackPen = new Pen(Color.Black);
			Pen redPen = new Pen(Color.Red);
			Size textSize = new Size();
			Rectangle textBounds = new Rectangle(new Point(0, 0), TextRenderer.MeasureText("0000000000000", LabelFont));

			int toe = 50;

			// The search starts at row 50 and stops at the first row at or below the pile toe
			// level. sond needs more than 50 rows and a row below the toe, or indexing runs past
			// the list.
			while (data.sond[toe].diepte < - data.m_paalvoet + data.m_Z)
			{
				toe++;
			}

			// voetspan[0] of the toe row holds a row index: the last row of the area below the
			// toe.
			int last = (int)data.sond[toe].voetspan[0];
			points.Add(Projector.Apply(new PointF(0, (float)data.sond[toe].diepte + DepthOffset)));
			row = toe;
			for (; row <= last; row++)
			{
				points.Add(Projector.Apply(new PointF((float)data.sond[row].m_sondw, (float)data.sond[row].diepte + DepthOffset)));
			}

			points.Add(Projector.Apply(new PointF(0, (float)data.sond[row - 1].diepte + DepthOffset)));

			FillPolygonWithOutline(graphics, points, Color.DarkBlue);

			// Rows toe-2 and last+2 must exist for these marker lines.
			lineStart = new PointF((float)data.sond[toe].voetspan[1], (float)data.sond[toe - 2].diepte + DepthOffset);
			lineStart = Projector.Apply(lineStart);
			lineEnd = new PointF((float)data.sond[toe].voetspan[1], (float)data.sond[last + 2].diepte + DepthOffset);
			lineEnd = Projector.Apply(lineEnd);
			graphics.DrawLine(redPen, lineStart, lineEnd);

			LabelText = "titel druk-rek: " + String.Format("{0:0.000}", data.sond[toe].voetspan[1]) + " m";

			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)lineStart.X, (int)(lineEnd.Y + textBounds.Size.Height / 3)), Color.Red, new Font("FontArial", 8), new Font("FontArial", 5));

			value = data.sond[last].m_sondw;

			points.Clear();
			points.Add(Projector.Apply(new PointF(0, (float)data.sond[last].diepte + DepthOffset)));
			points.Add(Projector.Apply(new PointF((float)value, (float)data.sond[last].diepte + DepthOffset)));
			// Walking upward from last keeps a running minimum, so each point is the smallest
			// m_sondw between that row and last.
			for (index = last - 1; index >= toe; index--)
			{
				value = Math.Min(value, data.sond[index].m_sondw);
				points.Add(Projector.Apply(new PointF((float)value, (float)data.sond[index].diepte + DepthOffset)));
			}

			points.Add(Projector.Apply(new PointF(0, (float)data.sond[toe].diepte + DepthOffset)));
			FillPolygonWithOutline(graphics, points, Color.Cyan);

			lineStart = new PointF((float)data.sond[toe].voetspan[2], (float)data.sond[toe - 2].diepte + DepthOffset);
			lineStart = Projector.Apply(lineStart);
			lineEnd = new PointF((float)data.sond[toe].voetspan[2], (float)data.sond[last + 2].diepte + DepthOffset);
			lineEnd = Projector.Apply(lineEnd);
			graphics.DrawLine(redPen, lineStart, lineEnd);

			LabelText = "titel correctie: " + String.Format("{0:0.000}", data.sond[toe].voetspan[2]) + " m";
			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)lineStart.X, (int)(lineEnd.Y + textBounds.Size.Height * 1.3)), Color.Red, new Font("FontArial", 8), new Font("FontArial", 5));
			// "Vlotten" keeps the minimum as it is. Any other text must parse as a number in the
			// current culture and then caps the minimum.
			value = (correction == "Vlotten" ? value : Math.Min(Double.Parse(correction), value));

			points.Clear();
			points.Add(Projector.Apply(new PointF(0, (float)data.sond[toe].diepte + DepthOffset)));
			points.Add(Projector.Apply(new PointF((float)value, (float)data.sond[toe].diepte + DepthOffset)));
			// Goes up from the toe through eight pile diameters, with the diameter in mm: 400 mm
			// gives 3.2 m. The minimum is carried over from below, so this upper area never
			// exceeds the lower one.
			index = toe - 1;
			while (data.sond[index].diepte >= data.sond[toe].diepte - (8d * pipe.Diameter / 1000d))
			{
				value = Math.Min(value, data.sond[index].m_sondw);
				points.Add(Projector.Apply(new PointF((float)value, (float)data.sond[index].diepte + DepthOffset)));
				index--;
			}

			// index is now the first row above the eight-diameter zone.
			last = index;
			points.Add(Projector.Apply(new PointF(0, (float)data.sond[last].diepte + DepthOffset)));

			FillPolygonWithOutline(graphics, points, Color.Red);
			lineStart = new PointF((float)data.sond[toe].voetspan[3], (float)data.sond[toe].diepte + DepthOffset);
			lineStart = Projector.Apply(lineStart);
			lineEnd = new PointF((float)data.sond[toe].voetspan[3], (float)data.sond[last].diepte + DepthOffset);
			lineEnd = Projector.Apply(lineEnd);
			graphics.DrawLine(blackPen, lineStart, lineEnd);

			LabelText = "titel sluit: " + String.Format("{0:0.000}", data.sond[toe].voetspan[3]) + " m";
			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)lineStart.X, (int)lineEnd.Y), Color.Red, new Font("FontArial", 8), new Font("FontArial", 5));

			index = (int)data.sond[last].voetspan[0];
			value = (double)(data.sond[index].diepte - data.sond[toe].diepte);
			LabelText = "//" + String.Format("{0:0.000}", 8d * pipe.Diameter / 1000d) + " m**";
			textSize = TextRenderer.MeasureText(LabelText, LabelFont);
			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)(lineStart.X + textSize.Width / 2), (int)(lineStart.Y + lineEnd.Y - textBounds.Size.Height * 2) / 2), Color.Red, new Font("FontArial", 7), new Font("FontArial", 5));

			// Length of the area below the toe, from the toe row down to the row that voetspan[0]
			// points to.
			index = (int)data.sond[toe].voetspan[0];
			value = (double)(data.sond[index].diepte - data.sond[toe].diepte);
			LabelText = "/" + String.Format("{0:0.000}", value) + " m**";
			textSize = TextRenderer.MeasureText(LabelText, LabelFont);
			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)(lineStart.X + textSize.Width / 2), (int)(lineStart.Y + lineEnd.Y) / 2), Color.Red, new Font("FontArial", 7), new Font("FontArial", 5));

			value = data.sond[toe].voetspan[4];
			LabelText = "stighoogte: " + String.Format("{0:0.000}", value) + " m";
			TextWriter.DrawFormattedText(graphics, LabelText, new Point((int)(lineStart.X + textSize.Width / 2), (int)(lineStart.Y + lineEnd.Y + textBounds.Size.Height * 2) / 2), Color.Red, new Font("FontArial", 7), new Font("FontArial", 5));
		}
		public void FillPolygonWithOutline(Graphics graphics, List<PointF> points, Color color)
		{
			// Alpha 100 of 255 keeps the grid and overlapping areas visible through the fill. The
			// outline is dark blue whatever color is passed.
			SolidBrush fillBrush = new SolidBrush(Color.FromArgb(100, color));
			using (fillBrush) { graphics.FillPolygon(fillBrush, points.ToArray()); }

			graphics.DrawPolygon(Pens.DarkBlue, points.ToArray());
		}

		/// <summary>
		/// Same drawing as DrawPileLevels, with the x position and reference depth passed in.
		/// </summary>
		public void DrawDepthMarker(Graphics graphics, double top, double bottom, double x, double reference)
		{
			PointF f1, f2;
			string text;
			Font font = new System.Drawing.Font("FontArial", 8);
			SolidBrush redBrush = new SolidBrush(Color.Red);

			f1 = Projector.MapWithYFlip(new PointF((float)x, (float)top), (float)reference);
			f2 = Projector.MapWithYFlip(new PointF((float)x - 1, (float)bottom), (float)reference);
			BarBounds.Location = new Point((int)f1.X, (int)f1.Y);
			BarBounds.Size = new Size((int)(f1.X - f2.X), (int)(f2.Y - f1.Y));
			graphics.FillRectangle(new SolidBrush(Color.DarkGray), BarBounds);
			text = top.ToString("F");
			f1 = Projector.MapWithYFlip(new PointF((float)x - 2.5f, (float)top), (float)reference);
			f1.Y = f1.Y - font.Height / 2;
			graphics.DrawString(text, font, redBrush, f1);
			text = bottom.ToString("F");
			f1 = Projector.MapWithYFlip(new PointF((float)x - 3.5f, (float)bottom), (float)reference);
			f1.Y = f1.Y - font.Height;
			graphics.DrawString(text, font, redBrush, f1);
		}
	}
}
