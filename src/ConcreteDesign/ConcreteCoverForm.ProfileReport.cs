using System;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using DevExpress.XtraEditors;
namespace ConcreteDesign
{
    public partial class ConcreteCoverForm : DevExpress.XtraEditors.XtraForm
    {
        public void UpdateSectionReport()
        {
            // This flag makes the report build run only once until OnProfileNameEntered clears it,
            // so repeated calls do nothing until a new name is entered.
            if (IsDirty) return;
            IsDirty = true;

            if (displayText == null) return;
            profile.profname = displayText;

            ReportValues o;

            if (profile.FindProfile(profile.profname))
            {
                ProfileHeight = profile.prof.h;
                Width1 = profile.prof.b;
                Width2 = profile.prof.b;
                FlangeThickness1 = profile.prof.tf;
                FlangeThickness2 = profile.prof.tf;
                WebThickness = profile.prof.tw;
                Radius1 = profile.prof.r1;
                Radius2 = profile.prof.r;
                Slope = profile.prof.slope;

                if (profile.prof.group.code == 1)
                {
                    Axis = BendingAxis.XAxis;
                }
                else
                {
                    Axis = BendingAxis.YAxis;
                }

                plotType = profile.prof.group.shape;
                ActiveTab = MaterialType.GeneralTab;
            }
            else
            {
                double slope = Slope;

                double drot = 0.0;

                // Round and pipe outlines are built with no slope and a full 360 degree sweep. The
                // same rule is applied to the calculation config below.
                if (plotType == ProfileShape.Round
                    || plotType == ProfileShape.Pipe)
                {
                    slope = 0.0;
                    drot = 360.0;
                }

                Geometry.SectionCalculator.CreateContour(
                    plotType, ProfileHeight, Width1,
                    Width2, FlangeThickness1, FlangeThickness2,
                    WebThickness, Radius1, Radius2,
                    slope, drot, ref profile.Con, ref profile.nCon, ref profile.Part, ref profile.nPart
                );

                // TCon is resized to the new point count and filled with new points. TPart copies
                // each segment from Part.
                Array.Resize<ContourPoint>(ref profile.TCon, profile.nCon);
                for (int i = 0; i < profile.nCon; i++)
                {
                    profile.TCon[i] = new ContourPoint();
                }

                Array.Resize<ContourSegment>(ref profile.TPart, profile.nPart);
                for (int i = 0; i < profile.nPart; i++)
                {
                    profile.TPart[i] = new ContourSegment(profile.Part[i]);
                }

                profile.Recalculate();
            }

            // The angle is set after either branch has run, then applied by a second recalculation
            // so the rotation affects the results.
            profile.angle = -baseAngle;
            profile.Recalculate();

            results = new Analyzer();

            o = new ReportValues(mainWindow);

            o.ProfileName = displayText;

            // Custom sections report FlangeThickness1 as height and Width1 as width, the
            // values parsed from "bf x tf" in OnProfileNameEntered. All other dimensions show as
            // zero.
            if (plotType == ProfileShape.Custom)
            {
                o.Height = string.Format(ResourceText.GetFormat(173695), FlangeThickness1);
                o.Width = string.Format(ResourceText.GetFormat(173695), Width1);
                o.FlangeThickness = string.Format(ResourceText.GetFormat(173695), 0);
                o.WebThickness = string.Format(ResourceText.GetFormat(173695), 0);
                o.RootRadius = string.Format(ResourceText.GetFormat(173695), 0);
                o.ToeRadius = string.Format(ResourceText.GetFormat(173695), 0);
            }
            else
            {
                o.Height = string.Format(ResourceText.GetFormat(173695), ProfileHeight);
                o.Width = string.Format(ResourceText.GetFormat(173695), Width1);
                o.FlangeThickness = string.Format(ResourceText.GetFormat(173695), FlangeThickness1);
                o.WebThickness = string.Format(ResourceText.GetFormat(173695), WebThickness);
                o.RootRadius = string.Format(ResourceText.GetFormat(173695), Radius1);
                o.ToeRadius = string.Format(ResourceText.GetFormat(173695), Radius2);
            }

            // This override comes after the contour is built, so it changes only the reported
            // slope and Factor9 below, not the outline drawn above.
            if (profile.profname.Contains(ResourceText.GetFormat(60647))
                || profile.profname.Contains(ResourceText.GetFormat(60654)))
            {
                Slope = 14.0;
            }
            else if (profile.profname.Contains(ResourceText.GetFormat(60667)))
            {
                // The chosen value depends on whether the profile height is above 300.
                if (profile.prof.h > 300.0)
                {
                    Slope = 5.0;
                }
                else
                {
                    Slope = 8.0;
                }
            }

            o.Slope = string.Format(ResourceText.GetFormat(173716), Slope);

            if (profile.nCon > 0)
            {
                ModelConfig[] css = new ModelConfig[1];

                css[0] = new ModelConfig();
                css[0].Segments = profile.TCon;
                css[0].PrimaryIndex = profile.nCon;
                css[0].SecondaryIndex = 0;
                css[0].ScaleX = 1.0;
                css[0].Options = plotType;
                css[0].Factor1 = ProfileHeight;
                css[0].Factor2 = Width1;
                css[0].Factor3 = Width2;
                css[0].Factor4 = FlangeThickness1;
                css[0].Factor5 = FlangeThickness2;
                css[0].Factor6 = WebThickness;
                css[0].Factor7 = Radius1;
                css[0].Factor8 = Radius2;
                css[0].Factor9 = Slope;
                css[0].Factor10 = 0.0;

                if (css[0].Options == ProfileShape.Round
                    || css[0].Options == ProfileShape.Pipe)
                {
                    css[0].Factor9 = 0.0;
                    css[0].Factor10 = 360.0;
                }

                int ck = results.Calculate(css, 1, 3);

                TorsionalConstant = 0.0;
                // The torsional constant is summed over every config in the array, which here
                // holds one.
                for (int ci = 0; ci < css.Length; ci++)
                {
                    TorsionalConstant += CalculateTorsionalConstant(css[ci]);
                }

                o.Modulus = string.Format(ResourceText.GetFormat(173735), ElasticModulus);

                o.Area = string.Format(ResourceText.GetFormat(173762), results.Area);
                // For example, area 5000 and density 7850 give 5000 * 7850 / 1000000 = 39.25.
                o.Weight = string.Format(ResourceText.GetFormat(173785), results.Area * Density / 1000000);
                o.CentroidX = string.Format(ResourceText.GetFormat(173810), results.CentroidX);
                o.CentroidY = string.Format(ResourceText.GetFormat(173810), results.CentroidY);
                o.TorsionalConstant = string.Format(ResourceText.GetFormat(173835), TorsionalConstant);
                o.InertiaX = string.Format(ResourceText.GetFormat(173835), results.InertiaX);
                o.InertiaY = string.Format(ResourceText.GetFormat(173835), results.InertiaY);
                o.ProductOfInertia = string.Format(ResourceText.GetFormat(173835), results.ProductOfInertia);
                o.PrincipalAngle = string.Format(ResourceText.GetFormat(173854), results.PrincipalAngle);
                o.InertiaU = string.Format(ResourceText.GetFormat(173835), results.InertiaU);
                o.InertiaV = string.Format(ResourceText.GetFormat(173835), results.InertiaV);

                // The larger of the two fibre distances is used, which gives the smaller modulus.
                // For example, MinY 0, CentroidY 100 and MaxY 250 give max(150, 100) = 150, so the
                // modulus is InertiaX / 150.
                o.SectionModulusX = string.Format(ResourceText.GetFormat(173887),
                        results.InertiaX /
                            Math.Max(results.MaxY - results.CentroidY,
                            results.CentroidY - results.MinY));

                o.SectionModulusY = string.Format(ResourceText.GetFormat(173887),
                        results.InertiaY /
                            Math.Max(results.MaxX - results.CentroidX,
                            results.CentroidX - results.MinX));

                // Only SectionTab shows gyration radii and plastic moduli; other tabs show
                // resource text 4333 instead. A profile found by lookup always sets GeneralTab, so
                // standard profiles get the placeholder.
                switch (ActiveTab)
                {
                    case MaterialType.SectionTab:
                        o.GyrationRadiusX = string.Format(ResourceText.GetFormat(173906), results.GyrationRadiusX);
                        o.GyrationRadiusY = string.Format(ResourceText.GetFormat(173906), results.GyrationRadiusY);
                        o.PlasticModulusX = string.Format(ResourceText.GetFormat(173887), results.PlasticModulusX);
                        o.PlasticModulusY = string.Format(ResourceText.GetFormat(173887), results.PlasticModulusY);
                        break;
                    default:
                        o.PlasticModulusX = o.PlasticModulusY = o.GyrationRadiusY = o.GyrationRadiusX = ResourceText.GetFormat(4333);
                        break;
                }

                SectionArea = results.Area;
                Inertia = results.InertiaX;
                AxialForce = results.InertiaY;

                // Each ratio divides by one fibre distance. A zero distance gives infinity or NaN
                // in double arithmetic.
                TopSectionModulus = results.InertiaX / (results.MaxY - results.CentroidY);
                BottomSectionModulus = results.InertiaX / (results.CentroidY - results.MinY);
                RightSectionModulus = results.InertiaY / (results.MaxX - results.CentroidX);
                LeftSectionModulus = results.InertiaY / (results.CentroidX - results.MinX);

                Weight = results.Area * Density / 1000000;
            }

            helper.Values = o;
        }

        private void OnCanvasPaint(object sender, PaintEventArgs e)
        {
            float w = ((Control)Preview).Size.Width;
            float h = ((Control)Preview).Size.Height;

            graphics = e.Graphics;
            DrawProfileOutline(graphics, w, h, DrawMode.Active, true);
        }

        private void OnCanvasMouseMove(object sender, MouseEventArgs e)
        {
            // The pointer position is stored for the paint handler. Invalidate then triggers a
            // repaint.
            mouseX = e.X;
            mouseY = e.Y;
            ((Control)Preview).Invalidate();
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            // The input check is cleared before the transfer, and the main form is marked as
            // changed.
            isCheckingInput = false;
            TransferData(true);
            AppConstants.MainForm.DataChanged = true;
        }

        /// <summary>
        /// The indices must follow the item order of shapeCombo. A shape not listed leaves the
        /// selection unchanged.
        /// </summary>
        private void SelectShapeIndex()
        {
            switch (plotType)
            {
                case ProfileShape.Standard: ((ComboBoxEdit)shapeCombo).SelectedIndex = 0; return;
                case ProfileShape.Channel: ((ComboBoxEdit)shapeCombo).SelectedIndex = 1; return;
                case ProfileShape.Angle: ((ComboBoxEdit)shapeCombo).SelectedIndex = 2; return;
                case ProfileShape.Tee: ((ComboBoxEdit)shapeCombo).SelectedIndex = 3; return;
                case ProfileShape.Box: ((ComboBoxEdit)shapeCombo).SelectedIndex = 4; return;
                case ProfileShape.Round: ((ComboBoxEdit)shapeCombo).SelectedIndex = 5; return;
                case ProfileShape.Custom: ((ComboBoxEdit)shapeCombo).SelectedIndex = 6; return;
                case ProfileShape.Pipe: ((ComboBoxEdit)shapeCombo).SelectedIndex = 7; return;
                case ProfileShape.Rail: ((ComboBoxEdit)shapeCombo).SelectedIndex = 8; return;
            }
        }

        private void OnProfileNameEntered(object sender, EventArgs e)
        {
            // Clearing the flag lets the next UpdateSectionReport call rebuild the report.
            IsDirty = false;

            displayText = ((Control)ProfilePathEdit).Text;

            if (Geometry.SectionCalculator.TryFindProfile(displayText, ref profile.prof))
            {
                plotType = profile.prof.group.shape;
                ((Control)this.modulusEdit).Text = string.Format(ResourceText.GetFormat(173927), ElasticModulus);
                ((Control)this.densityEdit).Text = string.Format(ResourceText.GetFormat(173927), Density);

                ActiveTab = MaterialType.GeneralTab;

                SelectShapeIndex();

                // A profile found by lookup locks the material, shape and axis combos. Manual
                // input unlocks them again.
                this.materialCombo.SelectedIndex = 0;
                ((Control)this.materialCombo).Enabled = false;

                ((Control)this.shapeCombo).Enabled = ((Control)this.finalCombo).Enabled = false;
                Axis = profile.prof.group.code == 1 ? BendingAxis.XAxis : BendingAxis.YAxis;
                // The enum value is used as the combo index, so BendingAxis order must match the
                // finalCombo items.
                this.finalCombo.SelectedIndex = (int)Axis;
            }
            else
            {
                if (ActiveTab == MaterialType.SectionTab
                    && plotType == ProfileShape.Custom)
                {
                    // Only input that splits into exactly two parts, both parsed as numbers
                    // (current culture), updates the sizes. Any other input leaves them unchanged.
                    var ss = displayText.Split('x');

                    double bf = 0, tf = 0;

                    if (ss.Length == 2 && double.TryParse(ss[0], out bf) && double.TryParse(ss[1], out tf))
                    {
                        // The height of the timber section is tf, which the modules read as m_h.
                        ProfileHeight = FlangeThickness1 = FlangeThickness2 = tf;
                        Width1 = Width2 = bf;
                    }
                }

                ((Control)this.materialCombo).Enabled = true;
                ((Control)this.shapeCombo).Enabled = ((Control)this.finalCombo).Enabled = true;
            }

            ((Control)this.Preview).Invalidate();
        }
    }
}
