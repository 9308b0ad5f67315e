using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid.Rows;
using UtlLibrary;

namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Scales and centres the section into a dX by dY area, then draws the outline, bars,
        /// stirrup, labels and dimension lines. The bound fields, scale and origin stay set
        /// afterwards.
        /// </summary>
        public void DrawSection(Graphics g, double dX, double dY, DrawMode drawMode,
            bool bLabelAssen, bool bTektGrenzen)
        {
            // The four bound fields start at opposite sentinels so the loop below can take Min and
            // Max, and scale starts huge so the first fit in Math.Min always wins. If TopLoads has
            // no contour points the sentinels remain and the extents come out negative.
            extentMinX = 999999;
            extentMaxX = -999999;
            extentMinY = 999999;
            extentMaxY = -999999;
            currentDrawMode = drawMode;
            scale = 9E10;

            // The topping height never exceeds m_h - 10; the clamp writes back into
            // ConcreteProfile.
            ConcreteProfile.m_hDruklaag = Math.Min(ConcreteProfile.m_hDruklaag, ConcreteProfile.m_h - 10);

            if (ConcreteProfile.m_brandwerendheid != E_BRANDWERENDHEID.NVT)
            {
                BuildSectionContours(30, 40, AppConstants.Services.ProjectSettings.m_AnnexCode);
            }
            else
                BuildSectionContours(0, 0, AppConstants.Services.ProjectSettings.m_AnnexCode);

            if (bLabelAssen)
                BuildLayers(TopLoads);

            UpdateSectionProperties();

            int i;
            for (i = 0; i < TopLoads.Contours.Count; i++)
            {
                for (int k = 0; k < TopLoads.Contours[i].PointCount; k++)
                {
                    extentMinX = Math.Min(extentMinX, TopLoads.Contours[i].Points[k].X);
                    extentMaxX = Math.Max(extentMaxX, TopLoads.Contours[i].Points[k].X);
                    extentMinY = Math.Min(extentMinY, TopLoads.Contours[i].Points[k].Y);
                    extentMaxY = Math.Max(extentMaxY, TopLoads.Contours[i].Points[k].Y);
                }
            }

            double dbreedte, dhoogte, dhektgem, dxmax, dymax, dxmin, d_yhuid, d_ywap;

            dbreedte = (extentMaxX - extentMinX);
            dhoogte = (extentMaxY - extentMinY);
            // The mean of width and height sets all the offsets below, so the margins scale with
            // the section. Example: 300 by 500 gives 400, which puts dxmax 60 left of the contour,
            // dxmin 60 right of it and dymax 120 left of it.
            dhektgem = (dbreedte + dhoogte) / 2;

            dxmax = extentMinX - 0.15*dhektgem;
            dxmin = extentMaxX + 0.15*dhektgem;
            dymax = extentMinX - 0.3*dhektgem;
            d_yhuid = 0;
            d_ywap = 0;

            double dxhart, dyhart, dxkoord;

            // dxhart is measured from y = 0, while dyhart and dxkoord sit 10% and 20% of the mean
            // extent below the lowest contour point.
            dxhart = 0.1 * dhektgem;
            dyhart = extentMinY - 0.1 *dhektgem;
            dxkoord = extentMinY - 0.2 *dhektgem;

            double dsxkoord, dsykoord,dstotaly;

            // Pixel margins around the drawing are 30 left, 70 or 50 right, 20 top and 10 bottom.
            dsxkoord = 30;
            dsykoord = 70;
            dstotaly = 20;
            double dkmrand = 10;

            // With a topping, the right side holds two columns: the topping dimension at 30% and
            // the bar labels at 35% of the width past the contour. Without one, the labels move in
            // to 30% and the right margin shrinks to 50.
            if (ConcreteProfile.m_bDruklaag)
            {
                dsykoord = 70;
                d_yhuid = extentMaxX + 0.3 * dbreedte;
                d_ywap = extentMaxX + 0.35 * dbreedte;

            }
            else
            {
                dsykoord = 50;
                d_ywap = extentMaxX + 0.3 * dbreedte;
            }

            // From here the four bound fields no longer hold the contour box but the whole drawing
            // with its dimension lines and labels. The left edge is at dymax, the right edge 35%
            // of the width past the contour, the bottom at dxkoord, and the top at dxhart,
            // measured from y = 0 rather than from the highest contour point.
            extentMinX = dymax;
            extentMaxX += 0.35 * dbreedte;
            extentMinY = dxkoord;
            extentMaxY = dxhart;

            // Als beide dezelfde grootte hebben dan niks doen
            if (Math.Abs(extentMaxX - extentMinX) < 0.01 && Math.Abs(extentMaxY - extentMinY) < 0.01)
            {
                // Returns before sectionDrawer is created, so nothing is drawn.
                return;
            }

            // The scale is the smaller of the two fits, so the drawing fits both ways. An axis
            // with almost no extent is skipped and the other axis decides. Example: dX 400 minus
            // margins 30 and 70 leaves 300 px for 600 mm, giving 0.5 px/mm.
            if (Math.Abs( extentMaxX - extentMinX) > 0.01)
            {
                scale = Math.Min((dX - dsxkoord - dsykoord) / (extentMaxX - extentMinX), scale);
            }

            if ( Math.Abs(extentMaxY - extentMinY) > 0.01)
            {
                scale = Math.Min((dY - dstotaly - dkmrand) / (extentMaxY - extentMinY), scale);
            }

            // This happens when dX or dY is smaller than its margins, and nothing is drawn then.
            if (scale <= 0)
            {
                return;
            }

            // Maps the left extent onto the left margin and splits the leftover width evenly,
            // which centres the drawing. The y origin adds extentMaxY because screen y grows
            // downward. Example: 270 px free in y and an extent of 450 mm at 0.5 px/mm leave 45
            // px, so 22.5 px go above.
            this.originX = dsxkoord-extentMinX*scale + (dX-dsxkoord-dsykoord-(extentMaxX-extentMinX)*scale) /2.0;
            this.originY = dstotaly + extentMaxY *scale + (dY-dstotaly-dkmrand-(extentMaxY-extentMinY)*scale) /2.0;

            sectionDrawer = new ChartPainter(g);
            this.graphics = g;

            sectionDrawer.SetOrigin(originX, originY);
            sectionDrawer.SetScale(scale);

            sectionDrawer.SetNameFont(new Font(StringTable.GetFormat(62045), 8f, FontStyle.Regular));

            sectionDrawer.SetNameAlignment(StringAlignment.Near);
            sectionDrawer.SetCoordAlignment(StringAlignment.Center);

            // Teken contour


            PointF[] pts = new PointF[contourPartsACount];

            // Without fire resistance, contour A is hatched. With it, contour C is hatched and A
            // is drawn on top as a gray outline, dashed whenever C has points.
            if (ConcreteProfile.m_brandwerendheid == E_BRANDWERENDHEID.NVT)
            {

                for (i = 0; i < contourPartsACount; i++)
                {
                    pts[i].X = (float)contourPartsA[i].X;
                    // Contour y values are negated before drawing. Bars and the stirrup below get
                    // the same flip, so all of them must change together.
                    pts[i].Y = (float)contourPartsA[i].Y * (-1);
                }

                sectionDrawer.SetPenHatchBrush(Color.LightGray, Color.Gray, 45f);
                sectionDrawer.DrawHatchPolygon(pts, contourPartsACount, ChartPainter.DrawMode.Millimeter);
                sectionDrawer.DrawPolygon(pts, contourPartsACount, ChartPainter.DrawMode.Millimeter);

                // A topping 1 or less high is not drawn.
                if (ConcreteProfile.m_bDruklaag && ConcreteProfile.m_hDruklaag > 1)
                {
                    pts = new PointF[contourPartsBCount];
                    for (i = 0; i < contourPartsBCount; i++)
                    {
                        pts[i].X = (float)contourPartsB[i].X;
                        pts[i].Y = (float)contourPartsB[i].Y * (-1);
                    }

                    sectionDrawer.SetPenHatchBrush(Color.LightGray, Color.Gray, 45f);
                    sectionDrawer.DrawHatchPolygon(pts, contourPartsBCount, ChartPainter.DrawMode.Millimeter);
                    sectionDrawer.DrawPolygon(pts, contourPartsBCount, ChartPainter.DrawMode.Millimeter);
                }
            }
            else
            {
                int j;
                // When contour C is empty nothing is hatched, and A is drawn with a solid gray
                // line.
                if (contourPartsCCount > 0)
                {
                    pts = new PointF[contourPartsCCount];
                    for (j = 0; j < contourPartsCCount; j++)
                    {
                        pts[j].X = (float)contourPartsC[j].X;
                        pts[j].Y = (float)contourPartsC[j].Y * (-1);
                    }

                    sectionDrawer.SetPenHatchBrush(Color.LightGray, Color.Gray, 45f);
                    sectionDrawer.DrawHatchPolygon(pts, contourPartsCCount, ChartPainter.DrawMode.Millimeter);
                    sectionDrawer.DrawPolygon(pts, contourPartsCCount, ChartPainter.DrawMode.Millimeter);

                    if (ConcreteProfile.m_bDruklaag && ConcreteProfile.m_hDruklaag > 1)
                    {
                        pts = new PointF[bottomCount];
                        for (j = 0; j < bottomCount; j++)
                        {
                            pts[j].X = (float)bottomPoints[j].X;
                            pts[j].Y = (float)bottomPoints[j].Y * (-1);
                        }

                        sectionDrawer.SetPenHatchBrush(Color.LightGray, Color.Gray, 45f);
                        sectionDrawer.DrawHatchPolygon(pts, bottomCount, ChartPainter.DrawMode.Millimeter);
                        sectionDrawer.DrawPolygon(pts, bottomCount, ChartPainter.DrawMode.Millimeter);
                    }
                }

                Pen penGray = new Pen(Color.Gray, 1f);
                if (contourPartsCCount > 0)
                {
                    float[] dashValues = new float[] { 10, 3, 10, 3 };
                    penGray.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    penGray.DashPattern = dashValues;
                }

                sectionDrawer.SetPen(penGray);

                pts = new PointF[contourPartsACount];
                for (i = 0; i < contourPartsACount; i++)
                {
                    pts[i].X = (float)contourPartsA[i].X;
                    pts[i].Y = (float)contourPartsA[i].Y * (-1);
                }

                sectionDrawer.DrawPolygon(pts, contourPartsACount, ChartPainter.DrawMode.Millimeter);

                if (ConcreteProfile.m_bDruklaag && ConcreteProfile.m_hDruklaag > 1)
                {
                    pts = new PointF[contourPartsBCount];
                    for (j = 0; j < contourPartsBCount; j++)
                    {
                        pts[j].X = (float)contourPartsB[j].X;
                        pts[j].Y = (float)contourPartsB[j].Y * (-1);
                    }

                    sectionDrawer.DrawPolygon(pts, contourPartsBCount, ChartPainter.DrawMode.Millimeter);
                }
            }

            List<int> nDiameters = new List<int>();
            if (bTektGrenzen)
            {
                sectionDrawer.SetPenHatchBrush(Color.DarkGray, Color.Black, 45f);

                for (i = 0; i < TopLoads.Bars.Count; i++)
                {
                    if (!nDiameters.Contains(TopLoads.Bars[i].iDiam))
                    {
                        nDiameters.Add(TopLoads.Bars[i].iDiam);
                    }

                    // The radius comes from diam, while the grouping above uses iDiam.
                    sectionDrawer.DrawHatchCircle(TopLoads.Bars[i].X, (-1) * TopLoads.Bars[i].Y,
                        (double)TopLoads.Bars[i].diam / 2, ChartPainter.DrawMode.Millimeter);
                }
            }

            string strKoord;

            sectionDrawer.SetPen(new Pen(Color.DarkBlue, 2f));

            double dBreedte_Bovenflens, dHoogte_Bovenflens, dBreedte_Lijf_boven, dHoogte_Lijf_boven, dBreedte_Lijf_onder,
                dHoogte_Lijf_onder, dBreedte_Onderflens, dHoogte_Onderflens, hdruklaag, shear_left, shear_right;

            // The dBreedte_* locals take the m_h* values and the dHoogte_* locals take the m_b*
            // values. The dimension calls below lay dHoogte_* along x and dBreedte_* along y, so
            // keep these pairs together.
            dBreedte_Bovenflens = ConcreteProfile.m_h;
            dHoogte_Bovenflens = ConcreteProfile.m_b;
            dBreedte_Lijf_boven = ConcreteProfile.m_h1;
            dHoogte_Lijf_boven = ConcreteProfile.m_b1;
            dBreedte_Lijf_onder = ConcreteProfile.m_h2;
            dHoogte_Lijf_onder = ConcreteProfile.m_b2;
            dBreedte_Onderflens = ConcreteProfile.m_h3;
            dHoogte_Onderflens = ConcreteProfile.m_b3;
            shear_left = ConcreteProfile.m_h4;
            shear_right = ConcreteProfile.m_b4;
            hdruklaag = ConcreteProfile.m_hDruklaag;

            hoveredHandle = DragHandle.None;

            // Dimensions of corners a shape lacks are zeroed, so they add no notch and no
            // dimension line. The Inner cases flip the sign of one value, and that signed value
            // goes both into CProfdata and into the corner dimensions further down. AllCorners and
            // any shape not listed keep every value.
            switch (ConcreteProfile.m_shape)		//Bepaalde profieltypes forceren
            {
                case ProfileShape.Rectangle:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens = dHoogte_Lijf_onder =
                    dBreedte_Lijf_onder = dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.TopRight:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens =
                    dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.TopLeft:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens =
                    dHoogte_Lijf_onder = dBreedte_Lijf_onder = 0;
                    break;

                case ProfileShape.BottomRight:
                    shear_right = shear_left = dHoogte_Lijf_onder = dBreedte_Lijf_onder =
                        dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.BottomLeft:
                    dHoogte_Onderflens = dBreedte_Onderflens = dHoogte_Lijf_onder = dBreedte_Lijf_onder =
                        dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.TopBoth:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens = 0;
                    break;

                case ProfileShape.BottomBoth:
                    dHoogte_Lijf_onder = dBreedte_Lijf_onder = dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.RightBoth:
                    shear_right = shear_left = dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    break;

                case ProfileShape.LeftBoth:
                    dHoogte_Onderflens = dBreedte_Onderflens = dHoogte_Lijf_onder = dBreedte_Lijf_onder = 0;
                    break;

                case ProfileShape.TopRightInner:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens =
                    dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    dHoogte_Lijf_onder = -dHoogte_Lijf_onder;
                    break;

                case ProfileShape.TopLeftInner:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens =
                    dHoogte_Lijf_onder = dBreedte_Lijf_onder = 0;
                    dHoogte_Lijf_boven = -dHoogte_Lijf_boven;
                    break;

                case ProfileShape.BottomRightInner:
                    shear_right = shear_left = dHoogte_Lijf_onder = dBreedte_Lijf_onder =
                        dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    dHoogte_Onderflens = -dHoogte_Onderflens;
                    break;

                case ProfileShape.BottomLeftInner:
                    dHoogte_Onderflens = dBreedte_Onderflens = dHoogte_Lijf_onder = dBreedte_Lijf_onder =
                        dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    shear_right = -shear_right;
                    break;

                case ProfileShape.TopBothInner:
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens = 0;
                    dHoogte_Lijf_boven = -dHoogte_Lijf_boven;
                    dHoogte_Lijf_onder = -dHoogte_Lijf_onder;
                    break;

                case ProfileShape.BottomBothInner:
                    dHoogte_Lijf_onder = dBreedte_Lijf_onder = dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    dHoogte_Onderflens = -dHoogte_Onderflens;
                    shear_right = -shear_right;
                    break;

                case ProfileShape.RightBothInner:
                    shear_right = shear_left = dHoogte_Lijf_boven = dBreedte_Lijf_boven = 0;
                    dHoogte_Lijf_onder = -dHoogte_Lijf_onder;
                    dHoogte_Onderflens = -dHoogte_Onderflens;
                    break;

                case ProfileShape.LeftBothInner:
                    dHoogte_Onderflens = dBreedte_Onderflens = dHoogte_Lijf_onder = dBreedte_Lijf_onder = 0;
                    dHoogte_Lijf_boven = -dHoogte_Lijf_boven;
                    shear_right = -shear_right;
                    break;

                case ProfileShape.AllInner:
                    dHoogte_Lijf_boven = -dHoogte_Lijf_boven;
                    dHoogte_Lijf_onder = -dHoogte_Lijf_onder;
                    dHoogte_Onderflens = -dHoogte_Onderflens;
                    shear_right = -shear_right;
                    break;

                case ProfileShape.TopStep:
                    dBreedte_Bovenflens -= dBreedte_Lijf_boven;
                    dBreedte_Lijf_boven = -dBreedte_Lijf_boven;
                    dBreedte_Lijf_onder = dBreedte_Lijf_boven;
                    shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens = 0;
                    break;
            }

            if (ConcreteProfile.m_element == CoverMode.Beam)
            {
                double hdrlg_c_boven = ConcreteProfile.m_c_boven;
                double hdrlg_c_onder = ConcreteProfile.m_c_onder;
                double hdrlg_c_zijkant = ConcreteProfile.m_c_zijkant;
                // The stirrup size is the section less the covers. Example: h 500 with covers 30
                // and 35 gives 435; b 300 with side cover 25 on each side gives 250.
                double hdrlg_h = ConcreteProfile.m_h - hdrlg_c_boven - hdrlg_c_onder;
                double hdrlg_b = ConcreteProfile.m_b - hdrlg_c_zijkant - hdrlg_c_zijkant;

                double hdrlg_h1 = dBreedte_Lijf_boven;
                double hdrlg_h2 = dBreedte_Lijf_onder;
                double hdrlg_h3 = dBreedte_Onderflens;
                double hdrlg_h4 = shear_left;

                // For Inner shapes, the corner height passed to CProfdata is reduced by the top
                // and bottom cover as well.
                switch (ConcreteProfile.m_shape)
                {
                    case ProfileShape.TopRightInner:
                        hdrlg_h2 = dBreedte_Lijf_onder - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.TopLeftInner:
                        hdrlg_h1 = dBreedte_Lijf_boven - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.BottomRightInner:
                        hdrlg_h3 = dBreedte_Onderflens - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.BottomLeftInner:
                        hdrlg_h4 = shear_left - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.TopBothInner:
                        hdrlg_h1 = dBreedte_Lijf_boven - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h2 = dBreedte_Lijf_onder - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.BottomBothInner:
                        hdrlg_h3 = dBreedte_Onderflens - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h4 = shear_left - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.RightBothInner:
                        hdrlg_h2 = dBreedte_Lijf_onder - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h3 = dBreedte_Onderflens - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.LeftBothInner:
                        hdrlg_h1 = dBreedte_Lijf_boven - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h4 = shear_left - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.AllInner:
                        hdrlg_h1 = dBreedte_Lijf_boven - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h2 = dBreedte_Lijf_onder - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h3 = dBreedte_Onderflens - hdrlg_c_boven - hdrlg_c_onder;
                        hdrlg_h4 = shear_left - hdrlg_c_boven - hdrlg_c_onder;
                        break;

                    case ProfileShape.TopStep:
                        hdrlg_h += dBreedte_Lijf_boven;
                        hdrlg_h1 = -dBreedte_Lijf_boven;
                        hdrlg_h2 = dBreedte_Lijf_boven;
                        shear_right = shear_left = dHoogte_Onderflens = dBreedte_Onderflens = 0;
                        break;
                }

                CProfdata pCProfdata = new CProfdata(StringTable.GetFormat(178690), hdrlg_h, hdrlg_b, hdrlg_h1,
                    dHoogte_Lijf_boven, hdrlg_h2, dHoogte_Lijf_onder, hdrlg_h3, dHoogte_Onderflens,
                    hdrlg_h4, shear_right);

                ContourPoint[] pCPdataPoints = pCProfdata.Contour;
                int n_pc_dataPoints = pCProfdata.n_Contour;

                pts = new PointF[n_pc_dataPoints];
                // The stirrup line is drawn at 0.7 of its diameter in pixels. Example: 10 mm at
                // 0.5 px/mm draws 3.5 px wide.
                Single pen_diktef = (Single)(ConcreteProfile.m_bgldiam * scale * 0.7);

                sectionDrawer.SetPen(new Pen(Color.DarkBlue, pen_diktef));
                for (i = 0; i < n_pc_dataPoints; i++)
                {
                    pts[i].X = (float)pCPdataPoints[i].X;
                    // After the sign flip the stirrup is shifted by the top cover.
                    pts[i].Y = (float)pCPdataPoints[i].Y * (-1) + ConcreteProfile.m_c_boven;
                }

                sectionDrawer.DrawPolygon(pts, n_pc_dataPoints, ChartPainter.DrawMode.Millimeter);

                #region Uiterste locaties bgl bepalen

                // Two legs are the stirrup outline itself; only a higher count needs extra
                // vertical lines.
                if (ConcreteProfile.m_bgl_nsneden > 2)
                {
                    double xmin, xmax, ymin, ymax;

                    // These sentinels assume stirrup coordinates lie within ±99999.
                    xmin = 99999;
                    xmax = -99999;
                    ymin = 99999;
                    ymax = -99999;

                    for (int j = 0; j < n_pc_dataPoints; j++)
                    {
                        xmin = Math.Min(pCPdataPoints[j].X, xmin);
                        xmax = Math.Max(pCPdataPoints[j].X, xmax);
                        ymin = Math.Min((-1) * pCPdataPoints[j].Y + ConcreteProfile.m_c_boven, ymin);
                        ymax = Math.Max((-1) * pCPdataPoints[j].Y + ConcreteProfile.m_c_boven, ymax);
                    }

                    double ytop, dWidth, locxlinks, locxrechts;
                    int z;

                    // Each inner leg z from 2 to n-1 uses the narrowest of the widths probed at a
                    // quarter, half and three quarters of m_h.
                    for (z = 2; z < ConcreteProfile.m_bgl_nsneden; z++)
                    {
                        ContourOffsetter cPD = new ContourOffsetter();
                        ytop = -ConcreteProfile.m_h * 0.25;
                        cPD.FindExtremes(profileData.Contour, profileData.n_Contour, ytop,
                            out dWidth, out locxlinks, out locxrechts);
                        double widthmin = dWidth;
                        double xlinks = locxlinks;
                        double xrechts = locxrechts;

                        ytop = -ConcreteProfile.m_h * 0.5;
                        cPD.FindExtremes(profileData.Contour, profileData.n_Contour, ytop,
                            out dWidth, out locxlinks, out locxrechts);

                        if (dWidth < widthmin)
                        {
                            widthmin = dWidth;
                            xlinks = locxlinks;
                            xrechts = locxrechts;
                        }

                        ytop = -ConcreteProfile.m_h * 0.75;
                        cPD.FindExtremes(profileData.Contour, profileData.n_Contour, ytop,
                            out dWidth, out locxlinks, out locxrechts);

                        if (dWidth < widthmin)
                        {
                            widthmin = dWidth;
                            xlinks = locxlinks;
                            xrechts = locxrechts;
                        }


                        // Legs are spread evenly between the two outer sides. Example: 4 legs from
                        // -100 to 100 give a step of 66.7, so z = 2 and 3 land at -33.3 and 33.3.
                        double dxsnede = xlinks + (xrechts - xlinks) / (ConcreteProfile.m_bgl_nsneden - 1) * (z - 1);

                        sectionDrawer.DrawLine(dxsnede, ymin, dxsnede, ymax, ChartPainter.DrawMode.Millimeter);
                    }
                }
                #endregion
            }

            DrawDimension(-dHoogte_Bovenflens / 2, dxkoord, dHoogte_Bovenflens / 2, dxkoord, DragHandle.Width);

            DrawDimension(dymax, 0, dymax, -dBreedte_Bovenflens, DragHandle.Height, LabelSide.Left);

            if (ConcreteProfile.m_bDruklaag)
                DrawDimension(d_yhuid, 0, d_yhuid, -hdruklaag, DragHandle.CompressionLayer, LabelSide.Left);

            List<double> yloc_bgl = new List<double>();
            double yloc = 0;
            int count = 0;
            double hulpdbl;
            // One label is written per diameter in nDiameters, and that list is only filled when
            // bTektGrenzen is true, so without it no bar labels appear. Each label sits at the y
            // of the last bar of that diameter, because yloc is overwritten on every match.
            while (count < nDiameters.Count)
            {
                yloc = 0;
                List<ReinforcementBar> pWapenData = new List<ReinforcementBar>();
                for (i = 0; i < TopLoads.Bars.Count; i++)
                {
                    if (TopLoads.Bars[i].iDiam == nDiameters[count])
                    {
                        yloc = TopLoads.Bars[i].Y;
                        if (!yloc_bgl.Contains(yloc))
                        {
                            yloc_bgl.Add(yloc);
                        }

                        // Entries merge on diameter and spacing only. m_type is not compared, so
                        // the first entry's type is kept for the merged count.
                        bool bAlReedsToegevoegd = false;
                        for (int j = 0; j < pWapenData.Count; j++)
                        {
                            if (pWapenData[j].diam == TopLoads.Bars[i].diam)
                            {
                                if (pWapenData[j].m_spacing == TopLoads.Bars[i].m_spacing)
                                {
                                    pWapenData[j].m_quantity++;
                                    bAlReedsToegevoegd = true;
                                    break;
                                }
                            }
                        }
                        if (!bAlReedsToegevoegd)
                        {
                            // new one
                            ReinforcementBar pHulpWapenData = new ReinforcementBar(1, (int)TopLoads.Bars[i].diam);
                            pHulpWapenData.m_spacing = TopLoads.Bars[i].m_spacing;
                            pHulpWapenData.m_type = TopLoads.Bars[i].m_type;
                            pHulpWapenData.m_repeats = TopLoads.Bars[i].m_repeats;
                            pWapenData.Add(pHulpWapenData);
                        }
                    }
                }

                // Repeated groups of the same diameter are folded into the earlier entry by adding
                // m_repeats. The break stops after one partner per entry, so each entry absorbs at
                // most one later match.
                for (int aa = 0; aa < pWapenData.Count; aa++)
                {
                    if (pWapenData[aa].m_type == LoadType.Repeated)
                    {
                        for (int bb = aa + 1; bb < pWapenData.Count; bb++)
                        {
                            if (pWapenData[bb].m_type == LoadType.Repeated)
                            {
                                if (pWapenData[aa].diam == pWapenData[bb].diam)
                                {
                                    pWapenData[aa].m_repeats += pWapenData[bb].m_repeats;
                                    pWapenData.RemoveAt(bb);
                                    break;
                                }
                            }
                        }
                    }
                }

                if (pWapenData.Count > 0)
                {
                    string quantity = "";
                    
                    for (int z = 0; z < pWapenData.Count; z++)
                    {
                        if (pWapenData[z].m_type == LoadType.Bar)
                        {
                            quantity += string.Format(StringTable.GetFormat(186372), pWapenData[z].m_quantity, 'Ø', pWapenData[z].diam);
                        }
                        else if (pWapenData[z].m_type == LoadType.Stud)
                        {
                            quantity += string.Format(StringTable.GetFormat(186391), 'Ø', pWapenData[z].diam, pWapenData[z].m_spacing);
                        }
                        else if (pWapenData[z].m_type == LoadType.Repeated)
                        {
                            quantity += string.Format(StringTable.GetFormat(186412), pWapenData[z].m_repeats);
                        }

                        if (z < pWapenData.Count - 1)
                            quantity += StringTable.GetFormat(41730);
                    }

                    strKoord = quantity;

                    SizeF sizef = g.MeasureString(strKoord, sectionDrawer.CoordFont);

                    if (strKoord.Length > 5)		// Minder dan 5 tekens dan breedte negeren
                        sectionDrawer.DrawCenteredName(d_ywap - sizef.Width, -yloc, ChartPainter.DrawMode.Point, strKoord);
                    else
                        sectionDrawer.DrawCenteredName(d_ywap, -yloc, ChartPainter.DrawMode.Point, strKoord);
                }

                count++;
            }
            yloc_bgl.Sort();
            double maxdyloc = -ConcreteProfile.m_h / 2;
            double maxdifloc = -999999;

            // The stirrup label goes midway into the largest gap between the sorted distinct bar
            // levels. With fewer than two levels it stays at -m_h / 2. Example: levels -460, -400
            // and -40 give gaps of 60 and 360, so the label sits at -220.
            for (int a = 0; a < yloc_bgl.Count - 1; a++)
            {
                if (Math.Abs(yloc_bgl[a] - yloc_bgl[a + 1]) > maxdifloc)
                {
                    maxdifloc = Math.Abs(yloc_bgl[a] - yloc_bgl[a + 1]);
                    maxdyloc = (yloc_bgl[a] + yloc_bgl[a + 1]) / 2;
                }
            }

            double bgldiam = ConcreteProfile.m_bgldiam;
            string strWap = ConcreteProfile.m_wap;
            int nSneden = ConcreteProfile.m_bgl_nsneden;
            // TryParseRange writes into bgldiam and hulpdbl, and the label is drawn only when
            // m_wap parses.
            if (AppConstants.Services.ValueParser.TryParseRange(strWap, out bgldiam, out hulpdbl))
            {
                string strAantalStaven = string.Format(StringTable.GetFormat(186429), 'Ø', strWap, nSneden,
                    AppConstants.Services.Strings.Get(459));
                sectionDrawer.DrawCenteredName(d_ywap, -maxdyloc, ChartPainter.DrawMode.Point, strAantalStaven);
            }

            double bob1dw1 = 0;
            // Restores the stirrup diameter that the parse above may have overwritten, before it
            // sets the bar positions.
            bgldiam = ConcreteProfile.m_bgldiam;
            double dAfstLngWap = 0;

            if (ConcreteProfile.m_wap_boven.Length > 0)
            {
                List<ReinforcementBar> strArrBovenWap = ParseBarGroups(ConcreteProfile.m_wap_boven);
                bob1dw1 = 0;

                for (int aa = 0; aa < strArrBovenWap.Count; aa++)
                    bob1dw1 = Math.Max(bob1dw1, strArrBovenWap[aa].diam);

                // Centre of the top bar layer: cover, stirrup and half the largest bar down from
                // the top. Example: cover 30, stirrup 10 and largest bar 20 give -50.
                dAfstLngWap = -ConcreteProfile.m_c_boven - bgldiam - (double)bob1dw1 / 2.0f;
            }

            // If m_wap_boven is empty, dAfstLngWap is still 0 and this dimension starts at the top
            // face.
            if (ConcreteProfile.m_bwap_boven2de)
            {
                double dltot = dAfstLngWap - ConcreteProfile.m_afst_boven2de;
                DrawDimension(0, dAfstLngWap, 0, dltot, DragHandle.TopSecondSpacing, LabelSide.Left);
            }

            if (ConcreteProfile.m_wap_onder.Length > 0)
            {
                List<ReinforcementBar> strArrOnderwap = ParseBarGroups(ConcreteProfile.m_wap_onder);
                double hoogte = ConcreteProfile.m_h;
                bob1dw1 = 0;
                for (int aa = 0; aa < strArrOnderwap.Count; aa++)
                {
                    bob1dw1 = Math.Max(bob1dw1, strArrOnderwap[aa].diam);
                }

                // Example: h 500, cover 35, stirrup 10 and largest bar 25 give -500 + 35 + 10 +
                // 12.5 = -442.5.
                dAfstLngWap = -hoogte + ConcreteProfile.m_c_onder + bgldiam + (double)bob1dw1 / 2.0f;
            }

            // When m_wap_onder is empty, dAfstLngWap still holds the top-layer value or 0, and the
            // dimension starts from there.
            if (ConcreteProfile.m_bwap_onder2de)
            {
                double dltot = dAfstLngWap + ConcreteProfile.m_afst_onder2de;
                DrawDimension(0, dAfstLngWap, 0, dltot, DragHandle.BottomSecondSpacing, LabelSide.Left);
            }

            switch (ConcreteProfile.m_shape)
            {
                case ProfileShape.TopLeft:
                case ProfileShape.TopBoth:
                case ProfileShape.LeftBoth:
                case ProfileShape.AllCorners:
                case ProfileShape.TopLeftInner:
                case ProfileShape.TopBothInner:
                case ProfileShape.LeftBothInner:
                case ProfileShape.AllInner:
                case ProfileShape.TopStep:
                    DrawDimension(-dHoogte_Bovenflens / 2, dxhart, -dHoogte_Bovenflens / 2 + dHoogte_Lijf_boven, dxhart, DragHandle.Width1);
                    DrawDimension(dxmax, 0, dxmax, -dBreedte_Lijf_boven, DragHandle.Height1, LabelSide.Left);
                    break;
            }

            switch (ConcreteProfile.m_shape)
            {
                case ProfileShape.TopRight:
                case ProfileShape.TopBoth:
                case ProfileShape.RightBoth:
                case ProfileShape.AllCorners:
                case ProfileShape.TopRightInner:
                case ProfileShape.TopBothInner:
                case ProfileShape.RightBothInner:
                case ProfileShape.AllInner:
                    DrawDimension(dHoogte_Bovenflens / 2, dxhart, dHoogte_Bovenflens / 2 - dHoogte_Lijf_onder, dxhart, DragHandle.Width2);
                    DrawDimension(dxmin, 0, dxmin, -dBreedte_Lijf_onder, DragHandle.Height2, LabelSide.Right);
                    break;
                case ProfileShape.TopStep:
                    DrawDimension(dHoogte_Bovenflens / 2, dxhart, dHoogte_Bovenflens / 2 - dHoogte_Lijf_onder, dxhart, DragHandle.Width2);
                    break;
            }

            switch (ConcreteProfile.m_shape)
            {
                case ProfileShape.BottomRight:
                case ProfileShape.BottomBoth:
                case ProfileShape.RightBoth:
                case ProfileShape.AllCorners:
                case ProfileShape.BottomRightInner:
                case ProfileShape.BottomBothInner:
                case ProfileShape.RightBothInner:
                case ProfileShape.AllInner:
                    DrawDimension(dHoogte_Bovenflens / 2, dyhart, dHoogte_Bovenflens / 2 - dHoogte_Onderflens, dyhart, DragHandle.Width3);
                    DrawDimension(dxmin, -dBreedte_Bovenflens, dxmin, -dBreedte_Bovenflens + dBreedte_Onderflens, DragHandle.Height3, LabelSide.Right);
                    break;
            }

            switch (ConcreteProfile.m_shape)
            {
                case ProfileShape.BottomLeft:
                case ProfileShape.BottomBoth:
                case ProfileShape.LeftBoth:
                case ProfileShape.AllCorners:
                case ProfileShape.BottomLeftInner:
                case ProfileShape.BottomBothInner:
                case ProfileShape.LeftBothInner:
                case ProfileShape.AllInner:
                    DrawDimension(-dHoogte_Bovenflens / 2, dyhart, -dHoogte_Bovenflens / 2 + shear_right, dyhart, DragHandle.Width4);
                    DrawDimension(dxmax, -dBreedte_Bovenflens, dxmax, -dBreedte_Bovenflens + shear_left, DragHandle.Height4, LabelSide.Left);
                    break;
            }

            // The watermark appears only on draft prints outside Active mode, centred on the
            // repurposed extents. Alpha 75 keeps it translucent.
            if (currentDrawMode != DrawMode.Active
                && AppConstants.Services.ActiveCheckMode == CheckMode.Draft)
            {
                PointF startPoint = new PointF();
                SolidBrush sBrush = new System.Drawing.SolidBrush(Color.FromArgb(75, Color.DarkBlue));
                Font font = new System.Drawing.Font(StringTable.GetFormat(186355), 20, System.Drawing.FontStyle.Bold);
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Center;
                String strDrm = AppConstants.Services.Strings.Get(317);

                // Uses the same mapping as the origin: x adds the scaled midpoint and y subtracts
                // it.
                startPoint.X = (float)(originX
                    + ((extentMaxX + extentMinX) / 2.0f) * scale);
                startPoint.Y = (float)(originY
                    - ((extentMaxY + extentMinY) / 2.0f) * scale);

                g.DrawString(strDrm, font, sBrush, startPoint, stringFormat);
            }
        }
    }
}
