using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using GalveZo;
namespace ConcreteDesign
{
    public partial class AnchorBoltReportControl : XtraUserControl
    {
        private void EditProfile(IProfile profile)
        {
            // The same dialog is reused for every edit, so each field is overwritten here to keep
            // values from an earlier profile from carrying over.
            ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
            form.ProfilePathEdit.Text = profile.m_desc;
            form.Text = AppConstants.MainForm.translator.GetString(577);
            form.displayText = profile.m_desc;
            form.SectionArea = profile.A;
            form.Weight = profile.G;
            form.Density = profile.m_gew;
            form.ElasticModulus = profile.E;
            form.Inertia = profile.m_I;
            form.TopSectionModulus = profile.m_Wy_el1;
            form.BottomSectionModulus = profile.m_Wy_el2;
            form.baseAngle = profile.m_angle;
            form.plotType = (SectionShape)profile.m_shape;
            form.ActiveTab = (MaterialType)profile.m_materialtype;
            form.SelectedProduct = profile.m_materialname;
            form.ProfileHeight = profile.m_h;
            form.Width1 = profile.m_b1;
            form.Width2 = profile.m_b2;
            form.FlangeThickness1 = profile.m_tf1;
            form.FlangeThickness2 = profile.m_tf2;
            form.WebThickness = profile.m_tw;
            form.Radius1 = profile.m_r1;
            form.Radius2 = profile.m_r2;
            form.Slope = profile.m_slope1;
            form.Axis = profile.m_process;
            // Cloned so that edits in the dialog never touch the profile's own concrete and timber
            // data; on Cancel the profile keeps its original objects.
            form.ConcreteProfile = (IProfileConcrete)profile.m_concrete.Clone();
            form.TimberProfile = (IProfileTimber)profile.m_timber.Clone();
            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
            list.Add(18);
            list.Add(19);
            list.Add(40);
            list.Add(41);
            list.Add(28);
            list.Add(29);
            form.SetSelectedItems(list);
            // Any result other than OK discards every edit and skips the redraw.
            if (form.ShowDialog() == DialogResult.OK)
            {
                profile.Description = form.displayText;
                // Math.Round to zero digits uses banker's rounding, so 12.5 becomes 12 and 13.5
                // becomes 14; density, load and the dimensions are copied unrounded.
                profile.A = System.Math.Round(form.SectionArea, 0);
                profile.E = System.Math.Round(form.ElasticModulus, 0);
                profile.m_I = System.Math.Round(form.Inertia, 0);
                profile.m_Wy_el1 = System.Math.Round(form.TopSectionModulus, 0);
                profile.m_Wy_el2 = System.Math.Round(form.BottomSectionModulus, 0);
                profile.m_G = form.Weight;
                profile.m_gew = form.Density;
                profile.m_angle = System.Math.Round(form.baseAngle, 0);
                profile.m_shape = (int)form.plotType;
                profile.m_materialtype = (int)form.ActiveTab;
                profile.m_materialname = form.SelectedProduct;
                profile.m_h = form.ProfileHeight;
                profile.m_b1 = form.Width1;
                profile.m_b2 = form.Width2;
                profile.m_tf1 = form.FlangeThickness1;
                profile.m_tf2 = form.FlangeThickness2;
                profile.m_tw = form.WebThickness;
                profile.m_r1 = form.Radius1;
                profile.m_r2 = form.Radius2;
                profile.m_slope1 = form.Slope;
                profile.m_process = form.Axis;
                // Cloned again because the dialog instance is shared through the main form, so the
                // profile must not keep references to the form's objects.
                profile.m_concrete = (IProfileConcrete)form.ConcreteProfile.Clone();
                profile.m_timber = (IProfileTimber)form.TimberProfile.Clone();
                AppConstants.MainForm.RefreshView();
            }
        }
        private void PreviewMouseMove(object sender, MouseEventArgs e)
        {
            MainForm mainForm = AppConstants.MainForm;
            mainForm.MouseX = e.X;
            mainForm.MouseY = e.Y;
            // The preview repaints on each move, so the drawing follows the stored cursor
            // position.
            this.previewBox.Invalidate();
        }
        private void PreviewPaint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            float width = this.previewBox.Size.Width;
            float height = (float)this.previewBox.Size.Height;
            DrawAnchorPlate(graphics, 1.0, 1.0, (double)width, (double)height, DrawMode.Active);
        }
    }
}
