using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;

namespace ConcreteDesign
{
	public partial class OptionsPanel : XtraUserControl
	{
		private void DrawSectionDiagram(Graphics g, double mxX, double mxY, double pnWsheet, double pnHsheet, DrawMode glType)
		{
			MainForm mainForm = AppConstants.MainForm;
			Catalog = new ChartPainter(g);
			mainForm.Canvas = Catalog;
			session = mainForm.Mode = glType;

			// The outline pen is thinner outside the active mode, matching the smaller arrows and
			// labels set below.
			float penWidth = session != DrawMode.Active ? 1.2f : 1.5f;
			Pen myPenSmallPoint = new Pen(Brushes.DarkBlue, penWidth);
			Pen myPenHalfPoint = new Pen(Brushes.DarkBlue, 1f);
			Pen myPenSmallStroke = new Pen(Brushes.Black, 0.05f);
			// With a width of 0, GDI+ draws a one-pixel line whatever the zoom transform, so these
			// dashed lines stay thin at any scale.
			Pen myPenActivity = new Pen(Color.Black, 0f);
			float[] dashValues = { 30, 5, 10, 5 };
			myPenActivity.DashStyle = DashStyle.Dash;
			myPenActivity.DashPattern = dashValues;

			Pen mySecondEPS = new Pen(Color.DarkBlue, 0f);
			float[] dashValues1 = { 10, 5, 10, 5 };
			mySecondEPS.DashStyle = DashStyle.Dash;
			mySecondEPS.DashPattern = dashValues1;

			Pen myPenPileLength = new Pen(Color.Red, 0f);
			float[] dashValues2 = { 30, 5, 10, 5 };
			myPenPileLength.DashStyle = DashStyle.Dash;
			myPenPileLength.DashPattern = dashValues2;

			canvas = mainForm.Canvas2 = g;
			mainForm.HoveredLabel = DragHandle.Arrow600;

			Font fArial8 = new Font(Lng.S(44), 8, FontStyle.Regular);
			Font fArial8b = new Font(Lng.S(44), 8, FontStyle.Bold);
			SizeF pB = canvas.MeasureString(Lng.S("Глубина изотропного слоя"), fArial8);

			//Calc:
			double Hh = CurrentModule.m_hi * 1000;
			double Bh = CurrentModule.m_bi * 1000;
			double PilZ = CurrentModule.m_hoh;
			double N0 = CurrentModule.m_F_iv_Ed;
			double Mx = CurrentModule.m_F1Ed;
			double My = CurrentModule.m_F2Ed;
			//Standard:

			double wZoom = 50;
			double leftMargin = 95;
			double rightMargin = 3 * wZoom;
			double hZoom = wZoom;
			double topMargin = 2 * wZoom;

			double maxY = Bh / 2;
			double minY = -Bh / 2;
			double maxX = Hh / 2;
			double minX = -Hh / 2;

			// Fit the section into the sheet. The horizontal span is Bh and the vertical span is
			// Hh, and the smaller ratio wins so neither direction overflows. Example: an 800 x 600
			// sheet leaves 555 px for Bh = 3000 (0.185) and 450 px for Hh = 2000 (0.225), so the
			// scale is 0.185. If Bh is zero and width remains, the first ratio is infinite and the
			// height ratio decides.
			defaultScale = (pnWsheet - leftMargin - rightMargin) / (maxY - minY);
			defaultScale = Math.Min(defaultScale, (pnHsheet - hZoom - topMargin) / (maxX - minX));

			// The origin is in pixels. The margin plus half the scaled span puts 0 at the centre,
			// and half the unused space centres the drawing in the direction that did not set the
			// scale. With the numbers above, scaleX = 95 + 1500 * 0.185 = 372.5 and scaleY = 50 +
			// 1000 * 0.185 + (450 - 370) / 2 = 275.
			scaleX = leftMargin - minY * defaultScale + (pnWsheet - leftMargin - rightMargin - (maxY - minY) * defaultScale) / 2;
			scaleY = hZoom + maxX * defaultScale + (pnHsheet - hZoom - topMargin - (maxX - minX) * defaultScale) / 2;
			mainForm.Scale = defaultScale;
			mainForm.OriginX = scaleX;
			mainForm.OriginY = scaleY;

			Catalog.Translate(scaleX, scaleY);
			Catalog.MakeZoom(defaultScale);
			Catalog.FontColor(Color.Black);
			Catalog.Font(fArial8);
			Catalog.HAlign(StringAlignment.Far);
			Catalog.VAlign(StringAlignment.Near);

			Catalog.LineStyle(myPenSmallPoint);
			double bs1 = CurrentModule.m_bs1;
			double hs1 = CurrentModule.m_hs1;
			double bs2 = CurrentModule.m_bs2;
			double hs2 = CurrentModule.m_hs2;

			int Ncorners = 5;
			int Lcorners = 5;

			PointF[] position1 = new PointF[Ncorners];
			int ii = 0;
			// When m_det == 0, the strips at ±Bh / 2 stop bs2 short of the ±Hh / 2 edges, and the
			// strips along those edges run the full width Bh. For any other value, the ±Bh / 2
			// strips run the full height and the edge strips fit between them. Each outline has
			// five points, the last repeating the first to close it.
			if (CurrentModule.m_det == 0)
			{
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(Hh / 2 - bs2);
				++ii;
				position1[ii].X = (float)(-Bh / 2);
				position1[ii].Y = (float)(Hh / 2 - bs2);
				++ii;
				position1[ii].X = (float)(-Bh / 2);
				position1[ii].Y = (float)(-Hh / 2 + bs2);
				++ii;
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(-Hh / 2 + bs2);
				++ii;
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(Hh / 2 - bs2);
				++ii;
			} else
			{
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(Hh / 2);
				++ii;
				position1[ii].X = (float)(-Bh / 2);
				position1[ii].Y = (float)(Hh / 2);
				++ii;
				position1[ii].X = (float)(-Bh / 2);
				position1[ii].Y = (float)(-Hh / 2);
				++ii;
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(-Hh / 2);
				++ii;
				position1[ii].X = (float)(-Bh / 2 + bs1);
				position1[ii].Y = (float)(Hh / 2);
				++ii;
			}
			Catalog.FillAndBorder(position1, Lcorners, ChartPainter.DrawMode.xDarkBlue);

			PointF[] position2 = new PointF[Ncorners];
			int ik = 0;
			if (CurrentModule.m_det == 0)
			{
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(Hh / 2 - bs2);
				++ik;
				position2[ik].X = (float)(Bh / 2);
				position2[ik].Y = (float)(Hh / 2 - bs2);
				++ik;
				position2[ik].X = (float)(Bh / 2);
				position2[ik].Y = (float)(-Hh / 2 + bs2);
				++ik;
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(-Hh / 2 + bs2);
				++ik;
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(Hh / 2 - bs2);
				++ik;
			} else
			{
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(Hh / 2);
				++ik;
				position2[ik].X = (float)(Bh / 2);
				position2[ik].Y = (float)(Hh / 2);
				++ik;
				position2[ik].X = (float)(Bh / 2);
				position2[ik].Y = (float)(-Hh / 2);
				++ik;
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(-Hh / 2);
				++ik;
				position2[ik].X = (float)(Bh / 2 - bs1);
				position2[ik].Y = (float)(Hh / 2);
				++ik;
			}
			Catalog.FillAndBorder(position2, Lcorners, ChartPainter.DrawMode.xDarkBlue);

			// m_hoh must be a positive, finite pitch. Zero or NaN makes Bh / m_hoh infinite or
			// NaN, and Convert.ToInt32 then throws OverflowException. A negative pitch gives a
			// count below one, so no stiffener is drawn. Example: Bh = 3000 and m_hoh = 1000 give
			// Npiles = 4, with stiffeners centred at -500, 500 and 1500.
			int Npiles = Convert.ToInt32(Math.Floor(Bh / CurrentModule.m_hoh)) + 1;

			for (int hi = 1; hi < Npiles; hi++)
			{
				PointF[] position = new PointF[Ncorners];
				int ih = 0;
				double xxx = -Bh / 2 + CurrentModule.m_hoh * hi - bs1 / 2;
				double xxx2 = xxx + bs1;
				position[ih].X = (float)(xxx);
				position[ih].Y = (float)(Hh / 2 - bs2);
				++ih;
				position[ih].X = (float)(xxx2);
				position[ih].Y = (float)(Hh / 2 - bs2);
				++ih;
				position[ih].X = (float)(xxx2);
				position[ih].Y = (float)(-Hh / 2 + bs2);
				++ih;
				position[ih].X = (float)(xxx);
				position[ih].Y = (float)(-Hh / 2 + bs2);
				++ih;
				position[ih].X = (float)(xxx);
				position[ih].Y = (float)(Hh / 2 - bs2);
				++ih;
				Catalog.FillAndBorder(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);
			}

			int x1a = 5;
			PointF[] position1a = new PointF[Ncorners];
			int iia = 0;
			if (CurrentModule.m_det == 0)
			{
				position1a[iia].X = (float)(-Bh / 2);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
				position1a[iia].X = (float)(Bh / 2);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
				position1a[iia].X = (float)(Bh / 2);
				position1a[iia].Y = (float)(-Hh / 2 + bs2);
				++iia;
				position1a[iia].X = (float)(-Bh / 2);
				position1a[iia].Y = (float)(-Hh / 2 + bs2);
				++iia;
				position1a[iia].X = (float)(-Bh / 2);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
			} else
			{
				position1a[iia].X = (float)(-Bh / 2 + bs1);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
				position1a[iia].X = (float)(Bh / 2 - bs1);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
				position1a[iia].X = (float)(Bh / 2 - bs1);
				position1a[iia].Y = (float)(-Hh / 2 + bs2);
				++iia;
				position1a[iia].X = (float)(-Bh / 2 + bs1);
				position1a[iia].Y = (float)(-Hh / 2 + bs2);
				++iia;
				position1a[iia].X = (float)(-Bh / 2 + bs1);
				position1a[iia].Y = (float)(-Hh / 2);
				++iia;
			}
			Catalog.FillAndBorder(position1a, x1a, ChartPainter.DrawMode.xDarkBlue);

			PointF[] position1b = new PointF[Ncorners];
			int iib = 0;
			if (CurrentModule.m_det == 0)
			{
				position1b[iib].X = (float)(-Bh / 2);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
				position1b[iib].X = (float)(Bh / 2);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
				position1b[iib].X = (float)(Bh / 2);
				position1b[iib].Y = (float)(Hh / 2 - bs2);
				++iib;
				position1b[iib].X = (float)(-Bh / 2);
				position1b[iib].Y = (float)(Hh / 2 - bs2);
				++iib;
				position1b[iib].X = (float)(-Bh / 2);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
			} else
			{
				position1b[iib].X = (float)(-Bh / 2 + bs1);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
				position1b[iib].X = (float)(Bh / 2 - bs1);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
				position1b[iib].X = (float)(Bh / 2 - bs1);
				position1b[iib].Y = (float)(Hh / 2 - bs2);
				++iib;
				position1b[iib].X = (float)(-Bh / 2 + bs1);
				position1b[iib].Y = (float)(Hh / 2 - bs2);
				++iib;
				position1b[iib].X = (float)(-Bh / 2 + bs1);
				position1b[iib].Y = (float)(Hh / 2);
				++iib;
			}
			Catalog.FillAndBorder(position1b, x1a, ChartPainter.DrawMode.xDarkBlue);

			// ptW offsets the lower beam from the Hh / 2 edge, in the same unit as Hh. The beam
			// strip is hs2 deep, measured back toward the section.
			double ptW = 1850;

			PointF[] ptGround = new PointF[Ncorners];
			int iiqa2 = 0;
			ptGround[iiqa2].X = (float)(-Bh / 2);
			ptGround[iiqa2].Y = (float)(Hh / 2 + ptW);
			++iiqa2;
			ptGround[iiqa2].X = (float)(Bh / 2);
			ptGround[iiqa2].Y = (float)(Hh / 2 + ptW);
			++iiqa2;
			ptGround[iiqa2].X = (float)(Bh / 2);
			ptGround[iiqa2].Y = (float)(Hh / 2 + ptW - hs2);
			++iiqa2;
			ptGround[iiqa2].X = (float)(-Bh / 2);
			ptGround[iiqa2].Y = (float)(Hh / 2 + ptW - hs2);
			++iiqa2;
			ptGround[iiqa2].X = (float)(-Bh / 2);
			ptGround[iiqa2].Y = (float)(Hh / 2 + ptW);
			++iiqa2;
			Catalog.FillAndBorder(ptGround, x1a, ChartPainter.DrawMode.xDarkBlue);

			// This draws one more block than there are stiffeners. The first block is shifted by
			// bs1 / 2 so it starts at -Bh / 2. The last block is pinned to Bh / 2 - bs1 instead of
			// its pitch position. Blocks in between are centred on -Bh / 2 + hi * m_hoh. With Bh =
			// 3000 and m_hoh = 1000, hi runs 0 to 4, and hi = 4 would otherwise sit at 2500, past
			// the edge. The zero-pitch rule of Npiles applies here too.
			int Npiles2 = Convert.ToInt32(Math.Floor(Bh / CurrentModule.m_hoh)) + 2;
			for (int hi = 0; hi < Npiles2; hi++)
			{
				double xxx = -Bh / 2 + CurrentModule.m_hoh * hi - bs1 / 2;
				double xxx2 = xxx + bs1;
				double zzz = bs1 / 2;
				if (hi == 0)
				{
					PointF[] position = new PointF[Ncorners];
					int ih = 0;
					position[ih].X = (float)(xxx + zzz);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(xxx2 + zzz);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(xxx2 + zzz);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(xxx + zzz);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(xxx + zzz);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					Catalog.FillColor(Color.BurlyWood, Color.BurlyWood, 45);
					Catalog.Fill(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);

					Catalog.FillAndBorder(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);
				} else if (hi + 1 == Npiles2)
				{
					PointF[] position = new PointF[Ncorners];
					int ih = 0;
					position[ih].X = (float)(Bh / 2 - bs1);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(Bh / 2);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(Bh / 2);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(Bh / 2 - bs1);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(Bh / 2 - bs1);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					Catalog.FillColor(Color.BurlyWood, Color.BurlyWood, 45);
					Catalog.Fill(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);

					Catalog.FillAndBorder(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);
				} else
				{
					PointF[] position = new PointF[Ncorners];
					int ih = 0;
					position[ih].X = (float)(xxx);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(xxx2);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					position[ih].X = (float)(xxx2);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(xxx);
					position[ih].Y = (float)(Hh / 2 + ptW - hs2);
					++ih;
					position[ih].X = (float)(xxx);
					position[ih].Y = (float)(Hh / 2 + ptW);
					++ih;
					Catalog.FillColor(Color.BurlyWood, Color.BurlyWood, 45);
					Catalog.Fill(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);

					Catalog.FillAndBorder(position, Lcorners, ChartPainter.DrawMode.xDarkBlue);
				}
			}

			double m_t = CurrentModule.m_t;
			double m_n = CurrentModule.m_n;

			// m_n is compared exactly, so only 1 and 2 draw fill layers and any other value draws
			// none. One layer means a strip of thickness m_t beyond each beam edge: past Hh / 2 +
			// ptW and past Hh / 2 + ptW - hs2.
			if (m_n == 1)
			{
				PointF[] position8 = new PointF[Ncorners];
				int ii8 = 0;
				position8[ii8].X = (float)(-Bh / 2);
				position8[ii8].Y = (float)(Hh / 2 + ptW);
				++ii8;
				position8[ii8].X = (float)(Bh / 2);
				position8[ii8].Y = (float)(Hh / 2 + ptW);
				++ii8;
				position8[ii8].X = (float)(Bh / 2);
				position8[ii8].Y = (float)(Hh / 2 + ptW + m_t);
				++ii8;
				position8[ii8].X = (float)(-Bh / 2);
				position8[ii8].Y = (float)(Hh / 2 + ptW + m_t);
				++ii8;
				position8[ii8].X = (float)(-Bh / 2);
				position8[ii8].Y = (float)(Hh / 2 + ptW);
				++ii8;
				Catalog.FillColor(Color.BurlyWood, Color.BurlyWood, 45);
				Catalog.Fill(position8, x1a, ChartPainter.DrawMode.xDarkBlue);
				Catalog.FillAndBorder(position8, x1a, ChartPainter.DrawMode.xDarkBlue);

				PointF[] position9 = new PointF[Ncorners];
				int ii9 = 0;
				position9[ii9].X = (float)(-Bh / 2);
				position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
				++ii9;
				position9[ii9].X = (float)(Bh / 2);
				position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
				++ii9;
				position9[ii9].X = (float)(Bh / 2);
				position9[ii9].Y = (float)(Hh / 2 + ptW - hs2 - m_t);
				++ii9;
				position9[ii9].X = (float)(-Bh / 2);
				position9[ii9].Y = (float)(Hh / 2 + ptW - hs2 - m_t);
				++ii9;
				position9[ii9].X = (float)(-Bh / 2);
				position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
				++ii9;
				Catalog.FillColor(Color.BurlyWood, Color.BurlyWood, 45);
				Catalog.Fill(position9, x1a, ChartPainter.DrawMode.xDarkBlue);
				Catalog.FillAndBorder(position9, x1a, ChartPainter.DrawMode.xDarkBlue);
			} else if (m_n == 2)
			{
				// j runs 0, 1, 2. j = 0 gives a zero-height outline, and the others are nested
				// strips from the same edge, so borders mark depths m_t and 2 * m_t on both sides.
				// This branch makes no FillColor call of its own.
				for (int j = 0; j < m_n + 1; j++)
				{
					PointF[] position8 = new PointF[Ncorners];
					int ii8 = 0;
					position8[ii8].X = (float)(-Bh / 2);
					position8[ii8].Y = (float)(Hh / 2 + ptW);
					++ii8;
					position8[ii8].X = (float)(Bh / 2);
					position8[ii8].Y = (float)(Hh / 2 + ptW);
					++ii8;
					position8[ii8].X = (float)(Bh / 2);
					position8[ii8].Y = (float)(Hh / 2 + ptW + m_t * j);
					++ii8;
					position8[ii8].X = (float)(-Bh / 2);
					position8[ii8].Y = (float)(Hh / 2 + ptW + m_t * j);
					++ii8;
					position8[ii8].X = (float)(-Bh / 2);
					position8[ii8].Y = (float)(Hh / 2 + ptW);
					++ii8;
					Catalog.FillAndBorder(position8, x1a, ChartPainter.DrawMode.xDarkBlue);

					PointF[] position9 = new PointF[Ncorners];
					int ii9 = 0;
					position9[ii9].X = (float)(-Bh / 2);
					position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
					++ii9;
					position9[ii9].X = (float)(Bh / 2);
					position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
					++ii9;
					position9[ii9].X = (float)(Bh / 2);
					position9[ii9].Y = (float)(Hh / 2 + ptW - hs2 - m_t * j);
					++ii9;
					position9[ii9].X = (float)(-Bh / 2);
					position9[ii9].Y = (float)(Hh / 2 + ptW - hs2 - m_t * j);
					++ii9;
					position9[ii9].X = (float)(-Bh / 2);
					position9[ii9].Y = (float)(Hh / 2 + ptW - hs2);
					++ii9;
					Catalog.FillAndBorder(position9, x1a, ChartPainter.DrawMode.xDarkBlue);
				}
			}

			//axis:

			double xxax0 = -Bh / 2;
			// Half the top margin is converted from pixels to drawing units so the dimension line
			// sits mid-margin at any scale. With topMargin = 100 and scale 0.185, that is about
			// 270 units beyond -Hh / 2.
			double yyax0 = -Hh / 2 - topMargin / 2 / defaultScale;
			double xxax1 = Bh / 2;
			double yyax1 = yyax0;
			mainForm.SetHighlighted(true);
			double a0ax = 1d;
			// The check compares Bh, which is m_bi * 1000, so the note appears only for m_bi below
			// 0.001. It only adds a note, and the dimension is drawn either way.
			if (Bh < a0ax)
			{
				mainForm.SetNote(string.Format(Lng.S("Параметр A0 в формуле 48871 менее: {0} (не показывается).", "The parameter A0 in the ComputeBendingMomentAndNormalForce is less {0}."), a0ax));
			}
			mainForm.DrawLabel(xxax0, yyax0, xxax1, yyax1, DragHandle.DimensionBottom, ArrowKind.Right2, string.Format(Lng.S("A0 = {0} мм", "A0 = {0} mm"), Bh));

			xxax0 = -Bh / 2 + CurrentModule.m_bs1 / 2;
			yyax0 = CurrentModule.m_hi / 2 / defaultScale;

			// The end point works out to -Bh / 2 + PilZ, the centre of the first stiffener. The
			// start is the middle of the left strip, so the drawn span is m_hoh - bs1 / 2.
			double xxax11 = xxax0 + PilZ - CurrentModule.m_bs1 / 2;
			double yyax11 = yyax0;
			double a1ax = 1d;
			if (PilZ < a1ax)
			{
				mainForm.SetNote(string.Format(Lng.S("Параметр A0 в формуле 48871 менее: {0} (не показывается).", "The parameter A0 in the ComputeBendingMomentAndNormalForce is less {0}."), a1ax));
			}
			mainForm.DrawLabel(xxax0, yyax0, xxax11, yyax11, DragHandle.DimensionPitch, ArrowKind.Both, String.Format(Lng.S("e1={0}", "p1={0}"), CurrentModule.m_hoh));

			// This places the side dimension halfway into the right margin, converted from pixels
			// by the scale like the bottom dimension.
			xxax0 = Bh / 2 + rightMargin / 2 / defaultScale;
			yyax0 = -Hh / 2;
			yyax1 = Hh / 2;
			double a2aa = 1;
			if (Hh < a2aa)
			{
				mainForm.SetNote(string.Format(Lng.S("Параметр A0 в формуле 48871 менее: {0} (не показывается).", "The parameter A0 in the ComputeBendingMomentAndNormalForce is less {0}."), a2aa));
			}
			mainForm.DrawLabel(xxax0, yyax0, xxax0, yyax1, DragHandle.DimensionSide, ArrowKind.Right2, string.Format(Lng.S("A2 = {0} мм", "A2 = {0} mm"), Hh));

			SizeF pBb = canvas.MeasureString(Lng.S("привилегированное"), fArial8);
			float psPile = pBb.Height;
			double viewZoom0 = defaultScale;

			// These are pixel sizes for arrows and label offsets. Outside the active mode they
			// shrink to 75%, so boxHeight 55 becomes 41.25.
			boxHeight = 55;
			halfWidth = 2;
			headLength = 12;
			columnGap = 8;
			rowHeight = 40;
			if (session != DrawMode.Active)
			{
				boxHeight *= 0.75f;
				halfWidth *= 0.75f;
				headLength *= 0.75f;
				columnGap *= 0.75f;
				rowHeight *= 0.75f;
			}
			// Dividing pixel offsets by the scale gives drawing units, so labels keep the same
			// on-screen distance from the section at any zoom. For example, 55 px at 0.185 is
			// about 297 units.
			double xHead8a = boxHeight / defaultScale;
			double yHead8a = columnGap / defaultScale;

			Catalog.FontColor(Color.Black);
			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Near;
			Catalog.FontColor(Color.Black);

			// Only the magnitude is printed, so the sign of the load does not appear in the text.
			string myString = String.Format("Nz,Ed={0}", Math.Abs(N0));
			mainForm.DrawLabel(-Bh / 2 - 1.65 * xHead8a, -Hh / 2 + yHead8a, DragHandle.Arrow800, myString, strFormat);

			DrawArrow(-Bh / 2, Hh / 2, -180);

			myString = String.Format("Mx,Ed={0}", Math.Abs(Mx));
			mainForm.DrawLabel(-Bh / 2 - 0.5 * xHead8a, Hh / 2 + yHead8a * 7, DragHandle.Arrow435, myString, strFormat);

			DrawArrow(-Bh / 2, -Hh / 2, -90);

			myString = String.Format("My,Ed={0}", Math.Abs(My));
			mainForm.DrawLabel(Bh / 2 - 0.5 * xHead8a, Hh / 2 + yHead8a * 7, DragHandle.Arrow225, myString, strFormat);

			DrawArrow(Bh / 2, -Hh / 2, -90);

			myString = String.Format("Nz,Ed={0}", Math.Abs(N0));
			mainForm.DrawLabel(Bh / 2 + 0.25 * xHead8a, Hh / 2 + yHead8a, DragHandle.Arrow800, myString, strFormat);

			DrawArrow(Bh / 2, -Hh / 2, 0);

			// string.Format with no arguments returns the localized text unchanged, but an
			// unescaped brace in a translation throws FormatException.
			myString = string.Format(Lng.S("Z1"));
			mainForm.DrawLabel(-Bh / 2 - yHead8a * 2.5, Hh / 2 + yHead8a * 2.5, DragHandle.Arrow600, myString, strFormat);
			myString = string.Format(Lng.S("Z3"));
			mainForm.DrawLabel(Bh / 2 + yHead8a * 2.5, Hh / 2 + yHead8a * 2.5, DragHandle.Arrow600, myString, strFormat);

			myString = string.Format(Lng.S("Y4"));
			mainForm.DrawLabel(-Bh / 2 - yHead8a * 2.5, -Hh / 2 - yHead8a * 2.5, DragHandle.Arrow600, myString, strFormat);
			myString = string.Format(Lng.S("Y2"));
			mainForm.DrawLabel(Bh / 2 + yHead8a * 2.5, -Hh / 2 - yHead8a * 2.5, DragHandle.Arrow600, myString, strFormat);

		}


	}
}
