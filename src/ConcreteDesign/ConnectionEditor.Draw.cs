/*
 * Draws a scaled elevation of a beam-to-column end-plate connection and publishes the drawing
 * state that MainForm's dimension and label calls read. DrawConnection works out the extent in mm,
 * derives scale and origin and stores them on MainForm. It creates the ChartPainter that it shares
 * through MainForm.Canvas, draws the column and then calls DrawGirder once per side. Dimensions
 * and labels pass through Dim and Label, which flip y for MainForm and tie each to a DragHandle.
 * Offsets written as N / scale are fixed pixel gaps turned into mm.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using GalveZo;

namespace ConcreteDesign
{
    /// <summary>
    /// The elevation of the beam-to-column connection (column, end plates, bolt rows, brackets,
    /// stiffeners, girders and their loads) with the click-to-edit dimensions HandleMouseDown
    /// reads, and the panel calls of MainForm.
    /// </summary>
    public partial class ConnectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        public void RefreshView() { RefreshPreview(); }
        public void Render(Berekening_Module203 calculation) { PrepareModule(calculation); }
        public void Print(Berekening_Module203 calculation) { PrepareModule(calculation); }
        /// <summary>
        /// The focused tree node's Tag must be a Berekening_Module203, or the cast throws.
        /// </summary>
        public void PrintForm() { PrepareModule((Berekening_Module203)AppConstants.MainForm.ProjectTree.FocusedNode.Tag); }

        /// <summary>
        /// Draws the connection in drawing units of mm with y downward from the top of the right
        /// girder, fitted into areaWidth × areaHeight. The column runs vertically through x = 0.
        /// </summary>
        private void DrawConnection(Graphics g, double w, double h, double areaWidth, double areaHeight, DrawMode mode)
        {
            MainForm mainForm = AppConstants.MainForm;
            Module203 model = Model;
            // Without a column profile and a right girder with a profile there is nothing to fit,
            // so nothing is drawn.
            if (model == null || model.m_prof_kolom == null || model.m_ligger_rechts == null || model.m_ligger_rechts.m_prof == null) return;

            // The painter, mode and Graphics must be set on MainForm before any Dim or Label call,
            // because those calls draw through MainForm.Canvas. HoveredLabel is cleared for the
            // new pass.
            Calculator = new ChartPainter(g);
            mainForm.Canvas = Calculator;
            Palette = mainForm.Mode = mode;
            graphics = mainForm.Canvas2 = g;
            mainForm.HoveredLabel = DragHandle.None;

            // A zero-width GDI+ pen draws one pixel wide at any scale, so thin lines and the axis
            // stay hairlines.
            Pen outlinePen = new Pen(Brushes.DarkBlue, mode == DrawMode.Active ? 1.5f : 1.2f);
            Pen thinPen = new Pen(Color.DarkBlue, 0f);
            Pen boltPen = new Pen(Color.Black, 1f);
            Pen axisPen = new Pen(Color.Black, 0f);
            axisPen.DashStyle = DashStyle.Dash;
            axisPen.DashPattern = new float[] { 30f, 5f, 10f, 5f };

            IProfile column = model.m_prof_kolom;
            // The left side is drawn only when the joint is two-sided and the left girder has a
            // profile.
            bool twoSided = model.IsTwoSided && model.m_ligger_links != null && model.m_ligger_links.m_prof != null;
            double hc = column.m_h, tfc = column.m_tf1;
            double hbMax = model.m_ligger_rechts.m_prof.m_h;
            if (twoSided) hbMax = Math.Max(hbMax, model.m_ligger_links.m_prof.m_h);
            // A column-top joint shows no column above. Otherwise the given length above is used,
            // or half the deeper beam when that length is not positive.
            double above = model.m_type_verbinding == JointType.ColumnTop ? 0 : (model.m_lkolom_boven > 0 ? model.m_lkolom_boven : hbMax / 2);
            double below = hbMax;
            double beamShown = 1.2 * hbMax;

            // Extent of the drawing: plates and brackets reach past the beam depth.
            double minX = -hc / 2 - (twoSided ? model.m_ligger_links.m_tplaat + beamShown : hbMax / 4);
            double maxX = hc / 2 + model.m_ligger_rechts.m_tplaat + beamShown;
            // An extended end plate rises above the beam top (y = 0), so the top edge includes its
            // overhang.
            double minY = -above - PlateOverhang(model.m_ligger_rechts);
            double maxY = hbMax + below;
            if (twoSided) minY = Math.Min(minY, -above - PlateOverhang(model.m_ligger_links));

            double marginLeft = 40, marginRight = 60, marginTop = 40, marginBottom = 40;
            // Example: area 800×600 with extent 1000×500 mm gives min(700/1000, 520/500) = 0.7.
            // The origins then centre the slack, here (520 − 350)/2 = 85 px vertically.
            double scale = Math.Min((areaWidth - marginLeft - marginRight) / (maxX - minX), (areaHeight - marginTop - marginBottom) / (maxY - minY));
            // The scale is not positive when the area is no larger than its margins. The method
            // returns before any origin is published.
            if (scale <= 0) return;
            double originX = marginLeft - minX * scale + (areaWidth - marginLeft - marginRight - (maxX - minX) * scale) / 2;
            double originY = marginTop - minY * scale + (areaHeight - marginTop - marginBottom - (maxY - minY) * scale) / 2;
            // DrawGirder converts its pixel offsets with defaultScale, so it must be set before
            // the girders are drawn.
            defaultScale = scale;
            mainForm.Scale = scale;
            mainForm.OriginX = originX;
            mainForm.OriginY = originY;
            Calculator.SetOrigin(originX, originY);
            Calculator.SetScale(scale);

            // Column: flanges, web, axis, optional stiffeners.
            double top = -above, bottom = maxY;
            Calculator.SetPen(outlinePen);
            Calculator.DrawLine(-hc / 2, top, -hc / 2, bottom, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawLine(hc / 2, top, hc / 2, bottom, ChartPainter.DrawMode.Millimeter);
            Calculator.SetPen(thinPen);
            Calculator.DrawLine(-hc / 2 + tfc, top, -hc / 2 + tfc, bottom, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawLine(hc / 2 - tfc, top, hc / 2 - tfc, bottom, ChartPainter.DrawMode.Millimeter);
            // The cap line closes the column top when part of it is shown above the joint.
            if (above > 0 || model.m_type_verbinding == JointType.ColumnTop)
            {
                Calculator.SetPen(outlinePen);
                Calculator.DrawLine(-hc / 2, top, hc / 2, top, ChartPainter.DrawMode.Millimeter);
            }
            Calculator.SetPen(axisPen);
            // The dashed axis runs 20 mm past the column at both ends.
            Calculator.DrawLine(0, top - 20, 0, bottom + 20, ChartPainter.DrawMode.Millimeter);

            Ligger right = model.m_ligger_rechts;
            double tfb = right.m_prof.m_tf1;
            Calculator.SetPen(thinPen);
            Calculator.SetColor(Color.LightSteelBlue);
            // Both stiffeners are centred on the right girder's flange centre lines and span
            // between the inner faces of the column flanges, even on a two-sided joint.
            if (model.m_kolomschot_boven != ColumnStiffenerType.None)
                DrawRect(-hc / 2 + tfc, tfb / 2 - model.m_t_schot / 2.0, hc - 2 * tfc, model.m_t_schot);
            if (model.m_kolomschot_onder != ColumnStiffenerType.None)
                DrawRect(-hc / 2 + tfc, right.m_prof.m_h - tfb / 2 - model.m_t_schot / 2.0, hc - 2 * tfc, model.m_t_schot);

            // s mirrors every x in DrawGirder: 1 draws to the right of the column, -1 to the left.
            DrawGirder(model, right, 1, hc, beamShown, outlinePen, thinPen, boltPen, mode);
            if (twoSided) DrawGirder(model, model.m_ligger_links, -1, hc, beamShown, outlinePen, thinPen, boltPen, mode);

            // Column profile label above the column, with its length above the joint.
            Calculator.SetColor(Color.Black);
            // 15 / scale mm places the label 15 pixels above the column top.
            Label(0, top - 15 / scale, DragHandle.ColumnProfile, column.m_desc);
            if (model.m_type_verbinding != JointType.ColumnTop && above > 0)
                Dim(-hc / 2 - 30 / scale, top, -hc / 2 - 30 / scale, 0, DragHandle.ColumnLengthAbove);
            if (model.m_kolomschot_boven != ColumnStiffenerType.None || model.m_kolomschot_onder != ColumnStiffenerType.None)
                Dim(-hc / 2 + tfc, right.m_prof.m_h + 20 / scale, hc / 2 - tfc, right.m_prof.m_h + 20 / scale, DragHandle.StiffenerThickness);
        }

        /// <summary>Part of the end plate above the beam top (an extended plate), mm.</summary>
        private static double PlateOverhang(Ligger girder)
        {
            // Example: a first pitch of 90 with a top edge distance of 50 gives 40 mm of plate
            // above the beam. A first pitch at or below the edge distance, or no pitches, gives 0,
            // a flush plate.
            double first = girder.BoltPitches != null && girder.BoltPitches.Count > 0 ? girder.BoltPitches[0] : 0;
            return Math.Max(0, first - girder.EdgeDistanceTop);
        }

        /// <summary>A click-to-edit dimension; MainForm measures y upward, this drawing downward.</summary>
        private void Dim(double x1, double y1, double x2, double y2, DragHandle handle)
        {
            // Negating y turns this drawing's downward y into MainForm's upward y.
            AppConstants.MainForm.DrawDimension(x1, -y1, x2, -y2, handle);
        }

        /// <summary>A click-to-edit label (y downward, as Dim).</summary>
        private void Label(double x, double y, DragHandle handle, string text, StringFormat format = null)
        {
            // Without a format the overload without a StringFormat is used.
            if (format == null)
                AppConstants.MainForm.DrawLabel(x, -y, handle, text);
            else
                AppConstants.MainForm.DrawLabel(x, -y, handle, text, format);
        }

        /// <summary>
        /// Unlike ChartPainter.DrawRectangle, (x, y) is the top-left corner. The rectangle is
        /// filled with the current colour and then outlined with the current pen.
        /// </summary>
        private void DrawRect(double x, double y, double width, double height)
        {
            PointF[] p = new PointF[5];
            p[0] = new PointF((float)x, (float)y);
            p[1] = new PointF((float)(x + width), (float)y);
            p[2] = new PointF((float)(x + width), (float)(y + height));
            p[3] = new PointF((float)x, (float)(y + height));
            p[4] = p[0];
            Calculator.FillPolygon(p, 5, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawPolygon(p, 5, ChartPainter.DrawMode.Millimeter);
        }

        /// <summary>
        /// One girder on side s (1 right, -1 left): end plate, beam with flanges, haunch, bolt
        /// rows with their spacing dimensions, plate and beam labels, and its loads.
        /// </summary>
        private void DrawGirder(Module203 model, Ligger girder, int s, double hc, double beamShown, Pen outlinePen, Pen thinPen, Pen boltPen, DrawMode mode)
        {
            MainForm mainForm = AppConstants.MainForm;
            bool right = s > 0;
            IProfile beam = girder.m_prof;
            double hb = beam.m_h, tfb = beam.m_tf1, tp = girder.m_tplaat;
            double plateTop = -PlateOverhang(girder);
            double plateHeight = girder.m_hplaat > 0 ? girder.m_hplaat : hb - plateTop;
            // Example: hc 300, tp 20, beamShown 480 and s = -1 give face -150, plateOut -170 and
            // beamEnd -650.
            double face = s * hc / 2;
            double plateOut = face + s * tp;
            double beamEnd = plateOut + s * beamShown;

            // End plate.
            Calculator.SetPen(outlinePen);
            Calculator.SetColor(Color.LightSteelBlue);
            // Math.Min picks the left edge on either side, so the width tp stays positive.
            DrawRect(Math.Min(face, plateOut), plateTop, tp, plateHeight);

            // Beam: outline and flange inner lines.
            Calculator.DrawLine(plateOut, 0, beamEnd, 0, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawLine(plateOut, hb, beamEnd, hb, ChartPainter.DrawMode.Millimeter);
            Calculator.SetPen(thinPen);
            Calculator.DrawLine(plateOut, tfb, beamEnd, tfb, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawLine(plateOut, hb - tfb, beamEnd, hb - tfb, ChartPainter.DrawMode.Millimeter);
            Calculator.DrawLine(beamEnd, 0, beamEnd, hb, ChartPainter.DrawMode.Millimeter);

            // Haunch below the beam (a bracket of height m_hcons over length m_lcons).
            if (girder.m_liggerversterking_onder == ReinforcementType.Haunch || girder.m_liggerversterking_onder == ReinforcementType.HaunchWithFlange || girder.m_liggerversterking_onder == ReinforcementType.DoubleHaunch)
            {
                Calculator.SetPen(outlinePen);
                // The haunch is drawn as a diagonal from the plate, hcons below the beam bottom,
                // up to the beam bottom lcons along it.
                Calculator.DrawLine(plateOut, hb + girder.c_onder.m_hcons, plateOut + s * girder.c_onder.m_lcons, hb, ChartPainter.DrawMode.Millimeter);
                Dim(plateOut, hb + girder.c_onder.m_hcons + 15 / defaultScale, plateOut + s * girder.c_onder.m_lcons, hb + girder.c_onder.m_hcons + 15 / defaultScale, right ? DragHandle.RightBottomConsoleLength : DragHandle.LeftBottomConsoleLength);
                Dim(plateOut + s * (girder.c_onder.m_lcons + 15 / defaultScale), hb, plateOut + s * (girder.c_onder.m_lcons + 15 / defaultScale), hb + girder.c_onder.m_hcons, right ? DragHandle.RightBottomConsoleHeight : DragHandle.LeftBottomConsoleHeight);
            }

            // Bolt rows: a bolt through column flange and plate at each row.
            double d = girder.m_dbout > 0 ? girder.m_dbout : 20;
            double y = girder.EdgeDistanceTop;
            // previous starts at the plate top, so the first spacing dimension runs from the plate
            // top to the first row.
            double previous = plateTop;
            double dimX = plateOut + s * 25 / defaultScale;
            DragHandle[] spacings = right
                ? new DragHandle[] { DragHandle.RightSpacing0, DragHandle.RightSpacing1, DragHandle.RightSpacing2, DragHandle.RightSpacing3, DragHandle.RightSpacing4, DragHandle.RightSpacing5, DragHandle.RightSpacing6, DragHandle.RightSpacing7, DragHandle.RightSpacing8, DragHandle.RightSpacing9 }
                : new DragHandle[] { DragHandle.LeftSpacing0, DragHandle.LeftSpacing1, DragHandle.LeftSpacing2, DragHandle.LeftSpacing3, DragHandle.LeftSpacing4, DragHandle.LeftSpacing5, DragHandle.LeftSpacing6, DragHandle.LeftSpacing7, DragHandle.LeftSpacing8, DragHandle.LeftSpacing9 };
            Calculator.SetPen(boltPen);
            Calculator.SetColor(Color.Gray);
            for (int i = 0; i < girder.m_nboutrijen; i++)
            {
                // Row 0 sits at EdgeDistanceTop, and each later row i moves down by
                // BoltPitches[i]. A row without a pitch entry stays at the previous y.
                if (i > 0 && girder.BoltPitches != null && i < girder.BoltPitches.Count) y += girder.BoltPitches[i];
                // Each bolt shank reaches 0.8·d past the column flange's inner face and sticks out
                // 0.7·d beyond the plate.
                double x1 = face - s * (model.m_prof_kolom.m_tf1 + 0.8 * d);
                double x2 = plateOut + s * 0.7 * d;
                DrawRect(Math.Min(x1, x2), y - d / 2, Math.Abs(x2 - x1), d);
                // Only the first ten rows get a spacing dimension, one per DragHandle. Further
                // rows are drawn without one.
                if (i < spacings.Length)
                    Dim(dimX, previous, dimX, y, spacings[i]);
                previous = y;
            }
            // The last dimension of the chain runs from the lowest row to the plate bottom.
            Dim(dimX, previous, dimX, plateTop + plateHeight, right ? DragHandle.RightBottomEdge : DragHandle.LeftBottomEdge);

            // Plate sizes and the girder's profile.
            double plateDimX = plateOut + s * 55 / defaultScale;
            Dim(plateDimX, plateTop, plateDimX, plateTop + plateHeight, right ? DragHandle.RightPlateHeight : DragHandle.LeftPlateHeight);
            Dim(face, plateTop - 15 / defaultScale, plateOut, plateTop - 15 / defaultScale, right ? DragHandle.RightPlateThickness : DragHandle.LeftPlateThickness);
            Calculator.SetColor(Color.Black);
            Label((plateOut + beamEnd) / 2, hb / 2, right ? DragHandle.RightProfile : DragHandle.LeftProfile, beam.m_desc);

            // Loads at the beam end: shear force and moment.
            double VEd = right ? model.m_VEdr : model.m_VEdl;
            double MEd = right ? model.m_MEdr : model.m_MEdl;
            StringFormat format = new StringFormat();
            // The right label ends at the beam end and the left one starts there, so both texts
            // extend inward over the beam.
            format.Alignment = right ? StringAlignment.Far : StringAlignment.Near;
            // A zero load is still labelled in Active mode so that it can be clicked and edited.
            // The magnitude is shown without its sign.
            if (Math.Abs(VEd) > 0 || mode == DrawMode.Active)
                Label(beamEnd, hb + 20 / defaultScale, right ? DragHandle.RightShearForce : DragHandle.LeftShearForce, string.Format(StringTable.GetString(322913), Math.Abs(VEd)), format);
            if (Math.Abs(MEd) > 0 || mode == DrawMode.Active)
                Label(beamEnd, -20 / defaultScale, right ? DragHandle.RightMoment : DragHandle.LeftMoment, string.Format(StringTable.GetFormat(279620), Math.Abs(MEd)), format);
        }
    }
}
