namespace ConcreteDesign {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using GalveZo;
    public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl {
        private void MirrorGirders() {
            // When the girders are not symmetric, the right girder is left untouched.
            if (Model.m_bLiggersSymmetrisch) {
                // Duplicate() gives the right girder its own instance rather than the left one's
                // reference; measureProfile runs after the reassignment so it sees the new right
                // girder.
                Model.m_ligger_rechts = Model.m_ligger_links.Duplicate();
                measureProfile(false);
            }
        }

        private void EditProfile(IProfile profile) {
            ConcreteCoverForm fr_sectionEditor = AppConstants.MainForm.CurrentProfile;
            fr_sectionEditor.ProfilePathEdit.Text = profile.m_desc;
            fr_sectionEditor.Text = AppConstants.MainForm.translator.get(577);
            fr_sectionEditor.displayText = profile.m_desc;
            fr_sectionEditor.SectionArea = profile.A;
            fr_sectionEditor.Weight = profile.G;
            fr_sectionEditor.Density = profile.m_gew;
            fr_sectionEditor.ElasticModulus = profile.E;
            fr_sectionEditor.Inertia = profile.m_I;
            fr_sectionEditor.TopSectionModulus = profile.m_Wy_el1;
            fr_sectionEditor.BottomSectionModulus = profile.m_Wy_el2;
            fr_sectionEditor.baseAngle = profile.m_angle;
            fr_sectionEditor.plotType = (SectionShape)profile.m_shape;
            fr_sectionEditor.ActiveTab = (MaterialType)profile.m_materialtype;
            fr_sectionEditor.SelectedProduct = profile.m_materialname;
            fr_sectionEditor.ProfileHeight = profile.m_h;
            fr_sectionEditor.Width1 = profile.m_b1;
            fr_sectionEditor.Width2 = profile.m_b2;
            fr_sectionEditor.FlangeThickness1 = profile.m_tf1;
            fr_sectionEditor.FlangeThickness2 = profile.m_tf2;
            fr_sectionEditor.WebThickness = profile.m_tw;
            fr_sectionEditor.Radius1 = profile.m_r1;
            fr_sectionEditor.Radius2 = profile.m_r2;
            fr_sectionEditor.Slope = profile.m_slope1;
            fr_sectionEditor.Axis = profile.m_process;
            // The dialog receives Duplicate() results, not the profile's own m_concrete and
            // m_timber references.
            fr_sectionEditor.ConcreteProfile = (IProfileConcrete)profile.m_concrete.Duplicate();
            fr_sectionEditor.TimberProfile = (IProfileTimber)profile.m_timber.Duplicate();
            // Only OK writes back; on any other result the profile keeps its values.
            if (fr_sectionEditor.ShowDialog() == DialogResult.OK) {
                profile.Description = fr_sectionEditor.ProfilePathEdit.Text;
                // Math.Round rounds to a whole number with midpoint-to-even, so 2.5 becomes 2 and
                // 3.5 becomes 4. Density, Weight and the dimension fields below are stored
                // unrounded.
                profile.A = Math.Round(fr_sectionEditor.SectionArea);
                profile.E = Math.Round(fr_sectionEditor.ElasticModulus);
                profile.m_I = Math.Round(fr_sectionEditor.Inertia);
                profile.m_Wy_el1 = Math.Round(fr_sectionEditor.TopSectionModulus);
                profile.m_Wy_el2 = Math.Round(fr_sectionEditor.BottomSectionModulus);
                profile.m_G = fr_sectionEditor.Weight;
                profile.m_gew = fr_sectionEditor.Density;
                profile.m_angle = Math.Round(fr_sectionEditor.baseAngle);
                profile.m_shape = (int)fr_sectionEditor.plotType;
                profile.m_materialtype = (int)fr_sectionEditor.ActiveTab;
                profile.m_materialname = fr_sectionEditor.SelectedProduct;
                profile.m_h = fr_sectionEditor.ProfileHeight;
                profile.m_b1 = fr_sectionEditor.Width1;
                profile.m_b2 = fr_sectionEditor.Width2;
                profile.m_tf1 = fr_sectionEditor.FlangeThickness1;
                profile.m_tf2 = fr_sectionEditor.FlangeThickness2;
                profile.m_tw = fr_sectionEditor.WebThickness;
                profile.m_r1 = fr_sectionEditor.Radius1;
                profile.m_r2 = fr_sectionEditor.Radius2;
                profile.m_slope1 = fr_sectionEditor.Slope;
                profile.m_process = fr_sectionEditor.Axis;
                profile.m_concrete = (IProfileConcrete)fr_sectionEditor.ConcreteProfile.Duplicate();
                profile.m_timber = (IProfileTimber)fr_sectionEditor.TimberProfile.Duplicate();
                // Raised only after every field is written, so handlers see the complete edited
                // profile.
                AppConstants.MainForm.profileChanged();
            }
        }


        private void OnCanvasMouseMove(object sender, MouseEventArgs e) {
            MainForm mainForm = AppConstants.MainForm;
            mainForm.MouseX = e.X;
            mainForm.MouseY = e.Y;
            // Invalidate queues a repaint instead of drawing here; OnCanvasPaint then runs with
            // the stored coordinates.
            Canvas2.Invalidate();
        }
        private void OnCanvasPaint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            // Size is read on every paint so the drawing follows canvas resizing.
            float breite = Canvas2.Size.Width;
            float hoehe = Canvas2.Size.Height;
            DrawConnection(g, 1d, 1d, breite, hoehe, DrawMode.Active);
        }
    }
}
