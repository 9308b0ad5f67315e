using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using GalveZo;
using Module210 = GalveZo.Module210;

namespace ConcreteDesign
{
    public partial class BeamDiagramControl : DevExpress.XtraEditors.XtraUserControl
    {
        private void PrintProfile(GalveZo.Berekening_Module210 calculation)
        {
            // Model is replaced first, and everything below reads the profile and results through
            // Model rather than through calculation.
            Model = calculation.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings strings = AppConstants.MainForm.translator;
            bool flag;

            // The title, diagram, grades and sketch are written only when the writer's graph is
            // not the printing system's own graph; otherwise only the results block below is
            // appended.
            if (writer.graph != writer.printingSystem.Graph)
            {
                // With the new-page option checked (as in the other panels), the section starts on
                // a new page instead of continuing the current one.
                if (AppConstants.MainForm.OptionsForm.ReportColumnItem.Checked)
                {
                    AppConstants.MainForm.StartNewReport();
                }
                else
                {
                    writer.EnsureSpace(25);
                }

                // lege regel invoegen
                writer.AddLines(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteLine(string.Format(ResourceText.GetFormat(33599), strings.GetText(4597).ToUpper(), calculation.omschrijving), true, "");

                //-----------------------------------
                //TEKENING
                //-----------------------------------
                writer.AddLines(2f);

                //tekening afmetingen in mm (max is (150,100))
                float hmax = 150;
                float vmax = 100;
                // Millimetres become hundredths of an inch: 150 mm gives about 590.6 and 100 mm
                // about 393.7. Only the width is clamped to the page.
                float v1 = (float)(hmax * 100d / 25.4);
                float v2 = (float)(vmax * 100d / 25.4);
                SizeF clientpagesize = writer.graph.ClientPageSize;
                v1 = Math.Min(clientpagesize.Width, v1);

                writer.SetIndent(0f);
                ExportDiagram(v1, v2);
                writer.DrawMetafile(AppConstants.MainForm.MetafilePath);
                writer.AddLines(1f);

                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.WriteLine(string.Format(ResourceText.GetFormat(206132), strings.GetText(5515), Model.m_prof.m_desc), false, "");
                writer.AddLines(1f);

                writer.WriteLine(string.Format(ResourceText.GetFormat(206132), strings.GetText(4507), Model.m_staalkwaliteit), false, "");
                writer.AddLines(1f);

                writer.WriteLine(string.Format(ResourceText.GetFormat(206132), strings.GetText(4771), Model.m_boutkwaliteit), false, "");
                writer.AddLines(1f);

                IProfile profile = Model.m_prof;
                ConcreteCoverForm coverForm = AppConstants.MainForm.CurrentProfile;

                writer.AddLines(1f);

                //figuur weergeven
                //
                //als beton.b > 2 * beton.h -> afmetingen 100x75
                //anders -> afmetingen 75x50
                float dbreedte = 75;
                float dhoogte = 50;

                if (profile.m_concrete != null)
                {
                    // A wide concrete section, with b more than twice h (for example b = 600, h =
                    // 250), gets a 100x75 mm sketch. Every other profile, including one without
                    // concrete data, gets 75x50 mm.
                    if (profile.m_concrete.m_b > 2 * profile.m_concrete.m_h)
                    {
                        dbreedte = 100;
                        dhoogte = 75;
                    }
                }

                // 75 x 50 mm becomes about 295.3 x 196.9, and 100 x 75 mm becomes about 393.7 x
                // 295.3.
                float dbreedtemm = (float)(dbreedte * 100d / 25.4);
                float dhoogtemm = (float)(dhoogte * 100d / 25.4);

                // Lines reserved for the sketch are its height divided by the current line height,
                // plus 3, truncated to an int. The current font is still the body font here,
                // because the small font is set only after this.
                int legepunten = (int)(dhoogtemm / writer.graph.Font.GetHeight() + 3);
                writer.EnsureSpace(legepunten);

                writer.SetFont(AppConstants.MainForm.SmallFont);
                writer.WriteLine(profile.m_desc, false, "");
                writer.AddLines(1f);

                Metafile mf = null;
                System.Drawing.Graphics grfe = this.CreateGraphics();
                IntPtr hdce = grfe.GetHdc();
                AppConstants.MainForm.PrepareMetafile();
                // If the metafile cannot be created at MetafilePath, the device context is
                // released and the method returns, so the report gets no results block.
                try { mf = new Metafile(AppConstants.MainForm.MetafilePath, hdce); }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    grfe.ReleaseHdc(hdce);
                    grfe.Dispose();
                    return;
                }
                    System.Drawing.Graphics grfePdf = System.Drawing.Graphics.FromImage(mf);
                grfePdf.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // Every tab other than Concrete is sketched with DrawProfileOutline.
                if(coverForm.ActiveTab != MaterialType.Concrete)
                { 
                    coverForm.DrawProfileOutline(grfePdf, dbreedtemm, dhoogtemm, DrawMode.Refresh, false);
                }
                else
                {
                    coverForm.DrawSection
                    (
                        grfePdf,
                        dbreedtemm,
                        dhoogtemm,
                        DrawMode.Refresh,
                        true,
                        false
                    );
                }
                grfePdf.Dispose();
                // The metafile and its device context are released before DrawMetafile reads the
                // file back from the same path.
                mf.Dispose();
                grfe.ReleaseHdc(hdce);
                grfe.Dispose();

                writer.DrawMetafile(AppConstants.MainForm.MetafilePath);
                writer.AlignImage(true);
                writer.AddLines(1f);

                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.SetEmphasis(false);
            }

            writer.EnsureSpace(25);

            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.AddLines(1f);
            writer.WriteLine(strings.GetText(180).ToUpper() + ResourceText.GetFormat(3571) + strings.GetText(694), false, "");

            writer.SetFont(AppConstants.MainForm.BodyFont);

            writer.AddLines(2f);

            //Berekeningsresultaten ook in de UI weergeven
            AppConstants.MainForm.LogSecondDetail();
            // Evaluated first, so the lines written are those of the current input.
            flag = AppConstants.MainForm.OptionCheckItem.Checked;
            Model.Evaluate(flag);
            AppConstants.MainForm.BuildReportPages(Model.Res.ReportLines);


            if (Model.Res.Checks.Count > 0)
            {
                // With m_VEdr at zero the checks are not sorted and no verdict line is written.
                // The label shows the same fixed text and OK icon as when there are no checks at
                // all.
                if (Math.Abs(Model.m_VEdr) > 0)
                {
                    //Sorteer de lijst op waarde
                    Model.Res.Checks.Sort((first, second) => second.Value.CompareTo(first.Value));

                    string j = "";
                    // A value of 99999 counts as no value, so the label gets an empty number.
                    if (Model.Res.Checks[0].Value != 99999d)
                    {
                        j = string.Format(ResourceText.GetFormat(192270), Model.Res.Checks[0].Value);
                    }
                    AppConstants.MainForm.infoLabel.Text = string.Format(ResourceText.GetFormat(192315), j, Model.Res.Checks[0].Name.Replace(ResourceText.GetFormat(102423), "").Replace(ResourceText.GetFormat(192328), ""));
                    // Kind 0 shows the OK icon; any other kind shows the critical icon.
                    AppConstants.MainForm.placeholderImage.Image = Model.Res.Checks[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;

                    writer.SetFont(AppConstants.MainForm.HeadingFont);

                    // Values up to and including 1 pass. Above 1 the verdict is written in bold in
                    // the accent colour, and then the body font and black are restored for the
                    // lines that follow.
                    if (Model.Res.Checks[0].Value <= 1)
                    {
                        writer.WriteLine(string.Format(ResourceText.GetFormat(32972), strings.GetText(4597), strings.GetText(4505)), false, "");
                    }
                    else
                    {
                        writer.SetFont(AppConstants.MainForm.boldFont);
                        writer.SetColor(AppConstants.MainForm.accentColor);
                        writer.WriteLine(string.Format(ResourceText.GetFormat(32972), strings.GetText(4597), strings.GetText(4506)), false, "");
                        writer.SetFont(AppConstants.MainForm.BodyFont);
                        writer.SetColor(Color.Black);
                    }

                    writer.AddLines(1f);
                }
                else
                {
                    AppConstants.MainForm.infoLabel.Text = "";
                    AppConstants.MainForm.placeholderImage.Image = null;
                    AppConstants.MainForm.infoLabel.Text = string.Format(ResourceText.GetFormat(192315), 0, 99, ResourceText.GetFormat(207549));
                    AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
                }
            }
            else
            {
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
                AppConstants.MainForm.infoLabel.Text = string.Format(ResourceText.GetFormat(192315), 0, 99, ResourceText.GetFormat(207549));
                AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
            }

            writer.AddLines(1f);
        }

        public void RefreshLabels()
        {
            this.profileGroup.Text = AppConstants.MainForm.translator.GetText(44);
            this.boutQualityLabel.Text = AppConstants.MainForm.translator.GetText(4771);
            this.steelQualityLabel.Text = AppConstants.MainForm.translator.GetText(4507);
            this.showDetailsCheck.Text = AppConstants.MainForm.translator.GetText(5506);
        }

        private void OnTitleChanged(object sender, EventArgs e)
        {
            AppConstants.MainForm.SetTitle("", this.titleEdit.Text);
            AppConstants.MainForm.detailsGroup.Text = this.titleEdit.Text;

            // Changes made while the control fills itself do not mark the document as modified.
            if (!isInitializing)
            {
                AppConstants.MainForm.Modified = true;
            }
        }

        private void CopyProfileData()
        {
            IProfile iprof = this.Model.m_prof;
            ConcreteCoverForm coverForm = AppConstants.MainForm.CurrentProfile;
            coverForm.ElasticModulus = iprof.m_E;
            coverForm.SectionArea = iprof.A;
            coverForm.Inertia = iprof.m_I;
            coverForm.TopSectionModulus = iprof.m_Wy_el1;
            coverForm.BottomSectionModulus = iprof.m_Wy_el2;
            coverForm.Density = iprof.m_gew;
            coverForm.Weight = iprof.m_G;
            coverForm.ActiveTab = (MaterialType)iprof.m_materialtype;
            coverForm.SelectedProduct = iprof.m_materialname;
            // Clearing first leaves exactly these six items selected.
            coverForm.ClearSelection();
            List<int> lijstmetincisen = new List<int>();
            lijstmetincisen.Add(18);
            lijstmetincisen.Add(19);
            lijstmetincisen.Add(40);
            lijstmetincisen.Add(41);
            lijstmetincisen.Add(28);
            lijstmetincisen.Add(29);
            coverForm.SetSelectedItems(lijstmetincisen);

            coverForm.baseAngle = iprof.m_angle;
            coverForm.plotType = (SectionShape)iprof.m_shape;
            coverForm.ProfileHeight = iprof.m_h;
            coverForm.Width1 = iprof.m_b1;
            coverForm.Width2 = iprof.m_b2;
            coverForm.FlangeThickness1 = iprof.m_tf1;
            coverForm.FlangeThickness2 = iprof.m_tf2;
            coverForm.WebThickness = iprof.m_tw;
            coverForm.Radius1 = iprof.m_r1;
            coverForm.Radius2 = iprof.m_r2;
            coverForm.Slope = iprof.m_slope1;
            coverForm.Axis = iprof.m_process;
            // A missing m_concrete or m_timber is copied as null. Like the sketch code, this
            // tolerates a missing m_concrete.
            coverForm.ConcreteProfile = (GalveZo.IProfileConcrete)iprof.m_concrete?.DeepCopy();
            coverForm.TimberProfile = (GalveZo.IProfileTimber)iprof.m_timber?.DeepCopy();
        }
    }
}
