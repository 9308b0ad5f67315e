namespace ConcreteDesign
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class ConnectionEditor : XtraUserControl
    {
        private void ClampShear(GalveZo.Ligger beam)
        {
            beam.m_shor = Math.Max(beam.m_shor,
                beam.ComputeHorizontalSpacing());
            // The upper limit is applied last, so the maximum plate width wins when the minimum
            // spacing exceeds it.
            beam.m_shor = Math.Min(beam.m_shor,
                beam.ComputeMaxPlateWidth());
        }

        private void OnViewChanged(object sender, EventArgs e)
        {
            // No recalculation while the control loads its values.
            if (isLoading) return;
            AppConstants.MainForm.Recalculate();
        }

        private void DrawBlock(double posX, double posZ,
            double height, double width, Pen pen, bool drawOutline, double angle = 0)
        {
            //posX: x locatie
            //posZ: z locatie
            //height: hoogte
            //width: breedte
            //angle: rotatiehoek polair teken vlak

            int pointCount = 5;

            //kolomd doorsnee.
            PointF[] points = new PointF[pointCount];
            int index = 0;

            RectangleF bounds = new RectangleF();

            float b = (float)(width * defaultScale);
            float h = (float)(height * defaultScale);

            index = 0;
            points[index].X = 0;
            points[index].Y = 0;
            index = index + 1;
            points[index].X = b;
            points[index].Y = 0;
            index = index + 1;
            points[index].X = b;
            points[index].Y = -h;
            index = index + 1;
            points[index].X = 0;
            points[index].Y = -h;
            index = index + 1;
            points[index].X = 0;
            points[index].Y = 0;

            // Rotates about the first corner, with the angle in degrees, before the move to screen
            // position.
            if (Math.Abs(angle) > 0)
            {
                double c = Math.Cos(angle * Math.PI / 180);
                double s = Math.Sin(angle * Math.PI / 180);
                for (int i = 0; i < pointCount; i++)
                {
                    double x = points[i].X;
                    double y = points[i].Y;
                    points[i].X = (float)(x * c - y * s);
                    points[i].Y = (float)(x * s + y * c);
                }
            }

            for (int j = 0; j < pointCount; j++)
            {
                //verschuif x
                points[j].X += (float)(beamSpan + posX * defaultScale);
                //spiegel en verschuif y
                points[j].Y = (float)(originY - points[j].Y - posZ * defaultScale);
            }

            bounds.X = points[0].X;
            bounds.Y = points[0].Y;
            bounds.Width = points[1].X - points[0].X;
            bounds.Height = points[2].Y - points[1].Y;

            // Blocks under one pixel wide or high are skipped.
            if (bounds.Width < 1 || bounds.Height < 1) return;

            LinearGradientBrush brush = new LinearGradientBrush(bounds, Color.White, Color.LightSteelBlue, 45);
            graphics.FillPolygon(brush, points);
            brush.Dispose();
            
            if (drawOutline) graphics.DrawPolygon(pen, points);
        }

        private void DrawDiagram(Graphics g,
            double scale, double panelWidth,
            double drawWidth, double drawHeight, DrawMode mode)
        {
            MainForm mainForm = AppConstants.MainForm;

            GalveZo.Module203 model = Model;

            Calculator = new ChartPainter(g);
            mainForm.Canvas = Calculator;

            Palette = mainForm.Mode = mode;

            Pen thickPen = new Pen(Brushes.Black, 1.5f);
            Pen bluePen = new Pen(Brushes.Blue, 1f);
            Pen dashPen = new Pen(Color.Black, 0);
            float[] dashes = new float[4] { 15, 5, 15, 5 };
            dashPen.DashStyle = DashStyle.Dash;
            dashPen.DashPattern = dashes;

            Pen gridPen = new Pen(Color.LightGray, 0.5f);
            Pen redPen = new Pen(Color.Red, 1f);

            // Stored so DrawBlock draws on the same Graphics.
            graphics = mainForm.Canvas2 = g;

            double x1 = 50d;
            double y1 = 10d;
            double x2 = 10d;
            double y2 = 30d;

            // Math.Min below can only lower this value. An axis whose range is within 0.01
            // therefore keeps this scale.
            boltSpacing = 90000000000; //neem hoge schaalfactor
            columnHeight = 90000000000; //neem hoge schaalfactor

            axialLoad2 = 0;
            // The rotation axis runs to 2.2 times the rotation at resistance, past phi3 at twice
            // that rotation. The moment axis runs to 1.2 times the resistance.
            axialLoad = 2.2 * model.m_en1993.RotationAtResistance[MemberIndex];

            edgeDistance = 0;

            momentLimit = 1.2 * model.m_en1993.MomentResistance[MemberIndex];

            if (Math.Abs(axialLoad - axialLoad2) < 0.01 && Math.Abs(momentLimit - edgeDistance) < 0.01) return;

            if (Math.Abs(axialLoad - axialLoad2) > 0.01)
                boltSpacing = Math.Min((drawWidth - x1 - x2) / (axialLoad - axialLoad2), boltSpacing);

            if (Math.Abs(momentLimit - edgeDistance) > 0.01)
                columnHeight = Math.Min((drawHeight - y1 - y2) / (momentLimit - edgeDistance), columnHeight);

            // Reached when the margins exceed the width or the rotation range is negative. A scale
            // of zero or below would collapse or invert the chart.
            if (boltSpacing <= 0) return;
            defaultScale = boltSpacing;

            // Centres the rotation range in the width left after the margins. Example: drawWidth
            // 500 and axialLoad 22 give boltSpacing 440 / 22 = 20, so beamSpan is 50 + (440 - 22 *
            // 20) / 2 = 50.
            beamSpan = x1 - axialLoad2 * boltSpacing + (drawWidth - x1 - x2 - (axialLoad - axialLoad2) * boltSpacing) / 2;
            // The origin sits at the bottom of the moment range. Example: momentLimit 120 and
            // drawHeight 400 give columnHeight 360 / 120 = 3, so originY is 10 + 120 * 3 = 370.
            originY = y1 + momentLimit * columnHeight + (drawHeight - y1 - y2 - (momentLimit - edgeDistance) * columnHeight) / 2;

            Calculator.SetOrigin(beamSpan, originY);
            Calculator.SetScale(defaultScale);

            double mElastic = model.m_en1993.MomentResistance[MemberIndex] * 2 / 3;
            double mRd = model.m_en1993.MomentResistance[MemberIndex];

            double phiElastic = model.m_en1993.ElasticRotation[MemberIndex];

            double m1 = mElastic;
            double phi2 = model.m_en1993.RotationAtResistance[MemberIndex];

            double m2 = mRd;

            double phi3 = 2d * model.m_en1993.RotationAtResistance[MemberIndex];
            double m3 = mRd;

            Calculator.SetPen(gridPen);

            // The painter scales both axes by boltSpacing, so each moment is multiplied by
            // columnHeight / boltSpacing to use its own vertical scale. It is negated because
            // screen y grows downward.
            Calculator.DrawLine(0, -m1 * columnHeight / boltSpacing, phiElastic, -m1 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
            Calculator.DrawLine(0, -m2 * columnHeight / boltSpacing, phi2, -m2 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
            Calculator.DrawLine(0, -m3 * columnHeight / boltSpacing, phi2, -m3 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);

            Calculator.DrawLine(phiElastic, 0, phiElastic, -m1 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
            Calculator.DrawLine(phi2, 0, phi2, -m2 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);

            Calculator.DrawLine(phi3, 0, phi3, -m3 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);

            double phiS = model.m_en1993.PointRotation[MemberIndex];
            double mS = model.m_en1993.PointMoment[MemberIndex];

            Calculator.DrawLine(0, -mS * columnHeight / boltSpacing, phiS, -mS * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
            Calculator.DrawLine(0, 0, phiS, -mS * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);

            Font smallFont = new Font(StringTable.GetFormat(62045), 8f, FontStyle.Regular);
            Font largeFont = new Font(StringTable.GetFormat(62045), 12f, FontStyle.Regular);

            Calculator.SetColor(Color.Black);
            SizeF textSize = g.MeasureString(StringTable.GetFormat(62060), smallFont);

            // phiS divides in the arc angle, so the arc, label and point only appear for a
            // positive rotation.
            if (phiS > 0)
            {
                double arcAngle = Math.Atan(mS * columnHeight / boltSpacing / phiS) * 180 / Math.PI;

                // The sweep is negative because the y axis is mirrored.
                Calculator.DrawArc(0, 0, mS * columnHeight / boltSpacing / 2, 0, -arcAngle, ChartPainter.DrawMode.Normal);

                Calculator.SetFont(smallFont);
                Calculator.SetAlignment(StringAlignment.Center);
                Calculator.SetLineAlignment(StringAlignment.Near);
                Calculator.DrawText(mS * columnHeight / boltSpacing / 2, -mS * columnHeight / boltSpacing / 4, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(349168), model.m_en1993.PointLabel[MemberIndex]));

                Calculator.SetColor(Color.Blue);
                // Gives a size of 5 pixels in drawing units.
                Calculator.DrawPoint(phiS, -mS * columnHeight / boltSpacing, 5d / defaultScale, ChartPainter.DrawMode.Normal);
            }

            Calculator.SetPen(thickPen);

            // The shaft stops arrowGap / 2 pixels short of the axis end, where the symbol is
            // placed.
            Calculator.DrawLine(0, 0, axialLoad - arrowGap / 2F / defaultScale, 0, ChartPainter.DrawMode.Normal);
            DrawPlateSymbol(axialLoad, 0, 180d); //item 1 //pijl verpl

            Calculator.SetPen(thickPen);

            Calculator.DrawLine(0, 0, 0, -momentLimit * columnHeight / boltSpacing + arrowGap / 2F / defaultScale, ChartPainter.DrawMode.Normal);
            DrawPlateSymbol(0, -momentLimit * columnHeight / boltSpacing, 90); //item 2 //pijl ontkoppeling

            Calculator.SetPen(bluePen);

            Calculator.DrawLine(0, 0, phiElastic, -m1 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);//item 3
            Calculator.DrawLine(phiElastic, -m1 * columnHeight / boltSpacing, phi2, -m2 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);//item 4
            Calculator.DrawLine(phi2, -m2 * columnHeight / boltSpacing, phi3, -m3 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);//item 5

            // Both stiffnesses must be positive, and the initial one is a divisor. A hinged joint
            // skips the red lines but still gets the classification text.
            if (model.m_en1993.InitialStiffness[MemberIndex] > 0
                && model.m_en1993.SecantStiffness[MemberIndex] > 0)
            {
                double mTop = 1.2 * model.m_en1993.MomentResistance[MemberIndex];
                // Both red lines end at the chart edges. The initial stiffness line ends at the
                // top of the moment axis and the secant line at the right end of the rotation
                // axis.
                double phiTop = mTop / model.m_en1993.InitialStiffness[MemberIndex];
                double mSecant = axialLoad * model.m_en1993.SecantStiffness[MemberIndex];

                if (model.m_type_verbinding != JointType.Hinged)
                {
                    Calculator.SetPen(redPen);

                    double phiT = phiTop, mT = mTop;

                    Calculator.DrawLine(0, 0, phiT, -mT * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
                    phiT = axialLoad; mT = mSecant;
                    Calculator.DrawLine(0, 0, phiT, -mT * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal);
                }

                Calculator.SetFont(largeFont);
                Calculator.DrawText(phi2, -m2 / 2 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal, model.m_en1993.Classification[MemberIndex]);
            }

            Calculator.SetFont(smallFont);

            Calculator.SetAlignment(StringAlignment.Center);
            Calculator.SetLineAlignment(StringAlignment.Far);
            Calculator.DrawText(0, 0, ChartPainter.DrawMode.Normal, StringTable.GetFormat(55256));

            // Moments on the labels are divided by 10^6 and rotations by 1000.
            Calculator.DrawText(0, -m1 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(349205), mElastic / 1000000));
            Calculator.DrawText(0, -m2 * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(349248), mRd / 1000000));

            Calculator.SetAlignment(StringAlignment.Far);
            Calculator.SetLineAlignment(StringAlignment.Center);
            Calculator.DrawText(0, -momentLimit * columnHeight / boltSpacing, ChartPainter.DrawMode.Normal, StringTable.GetFormat(349283));

            Calculator.SetAlignment(StringAlignment.Near);
            Calculator.SetLineAlignment(StringAlignment.Center);
            Calculator.DrawText(phiElastic, 0, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(35501), model.m_en1993.ElasticRotation[MemberIndex] / 1000));
            Calculator.DrawText(phi2, 0, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(35501), model.m_en1993.RotationAtResistance[MemberIndex] / 1000));

            Calculator.SetAlignment(StringAlignment.Center);
            Calculator.SetLineAlignment(StringAlignment.Near);
            char phiChar = 'φ'; Calculator.DrawText(axialLoad, 0, ChartPainter.DrawMode.Normal, String.Format(StringTable.GetFormat(349300), phiChar.ToString()));

            Calculator.SetFont(largeFont);
            Calculator.SetColor(Color.Black);
            // 1.2 text heights in drawing units. A positive y places the title two lines below the
            // origin.
            double lineHeight = textSize.Height * 1.2 / boltSpacing;
            Calculator.DrawText(0, 2 * lineHeight, ChartPainter.DrawMode.Normal, AppConstants.MainForm.translator.GetText(4735));
        }
    }
}
