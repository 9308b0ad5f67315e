namespace ConcreteDesign
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using UtlLibrary;

    public partial class AnchorBoltReportControl : XtraUserControl
    {
        private void CheckBoltFit()
        {
            // The flag is cleared on every call so a result from an earlier profile or layout does
            // not persist.
            this.Module.bBoltsDoNotFit = false;
            string Text = this.profileNameEdit.Text;
            CProf Pf = new CProf(AppConstants.MainForm.Profiles);
            if (Text.Length > 0)
            {
                Pf.profname = Text;
                Pf.angle = 90.0;
                Pf.LoadProfile(Pf.profname);
                Pf.BuildContour();
            }
            double s = this.Module.AnchorSpacing;
            // Six slots cover the largest layout, three columns by two rows. A configuration not
            // listed in the switch adds no points, so no bolt is tested and the flag stays false.
            PointF[] pp = new PointF[6];
            int II = 0;
            GalveZo.Module211.ConfigurationType configType = this.Module.ConfigType;
            switch (configType)
            {
                case GalveZo.Module211.ConfigurationType.Level0:
                {
                    // A single column on the Y axis, with bolts at ±spacing/2. A spacing of 300
                    // gives ±150.
                    float X = 0f;
                    float halfSpacing = (float) (s / 2.0);
                    pp[II].X = X;
                    pp[II].Y = halfSpacing;
                    II++;
                    pp[II].X = X;
                    pp[II].Y = -halfSpacing;
                    II++;
                    break;
                }
                case GalveZo.Module211.ConfigurationType.Level1:
                case GalveZo.Module211.ConfigurationType.Level5:
                {
                    // Two columns sit at ±LeftRowSpacing/2, each with rows at ±spacing/2.
                    float halfRowSpacing = (float) (this.Module.LeftRowSpacing / 2.0);
                    float halfSpacing = (float) (s / 2.0);
                    pp[II].X = halfRowSpacing;
                    pp[II].Y = halfSpacing;
                    II++;
                    pp[II].X = -halfRowSpacing;
                    pp[II].Y = halfSpacing;
                    II++;
                    pp[II].X = halfRowSpacing;
                    pp[II].Y = -halfSpacing;
                    II++;
                    pp[II].X = -halfRowSpacing;
                    pp[II].Y = -halfSpacing;
                    II++;
                    break;
                }
                case GalveZo.Module211.ConfigurationType.Level2:
                case GalveZo.Module211.ConfigurationType.Level3:
                case GalveZo.Module211.ConfigurationType.Level4:
                    // Three columns sit at -halfWidth, -halfWidth + LeftRowSpacing and +halfWidth.
                    // With Left = 200 and Right = 300 they are at -250, -50 and 250.
                    float halfWidth = (float) ((this.Module.LeftRowSpacing + this.Module.RightRowSpacing) / 2.0);
                    float halfPitch = (float) (s / 2.0);
                    pp[II].X = -halfWidth;
                    pp[II].Y = halfPitch;
                    II++;
                    pp[II].X = -halfWidth;
                    pp[II].Y = -halfPitch;
                    II++;
                    pp[II].X = (float) (-halfWidth + this.Module.LeftRowSpacing);
                    pp[II].Y = halfPitch;
                    II++;
                    pp[II].X = (float) (-halfWidth + this.Module.LeftRowSpacing);
                    pp[II].Y = -halfPitch;
                    II++;
                    pp[II].X = halfWidth;
                    pp[II].Y = halfPitch;
                    II++;
                    pp[II].X = halfWidth;
                    pp[II].Y = -halfPitch;
                    II++;
                    break;
            }
            // rr stays null when no profile name is entered or the contour has no points. Pf.nCon
            // is still passed as the count below.
            PointF[] rr = null;
            if (Text.Length > 0)
            {
                if (Pf.nCon > 0)
                {
                    rr = new PointF[Pf.nCon];
                    int i = 0;
                    while (i < Pf.nCon)
                    {
                        rr[i].X = (float) Pf.TCon[i].X;
                        // The contour's Y is negated, mirroring it about the X axis, before it is
                        // compared with the bolt points.
                        rr[i].Y = (float) (-Pf.TCon[i].Y);
                        i++;
                    }
                }
            }
            int last = II - 1;
            int gg = 0;
            while (gg <= last)
            {
                double step = 10.0;
                double startAngle = 0.0;
                double endAngle = 360.0;
                double x = pp[gg].X;
                double y = pp[gg].Y;
                // Clearance radius around each bolt is the bolt radius plus 0.8·√2 times the weld
                // size. With a weld size of 5 and a bolt radius of 10 it is 10 + 5.66 = 15.66.
                double r = this.boltRadius + ((0.8 * this.Module.WeldSize) * Math.Sqrt(2.0));
                // For a full turn at 10° this gives nn = 36. The array holds nn + 1 points, so the
                // last point repeats the first and the circle is closed.
                int nn = (int) Math.Ceiling(Math.Abs((double) (endAngle - startAngle)) / step);
                PointF[] ss = new PointF[nn + 1];
                // Step is recomputed so that nn equal steps span the range exactly, even when the
                // range is not a multiple of the requested step.
                step = (endAngle - startAngle) / ((double) nn);
                int k = 0;
                while (k <= nn)
                {
                    double angle = startAngle + (k * step);
                    double cos = Math.Cos((angle * 3.1415926535897931) / 180.0);
                    double sin = Math.Sin((angle * 3.1415926535897931) / 180.0);
                    ss[k].X = (float) (x + (r * cos));
                    ss[k].Y = (float) (y + (r * sin));
                    k++;
                }
                // The first bolt whose clearance circle intersects the profile contour sets the
                // flag and ends the search.
                if (Geometry.SnijdenPolygons(rr, Pf.nCon, ss, nn + 1))
                {
                    this.Module.bBoltsDoNotFit = true;
                    break;
                }
                gg++;
            }
        }

        private void PrintReport(GalveZo.Berekening_Module211 calculation)
        {
            this.Module = calculation.module;
            MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
            LanguageStrings lang = AppConstants.MainForm.translator;
            // The input-data block and drawing are written only when the writer's graph differs
            // from the printing system's graph. The annex and check results below are written in
            // either case.
            if (!ReferenceEquals(writer.Graph, writer.PrintingSystem.Graph))
            {
                if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked)
                {
                    AppConstants.MainForm.StartNewPage();
                }
                else
                {
                    writer.AddSpace(25);
                }
                writer.NewLine(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                writer.WriteText(string.Format(StringTable.Get(33599), lang.GetString(4650).ToUpper(), calculation.omschrijving), true, "");
                writer.NewLine(2f);
                float imageWidthMm = 150f;
                float imageHeightMm = 140f;
                // Millimetres to hundredths of an inch: 150 mm × 100 / 25.4 ≈ 590.6. Only the
                // width is then clamped to the printable page width.
                float width = (float) (((double) imageWidthMm * 100.0) / 25.4);
                float height = (float) (((double) imageHeightMm * 100.0) / 25.4);
                width = Math.Min(writer.Graph.ClientPageSize.Width, width);
                writer.SetIndent(0f);
                this.ExportMetafile(width, height);
                writer.DrawMetafile(AppConstants.MainForm.MetafilePath);
                writer.NewLine(1f);
                writer.SetFont(AppConstants.MainForm.BodyFont);
                writer.WriteText(lang.GetString(58) + StringTable.Get(278749) + this.Module.m_profile + StringTable.Get(37240) + lang.GetString(4507) + this.Module.m_staalsoort, false, "");
                writer.NewLine(1f);
                // An anchor type not matched here prints as an empty name.
                string str2 = (this.Module.AnkerType == GalveZo.Module211.AnchorType.Headed) ? lang.GetString(4665) : ((this.Module.AnkerType == GalveZo.Module211.AnchorType.Straight) ? lang.GetString(4654) : ((this.Module.AnkerType == GalveZo.Module211.AnchorType.Hooked) ? lang.GetString(4655) : ((this.Module.AnkerType == GalveZo.Module211.AnchorType.Standard) ? lang.GetString(4653) : ((this.Module.AnkerType == GalveZo.Module211.AnchorType.Looped) ? lang.GetString(4666) : ((this.Module.AnkerType != GalveZo.Module211.AnchorType.Mechanical) ? "" : lang.GetString(4667))))));
                writer.WriteText(string.Format(lang.GetString(4651) + StringTable.Get(278766) + lang.GetString(4668), this.Module.Anker, str2, this.Module.Boutkwaliteit), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(StringTable.Get(278811), this.Module.bNormaleGatspeling ? lang.GetString(4656) : ""), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(StringTable.Get(278830), this.Module.EffectiveDepth), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(lang.GetString(4670).Replace(StringTable.Get(208484), StringTable.Get(62441)), this.Module.GripLength), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(lang.GetString(4669) + StringTable.Get(278749) + lang.GetString(285) + StringTable.Get(278875), this.Module.BetonKwaliteit, this.Module.bGescheurd ? StringTable.Get(278917) : StringTable.Get(278894)), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(StringTable.Get(278936) + lang.GetString(295) + StringTable.Get(278949), this.Module.BetonstaalSoort), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(StringTable.Get(278958), this.Module.ConcreteThickness, this.Module.cmin), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(lang.GetString(4671) + StringTable.Get(279035), this.Module.BearingLimit, this.Module.PlateDepth, this.Module.PlateThickness), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(lang.GetString(4672).Replace(StringTable.Get(208484), StringTable.Get(62441)), this.Module.WeldSize), false, "");
                writer.NewLine(1f);
                // The row width printed follows the same rule as the bolt layout: 0 for Level0,
                // LeftRowSpacing for Level1 and Level5, and the sum of both spacings otherwise.
                writer.WriteText(string.Format(lang.GetString(4673) + StringTable.Get(279150), this.Module.AnchorSpacing, (this.Module.ConfigType == GalveZo.Module211.ConfigurationType.Level0) ? 0.0 : ((this.Module.ConfigType != GalveZo.Module211.ConfigurationType.Level1) && (this.Module.ConfigType != GalveZo.Module211.ConfigurationType.Level5)) ? (this.Module.LeftRowSpacing + this.Module.RightRowSpacing) : this.Module.LeftRowSpacing), false, "");
                writer.NewLine(1f);
                writer.WriteText(string.Format(lang.GetString(4674) + StringTable.Get(279231), this.Module.DistanceToSecondRow, this.Module.DistanceToFirstRow), false, "");
                writer.NewLine(1f);
                // Forces and moment are printed as magnitudes, so their sign is not shown.
                writer.WriteText(string.Format(lang.GetString(79) + StringTable.Get(279312), Math.Abs(this.Module.AxialForce2), Math.Abs(this.Module.ShearForce), Math.Abs(this.Module.BendingMoment)), false, "");
                writer.NewLine(1f);
            }
            writer.AddSpace(25);
            writer.SetFont(AppConstants.MainForm.HeadingFont);
            writer.NewLine(1f);
            writer.WriteText(lang.GetString(180).ToUpper() + StringTable.Get(3571) + lang.GetString(692), false, "");
            writer.SetFont(AppConstants.MainForm.BodyFont);
            writer.NewLine(2f);
            writer.WriteText(string.Format(StringTable.Get(264292), lang.GetString(483), AppConstants.MainForm.GetAnnexFooter()), false, "");
            writer.NewLine(1f);
            writer.WriteText(string.Format(StringTable.Get(279454), AppConstants.MainForm.GetAnnexHeading()), false, "");
            writer.NewLine(1f);
            writer.WriteText(string.Format(StringTable.Get(279454), AppConstants.MainForm.GetAnnexSubheading()), false, "");
            writer.NewLine(1f);
            writer.WriteText(string.Format(StringTable.Get(279454), StringTable.Get(279473)), false, "");
            writer.NewLine(1f);
            writer.WriteText(string.Format(StringTable.Get(279454), StringTable.Get(279504)), false, "");
            writer.NewLine(1f);
            bool bOpen = AppConstants.MainForm.OptionCheckItem.Checked;
            // Calculated first, so the lines written are those of the current input.
            this.Module.Calculate(bOpen);
            AppConstants.MainForm.BuildReportPages(this.Module.Res.Parameters);
            // The status text and the verdict line need at least one result and a nonzero moment
            // or axial force. Otherwise a fixed status with the ok icon is shown and no verdict is
            // written.
            if ((this.Module.Res.Items.Count > 0) && ((Math.Abs(this.Module.BendingMoment) > 0.0) || (Math.Abs(this.Module.AxialForce2) > 0.0)))
            {
                // After sorting, every read below uses Items[0]. The comparison delegate is
                // created once and cached in a static field.
                this.Module.Res.Items.Sort(PointAngleComparer.AngleOrder ?? (PointAngleComparer.AngleOrder = new Comparison<NamedValue>(PointAngleComparer.Instance.Compare)));
                string s01 = "";
                // Info items and the 99999 value get no number in the status text.
                if ((this.Module.Res.Items[0].Kind != ResultInfo.Info) && (this.Module.Res.Items[0].Value != 99999.0))
                {
                    s01 = string.Format(StringTable.Get(192270), this.Module.Res.Items[0].Value);
                }
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.Get(192315), s01, this.Module.Res.Items[0].Name.Replace(StringTable.Get(102423), "").Replace(StringTable.Get(192328), ""));
                // Ok shows the ok icon, Fail shows the critical icon, and any other kind shows the
                // information icon.
                AppConstants.MainForm.placeholderImage.Image = (this.Module.Res.Items[0].Kind == ResultInfo.Ok) ? ((Image) StatusIcons.bOk) : ((this.Module.Res.Items[0].Kind == ResultInfo.Fail) ? ((Image) StatusIcons.bCritical) : ((Image) StatusIcons.bInformation));
                writer.NewLine(1f);
                writer.SetFont(AppConstants.MainForm.HeadingFont);
                // Up to 1.0 the normal heading is written. Above it, including an item holding
                // 99999, the text is bold and in the accent colour.
                if (this.Module.Res.Items[0].Value <= 1.0)
                {
                    writer.WriteText(string.Format(StringTable.Get(192331), lang.GetString(5100), lang.GetString(4650), lang.GetString(4505)), false, "");
                }
                else
                {
                    writer.SetFont(AppConstants.MainForm.boldFont);
                    writer.SetColor(AppConstants.MainForm.accentColor);
                    writer.WriteText(string.Format(StringTable.Get(192356), lang.GetString(5100), lang.GetString(4650), lang.GetString(4506)), false, "");
                    // Font and colour are reset so that text written later is not bold or
                    // coloured.
                    writer.SetFont(AppConstants.MainForm.BodyFont);
                    writer.SetColor(Color.Black);
                }
                writer.NewLine(1f);
            }
            else
            {
                AppConstants.MainForm.infoLabel.Text = "";
                AppConstants.MainForm.placeholderImage.Image = null;
                AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.Get(192315), 0, 99, StringTable.Get(207549));
                AppConstants.MainForm.placeholderImage.Image = (Image) StatusIcons.bOk;
            }
            writer.NewLine(1f);
        }
    }
}
