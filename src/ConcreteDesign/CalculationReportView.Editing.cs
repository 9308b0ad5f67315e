/*
 * Adds, edits and copies the cross-section profiles held in Document.Centerprof, and switches the
 * canvas between its editing tools. Adding and editing both go through the form from
 * AppConstants.Services.ValueParser. Each fills the form, shows it, and only on OK copies its
 * values into an IProfile, rounding area, modulus, inertia and section moduli to whole numbers.
 * Each then calls UpdateProfiles and AppConstants.Services.InputChanged. The toolbar handlers set
 * a group of mode flags, and OnCanvasMouseDown tests them in a fixed order; with none set, a left
 * click selects the profile whose contour contains the cursor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Drawing;
using GalveZo;
using Font = System.Drawing.Font;

namespace ConcreteDesign
{
    public partial class CalculationReportView : XtraUserControl
    {
        
        /// <summary>
        /// Takes two dialogs: first NewProfileDialog picks the material tab, then the profile form
        /// is preset for that tab and shown. A profile is appended only when the second dialog
        /// returns OK.
        /// </summary>
        private void AddProfile()
        {
                
            ConcreteCoverForm pef = AppConstants.Services.ValueParser;

            // The dialog is created on first use and stored in Services, so later calls reuse the
            // same instance.
            if (AppConstants.Services.ProfileDialog == null) { AppConstants.Services.ProfileDialog = new NewProfileDialog(); }

            // Cancel stops here, before the profile form is touched; any other result goes on.
            if (AppConstants.Services.ProfileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) { return; }

            // The default description numbers the new profile as Count + 1, so with two profiles
            // in the list it gets 3.
            pef.ProfilePathEdit.Text = String.Format(ResourceText.GetFormat(32972), AppConstants.Services.Strings.GetText(579), Document.Centerprof.Count + 1);
            pef.ActiveTab = AppConstants.Services.ProfileDialog.ActiveTab;

            pef.SelectedProduct = "";
            // Only these two tabs get preset geometry; for any other tab the form keeps its
            // current dimension values.
            if (pef.ActiveTab == MaterialType.mmatStahlblech)
            {
                pef.plotType = ProfileShape.Standard;
                pef.ProfileHeight = 300;
                pef.Width1 = 200;
                pef.Width2 = 200;
                pef.FlangeThickness1 = 15;
                pef.FlangeThickness2 = 15;
                pef.WebThickness = 10;
                pef.Radius1 = 0;
                pef.Radius2 = 20;
            }
            else if (pef.ActiveTab == MaterialType.SectionTab)
            {
                pef.plotType = ProfileShape.Custom;
                // The SectionTab case replaces the numbered description set above and stores the
                // same text in displayText.
                pef.ProfilePathEdit.Text = pef.displayText = ResourceText.GetFormat(319350);
                pef.Width1 = pef.Width2 = 75;
                pef.FlangeThickness1 = 175;
            }



            pef.Text = AppConstants.Services.Strings.GetText(576);
            if (pef.ShowDialog() == DialogResult.OK)
            {
                // first get the profile-description
                string profileDescription = pef.ProfilePathEdit.Text;

                // The new number is one above the highest m_nr in the list, not Count + 1: with
                // numbers 1, 4 and 2 the new profile gets 5, and with an empty list it gets 1.
                int maxProfNr = 0;
                for (int i = 0; i < Document.Centerprof.Count; i++)
                {
                    maxProfNr = Math.Max(maxProfNr, Document.Centerprof[i].iprof.m_nr);
                }

                IProfile sprof = new IProfile();

                sprof.Description = profileDescription;
                sprof.m_nr = maxProfNr + 1;
                // Math.Round(x, 0) keeps whole units only, so 1234.6 is stored as 1235.
                sprof.A = Math.Round(pef.SectionArea, 0);
                sprof.E = Math.Round(pef.ElasticModulus, 0);
                sprof.m_I = Math.Round(pef.Inertia, 0);
                sprof.m_Wy_el1 = Math.Round(pef.TopSectionModulus, 0);
                sprof.m_Wy_el2 = Math.Round(pef.BottomSectionModulus, 0);
                sprof.m_G = pef.Weight;
                sprof.m_gew = pef.Density;
                sprof.m_angle = Math.Round(pef.baseAngle, 0);
                sprof.m_shape = (int)pef.plotType;
                sprof.m_materialtype = (int)pef.ActiveTab;
                sprof.m_materialname = pef.SelectedProduct;
                sprof.m_h = pef.ProfileHeight;
                sprof.m_b1 = pef.Width1;
                sprof.m_b2 = pef.Width2;
                sprof.m_tf1 = pef.FlangeThickness1;
                sprof.m_tf2 = pef.FlangeThickness2;
                sprof.m_tw = pef.WebThickness;
                sprof.m_r1 = pef.Radius1;
                sprof.m_r2 = pef.Radius2;
                sprof.m_slope1 = pef.Slope;
                sprof.m_process = pef.Axis;

                // The stored profile gets clones, so it does not share the concrete and timber
                // objects that the form goes on holding.
                sprof.m_concrete = (GalveZo.IProfileConcrete)pef.ConcreteProfile.Clone();
                sprof.m_timber = (GalveZo.IProfileTimber)pef.TimberProfile.Clone();

                CIProf cip = new CIProf();
                cip.iprof = sprof;

                // When current_prof is a valid index, the new profile is placed 20 along y and 30
                // along z from that profile, at its angle. Otherwise y, z and angle keep CIProf's
                // defaults.
                if (Document.current_prof != -1)
                {
                    if (Document.current_prof < Document.Centerprof.Count)
                    {
                        cip.y = Document.Centerprof[Document.current_prof].y + 20;
                        cip.z = Document.Centerprof[Document.current_prof].z + 30;
                        cip.angle = Document.Centerprof[Document.current_prof].angle;
                    }
                }

                Document.Centerprof.Add(cip);

                // The list is rebuilt before the selection is set, so that Count - 1 points at the
                // rebuilt list's last entry, the new profile.
                UpdateProfiles();
                profileListe.SelectedIndex = Document.Centerprof.Count - 1;
                AppConstants.Services.InputChanged();
            }
        }


        //------------------------------------------
        // Profil ändern
        private void EditProfile()
        {
            ConcreteCoverForm pef = AppConstants.Services.ValueParser;

            // Nothing happens with no selection. An index at or past Count also falls through
            // without showing the form.
            int si = profileListe.SelectedIndex;
            if (si == -1) { return; }

            if (si != -1)
            {
                // anzeigen
                if (si < Document.Centerprof.Count)
                {
                    // kpro is the object held in the list, so the writes on OK change the document
                    // directly and nothing is re-added.
                    IProfile kpro = Document.Centerprof[si].iprof;
                    pef.ElasticModulus = kpro.m_E;
                    pef.SectionArea = kpro.A;
                    pef.Inertia = kpro.m_I;
                    pef.TopSectionModulus = kpro.m_Wy_el1;
                    pef.BottomSectionModulus = kpro.m_Wy_el2;
                    pef.Density = kpro.m_gew;
                    pef.Weight = kpro.m_G;
                    pef.ActiveTab = (MaterialType)kpro.m_materialtype;
                    pef.SelectedProduct = kpro.m_materialname;
                    // Runs after ActiveTab and SelectedProduct hold the profile's values and
                    // before the geometry fields are loaded.
                    pef.ResetComboMaterials();

                    pef.baseAngle = kpro.m_angle;
                    pef.plotType = (ProfileShape)kpro.m_shape;
                    pef.ProfileHeight = kpro.m_h;
                    pef.Width1 = kpro.m_b1;
                    pef.Width2 = kpro.m_b2;
                    pef.FlangeThickness1 = kpro.m_tf1;
                    pef.FlangeThickness2 = kpro.m_tf2;
                    pef.WebThickness = kpro.m_tw;
                    pef.Radius1 = kpro.m_r1;
                    pef.Radius2 = kpro.m_r2;
                    pef.Slope = kpro.m_slope1;
                    pef.Axis = kpro.m_process;

                    // The form gets clones, so concrete and timber edits made in the dialog reach
                    // kpro only through the copies taken on OK.
                    pef.ConcreteProfile = (GalveZo.IProfileConcrete)(kpro.m_concrete.Clone());
                    pef.TimberProfile = (GalveZo.IProfileTimber)(kpro.m_timber.Clone());


                    pef.ProfilePathEdit.Text = kpro.m_desc;


                    pef.Text = AppConstants.Services.Strings.GetText(577);
                    // Nothing is written to kpro before this, so Cancel leaves the profile exactly
                    // as it was.
                    if (pef.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // übernehmen
                        kpro.Description = pef.ProfilePathEdit.Text;
                        // The same rounding as in AddProfile applies, so re-saving an unchanged
                        // profile keeps its whole-number values.
                        kpro.A = Math.Round(pef.SectionArea, 0);
                        kpro.E = Math.Round(pef.ElasticModulus, 0);
                        kpro.m_I = Math.Round(pef.Inertia, 0);
                        kpro.m_Wy_el1 = Math.Round(pef.TopSectionModulus, 0);
                        kpro.m_Wy_el2 = Math.Round(pef.BottomSectionModulus, 0);
                        kpro.m_G = pef.Weight;
                        kpro.m_gew = pef.Density;
                        kpro.m_angle = Math.Round(pef.baseAngle, 0);
                        kpro.m_shape = (int)pef.plotType;
                        kpro.m_materialtype = (int)pef.ActiveTab;
                        kpro.m_materialname = pef.SelectedProduct;
                        kpro.m_h = pef.ProfileHeight;
                        kpro.m_b1 = pef.Width1;
                        kpro.m_b2 = pef.Width2;
                        kpro.m_tf1 = pef.FlangeThickness1;
                        kpro.m_tf2 = pef.FlangeThickness2;
                        kpro.m_tw = pef.WebThickness;
                        kpro.m_r1 = pef.Radius1;
                        kpro.m_r2 = pef.Radius2;
                        kpro.m_slope1 = pef.Slope;

                        kpro.m_process = pef.Axis;
                        kpro.m_concrete = (GalveZo.IProfileConcrete)pef.ConcreteProfile.Clone();
                        kpro.m_timber = (GalveZo.IProfileTimber)pef.TimberProfile.Clone();
                        UpdateProfiles();
                        AppConstants.Services.InputChanged();
                    }
                }
            }
            
        }


        //------------------------------------------
        // Kopieren
        private void CopyProfile()
        {
            int si = profileListe.SelectedIndex;
            if (si == -1) { return; }
            // The duplicate is built with Clone, and the suffix text is appended to the copy's
            // description.
            CIProf c = (CIProf)(Document.Centerprof[si].Clone());
            c.iprof.m_desc = c.iprof.m_desc + ResourceText.GetFormat(319385);
            // etwas verschieben
            c.y += 20;
            c.z += 20;
            Document.Centerprof.Add(c);
            UpdateProfiles();
            // select last, wegen der langen Liste
            profileListe.SelectedIndex = Document.Centerprof.Count - 1;
            AppConstants.Services.InputChanged();
        }

        /// <summary>
        /// Turns a bitmap into a cursor whose hotspot is at (hotX, hotY) in bitmap pixels.
        /// </summary>
        public static System.Windows.Forms.Cursor CreateCursor(System.Drawing.Bitmap bitmap, int hotX, int hotY)
        {
            IconInfo tmp = new IconInfo();
            IntPtr icon = bitmap.GetHicon();
            // GetIconInfo fills tmp with new mask and colour bitmap handles, which the caller then
            // owns.
            GetIconInfo(icon, ref tmp);
            tmp.xHotspot = hotX;
            tmp.yHotspot = hotY;
            // fIcon = false makes CreateIconIndirect build a cursor, which uses xHotspot/yHotspot,
            // instead of an icon.
            tmp.fIcon = false;

            System.Windows.Forms.Cursor cursor = new System.Windows.Forms.Cursor(CreateIconIndirect(ref tmp));
            // CreateIconIndirect copies the bitmaps, so the icon and the bitmaps GetIconInfo made are released.
            DeleteObject(tmp.hbmMask);
            DeleteObject(tmp.hbmColor);
            DestroyIcon(icon);
            return cursor;
        }

        private void SetEditTool(EditTool value)
        {
            // The enum's integer value indexes imageCollection1. A tool whose value has no image
            // there falls back to the default cursor.
            int i = (int)value;
            if (value == EditTool.Select)
            {
                canvas.Cursor = Cursors.Default;
            }
            else if (i < imageCollection1.Images.Count)
            {
                // The image's icon is drawn into a 32x32 bitmap, and that bitmap becomes the
                // cursor.
                Bitmap bmp = new Bitmap(32, 32 );
                Graphics g = Graphics.FromImage(bmp);
                Icon ic = Icon.FromHandle(((Bitmap)imageCollection1.Images[i]).GetHicon());
                g.DrawIcon(ic, 0, 0);
                // The temporary icon handle from GetHicon is released once drawn. bmp is disposed
                // after CreateCursor because the cursor holds its own copies.
                DestroyIcon(ic.Handle);
                // The hotspot sits at (10, 10) of the 32x32 image rather than at its top-left
                // corner.
                canvas.Cursor = CreateCursor(bmp, 10, 10);
                bmp.Dispose();
            }
            else
            {
                canvas.Cursor = Cursors.Default;
            }

            // oldTool is updated on every path, including the Select and fallback cases.
            oldTool = value;
        }

        /// <summary>
        /// Draw tool. toolPoly is not cleared here, unlike in OnPointerToolItemClick.
        /// </summary>
        private void OnDrawToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolEditMat = true;

            isPanning = false;
            snapToVertices = false;
            snapToEdges = false;
            toolEditRotate = false;


            SetEditTool(EditTool.EditMat);
        }
        /// <summary>
        /// Pointer tool. It clears every mode flag, so a canvas click goes to
        /// SelectProfileUnderCursor.
        /// </summary>
        private void OnPointerToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolEditMat = false;
            toolPoly = false;

            isPanning = false;
            snapToVertices = false;
            snapToEdges = false;
            toolEditRotate = false;


            SetEditTool(EditTool.Select);

            // A repaint is requested so anything drawn for the previous tool is redrawn.
            canvas.Invalidate(false);
        }
        private void OnMoveToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolEditMat = false;
            isPanning = false;
            snapToVertices = false;
            // snapToEdges is the only mode set here. In OnCanvasMouseDown it turns on showDistance
            // and shows hostForm.
            snapToEdges = true;
            toolEditRotate = false;

            SetEditTool(EditTool.EditMatMirror);
        }
        private void OnResetToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolEditMat = false;
            isPanning = false;
            snapToVertices = false;
            snapToEdges = false;
            toolEditRotate = false;

            SetEditTool(EditTool.Select);
        }
        private void OnInsertToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            toolEditMat = false;
            // Insert sets isPanning and copies the current view origin and anchor into
            // originX/originY2/anchorX/anchorY, the same copy OnCanvasMouseDown makes.
            isPanning = true;
            snapToVertices = false;
            snapToEdges = false;
            toolEditRotate = false;

            SetEditTool(EditTool.EditMatMove);

            originX = viewOriginX;
            originY2 = viewOriginY;
            anchorX = viewAnchorX;
            anchorY = viewAnchorY;
        }
        /// <summary>
        /// toolEditMat is not cleared here, but OnCanvasMouseDown tests snapToVertices first, so
        /// this mode still wins over a prior draw tool.
        /// </summary>
        private void OnPanToolItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            isPanning = false;
            snapToVertices = true;
            snapToEdges = false;
            toolEditRotate = false;

            SetEditTool(EditTool.EditMatPoint);
        }

        // Canvas: MouseDown
        private void OnCanvasMouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts an action; other buttons are ignored.
            if (e.Button != MouseButtons.Left) { return; }

            // panActive is set on every left click, including a plain selection click.
            panActive = true;
            
            // Branch order sets precedence when several flags are true: snapToVertices, then
            // toolEditMat, then isPanning, then snapToEdges, and otherwise hit-testing.
            if (snapToVertices)
            {
                SetEditTool(EditTool.EditMatPoint);
                
                useAbsoluteCoords = true;
                // cursorX/cursorY at the press are kept in offsetX/offsetY as the start point of
                // the action.
                offsetX = cursorX;
                offsetY = cursorY;
            }
            else if (toolEditMat)
            {
                SetEditTool(EditTool.EditMat);

                isDragMoving = true;

                offsetX = cursorX;
                offsetY = cursorY;
            }
            else if (isPanning)
            {
                SetEditTool(EditTool.EditMatPoly);
                
                originX = viewOriginX;
                originY2 = viewOriginY;
                anchorX = viewAnchorX;
                anchorY = viewAnchorY;
                offsetX = cursorX;
                offsetY = cursorY;
                
            }
            else if (snapToEdges)
            {
                SetEditTool(EditTool.EditMatMirror);
                
                showDistance = true;
                offsetX = cursorX;
                offsetY = cursorY;

                // Control.MousePosition is in screen coordinates, so screenOffsetX/Y are screen
                // pixels, unlike offsetX/offsetY.
                Point mp = Control.MousePosition;

                screenOffsetX = mp.X;
                screenOffsetY = mp.Y;
                hostForm.Show();
            }
            else
            {
                // With no mode active, the click selects a profile; the returned flag is not used
                // here.
                SelectProfileUnderCursor();
            }
        }

        // ----------------------------------------
        // Punkt in Fläche?
        // ----------------------------------------
        private bool SelectProfileUnderCursor()
        {
            // Ray-casting test: a ray from the cursor p0 towards the far point p1 is tested
            // against each contour edge p2 to p3. An odd number of crossings means the cursor lies
            // inside. Points carry 1.0 as a third coordinate.
            double[] p0 = new double[3];
            double[] p1 = new double[3];
            double[] p2 = new double[3];
            double[] p3 = new double[3];
            double[] p4 = new double[3];

            p0[0] = cursorX;
            p0[1] = cursorY;
            p0[2] = 1.0;

            // (99999, 99999) serves as the ray's far end, taken to lie outside every contour.
            p1[0] = 99999;
            p1[1] = 99999;
            p1[2] = 1.0;

            // Contour endpoints closer than 0.001 in both w and h count as the same point.
            double tol = 0.001;
            bool select = false;

            // gefundene schwerpunkt-liste durchsuchen
            for (int n = 0; n < Document.Centerprof.Count; n++)
            {
                int npo = Document.Centerprof[n].cprof.nCon;
                int plusEins = 0;

                if (Document.Centerprof[n].cprof.nCon > 0)
                {
                    // erst prüfen ob farben-polygon geschlossen ist
                    // (letzter punkt != erster Punkt)
                    // sonst bug
                    if (Math.Abs(Document.Centerprof[n].cprof.TCon[npo - 1].w - Document.Centerprof[n].cprof.TCon[0].w) > tol ||
                        Math.Abs(Document.Centerprof[n].cprof.TCon[npo - 1].h - Document.Centerprof[n].cprof.TCon[0].h) > tol)
                    {
                        // plusEins adds the closing edge when the contour is open. With 4 points
                        // and the last differing from the first, edges 0-1, 1-2, 2-3 and 3-0 are
                        // tested. With 5 points whose last equals the first, only the edges up to
                        // 3-4 are tested.
                        plusEins = 1;
                    }

                    // alle linien zählen
                    int d = 0;
                    for (int i = 0; i < npo - 1 + plusEins; i++)
                    {
                        // Only the extra closing step, i = npo - 1, wraps i2 back to point 0.
                        int i2 = i == npo - 1 ? 0 : i + 1;

                        // An edge counts only when its end point has Typ 0; other point types are
                        // skipped in the count.
                        if (Document.Centerprof[n].cprof.TCon[i2].Typ == 0)
                        {
                            p2[0] = Document.Centerprof[n].cprof.TCon[i].w;
                            p2[1] = Document.Centerprof[n].cprof.TCon[i].h;
                            p2[2] = 1.0;

                            p3[0] = Document.Centerprof[n].cprof.TCon[i2].w;
                            p3[1] = Document.Centerprof[n].cprof.TCon[i2].h;
                            p3[2] = 1.0;


                            // A result of exactly 100 from Shortest_Distance2 is counted as one
                            // crossing.
                            if (GeometryUtil.Shortest_Distance2(p0, p1, p2, p3, p4) == 100)
                            {
                                d++;
                            }
                        }

                    }

                    // This keeps d modulo 2: 3 crossings give 3 - 1*2 = 1 (inside), and 4
                    // crossings give 0 (outside).
                    d = (int)(d - Math.Floor(d / 2d) * 2d);


                    if (d == 1)
                    {
                        // When the profile under the cursor is already selected, the loop goes on,
                        // so a later profile that also contains the point can be selected instead.
                        if (profileListe.SelectedIndex != n)
                        {
                            profileListe.SelectedIndex = n;
                            select = true;
                            break;
                        }
                    } //  if (d == 1)

                }    //  if (Document.Centerprof[n].cprof.nCon > 0)

            }

            // The result is true only when the selection was changed, not merely when the cursor
            // lies inside some profile.
            return select;
        }
    }
}
