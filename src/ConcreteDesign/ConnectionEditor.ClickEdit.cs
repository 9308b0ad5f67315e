using System;
using System.Linq;
using System.Drawing;


using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    public partial class ConnectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int a;
            int b;
            //взять глобальную точку: где сейчас курсор
            System.Drawing.Point mouse = Control.MousePosition;
            a = mouse.X;
            b = mouse.Y;

            MainForm mainForm = AppConstants.MainForm;

            bool h = false;
            bool r = false;
            double val;
            // setMin is read once, before any prompt, so an edit made in this click does not move
            // the floor applied below.
            double setMin = Model.m_ligger_rechts.m_p1_min;

            // With no label under the cursor, nothing is edited, but the control still reloads and
            // repaints below.
            if (mainForm.HoveredLabel != DragHandle.None)
            {
                //сохранить точку положения мыши
                mainForm.InputAnchor = new InputDialog(a, b);
                mainForm.DragCurrent = new DragCurrentInfo(a, b);

                if (mainForm.HoveredLabel == DragHandle.CoverPlateThickness)
                {
                    // Every integer field truncates the entered value. For example, 12.7 is stored
                    // as 12.
                    Model.m_t_afdekplaat = (int)mainForm.PromptPositiveDouble(Model.m_t_afdekplaat);
                }
                else if (mainForm.HoveredLabel == DragHandle.ColumnLengthAbove)
                {
                    Model.m_lkolom_boven = (int)mainForm.PromptPositiveDouble(Model.m_lkolom_boven);
                }
                else if (mainForm.HoveredLabel == DragHandle.ColumnProfile)
                {
                    ConcreteCoverForm bk = AppConstants.MainForm.CurrentProfile;
                    GalveZo.IProfile z = Model.m_prof_kolom;
                    bk.ProfilePathEdit.Text = z.m_desc;
                    bk.plotType = (SectionShape)z.m_shape;
                    string temp_desc = z.m_desc;
                    bk.Text = AppConstants.MainForm.translator.GetText(577);

                    EditProfile(z);
                    //если было что применить
                    if (z.m_desc != temp_desc)
                    {
                        OnViewChanged(sender, e);

                        // A column change affects both girders, so both are re-attached, clamped
                        // and laid out before the column, the stiffeners and the whole model are
                        // recomputed.
                        Model.m_ligger_rechts.AttachTo(Model);
                        Model.m_ligger_links.AttachTo(Model);

                        ClampShear(Model.m_ligger_rechts);
                        ClampShear(Model.m_ligger_links);

                        Model.m_ligger_rechts.RecalculateLayout();
                        Model.m_ligger_links.RecalculateLayout();

                        Model.UpdateColumn();
                        Model.UpdateStiffeners();

                        Model.Recalculate();
                    }
                }
                else if (mainForm.HoveredLabel == DragHandle.StiffenerThickness)
                {
                    Model.m_t_schot = (int)mainForm.PromptPositiveDouble(Model.m_t_schot);
                }
                else if (mainForm.HoveredLabel == DragHandle.PackingThickness)
                {
                    Model.m_t_opdik = (int)mainForm.PromptPositiveDouble(Model.m_t_opdik);
                }
                else if (mainForm.HoveredLabel == DragHandle.RightPlateWidth)
                {
                    // Width, web weld and bolt offset are followed by ClampShear; plate height and
                    // thickness are not.
                    Model.m_ligger_rechts.m_bplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_bplaat, 10);

                    ClampShear(Model.m_ligger_rechts);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightPlateHeight)
                {
                    Model.m_ligger_rechts.m_hplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_hplaat, 10);

                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightPlateThickness)
                {
                    Model.m_ligger_rechts.m_tplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_tplaat);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBeamLength)
                {
                    // Beam length sets no side flag, so no symmetric copy or tab switch follows.
                    Model.m_ligger_rechts.m_Lb = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_Lb, 100);
                }
                else if (mainForm.HoveredLabel == DragHandle.RightProfile)//профиль
                {
                    ConcreteCoverForm bx = AppConstants.MainForm.CurrentProfile;
                    GalveZo.IProfile ax = Model.m_ligger_rechts.m_prof;
                    bx.ProfilePathEdit.Text = ax.m_desc;
                    bx.plotType = (SectionShape)ax.m_shape;
                    string temp_desc = ax.m_desc;
                    bx.Text = AppConstants.MainForm.translator.GetText(577);
                    EditProfile(ax);

                    // Only this girder is rebuilt. Geometry is redone before the consoles are
                    // reset and the bolt rows updated. r is set below even when the profile did
                    // not change, so the tab still switches.
                    if (ax.m_desc != temp_desc)
                    {
                        Model.m_ligger_rechts.AttachTo(Model);

                        ClampShear(Model.m_ligger_rechts);

                        Model.m_ligger_rechts.UpdateGeometry();
                        Model.m_ligger_rechts.ResetConsoles();

                        Model.m_ligger_rechts.UpdateBoltRows();
                    }
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightAngle)
                {
                    // The angle uses PromptDouble, so zero and negative angles are accepted.
                    // Geometry and bolt rows are rebuilt from the new angle.
                    Model.m_ligger_rechts.m_hoek = (int)mainForm.PromptDouble(Model.m_ligger_rechts.m_hoek);

                    Model.m_ligger_rechts.UpdateGeometry();
                    Model.m_ligger_rechts.UpdateBoltRows();

                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightFlangeWeld)
                {
                    Model.m_ligger_rechts.m_ae_f = (int)mainForm.PromptDouble(Model.m_ligger_rechts.m_ae_f);
                    // The cast drops the fraction toward zero before the floor of 3 applies. For
                    // example, 2.9 becomes 2 and then 3, and zero or negative entries also become
                    // 3. PromptDouble allows negatives here, so the floor is the only lower bound.
                    Model.m_ligger_rechts.m_ae_f = Math.Max(Model.m_ligger_rechts.m_ae_f, 3);

                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightWebWeld)
                {
                    Model.m_ligger_rechts.m_ae_w = (int)mainForm.PromptDouble(Model.m_ligger_rechts.m_ae_w);
                    // Web weld follows the same floor of 3 and is then passed through ClampShear,
                    // which the flange weld is not.
                    Model.m_ligger_rechts.m_ae_w = Math.Max(Model.m_ligger_rechts.m_ae_w, 3);

                    ClampShear(Model.m_ligger_rechts);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBoltOffset)
                {
                    Model.m_ligger_rechts.m_shor = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_shor, 10);

                    ClampShear(Model.m_ligger_rechts);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomConsoleThickness)
                {
                    Model.m_ligger_rechts.c_onder.m_tcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_onder.m_tcons);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomConsoleLength)
                {
                    Model.m_ligger_rechts.c_onder.m_lcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_onder.m_lcons, 5);


                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomConsoleHeight)
                {
                    // Of the console fields, only height triggers UpdateGeometry. Thickness,
                    // length and flange edits only store the value.
                    Model.m_ligger_rechts.c_onder.m_hcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_onder.m_hcons, 5);

                    Model.m_ligger_rechts.UpdateGeometry();

                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomConsoleFlangeThickness)
                {
                    Model.m_ligger_rechts.c_onder.m_tconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_onder.m_tconfl);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomConsoleFlangeWidth)
                {
                    Model.m_ligger_rechts.c_onder.m_bconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_onder.m_bconfl, 10);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightTopConsoleThickness)
                {
                    Model.m_ligger_rechts.c_boven.m_tcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_boven.m_tcons);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightTopConsoleLength)
                {
                    Model.m_ligger_rechts.c_boven.m_lcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_boven.m_lcons, 5);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightTopConsoleHeight)
                {
                    Model.m_ligger_rechts.c_boven.m_hcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_boven.m_hcons, 5);

                    Model.m_ligger_rechts.UpdateGeometry();

                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightTopConsoleFlangeThickness)
                {
                    Model.m_ligger_rechts.c_boven.m_tconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_boven.m_tconfl);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightTopConsoleFlangeWidth)
                {
                    Model.m_ligger_rechts.c_boven.m_bconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.c_boven.m_bconfl, 10);
                    r = true;
                }

                else if (mainForm.HoveredLabel == DragHandle.RightTopOffset)
                {
                    // The top offset may be zero or negative because PromptDouble is used.
                    Model.m_ligger_rechts.m_u1 = (int)mainForm.PromptDouble(Model.m_ligger_rechts.m_u1, 5);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing0)
                {
                    // Spacings are stored in a double list but pass through an int cast first, so
                    // they always hold whole numbers. Each fixed index up to 9 must exist in m_c.
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[0], 5);
                    Model.m_ligger_rechts.m_c[0] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing1)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[1], 5);
                    Model.m_ligger_rechts.m_c[1] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing2)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[2], 5);
                    Model.m_ligger_rechts.m_c[2] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing3)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[3], 5);
                    Model.m_ligger_rechts.m_c[3] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing4)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[4], 5);
                    Model.m_ligger_rechts.m_c[4] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing5)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[5], 5);
                    Model.m_ligger_rechts.m_c[5] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing6)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[6], 5);
                    Model.m_ligger_rechts.m_c[6] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing7)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[7], 5);
                    Model.m_ligger_rechts.m_c[7] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing8)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[8], 5);
                    Model.m_ligger_rechts.m_c[8] = val;
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightSpacing9)
                {
                    Model.m_ligger_rechts.m_c[9] = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[9], 5);
                    r = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightBottomEdge)
                {
                    // The bottom-edge value is read from m_c at index m_nboutrijen, so m_c must
                    // hold more than m_nboutrijen entries or the lookup throws.
                    int pn = Model.m_ligger_rechts.m_nboutrijen;
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_rechts.m_c[pn], 5);
                    // The bottom edge is not written into m_c; the plate height grows or shrinks
                    // by the difference instead. For example, with m_c[pn] = 40, hplaat = 300 and
                    // an entry of 55, hplaat becomes 315.
                    Model.m_ligger_rechts.m_hplaat += val - Model.m_ligger_rechts.m_c[pn];
                    r = true;
                }

                else if (mainForm.HoveredLabel == DragHandle.LeftPlateWidth)
                {
                    Model.m_ligger_links.m_bplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_bplaat, 10);

                    ClampShear(Model.m_ligger_links);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftPlateHeight)
                {
                    Model.m_ligger_links.m_hplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_hplaat, 10);

                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftPlateThickness)
                {
                    Model.m_ligger_links.m_tplaat = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_tplaat);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBeamLength)
                {
                    Model.m_ligger_links.m_Lb = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_Lb, 100);
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftProfile)//профиль
                {
                    ConcreteCoverForm eg = AppConstants.MainForm.CurrentProfile;
                    GalveZo.IProfile ba = Model.m_ligger_links.m_prof;
                    eg.ProfilePathEdit.Text = ba.m_desc;
                    eg.plotType = (SectionShape)ba.m_shape;
                    string temp_desc = ba.m_desc;
                    eg.Text = AppConstants.MainForm.translator.GetText(577);

                    EditProfile(ba);

                    // Same as the right profile: the rebuild runs only when the description
                    // changed, and h is set either way.
                    if (ba.m_desc != temp_desc)
                    {
                        Model.m_ligger_links.AttachTo(Model);
                        ClampShear(Model.m_ligger_links);

                        Model.m_ligger_links.UpdateGeometry();
                        Model.m_ligger_links.ResetConsoles();

                        Model.m_ligger_links.UpdateBoltRows();
                    }
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftAngle)
                {
                    // As on the right, a negative or zero angle is accepted, and geometry and bolt
                    // rows are rebuilt.
                    Model.m_ligger_links.m_hoek = (int)mainForm.PromptDouble(Model.m_ligger_links.m_hoek);

                    Model.m_ligger_links.UpdateGeometry();
                    Model.m_ligger_links.UpdateBoltRows();
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftEccentricity)
                {
                    // Eccentricity is edited only for the left girder and may be negative.
                    Model.m_ligger_links.m_exc = (int)mainForm.PromptDouble(Model.m_ligger_links.m_exc);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftFlangeWeld)
                {
                    Model.m_ligger_links.m_ae_f = (int)mainForm.PromptDouble(Model.m_ligger_links.m_ae_f);
                    Model.m_ligger_links.m_ae_f = Math.Max(Model.m_ligger_links.m_ae_f, 3);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftWebWeld)
                {
                    Model.m_ligger_links.m_ae_w = (int)mainForm.PromptDouble(Model.m_ligger_links.m_ae_w);
                    Model.m_ligger_links.m_ae_w = Math.Max(Model.m_ligger_links.m_ae_w, 3);
                    ClampShear(Model.m_ligger_links);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBoltOffset)
                {
                    Model.m_ligger_links.m_shor = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_shor, 10);

                    ClampShear(Model.m_ligger_links);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBottomConsoleThickness)
                {
                    Model.m_ligger_links.c_onder.m_tcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_onder.m_tcons);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBottomConsoleLength)
                {
                    Model.m_ligger_links.c_onder.m_lcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_onder.m_lcons, 5);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBottomConsoleHeight)
                {
                    Model.m_ligger_links.c_onder.m_hcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_onder.m_hcons, 5);

                    Model.m_ligger_links.UpdateGeometry();
                    h = true;
                }

                else if (mainForm.HoveredLabel == DragHandle.LeftBottomConsoleFlangeThickness)
                {
                    Model.m_ligger_links.c_onder.m_tconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_onder.m_tconfl);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBottomConsoleFlangeWidth)
                {
                    Model.m_ligger_links.c_onder.m_bconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_onder.m_bconfl, 10);
                    h = true;
                }

                else if (mainForm.HoveredLabel == DragHandle.LeftTopConsoleThickness)
                {
                    Model.m_ligger_links.c_boven.m_tcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_boven.m_tcons);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftTopConsoleLength)
                {
                    Model.m_ligger_links.c_boven.m_lcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_boven.m_lcons, 5);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftTopConsoleHeight)
                {
                    Model.m_ligger_links.c_boven.m_hcons = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_boven.m_hcons, 5);

                    Model.m_ligger_links.UpdateGeometry();
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftTopConsoleFlangeThickness)
                {
                    Model.m_ligger_links.c_boven.m_tconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_boven.m_tconfl);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftTopConsoleFlangeWidth)
                {
                    Model.m_ligger_links.c_boven.m_bconfl = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.c_boven.m_bconfl, 10);
                    h = true;
                }

                else if (mainForm.HoveredLabel == DragHandle.LeftTopOffset)
                {
                    Model.m_ligger_links.m_u1 = (int)mainForm.PromptDouble(Model.m_ligger_links.m_u1, 5);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing0)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[0], 5);
                    Model.m_ligger_links.m_c[0] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing1)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[1], 5);
                    Model.m_ligger_links.m_c[1] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing2)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[2], 5);
                    Model.m_ligger_links.m_c[2] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing3)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[3], 5);
                    Model.m_ligger_links.m_c[3] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing4)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[4], 5);
                    Model.m_ligger_links.m_c[4] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing5)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[5], 5);
                    Model.m_ligger_links.m_c[5] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing6)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[6], 5);
                    Model.m_ligger_links.m_c[6] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing7)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[7], 5);
                    Model.m_ligger_links.m_c[7] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing8)
                {
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[8], 5);
                    Model.m_ligger_links.m_c[8] = val;
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftSpacing9)
                {
                    Model.m_ligger_links.m_c[9] = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[9], 5);
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftBottomEdge)
                {
                    // Same rule as the right side: m_c at index m_nboutrijen is only read, and the
                    // entered value moves the left plate height by the difference.
                    int pn = Model.m_ligger_links.m_nboutrijen;
                    val = (int)mainForm.PromptPositiveDouble(Model.m_ligger_links.m_c[pn], 5);
                    Model.m_ligger_links.m_hplaat += val - Model.m_ligger_links.m_c[pn];
                    h = true;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightShearForce)
                {
                    // Forces and moments keep their fractional part because there is no cast. On a
                    // symmetric joint the other side receives the same value; on any other joint
                    // type only this side changes.
                    Model.m_VEdr = mainForm.PromptDouble(Model.m_VEdr);
                    if (Model.m_type_verbinding == JointType.Symmetric)
                        Model.m_VEdl = Model.m_VEdr;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftShearForce)
                {
                    Model.m_VEdl = mainForm.PromptDouble(Model.m_VEdl);
                    if (Model.m_type_verbinding == JointType.Symmetric)
                        Model.m_VEdr = Model.m_VEdl;
                }
                else if (mainForm.HoveredLabel == DragHandle.RightMoment)
                {
                    Model.m_MEdr = mainForm.PromptDouble(Model.m_MEdr);
                    if (Model.m_type_verbinding == JointType.Symmetric)
                        Model.m_MEdl = Model.m_MEdr;
                }
                else if (mainForm.HoveredLabel == DragHandle.LeftMoment)
                {
                    Model.m_MEdl = mainForm.PromptDouble(Model.m_MEdl);
                    if (Model.m_type_verbinding == JointType.Symmetric)
                        Model.m_MEdr = Model.m_MEdl;
                }

                // This runs after every branch, including right-side, force and moment edits, and
                // floors each left spacing from index 1 up at setMin. For example, with setMin =
                // 30, a spacing of 20 becomes 30. Index 0 is never raised here.
                for (int i = 1; i < Model.m_ligger_links.m_c.Count; i++)
                {
                    Model.m_ligger_links.m_c[i] = Math.Max(Model.m_ligger_links.m_c[i], setMin);
                }

                // Exactly one branch runs, so at most one of r and h is set. Beam length, force
                // and moment edits set neither, so they skip the symmetric copy and keep the
                // current tab.
                if (r)
                {

                    CopyRightGirderIfSymmetric();
                    // Right-side edits show tab 1 and left-side edits show tab 0.
                    OptionTabs.SelectedTabPageIndex = 1;
                }
                else if (h)
                {
                    CopyLeftGirderIfSymmetric();
                    OptionTabs.SelectedTabPageIndex = 0;
                }
                // LoadModule runs before the redraw so the controls show the values just stored.
                LoadModule();

                AppConstants.MainForm.RedrawModel();     //снова рисовать всё
            }
            // This runs on every mouse down, whether or not a label was hit.
            LoadModule();
            PreviewBox.Invalidate();

        }
    }
}
