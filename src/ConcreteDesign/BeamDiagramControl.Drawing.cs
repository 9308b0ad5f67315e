using System;
using BeamConnection = GalveZo.Module210;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using UtlLibrary;
using GalveZo;

namespace ConcreteDesign
{
    public partial class BeamDiagramControl : XtraUserControl
    {
        /// <summary>
        /// Draws the main girder with the right beam, and the left beam for coupling plates. It
        /// then draws a detail view of each plate beside the elevation with bolt dimensions and
        /// clash marks. It posts notes when the edge distance or pitch is out of range.
        /// </summary>
        private void DrawConnection(Graphics g, double w, double h, double areaWidth, double areaHeight, DrawMode drawMode) {
            MainForm mainForm = AppConstants.MainForm;
            BeamConnection model = Model;
            Canvas = new ChartPainter(g);
            // mainForm gets the same canvas, mode, scale and origin as the local painter, and is
            // updated again whenever the origin moves below.
            mainForm.Canvas = Canvas;
            mode = mainForm.Mode = drawMode;
            Pen pn1 = new Pen(Brushes.DarkBlue, mode == DrawMode.Active ? 1.5f : 1.2f);
            Pen pn2 = new Pen(Brushes.DarkBlue, 1f);
            Pen pn4black = new Pen(Color.Black, 0f);
            // A 30-5-10-5 dash gives a long-short line for reference lines; the 10-5 pattern below
            // is used for hidden edges.
            float[] pn4black_dsh_ptrn = { 30f, 5f, 10f, 5f };
            pn4black.DashStyle = DashStyle.Dash;
            pn4black.DashPattern = pn4black_dsh_ptrn;
            Pen pn4darkblue = new Pen(Color.DarkBlue, 0f);
            float[] pn4darkblue_dsh_ptrn = { 10f, 5f, 10f, 5f };
            pn4darkblue.DashStyle = DashStyle.Dash;
            pn4darkblue.DashPattern = pn4darkblue_dsh_ptrn;
            graphics = mainForm.Canvas2 = g;
            // Clears the hover state on every redraw.
            mainForm.HoveredLabel = DragHandle.None;

            IProfile mainProfile = model.m_prof, rightProfile = model.m_ligger_rechts.m_prof, leftProfile = model.m_ligger_links.m_prof;
            LiggerD right = model.m_ligger_rechts, left = model.m_ligger_links;
            double rightPlateThickness = right.m_tplaat, leftPlateThickness = left.m_tplaat, rightGap = right.m_spleet, leftGap = left.m_spleet;
            // The beam is drawn its own height plus a quarter of the main height long. Example:
            // 300 + 400 / 4 = 400.
            double rightLength = rightProfile.m_h + mainProfile.m_h / 4, rightHeight = rightProfile.m_h, rightFlange = rightProfile.m_tf1;
            double leftLength = leftProfile.m_h + mainProfile.m_h / 4, leftHeight = leftProfile.m_h, leftFlange = leftProfile.m_tf1;
            double halfMainHeight = mainProfile.m_h / 2;

            bool coupling = false;
            if (model.m_type_verbinding == ConnectionType2.CouplingPlates
                || model.m_type_verbinding == ConnectionType2.HangingCouplingPlates
                || model.m_type_verbinding == ConnectionType2.ShortenedCouplingPlates)
                coupling = true; // coupling plates
            bool hanging = false;
            if (model.m_type_verbinding == ConnectionType2.HangingBeam
                || model.m_type_verbinding == ConnectionType2.HangingCouplingPlates)
                hanging = true; // hanging connection

            if (!coupling) { // single beam
                minX = -mainProfile.m_h / 2;
                // The second m_bplaat leaves room right of the beam for the detail view, which is
                // later placed past the plate and beam plus one m_bplaat.
                maxX = mainProfile.m_h / 2 + rightPlateThickness + rightLength + right.m_bplaat + right.m_bplaat;
                minY = -right.m_prof.m_h - mainProfile.m_h / 2;
                maxY = halfMainHeight;
            }
            else { // coupling plates
                minX = -mainProfile.m_h / 2 - leftPlateThickness - leftLength - left.m_bplaat - left.m_bplaat;
                if (mode == DrawMode.Active) {
                    maxX = mainProfile.m_h / 2 + rightPlateThickness + rightLength + right.m_bplaat + right.m_bplaat;
                }
                else {
                    // Outside active mode the right side reserves 1.5 plate widths instead of one.
                    maxX = mainProfile.m_h / 2 + rightPlateThickness + rightLength + right.m_bplaat + 1.5d * right.m_bplaat;
                }
                minY = -Math.Max(right.m_prof.m_h, left.m_prof.m_h) - mainProfile.m_h / 2;
                // Lowers minY to the bottom of the left plate, -(plateTop + m_hplaat) - main
                // height / 2, when that plate reaches below the deepest beam.
                minY = Math.Min(minY, -left.m_hplaat - left.ShearEdgeDistance + left.BoltSpacings[0] - mainProfile.m_h / 2);
                maxY = halfMainHeight;
            }

            double marginLeft = 20, marginRight = 40, marginTop = 60, marginBottom = 60, spacing = 15;
            if (mode != DrawMode.Active) {
                marginLeft *= 0.5; marginRight *= 0.5; marginTop *= 0.5; marginBottom *= 0.5;
                // Outside active mode margins and symbol sizes shrink, so the same drawing fits a
                // smaller area.
                totalWidth *= 0.7f;
                overhang *= 0.7f;
            }
            if (!coupling)
                scale = (areaWidth - marginLeft - marginRight - spacing) / (maxX - minX);
            else
                scale = (areaWidth - marginLeft - marginRight - 2.2 * spacing) / (maxX - minX);
            // Takes whichever of the width fit and the height fit is smaller, so the whole drawing
            // fits both ways. Example: 800 px wide, margins 20 + 40, spacing 15 gives 725 px; over
            // a 1450 mm extent that is 0.5 px per mm.
            scale = Math.Min(scale, (areaHeight - marginTop - marginBottom - spacing) / (maxY - minY));
            // Centres the scaled extent in the space left over after the margins. Screen y grows
            // downward, so originY is measured from maxY.
            originX = marginLeft - minX * scale + (areaWidth - marginLeft - marginRight - (maxX - minX) * scale) / 2;
            originY = marginTop + maxY * scale + (areaHeight - marginTop - marginBottom - (maxY - minY) * scale) / 2;
            double baseOriginX = originX;
            mainForm.Scale = scale;
            mainForm.OriginX = originX;
            mainForm.OriginY = originY;
            Canvas.SetOrigin(originX, originY);
            Canvas.SetScale(scale);

            // main section
            double sectionWidth, sectionDepth;
            double bottom = minY;
            double top = halfMainHeight;
            double dimX, dimY;
            // For a hanging connection the main section shows its flange width across; otherwise
            // its height runs across the page.
            if (hanging) {
                sectionWidth = mainProfile.m_b1; sectionDepth = mainProfile.m_h;
            }
            else {
                sectionWidth = mainProfile.m_h; sectionDepth = mainProfile.m_b1;
            }
            double flange = mainProfile.m_tf1;
            double web = mainProfile.m_tw;
            if (hanging) {
                // Only the band from y = 0 to the beam height is dashed, because the connected
                // beam covers that part of the outline.
                Canvas.DrawLine(-sectionWidth / 2, -top, -sectionWidth / 2, 0, ChartPainter.DrawMode.Normal);
                if (coupling) {
                    Canvas.DrawLine(-sectionWidth / 2, -top, -sectionWidth / 2, 0, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-sectionWidth / 2, left.m_prof.h, -sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
                    Canvas.SetPen(pn4darkblue);
                    Canvas.DrawLine(-sectionWidth / 2, 0, -sectionWidth / 2, left.m_prof.h, ChartPainter.DrawMode.Normal);
                    Canvas.SetPen(pn1);
                }
                else {
                    Canvas.DrawLine(-sectionWidth / 2, -top, -sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
                }
                Canvas.SetColor(Color.LightSteelBlue);
                Canvas.FillRectangle(0, -(top + bottom) / 2, web, top - bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(-web / 2, -top, -web / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(web / 2, -top, web / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionWidth / 2, -top, sectionWidth / 2, 0, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionWidth / 2, right.m_prof.h, sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.SetPen(pn4darkblue);
                Canvas.DrawLine(sectionWidth / 2, 0, sectionWidth / 2, right.m_prof.h, ChartPainter.DrawMode.Normal);
                Canvas.SetPen(pn1);
            }
            else {
                Canvas.DrawLine(-sectionWidth / 2, -top, -sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(-sectionWidth / 2 + flange, -top, -sectionWidth / 2 + flange, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionWidth / 2 - flange, -top, sectionWidth / 2 - flange, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionWidth / 2, -top, sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
            }
            // base lines
            Canvas.SetPen(pn4black);
            // Reference lines run 20 percent past each side of the section.
            Canvas.DrawLine(-1.2 * sectionWidth / 2, -top, 1.2 * sectionWidth / 2, -top, ChartPainter.DrawMode.Normal);
            Canvas.DrawLine(-1.2 * sectionWidth / 2, -bottom, 1.2 * sectionWidth / 2, -bottom, ChartPainter.DrawMode.Normal);
            Canvas.SetPen(new Pen(Color.DarkBlue, 1f));
            Canvas.SetAlignment(StringAlignment.Center);
            Canvas.SetLineAlignment(StringAlignment.Center);
            mainForm.DrawLabel(0, top + sectionWidth / 8, DragHandle.MainProfileLabel, mainProfile.m_desc);

            // right beam
            double plateTop = right.ShearEdgeDistance - right.BoltSpacings[0];
            Canvas.SetPen(new Pen(Color.DarkBlue, 1f));
            // The plate bears on the section face, or on the web face when hanging.
            double plateX = sectionWidth / 2;
            if (hanging)
                plateX = web / 2;
            if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                Canvas.DrawLine(plateX, plateTop, plateX + rightPlateThickness, plateTop, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, plateTop, plateX + rightPlateThickness, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, plateTop + right.m_hplaat, plateX, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX, plateTop, plateX, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                // Dimensions are placed one eighth of the section width below the beam bottom; y
                // is negated because the dimension routine uses upward y.
                dimY = -plateTop - right.m_prof.m_h - sectionWidth / 8;
                mainForm.DrawDimension2(plateX, dimY, plateX + rightPlateThickness, dimY, DragHandle.RightPlateThickness, ArrowKind.Left2);
            }
            else if (model.m_type_dwarskrachtverbinding == ShearConnectionType.FinPlate) {
                Canvas.DrawLine(plateX, plateTop, plateX + right.m_bplaat, plateTop, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + right.m_bplaat, plateTop, plateX + right.m_bplaat, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + right.m_bplaat, plateTop + right.m_hplaat, plateX, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX, plateTop, plateX, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
                dimY = -plateTop - right.m_prof.m_h - sectionWidth / 8;
                mainForm.DrawDimension2(plateX, dimY, plateX + rightGap, dimY, DragHandle.RightGap, ArrowKind.Left2);
            }
            double offset = 0;
            if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                // offset is zero here, so the beam flange lines stay horizontal.
                Canvas.DrawLine(plateX + rightPlateThickness, 0, plateX + rightPlateThickness + rightLength, -offset, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, rightFlange, plateX + rightPlateThickness + rightLength, -offset + rightFlange, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, rightHeight - rightFlange, plateX + rightPlateThickness + rightLength, -offset + rightHeight - rightFlange, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, rightHeight, plateX + rightPlateThickness + rightLength, -offset + rightHeight, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightPlateThickness, 0, plateX + rightPlateThickness, rightHeight, ChartPainter.DrawMode.Normal);
            }
            else {
                Canvas.DrawLine(plateX + rightGap, 0, plateX + rightGap + rightLength, -offset, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightGap, rightFlange, plateX + rightGap + rightLength, -offset + rightFlange, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightGap, rightHeight - rightFlange, plateX + rightGap + rightLength, -offset + rightHeight - rightFlange, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightGap, rightHeight, plateX + rightGap + rightLength, -offset + rightHeight, ChartPainter.DrawMode.Normal);
                // For a fin plate the beam end is solid above and below the plate and dashed where
                // the plate lies in front of it.
                Canvas.DrawLine(plateX + rightGap, 0, plateX + rightGap, plateTop, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(plateX + rightGap, plateTop + right.m_hplaat, plateX + rightGap, rightHeight, ChartPainter.DrawMode.Normal);
                Canvas.SetPen(pn4darkblue);
                Canvas.DrawLine(plateX + rightGap, plateTop, plateX + rightGap, plateTop + right.m_hplaat, ChartPainter.DrawMode.Normal);
            }
            Canvas.SetPen(new Pen(Color.DarkBlue, 1f));

            // Pixel sizes are reset on every call before the 0.75 reduction, so they never shrink
            // cumulatively.
            halfWidth = 55f;
            height = 2f;
            innerHalfWidth = 12f;
            innerHeight = 8f;
            symbolLength = 40f;
            if (mode != DrawMode.Active) {
                halfWidth *= 0.75f;
                height *= 0.75f;
                innerHalfWidth *= 0.75f;
                innerHeight *= 0.75f;
                symbolLength *= 0.75f;
            }

            // shear force right
            StringFormat format = new StringFormat();
            double forceY = -rightHeight / 2;
            double forceX = 1.5 * sectionWidth / 2;
            // The label is drawn at zero force in active mode too, so its drag handle stays
            // reachable. Only the magnitude is shown.
            if (Math.Abs(model.m_VEdr) > 0 || mode == DrawMode.Active) {
                Canvas.SetColor(Color.Black);
                string rightForceText = string.Format(StringTable.GetString(322913), Math.Abs(model.m_VEdr));
                format.Alignment = StringAlignment.Near;
                // innerHeight is in pixels; dividing by scale turns it into drawing units.
                mainForm.DrawLabel(forceX + innerHeight / scale, forceY, DragHandle.RightShearForce, rightForceText, format);
                DrawSectionShape(forceX, rightHeight / 2 + halfWidth / 2f / scale, -90);
            }
            Canvas.SetColor(Color.Black);
            Canvas.SetPen(pn4black);
            if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                // Cut line at the beam end, extending 10 percent of the beam height above and
                // below it.
                Canvas.DrawLine(plateX + rightPlateThickness + rightLength, -offset - 0.1 * rightHeight, plateX + rightPlateThickness + rightLength, -offset + 1.1 * rightHeight, ChartPainter.DrawMode.Normal);
            }
            else {
                Canvas.DrawLine(plateX + rightGap + rightLength, -offset - 0.1 * rightHeight, plateX + rightGap + rightLength, -offset + 1.1 * rightHeight, ChartPainter.DrawMode.Normal);
            }
            format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            offset = 0;
            mainForm.DrawLabel(plateX + rightPlateThickness + rightLength / 2, offset - rightHeight / 4, DragHandle.RightProfileLabel, right.m_prof.m_desc, format);

            // bolt rows right
            double lineLength = model.m_prof.m_tf1 + rightPlateThickness + 40;
            double pos = right.ShearEdgeDistance;
            if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                Canvas.SetPen(new Pen(Color.DarkRed, 2f));
                Canvas.DrawLine(plateX - lineLength / 2, right.ShearEdgeDistance, plateX + lineLength / 2, right.ShearEdgeDistance, ChartPainter.DrawMode.Normal);
                // Row 0 is drawn before the loop. With one row or fewer only that line appears,
                // and BoltSpacings must hold at least m_nboutrijen entries.
                for (int i = 1; i < right.m_nboutrijen; i++) {
                    Canvas.DrawLine(plateX - lineLength / 2, pos + right.BoltSpacings[i], plateX + lineLength / 2, pos + right.BoltSpacings[i], ChartPainter.DrawMode.Normal);
                    pos += right.BoltSpacings[i];
                }
            }

            if (coupling) { // left beam
                mainForm.OriginX = originX;
                mainForm.OriginY = originY;
                // The left side shares the elevation origin and is mirrored by negating x.
                Canvas.SetOrigin(originX, originY);
                plateTop = left.ShearEdgeDistance - left.BoltSpacings[0];
                Canvas.SetPen(new Pen(Color.DarkBlue, 1f));
                if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                    Canvas.SetPen(new Pen(Color.DarkBlue, 1f));
                    Canvas.DrawLine(-plateX, plateTop, -plateX - leftPlateThickness, plateTop, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, plateTop, -plateX - leftPlateThickness, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, plateTop + left.m_hplaat, -plateX, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX, plateTop, -plateX, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    dimY = -plateTop - left.m_prof.m_h - sectionWidth / 8;
                    mainForm.DrawDimension2(-plateX, dimY, -plateX - leftPlateThickness, dimY, DragHandle.LeftPlateThickness, ArrowKind.Right2);
                }
                else if (model.m_type_dwarskrachtverbinding == ShearConnectionType.FinPlate) {
                    Canvas.DrawLine(-plateX, plateTop, -plateX - left.m_bplaat, plateTop, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - left.m_bplaat, plateTop, -plateX - left.m_bplaat, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - left.m_bplaat, plateTop + left.m_hplaat, -plateX, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX, plateTop, -plateX, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                    dimY = -plateTop - left.m_prof.m_h - sectionWidth / 8;
                    mainForm.DrawDimension2(-plateX, dimY, -plateX - leftGap, dimY, DragHandle.LeftGap, ArrowKind.Left2);
                }
                offset = 0;
                if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                    Canvas.DrawLine(-plateX - leftPlateThickness, 0, -plateX - leftPlateThickness - leftLength, -offset, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, leftFlange, -plateX - leftPlateThickness - leftLength, -offset + leftFlange, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, leftHeight - leftFlange, -plateX - leftPlateThickness - leftLength, -offset + leftHeight - leftFlange, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, leftHeight, -plateX - leftPlateThickness - leftLength, -offset + leftHeight, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftPlateThickness, 0, -plateX - leftPlateThickness, leftHeight, ChartPainter.DrawMode.Normal);
                }
                else {
                    Canvas.DrawLine(-plateX - leftGap, 0, -plateX - leftGap - leftLength, -offset, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftGap, leftFlange, -plateX - leftGap - leftLength, -offset + leftFlange, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftGap, leftHeight - leftFlange, -plateX - leftGap - leftLength, -offset + leftHeight - leftFlange, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftGap, leftHeight, -plateX - leftGap - leftLength, -offset + leftHeight, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftGap, 0, -plateX - leftGap, plateTop, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-plateX - leftGap, plateTop + left.m_hplaat, -plateX - leftGap, leftHeight, ChartPainter.DrawMode.Normal);
                    Canvas.SetPen(pn4darkblue);
                    Canvas.DrawLine(-plateX - leftGap, plateTop, -plateX - leftGap, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                }
                Canvas.SetPen(new Pen(Color.DarkBlue, 1f));

                // shear force left
                forceY = -leftHeight / 2;
                forceX = -1.5 * sectionWidth / 2;
                if (Math.Abs(model.m_VEdl) > 0 || mode == DrawMode.Active) {
                    format = new StringFormat();
                    format.Alignment = StringAlignment.Far;
                    Canvas.SetColor(Color.Black);
                    string leftForceText = string.Format(StringTable.GetString(322913), Math.Abs(model.m_VEdl));
                    mainForm.DrawLabel(forceX - innerHeight / scale, forceY, DragHandle.LeftShearForce, leftForceText, format);
                    DrawSectionShape(forceX, leftHeight / 2 + halfWidth / 2f / scale, -90);
                }
                Canvas.SetColor(Color.Black);
                Canvas.SetPen(pn4black);
                if (model.m_type_dwarskrachtverbinding == ShearConnectionType.EndPlate) {
                    Canvas.DrawLine(-plateX - leftPlateThickness - leftLength, -offset - 0.1 * leftHeight, -plateX - leftPlateThickness - leftLength, -offset + 1.1 * leftHeight, ChartPainter.DrawMode.Normal);
                }
                else {
                    Canvas.DrawLine(-plateX - leftGap - leftLength, -offset - 0.1 * leftHeight, -plateX - leftGap - leftLength, -offset + 1.1 * leftHeight, ChartPainter.DrawMode.Normal);
                }
                format.Alignment = StringAlignment.Far;
                offset = 0;
                mainForm.DrawLabel(-plateX - leftPlateThickness - leftLength / 2, offset - leftHeight / 4, DragHandle.LeftProfileLabel, left.m_prof.m_desc, format);

                // bolt rows left
                Canvas.SetPen(new Pen(Color.DarkRed, 2f));
                lineLength = model.m_prof.m_tf1 + leftPlateThickness + 40;
                Canvas.DrawLine(-plateX - lineLength / 2, left.ShearEdgeDistance, -plateX + lineLength / 2, left.ShearEdgeDistance, ChartPainter.DrawMode.Normal);
                pos = left.ShearEdgeDistance;
                for (int i = 1; i < left.m_nboutrijen; i++) {
                    Canvas.DrawLine(-plateX - lineLength / 2, pos + left.BoltSpacings[i], -plateX + lineLength / 2, pos + left.BoltSpacings[i], ChartPainter.DrawMode.Normal);
                    pos += left.BoltSpacings[i];
                }
            }

            // detail view right
            if (mode == DrawMode.Active) {
                // Moves the origin past the right beam and plate so the detail view sits beside
                // the elevation at the same scale.
                originX += (sectionWidth / 2 + rightPlateThickness + rightLength + right.m_bplaat) * scale + 0.5 * spacing / scale;
            }
            else {
                originX += (sectionWidth / 2 + rightPlateThickness + rightLength + right.m_bplaat) * scale + 0.25 * spacing / scale;
            }
            mainForm.OriginX = originX;
            mainForm.OriginY = originY;
            Canvas.SetOrigin(originX, originY);

            // weld label in the widest gap between the bolt rows
            double weldY = -5;
            double maxGap = -9999;
            double sum = 0;
            List<double> levels = new List<double>();
            levels.Add(right.ShearEdgeDistance);
            for (int i = 1; i < right.m_nboutrijen; i++) {
                sum += right.BoltSpacings[i];
                levels.Add(right.ShearEdgeDistance + sum);
            }
            levels.Add(right.m_hplaat);
            levels.Sort();
            // levels is sorted and always holds at least two entries (the first row and m_hplaat),
            // so every gap is non-negative and the -9999 start guarantees the first gap is taken.
            // Because the test is strict, the first of several equal gaps wins.
            for (int i = 0; i < levels.Count - 1; i++) {
                double gap = levels[i + 1] - levels[i];
                if (gap > maxGap) {
                    // Example: rows at 60 and 130 with m_hplaat 200 give gaps of 70 and 70, so the
                    // label goes at 60 + 35 = 95.
                    weldY = levels[i] + gap / 2;
                    maxGap = gap;
                }
            }
            // Pixel symbol widths are divided by scale to place the weld label in drawing units.
            double weldX = rightProfile.m_tw / 2 + (totalWidth + overhang) / scale;
            DrawHatchedSupport(weldX, weldY);
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            mainForm.DrawLabel(weldX, -weldY, DragHandle.RightWeldLabel, string.Format(StringTable.GetString(173927), right.WebWeldSize), format);

            // The detail view shows the main section turned relative to the elevation, so
            // sectionDepth gives its outer lines.
            Canvas.DrawLine(-sectionDepth / 2, -top, -sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);
            Canvas.DrawLine(sectionDepth / 2, -top, sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);
            if (hanging) {
                Canvas.DrawLine(-sectionDepth / 2 + flange, -top, -sectionDepth / 2 + flange, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionDepth / 2 - flange, -top, sectionDepth / 2 - flange, -bottom, ChartPainter.DrawMode.Normal);
            }
            else {
                // Web lines skip the band from 0 to the beam height, where the connected section
                // is drawn over them.
                Canvas.SetPen(pn4darkblue);
                Canvas.DrawLine(-web / 2, -top, -web / 2, 0, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(-web / 2, rightProfile.m_h, -web / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(web / 2, -top, web / 2, 0, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(web / 2, rightProfile.m_h, web / 2, -bottom, ChartPainter.DrawMode.Normal);
            }
            Canvas.SetPen(pn4black);
            Canvas.DrawLine(-1.2 * sectionDepth / 2, -top, 1.2 * sectionDepth / 2, -top, ChartPainter.DrawMode.Normal);
            Canvas.DrawLine(-1.2 * sectionDepth / 2, -bottom, 1.2 * sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);

            double minEdge = right.m_e1_min, minPitch = right.m_p1_min, maxPitch = right.m_p1_max;
            plateTop = right.ShearEdgeDistance - right.BoltSpacings[0];
            DrawRotatedPolygon(-right.m_bplaat / 2, -plateTop, right.m_hplaat, right.m_bplaat, pn2, true, 0);
            dimY = bottom - mainProfile.m_h / 8;
            mainForm.DrawDimension2(-right.m_shor / 2, dimY, right.m_shor / 2, dimY, DragHandle.RightBoltDistance, ArrowKind.None);
            dimY = bottom - mainProfile.m_h / 4;
            mainForm.DrawDimension2(-right.m_bplaat / 2, dimY, right.m_bplaat / 2, dimY, DragHandle.RightPlateWidth, ArrowKind.None);
            // Two bolts per row, one on each side of the web.
            string boltText = string.Format(StringTable.GetString(322938), right.m_nboutrijen * 2, right.m_bout, model.m_boutkwaliteit);
            mainForm.DrawLabel(0, top + mainProfile.m_h / 8, DragHandle.None, boltText);

            // bolt distances right
            dimX = right.m_bplaat / 2 + marginRight / 2 / scale;
            offset = right.BoltSpacings[0] - right.ShearEdgeDistance;
            // The first edge distance is checked against m_e1_min, and the note uses the same
            // message as a short pitch.
            if (right.BoltSpacings[0] < minEdge)
                mainForm.SetNote(string.Format(StringTable.GetString(207560), minEdge));
            mainForm.DrawDimension2(dimX, offset, dimX, offset - right.BoltSpacings[0], DragHandle.RightEdgeDistance, ArrowKind.None);
            pos = -right.ShearEdgeDistance;
            // Only rows 1 to 9 have drag handles; later rows get a dimension that cannot be
            // dragged.
            for (int row = 1; row < right.m_nboutrijen; row++) {
                DragHandle handle;
                switch (row) {
                case 1: handle = DragHandle.RightSpacing1; break;
                case 2: handle = DragHandle.RightSpacing2; break;
                case 3: handle = DragHandle.RightSpacing3; break;
                case 4: handle = DragHandle.RightSpacing4; break;
                case 5: handle = DragHandle.RightSpacing5; break;
                case 6: handle = DragHandle.RightSpacing6; break;
                case 7: handle = DragHandle.RightSpacing7; break;
                case 8: handle = DragHandle.RightSpacing8; break;
                case 9: handle = DragHandle.RightSpacing9; break;
                default: handle = DragHandle.None; break;
                }
                // else-if means one pitch raises at most one note, short or long.
                if (right.BoltSpacings[row] < minPitch)
                    mainForm.SetNote(string.Format(StringTable.GetString(207560), minPitch));
                else if (right.BoltSpacings[row] > maxPitch)
                    mainForm.SetNote(string.Format(StringTable.GetString(238965), maxPitch));
                mainForm.DrawDimension2(dimX, pos, dimX, pos - right.BoltSpacings[row], handle, ArrowKind.None);
                pos -= right.BoltSpacings[row];
            }
            double plateBottom = -(right.ShearEdgeDistance - right.BoltSpacings[0] + right.m_hplaat);
            // The end distance from the last row to the plate bottom is held to the same minimum
            // as the top edge distance.
            if (pos - plateBottom < minEdge)
                mainForm.SetNote(string.Format(StringTable.GetString(207560), minEdge));
            mainForm.DrawDimension2(dimX, pos, dimX, plateBottom, DragHandle.RightEndDistance, ArrowKind.None);
            // BoltSpacings has m_nboutrijen entries: index 0 is the plate top to first row
            // distance and 1..n-1 are the pitches. One extra slot is appended the first time only.
            // It is then overwritten on every draw with the computed end distance, so this method
            // changes the model as it draws.
            if (right.BoltSpacings.Count == right.m_nboutrijen) // resize list
                right.BoltSpacings.Add(0);
            // Worked example: ShearEdgeDistance 60, BoltSpacings[0] 40, one pitch of 70, m_hplaat
            // 200. Then pos = -130 and plateBottom = -(60 - 40 + 200) = -220, so the stored end
            // distance is 90.
            right.BoltSpacings[right.m_nboutrijen] = pos - plateBottom;
            if (mode == DrawMode.Active) {
                dimX = right.m_bplaat / 2 + 1.2 * marginRight / scale;
            }
            else {
                dimX = right.m_bplaat / 2 + 1.5 * marginRight / scale;
            }
            // Plate height dimension from the plate top (offset) down m_hplaat.
            mainForm.DrawDimension2(dimX, offset, dimX, offset - right.m_hplaat, DragHandle.RightPlateHeight, ArrowKind.None);
            dimX = -1.5 * right.m_bplaat / 2;
            // Distance from the beam top (y = 0) to the first bolt row.
            mainForm.DrawDimension2(dimX, 0, dimX, -right.ShearEdgeDistance, DragHandle.RightTopDistance, ArrowKind.Right2);

            // section contour right
            IProfile profile = (IProfile)right.m_prof.DeepCopy();
            // Works on a deep copy so the label change for the left side never reaches the model's
            // profile. The outline is then read from MainForm.CurrentProfile after the copy has
            // been saved, so these two steps must stay in this order.
            mainForm.SaveProfile(profile);
            CProf contour = AppConstants.MainForm.CurrentProfile.Outline;
            PointF[] contourPoints = new PointF[contour.nCon];
            // With an empty outline nothing is filled, and the overlap test receives a count of
            // zero.
            if (contour.nCon > 0) {
                for (int i = 0; i < contour.nCon; i++) {
                    contourPoints[i].X = (float)contour.Con[i].Y;
                    // Flips the profile's Z axis into screen y and shifts it by h/2: Z = h/2 maps
                    // to 0 (the beam top) and Z = -h/2 maps to h.
                    contourPoints[i].Y = (float)(-contour.Con[i].Z + profile.m_h / 2);
                }
                Canvas.SetColor(Color.LightSteelBlue);
                Canvas.FillPolygon(contourPoints, contour.nCon, ChartPainter.DrawMode.Normal);
                Canvas.SetPen(new Pen(Brushes.Black));
                Canvas.DrawPolygon(contourPoints, contour.nCon, ChartPainter.DrawMode.Normal);
            }

            // bolts right
            PointF[] scaled = new PointF[right.m_nboutrijen * 2];
            PointF[] bolts = new PointF[right.m_nboutrijen * 2];
            int count = 0;
            // Bolts are symmetric about x = 0 at plus and minus half of m_shor.
            float boltX = (float)right.m_shor / 2f;
            float boltY = (float)right.ShearEdgeDistance;
            bolts[count].X = boltX; bolts[count].Y = boltY; count++;
            bolts[count].X = -boltX; bolts[count].Y = boltY; count++;
            pos = right.ShearEdgeDistance;
            for (int i = 1; i < right.m_nboutrijen; i++) {
                boltY = (float)(pos + right.BoltSpacings[i]);
                bolts[count].X = boltX; bolts[count].Y = boltY; count++;
                bolts[count].X = -boltX; bolts[count].Y = boltY; count++;
                pos += right.BoltSpacings[i];
            }
            // The ellipses below are drawn straight on g in pixels, bypassing Canvas, so bolt
            // positions are scaled here and the origin is added when the rectangle is built.
            for (int i = 0; i < bolts.Length; i++) {
                scaled[i].X = (float)(bolts[i].X * scale);
                scaled[i].Y = (float)(bolts[i].Y * scale);
            }
            RectangleF rect = new RectangleF();
            rect.Height = rect.Width = (float)(right.m_dbout * scale);
            for (int i = 0; i < count; i++) {
                // Centres the bolt circle: the rectangle starts half a diameter, in pixels, left
                // of and above the bolt centre.
                rect.X = (float)(originX + scaled[i].X - right.m_dbout / 2 * scale);
                rect.Y = (float)(originY + scaled[i].Y - right.m_dbout / 2 * scale);
                // clearance circle around the bolt
                double step = 10, startAngle = 0, endAngle = 360;
                double centerX = bolts[i].X;
                double centerY = bolts[i].Y;
                // Clearance radius is half of StraightDepth plus 1.41 times FlangeWeldSize.
                // Example: 12 and 5 give 6 + 7.05 = 13.05.
                double radius = right.StraightDepth / 2 + 1.41 * right.FlangeWeldSize;
                // ceil(360 / 10) = 36 segments. step is recomputed so the segments span exactly
                // 360 degrees, and the 37th point repeats the first to close the ring.
                int segments = (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / step);
                PointF[] circle = new PointF[segments + 1];
                step = (endAngle - startAngle) / segments;
                for (int k = 0; k < segments + 1; k++) {
                    double angle = startAngle + k * step;
                    circle[k].X = (float)(centerX + radius * Math.Cos(angle * Math.PI / 180));
                    circle[k].Y = (float)(centerY + radius * Math.Sin(angle * Math.PI / 180));
                }
                // A bolt whose clearance ring overlaps the section outline is filled red;
                // otherwise it is filled grey.
                if (Geometry.Overlaps(contourPoints, contour.nCon, circle, segments + 1)) {
                    g.FillEllipse(Brushes.Red, rect);
                    g.DrawEllipse(pn2, rect);
                }
                else {
                    g.FillEllipse(Brushes.LightSlateGray, rect);
                    g.DrawEllipse(pn2, rect);
                }
                boltX = bolts[i].X; boltY = bolts[i].Y;
                pn1.Width = 0.1f;
                // Crosshair extends one bolt diameter each side of the centre, in drawing units.
                Canvas.DrawLine(boltX - right.m_dbout, boltY, boltX + right.m_dbout, boltY, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(boltX, boltY - right.m_dbout, boltX, boltY + right.m_dbout, ChartPainter.DrawMode.Normal);
            }

            if (coupling) { // detail view left
                // Starts again from the elevation origin before moving left, since originX was
                // already moved right for the right detail.
                originX = baseOriginX;
                originX -= (sectionWidth / 2 + leftPlateThickness + leftLength + left.m_bplaat) * scale + 1d * spacing / scale;
                mainForm.OriginX = originX;
                mainForm.OriginY = originY;
                Canvas.SetOrigin(originX, originY);

                weldY = -5;
                maxGap = -9999;
                sum = 0;
                levels = new List<double>();
                levels.Add(left.ShearEdgeDistance);
                for (int i = 1; i < left.m_nboutrijen; i++) {
                    sum += left.BoltSpacings[i];
                    levels.Add(left.ShearEdgeDistance + sum);
                }
                levels.Add(left.m_hplaat);
                levels.Sort();
                for (int i = 0; i < levels.Count - 1; i++) {
                    double gap = levels[i + 1] - levels[i];
                    if (gap > maxGap) {
                        weldY = levels[i] + gap / 2;
                        maxGap = gap;
                    }
                }
                weldX = leftProfile.m_tw / 2 + (totalWidth + overhang) / scale;
                DrawHatchedSupport(weldX, weldY);
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                mainForm.DrawLabel(weldX, -weldY, DragHandle.LeftWeldLabel, string.Format(StringTable.GetString(173927), left.WebWeldSize), format);
                minEdge = left.m_e1_min; minPitch = left.m_p1_min; maxPitch = left.m_p1_max;

                Canvas.DrawLine(-sectionDepth / 2, -top, -sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(sectionDepth / 2, -top, sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);
                if (hanging) {
                    Canvas.DrawLine(-sectionDepth / 2 + flange, -top, -sectionDepth / 2 + flange, -bottom, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(sectionDepth / 2 - flange, -top, sectionDepth / 2 - flange, -bottom, ChartPainter.DrawMode.Normal);
                }
                else {
                    Canvas.SetPen(pn4darkblue);
                    Canvas.DrawLine(-web / 2, -top, -web / 2, 0, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(-web / 2, leftProfile.m_h, -web / 2, -bottom, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(web / 2, -top, web / 2, 0, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(web / 2, leftProfile.m_h, web / 2, -bottom, ChartPainter.DrawMode.Normal);
                }
                Canvas.SetPen(pn4black);
                Canvas.DrawLine(-1.2 * sectionDepth / 2, -top, 1.2 * sectionDepth / 2, -top, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(-1.2 * sectionDepth / 2, -bottom, 1.2 * sectionDepth / 2, -bottom, ChartPainter.DrawMode.Normal);

                // plate
                plateTop = left.ShearEdgeDistance - left.BoltSpacings[0];
                Canvas.SetPen(new Pen(Color.DarkBlue, 1f));
                Canvas.DrawLine(-left.m_bplaat / 2, plateTop, left.m_bplaat / 2, plateTop, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(left.m_bplaat / 2, plateTop, left.m_bplaat / 2, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(left.m_bplaat / 2, plateTop + left.m_hplaat, -left.m_bplaat / 2, plateTop + left.m_hplaat, ChartPainter.DrawMode.Normal);
                Canvas.DrawLine(-left.m_bplaat / 2, plateTop + left.m_hplaat, -left.m_bplaat / 2, plateTop, ChartPainter.DrawMode.Normal);
                dimY = bottom - mainProfile.m_h / 8;
                mainForm.DrawDimension2(-left.m_shor / 2, dimY, left.m_shor / 2, dimY, DragHandle.LeftBoltDistance, ArrowKind.None);
                dimY = bottom - mainProfile.m_h / 4;
                mainForm.DrawDimension2(-left.m_bplaat / 2, dimY, left.m_bplaat / 2, dimY, DragHandle.LeftPlateWidth, ArrowKind.None);
                boltText = string.Format(StringTable.GetString(322938), left.m_nboutrijen * 2, left.m_bout, model.m_boutkwaliteit);
                mainForm.DrawLabel(0, top + mainProfile.m_h / 8, DragHandle.None, boltText);

                // bolt distances left
                dimX = left.m_bplaat / 2 + marginRight / 2 / scale;
                offset = left.BoltSpacings[0] - left.ShearEdgeDistance;
                if (left.BoltSpacings[0] < minEdge)
                    mainForm.SetNote(string.Format(StringTable.GetString(207560), minEdge));
                mainForm.DrawDimension2(dimX, offset, dimX, offset - left.BoltSpacings[0], DragHandle.LeftEdgeDistance, ArrowKind.None);
                pos = -left.ShearEdgeDistance;
                for (int row = 1; row < left.m_nboutrijen; row++) {
                    DragHandle handle;
                    switch (row) {
                    case 1: handle = DragHandle.LeftSpacing1; break;
                    case 2: handle = DragHandle.LeftSpacing2; break;
                    case 3: handle = DragHandle.LeftSpacing3; break;
                    case 4: handle = DragHandle.LeftSpacing4; break;
                    case 5: handle = DragHandle.LeftSpacing5; break;
                    case 6: handle = DragHandle.LeftSpacing6; break;
                    case 7: handle = DragHandle.LeftSpacing7; break;
                    case 8: handle = DragHandle.LeftSpacing8; break;
                    case 9: handle = DragHandle.LeftSpacing9; break;
                    default: handle = DragHandle.None; break;
                    }
                    if (left.BoltSpacings[row] < minPitch)
                        mainForm.SetNote(string.Format(StringTable.GetString(207560), minPitch));
                    else if (left.BoltSpacings[row] > maxPitch)
                        mainForm.SetNote(string.Format(StringTable.GetString(238965), maxPitch));
                    mainForm.DrawDimension2(dimX, pos, dimX, pos - left.BoltSpacings[row], handle, ArrowKind.None);
                    pos -= left.BoltSpacings[row];
                }
                plateBottom = -(left.ShearEdgeDistance - left.BoltSpacings[0] + left.m_hplaat);
                if (pos - plateBottom < minEdge)
                    mainForm.SetNote(string.Format(StringTable.GetString(207560), minEdge));
                mainForm.DrawDimension2(dimX, pos, dimX, plateBottom, DragHandle.LeftEndDistance, ArrowKind.None);
                if (left.BoltSpacings.Count == left.m_nboutrijen) // resize list
                    left.BoltSpacings.Add(0);
                left.BoltSpacings[left.m_nboutrijen] = pos - plateBottom;
                if (mode == DrawMode.Active) {
                    dimX = left.m_bplaat / 2 + 1.2 * marginRight / scale;
                }
                else {
                    dimX = left.m_bplaat / 2 + 1.5 * marginRight / scale;
                }
                mainForm.DrawDimension2(dimX, offset, dimX, offset - left.m_hplaat, DragHandle.LeftPlateHeight, ArrowKind.None);
                dimX = -1.5 * left.m_bplaat / 2;
                mainForm.DrawDimension2(dimX, 0, dimX, -left.ShearEdgeDistance, DragHandle.LeftTopDistance, ArrowKind.Right2);

                // section contour left
                profile = (IProfile)left.m_prof.DeepCopy();
                // Only the copy gets the new description; the left beam's profile keeps its own.
                profile.m_desc = StringTable.GetString(322969);
                mainForm.SaveProfile(profile);
                contour = AppConstants.MainForm.CurrentProfile.Outline;
                // The point array is rebuilt only when the left outline has points. The overlap
                // test always uses contour.nCon as the count.
                if (contour.nCon > 0) {
                    contourPoints = new PointF[contour.nCon];
                    for (int i = 0; i < contour.nCon; i++) {
                        contourPoints[i].X = (float)contour.Con[i].Y;
                        contourPoints[i].Y = (float)(-contour.Con[i].Z + profile.m_h / 2);
                    }
                    Canvas.SetColor(Color.LightSteelBlue);
                    Canvas.FillPolygon(contourPoints, contour.nCon, ChartPainter.DrawMode.Normal);
                    Canvas.SetPen(new Pen(Brushes.Black));
                    Canvas.DrawPolygon(contourPoints, contour.nCon, ChartPainter.DrawMode.Normal);
                }

                // bolts left
                PointF[] leftScaled = new PointF[left.m_nboutrijen * 2];
                PointF[] leftBolts = new PointF[left.m_nboutrijen * 2];
                int leftCount = 0;
                boltX = (float)left.m_shor / 2f;
                boltY = (float)left.ShearEdgeDistance;
                leftBolts[leftCount].X = boltX; leftBolts[leftCount].Y = boltY; leftCount++;
                leftBolts[leftCount].X = -boltX; leftBolts[leftCount].Y = boltY; leftCount++;
                pos = left.ShearEdgeDistance;
                for (int i = 1; i < left.m_nboutrijen; i++) {
                    boltY = (float)(pos + left.BoltSpacings[i]);
                    leftBolts[leftCount].X = boltX; leftBolts[leftCount].Y = boltY; leftCount++;
                    leftBolts[leftCount].X = -boltX; leftBolts[leftCount].Y = boltY; leftCount++;
                    pos += left.BoltSpacings[i];
                }
                for (int i = 0; i < leftBolts.Length; i++) {
                    leftScaled[i].X = (float)(leftBolts[i].X * scale);
                    leftScaled[i].Y = (float)(leftBolts[i].Y * scale);
                }
                RectangleF leftRect = new RectangleF();
                leftRect.Height = leftRect.Width = (float)(left.m_dbout * scale);
                for (int i = 0; i < leftCount; i++) {
                    leftRect.X = (float)(originX + leftScaled[i].X - left.m_dbout / 2 * scale);
                    leftRect.Y = (float)(originY + leftScaled[i].Y - left.m_dbout / 2 * scale);
                    // clearance circle around the bolt
                    double step = 10, startAngle = 0, endAngle = 360;
                    double centerX = leftBolts[i].X;
                    double centerY = leftBolts[i].Y;
                    double radius = left.StraightDepth / 2 + 1.41 * left.FlangeWeldSize;
                    int segments = (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / step);
                    PointF[] circle = new PointF[segments + 1];
                    step = (endAngle - startAngle) / segments;
                    for (int k = 0; k < segments + 1; k++) {
                        double angle = startAngle + k * step;
                        circle[k].X = (float)(centerX + radius * Math.Cos(angle * Math.PI / 180));
                        circle[k].Y = (float)(centerY + radius * Math.Sin(angle * Math.PI / 180));
                    }
                    if (Geometry.Overlaps(contourPoints, contour.nCon, circle, segments + 1)) {
                        g.FillEllipse(Brushes.Red, leftRect);
                        g.DrawEllipse(pn2, leftRect);
                    }
                    else {
                        g.FillEllipse(Brushes.LightSlateGray, leftRect);
                        g.DrawEllipse(pn2, leftRect);
                    }
                    boltX = leftBolts[i].X; boltY = leftBolts[i].Y;
                    pn1.Width = 0.1f;
                    Canvas.DrawLine(boltX - left.m_dbout, boltY, boltX + left.m_dbout, boltY, ChartPainter.DrawMode.Normal);
                    Canvas.DrawLine(boltX, boltY - left.m_dbout, boltX, boltY + left.m_dbout, ChartPainter.DrawMode.Normal);
                }
            }
        }
    }
}
