using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConcreteDesign
{
    public partial class ConnectionEditor: DevExpress.XtraEditors.XtraUserControl
    {
        // Methods

        private void DrawTopSymbol(double x, double y)
        {
            Pen black_pen = new System.Drawing.Pen(Brushes.Black, 1.0f);
            PointF[] cPoints = new System.Drawing.PointF[8];
            int iPointIndex = 0;

            // Offsets are divided by defaultScale so the symbol keeps the same millimeter size at
            // any drawing scale. The first point sits half a thin pen width right of the origin.
            cPoints[iPointIndex].X = penWidthThin / 2.0f / (float)defaultScale;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            cPoints[iPointIndex].X = cPoints[0].X;
            cPoints[iPointIndex].Y = -penWidthNormal / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = cPoints[0].X + penWidthNormal / (float)defaultScale;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            cPoints[iPointIndex].X = cPoints[0].X;
            cPoints[iPointIndex].Y = 0;
            // The fourth point closes the triangle back onto the first. Only iPointIndex points
            // are drawn, so the rest of the eight-slot array is ignored.
            iPointIndex++;

            Calculator.SetPen(new Pen(Color.Black, 0.0f));
            Calculator.SetOrigin(x, y);
            Calculator.SetFillColor(Color.Black);
            Calculator.FillPolygon(cPoints, iPointIndex, ChartPainter.DrawMode.Millimeter);

            // Negating X in place mirrors the triangle about the vertical axis, so the second fill
            // draws the left half. The array keeps the mirrored values afterwards.
            for (int i = 0; i < iPointIndex; i++)
                cPoints[i].X = -cPoints[i].X;
            Calculator.FillPolygon(cPoints, iPointIndex, ChartPainter.DrawMode.Millimeter);

            // The origin stays set on Calculator between calls, so it is put back to zero for the
            // next drawing.
            Calculator.SetOrigin(0, 0);

        }

        private void DrawPlateSymbol(double x, double y, double angle)
        {
            Pen black_pen = new System.Drawing.Pen(Brushes.Black, 1.0f);
            PointF[] cPoints = new System.Drawing.PointF[8];
            int iPointIndex = 0;

            cPoints[iPointIndex].X = 0;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            // The arrow has its tip at the origin and its base arrowGap away, spanning plus and
            // minus drawLineWidth.
            cPoints[iPointIndex].X = arrowGap / (float)defaultScale;
            cPoints[iPointIndex].Y = drawLineWidth / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = arrowGap / (float)defaultScale;
            cPoints[iPointIndex].Y = -drawLineWidth / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = 0;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            Calculator.SetPen(new Pen(Color.Black, 0.0f));
            Calculator.SetOrigin(x, y);
            Calculator.Rotate(angle, ChartPainter.DrawMode.Millimeter);
            Calculator.SetFillColor(Color.Black);
            Calculator.FillPolygon(cPoints, iPointIndex, ChartPainter.DrawMode.Millimeter);
            // The rotation is undone before the origin is reset, the reverse of the order it was
            // applied.
            Calculator.Rotate(-angle, ChartPainter.DrawMode.Millimeter);

            Calculator.SetOrigin(0, 0);

        }

        private void DrawSectionSymbol(double x, double y, double angle)
        {
            Pen black_pen = new System.Drawing.Pen(Brushes.Black, 1.0f);
            PointF[] cPoints = new System.Drawing.PointF[8];
            int iPointIndex = 0;

            // The outline is symmetric about the X axis and starts and ends at the origin, so all
            // eight slots are used and the polygon is closed.
            cPoints[iPointIndex].X = 0;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            cPoints[iPointIndex].X = drawMargin / (float)defaultScale;
            cPoints[iPointIndex].Y = drawGap / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = drawMargin / (float)defaultScale;
            cPoints[iPointIndex].Y = drawScale / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = drawOffsetX / (float)defaultScale;
            cPoints[iPointIndex].Y = drawScale / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = drawOffsetX / (float)defaultScale;
            cPoints[iPointIndex].Y = -drawScale / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = drawMargin / (float)defaultScale;
            cPoints[iPointIndex].Y = -drawScale / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = drawMargin / (float)defaultScale;
            cPoints[iPointIndex].Y = -drawGap / (float)defaultScale;
            iPointIndex++;

            cPoints[iPointIndex].X = 0;
            cPoints[iPointIndex].Y = 0;
            iPointIndex++;

            // Teken oplegger
            Calculator.SetPen(new Pen(Color.Black, 0.0f));
            Calculator.SetOrigin(x, y);
            Calculator.Rotate(angle, ChartPainter.DrawMode.Millimeter);

            // Teken contactopppervlak
            Calculator.SetFillColor(Color.Red);
            // The red fill is drawn first so the 0.5 black outline drawn after it stays visible on
            // top.
            Calculator.FillPolygon(cPoints, iPointIndex, ChartPainter.DrawMode.Millimeter);
            Calculator.SetPen(new Pen(Color.Black, 0.5f));
            Calculator.DrawPolygon(cPoints, iPointIndex, ChartPainter.DrawMode.Millimeter);

            Calculator.Rotate(-angle, ChartPainter.DrawMode.Millimeter);

            Calculator.SetOrigin(0, 0);

        }

        private void CopyProfileToDialog(GalveZo.IProfile profile)
        {
            ConcreteCoverForm profile_properties = AppConstants.Services.ValueParser;

            // The dialog values are set from the profile's stored fields; the dialog itself is not
            // shown here.
            profile_properties.ElasticModulus = profile.m_E;
            profile_properties.SectionArea = profile.A;
            profile_properties.Inertia = profile.m_I;
            profile_properties.TopSectionModulus = profile.m_Wy_el1;
            profile_properties.BottomSectionModulus = profile.m_Wy_el2;
            profile_properties.Density = profile.m_gew;
            profile_properties.Weight = profile.m_G;
            profile_properties.ActiveTab = (MaterialType)profile.m_materialtype;
            profile_properties.SelectedProduct = profile.m_materialname;
            // Called only after the material tab and product are set, and before the angle, shape
            // and dimensions are copied.
            profile_properties.ApplyMaterial();
            profile_properties.baseAngle = profile.m_angle;
            profile_properties.plotType = (SectionShape)profile.m_shape;
            profile_properties.ProfileHeight = profile.m_h;
            profile_properties.Width1 = profile.m_b1; // width;
            profile_properties.Width2 = profile.m_b2;
            profile_properties.FlangeThickness1 = profile.m_tf1;
            profile_properties.FlangeThickness2 = profile.m_tf2;
            profile_properties.WebThickness = profile.m_tw; // web;
            profile_properties.Radius1 = profile.m_r1; // radius1;
            profile_properties.Radius2 = profile.m_r2;
            profile_properties.Slope = profile.m_slope1;
            profile_properties.Axis = profile.m_process; // gewicht op basis van lengte of oppervlakte;
            profile_properties.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.Clone();
            profile_properties.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.Clone();
        }

        private void EditProfile(GalveZo.IProfile profile)
        {
            ConcreteCoverForm profile_properties = AppConstants.Services.ValueParser;

            profile_properties.ProfilePathEdit.Text = profile.m_desc;
            profile_properties.Text = AppConstants.Services.Strings.GetString(577);
            profile_properties.displayText = profile.m_desc;
            profile_properties.SectionArea = profile.A;
            profile_properties.Weight = profile.G;
            profile_properties.Density = profile.m_gew;
            profile_properties.ElasticModulus = profile.E;
            profile_properties.Inertia = profile.m_I;
            profile_properties.TopSectionModulus = profile.m_Wy_el1;
            profile_properties.BottomSectionModulus = profile.m_Wy_el2;
            profile_properties.baseAngle = profile.m_angle;
            profile_properties.plotType = (SectionShape)profile.m_shape;
            profile_properties.ActiveTab = (MaterialType)profile.m_materialtype;
            profile_properties.SelectedProduct = profile.m_materialname;
            profile_properties.ProfileHeight = profile.m_h;
            profile_properties.Width1 = profile.m_b1; // width;
            profile_properties.Width2 = profile.m_b2;
            profile_properties.FlangeThickness1 = profile.m_tf1;
            profile_properties.FlangeThickness2 = profile.m_tf2;
            profile_properties.WebThickness = profile.m_tw; // web;
            profile_properties.Radius1 = profile.m_r1; // radius1;
            profile_properties.Radius2 = profile.m_r2;
            profile_properties.Slope = profile.m_slope1;
            profile_properties.Axis = profile.m_process; // gewicht op basis van lengte of oppervlakte;
            profile_properties.ConcreteProfile = (GalveZo.IProfileConcrete)profile.m_concrete.Clone();
            profile_properties.TimberProfile = (GalveZo.IProfileTimber)profile.m_timber.Clone();
            // Each shape code from 1 to 17 appears exactly once, in this fixed order, and the list
            // is handed to the dialog through SetSelectedItems.
            System.Collections.Generic.List<int> shapes = new System.Collections.Generic.List<int>();

            shapes.Add(10);
            shapes.Add(11);
            shapes.Add(12);
            shapes.Add(13);
            shapes.Add(14);
            shapes.Add(3);
            shapes.Add(2);
            shapes.Add(4);
            shapes.Add(5);
            shapes.Add(6);
            shapes.Add(8);
            shapes.Add(1);
            shapes.Add(7);
            shapes.Add(9);
            shapes.Add(15);
            shapes.Add(16);
            shapes.Add(17);

            profile_properties.SetSelectedItems(shapes);
            // The profile changes only when the dialog returns OK; on cancel every field keeps its
            // old value and nothing is refreshed.
            if (profile_properties.ShowDialog() == DialogResult.OK)
            {
                profile.Description = profile_properties.displayText;
                // Omdat profile eigenschappen zijn afgerond naar 0 decimalen wordt deze waarde hier eerst ook afgerond naar op kan worden gemaakt zodat vergelijkingen gedaan kunnen worden
                profile.A = Math.Round(profile_properties.SectionArea, 0);
                profile.E = Math.Round(profile_properties.ElasticModulus, 0);
                profile.m_I = Math.Round(profile_properties.Inertia, 0);
                profile.m_Wy_el1 = Math.Round(profile_properties.TopSectionModulus, 0);
                profile.m_Wy_el2 = Math.Round(profile_properties.BottomSectionModulus, 0);
                profile.m_G = profile_properties.Weight;
                profile.m_gew = profile_properties.Density;
                profile.m_angle = Math.Round(profile_properties.baseAngle, 0);
                profile.m_shape = (int)profile_properties.plotType;
                profile.m_materialtype = (int)profile_properties.ActiveTab;
                profile.m_materialname = profile_properties.SelectedProduct;
                profile.m_h = profile_properties.ProfileHeight;
                profile.m_b1 = profile_properties.Width1; // width;
                profile.m_b2 = profile_properties.Width2;
                profile.m_tf1 = profile_properties.FlangeThickness1;
                profile.m_tf2 = profile_properties.FlangeThickness2;
                profile.m_tw = profile_properties.WebThickness; // web;
                profile.m_r1 = profile_properties.Radius1; // radius1;
                profile.m_r2 = profile_properties.Radius2;
                profile.m_slope1 = profile_properties.Slope;
                profile.m_process = profile_properties.Axis; // gewicht op basis van lengte of oppervlakte;
                profile.m_concrete = (GalveZo.IProfileConcrete)profile_properties.ConcreteProfile.Clone();
                profile.m_timber = (GalveZo.IProfileTimber)profile_properties.TimberProfile.Clone();
                AppConstants.Services.RefreshAll();
            }
        }

        private void UpdateVisibility()
        {
            // Nothing is shown or hidden until a model is set.
            if (Model == null)
                return;
            // The check box and details page are hidden for None and Simple joints and shown for
            // every other joint type.
            if ((int)Model.m_type_verbinding == (int)JointType.None ||
                Model.m_type_verbinding == JointType.Simple)
            {
                ApplyCheck.Visible = detailsPage.PageVisible = false;
            }
            else
            {
                ApplyCheck.Visible = detailsPage.PageVisible = true;
            }
        }
        private void HandleConnectionTypeChanged2(object sender, System.EventArgs e)
        {
            // Ignored while loading, so values being loaded do not reset the girders to defaults.
            if (isLoading)
                return;
            ShowModule(true);
            // The right girder is always reset; the left girder is reset only for Continuous or
            // Spliced joints.
            Model.m_ligger_rechts.SetModel(Model);
            Model.m_ligger_rechts.ResetDefaults();
            if ((Model.m_type_verbinding == JointType.Continuous) ||
                (Model.m_type_verbinding == JointType.Spliced))
            {
                Model.m_ligger_links.SetModel(Model);
                Model.m_ligger_links.ResetDefaults();
            }
        }
        private void HandleLeftGirderChanged(object sender, System.EventArgs e)
        {
            if (isLoading) return;
            ShowModule(true);
            ClampShear(Model.m_ligger_links);
            Model.m_ligger_links.Validate();
            // The copy runs after ClampShear and Validate, so the right girder receives the
            // clamped, validated values and not the raw input.
            CopyLeftGirderIfSymmetric();
            OnViewChanged(sender, e);
            UpdateLinkCheckStates();
        }

        private void CopyLeftGirderIfSymmetric()
        {
            if (Model.m_bLiggersSymmetrisch)
            {
                // This replaces the right girder object with a clone of the left, so a reference
                // held to the old right girder no longer points at the model's girder.
                Model.m_ligger_rechts = Model.m_ligger_links.Clone();
                ShowModule(false);
            }
        }

        private void HandleRightGirderChanged(object sender, System.EventArgs e)
        {
            if (isLoading) return;
            ShowModule(true);
            ClampShear(Model.m_ligger_rechts);
            Model.m_ligger_rechts.Validate();
            CopyRightGirderIfSymmetric();
            OnViewChanged(sender, e);
            UpdateLinkCheckStates();
        }

        private void CopyRightGirderIfSymmetric()
        {
            if (Model.m_bLiggersSymmetrisch)
            {
                // Same as the left-to-right copy: the left girder object is replaced, not updated
                // in place.
                Model.m_ligger_links = Model.m_ligger_rechts.Clone();
                ShowModule(false);
            }
        }

        private void HandleShapeChanged(object sender, System.EventArgs e)
        {
            // SaveModule runs before UpdateVisibility and before the symmetric copy, so both work
            // on the saved values.
            SaveModule();

            UpdateVisibility();


            // The right girder is copied to the left only when the joint type is Symmetric and
            // m_bLiggersSymmetrisch is also set.
            if (Model.m_type_verbinding == JointType.Symmetric)
                CopyRightGirderIfSymmetric();

            OnViewChanged(sender, e);
        }

        private void HandleRightGirderEdited(object sender, System.EventArgs e)
        {
            // Ignored while loading; otherwise the module is saved before the reinforcement is
            // applied and the normal right-girder handling runs.
            if (isLoading)
                return;
            SaveModule();
            Model.m_ligger_rechts.SetModel(Model);
            Model.m_ligger_rechts.ApplyReinforcement();
            HandleRightGirderChanged(sender, e);
        }
        private void HandleRightGirderConfirmed(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            SaveModule();
            Model.m_ligger_rechts.SetModel(Model);
            Model.m_ligger_rechts.ApplyReinforcement();

            HandleRightGirderChanged(sender, e);
        }
        private void HandleTopStiffenerChanged(object sender, System.EventArgs e)
        {
            if (isLoading)
                return;
            SaveModule();
            // A Plate or Haunch top reinforcement on the right girder forces a Flush coupling
            // type; any other reinforcement leaves the coupling type unchanged.
            if (Model.m_ligger_rechts.m_liggerversterking_boven == ReinforcementType.Plate ||
                Model.m_ligger_rechts.m_liggerversterking_boven == ReinforcementType.Haunch)
            {
                Model.m_type_kopplaat = CouplingType.Flush;
            }
            // The coupling type is set before ApplyReinforcement runs, so that call sees the new
            // value.
            Model.m_ligger_rechts.SetModel(Model);
            Model.m_ligger_rechts.ApplyReinforcement();

            HandleRightGirderChanged(sender, e);
        }
    }
}
