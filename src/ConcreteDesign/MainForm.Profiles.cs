using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using GalveZo;

namespace ConcreteDesign
{
    public partial class MainForm : RibbonForm
    {
        private void DrawSection(System.Drawing.Graphics graphics, double x, double y, double width, double height, GalveZo.Berekening_Module1 calculation, DrawMode mode)
        {
            GalveZo.Module1 model = calculation.module1;
            // Reset the sentinels so that the bounds come only from this model's contour points.
            MinX = 999999;
            MaxX = -999999;
            MinY = 999999;
            MaxY = -999999;
            Mode = mode;
            this.Canvas2 = graphics;
            // This is an upper bound only. The two fits below always lower it, so the larger fit
            // never wins.
            Scale = 9e10; // scalefactor
            // This runs before the contour is read, so the bounds use the model as just computed.
            model.ComputeSection(0, 0); // update eigenschappen berekeningsmodel
            int i;
            for (i = 0; i < model.n_Contour1; i++)
            {
                MinX = System.Math.Min(MinX, model.Contour1[i].X);
                MaxX = System.Math.Max(MaxX, model.Contour1[i].X);
                MinY = System.Math.Min(MinY, model.Contour1[i].Y);
                MaxY = System.Math.Max(MaxY, model.Contour1[i].Y);
            }

            double sectionWidth = MaxX - MinX; // breedte
            double sectionHeight = MaxY - MinY; // hoogte
            // These margins are in model units. For a contour spanning X -150..150 and Y -500..0,
            // the dimension line sits at X -195, the view spans X -240..255 and Y -600..50.
            double dimensionLeft = MinX - 0.15 * sectionWidth; // links en verder      
            double leftEdge = MinX - 0.3 * sectionWidth;  // links        
            // This is measured from Y = 0, not from MaxY. The headroom above the section is 10% of
            // its height above the zero line.
            double topEdge = 0.1 * sectionHeight;  // boven
            double bottomEdge = MinY - 0.2 * sectionHeight; // benedenkant
            MinX = leftEdge;
            MaxX += 0.35 * sectionWidth;
            MinY = bottomEdge;
            MaxY = topEdge;

            // rekenvlak in pixels
            double marginLeft = 30; // afstand van de rand tot aan de profielrand
            double marginTop = 20; // afstand van de rand tot aan de profielrand
            double marginRight = 20; // afstand van de rand tot aan de profielrand
            double marginBottom = 10; // afstand van de rand tot aan de profielrand

            // A degenerate extent would give a huge or infinite scale in the divisions below.
            if (System.Math.Abs(MaxX - MinX) < 0.01 || System.Math.Abs(MaxY - MinY) < 0.01)
            {
                return;
            }
            if (System.Math.Abs(MaxX - MinX) > 0.01)
            {
                // One common scale is kept for both axes, the smaller fit, so the section stays to
                // scale and fits both ways.
                Scale = System.Math.Min(((width - marginLeft - marginRight) / (MaxX - MinX)), Scale);
            }
            if (System.Math.Abs(MaxY - MinY) > 0.01)
            {
                Scale = System.Math.Min(((height - marginTop - marginBottom) / (MaxY - MinY)), Scale);
            }
            // An empty contour leaves the sentinels in place, which makes both extents negative
            // and the scale negative, so it returns here before drawing anything.
            if (Scale <= 0)
            {
                return;
            }
            // Centre the padded bounding box inside the margins. OriginY adds MaxY because the top
            // of the box maps to the top margin.
            OriginX = marginLeft - (MinX * Scale) + ((width - marginLeft - marginRight - ((MaxX - MinX) * Scale)) / 2);
            OriginY = marginTop + (MaxY * Scale) + ((height - marginTop - marginBottom - ((MaxY - MinY) * Scale)) / 2);

            Canvas = new ChartPainter(graphics) { };
            Canvas.SetOrigin(OriginX, OriginY);
            Canvas.SetScale(Scale);  // schaal

            Canvas.SetFont(new Font(StringTable.GetFormat(62045), 8f, FontStyle.Regular)); // tabelle lettertype
            Canvas.SetHorizontalAlignment(StringAlignment.Near);
            Canvas.SetVerticalAlignment(StringAlignment.Center);
            System.Drawing.PointF[] points = new System.Drawing.PointF[model.n_Contour1];
            int j;
            for (j = 0; j < model.n_Contour1; j++)
            {
                points[j].X = (float)model.Contour1[j].X;
                // Model Y is negated for the canvas. Bars and dimension lines use the same flip.
                points[j].Y = (float)(-model.Contour1[j].Y);
            }
            Canvas.SetHatch(System.Drawing.Color.LightGray, System.Drawing.Color.Gray, 45);
            // Fill first, then outline, so the border stays visible over the hatch.
            Canvas.FillPolygon(points, model.n_Contour1, ChartPainter.DrawMode.Millimeter);
            Canvas.DrawPolygon(points, model.n_Contour1, ChartPainter.DrawMode.Millimeter);
            // The darker hatch applies to the bars that follow.
            Canvas.SetHatch(System.Drawing.Color.DarkGray, System.Drawing.Color.Black, 45);
            int bar = 0;
            while (bar < model.Sect.Bars.Count)
            {
                // The canvas takes a radius, so the bar diameter is halved.
                Canvas.FillCircle(model.Sect.Bars[bar].X, -model.Sect.Bars[bar].Y, (model.Sect.Bars[bar].Diameter) / 2, ChartPainter.DrawMode.Millimeter);
                bar++;
            }
            Canvas.SetPen(new System.Drawing.Pen(System.Drawing.Color.DarkBlue, 2));
            // tekening gewapend beton
            double profileHeight = 0;
            double profileWidth = 0;
            // Only rectangular sections get dimension lines. For other shapes profileHeight stays
            // 0, so the axis arrows below are drawn at the origin.
            if (model.m_doorsnedevorm == ColumnShape.Rectangular) // Rectangle
            {
                profileHeight = model.Height; // hoogte
                profileWidth = model.Width; // breedte
                DrawDimension(-profileWidth / 2, bottomEdge, (profileWidth) / 2, bottomEdge,
                    DragHandle.Horizontal);
                DrawDimension2(dimensionLeft, 0, dimensionLeft, -profileHeight,
                    DragHandle.Vertical, ConcreteDesign.ArrowKind.Right2);
            }
            DrawDimensions(0, profileHeight / 2);
        }
        private void DrawDimensions(double x, double y)
        {
            float arrowLength = 30f;
            float offset;
            // The arrow length is fixed at 30 pixels and turned into model units, so arrows keep
            // the same screen size at any zoom. With Scale 0.5 the offset is 60 model units.
            offset = (float)((arrowLength) / Scale);
            Canvas.DrawArrow((arrowLength) / Scale, x - offset,
                y, 0, true, ChartPainter.DrawMode.Pixel);
            Canvas.SetVerticalAlignment(StringAlignment.Center);
            Canvas.SetHorizontalAlignment(StringAlignment.Far);
            // The label sits at the tail of the arrow.
            Canvas.DrawText(x - offset, y, ChartPainter.DrawMode.Millimeter, StringTable.GetFormat(186349), 0);
            Canvas.DrawArrow((arrowLength) / Scale, x,
                y - offset, -90, true, ChartPainter.DrawMode.Pixel);
            Canvas.SetVerticalAlignment(StringAlignment.Far);
            Canvas.SetHorizontalAlignment(StringAlignment.Center);
            Canvas.DrawText(x, y - offset, ChartPainter.DrawMode.Millimeter, StringTable.GetFormat(186352), 0);
        }

        /// <summary>
        /// Conversie van IProfile naar SectionData
        /// </summary>
        public SectionData ToRecord(IProfile profile)
        {
            SectionData record = new SectionData();
            record.Number = profile.m_nr;
            record.Description = profile.m_desc;
            record.Area = profile.m_A;
            record.Inertia = profile.m_I;
            record.ElasticModulus = profile.m_E;
            record.TopSectionModulus = profile.m_Wy_el1;
            record.BottomSectionModulus = profile.m_Wy_el2;
            record.Angle = profile.m_angle;
            // These integer casts to enums accept any value, including ones outside the enum.
            record.Shape = (SectionShape)profile.m_shape;
            record.MaterialType = (MaterialType)profile.m_materialtype;
            record.MaterialName = profile.m_materialname;
            record.Height = profile.m_h;
            record.Width1 = profile.m_b1;
            record.Width2 = profile.m_b2;
            record.FlangeThickness1 = profile.m_tf1;
            record.FlangeThickness2 = profile.m_tf2;
            record.WebThickness = profile.m_tw;
            record.Radius1 = profile.m_r1;
            record.Radius2 = profile.m_r2;
            record.Slope = profile.m_slope1;
            record.Process = profile.m_process;
            return record;
        }

        /// <summary>
        /// Laadt een profiel op naam uit de profielentabel
        /// </summary>
        public IProfile LoadProfile(string profileName)
        {
            IProfile profile = new IProfile();
            profile.Description = profileName;
            UtlLibrary.CProf catalog = new UtlLibrary.CProf(Profiles);
            catalog.profname = profile.Description;
            bool found = catalog.SelectProfile(catalog.profname);
            catalog.BuildContour();
            profile.m_h = catalog.prof.h;
            // Both flange widths, and both flange thicknesses below, come from the single
            // catalogue value.
            profile.m_b2 = profile.m_b1 = catalog.prof.b;
            profile.m_tf1 = catalog.prof.tf;
            profile.m_tf2 = catalog.prof.tf;
            profile.m_tw = catalog.prof.tw;
            profile.m_r1 = catalog.prof.r;
            profile.m_r2 = catalog.prof.r1;
            profile.m_shape = (int)catalog.prof.group.shape;
            // Without a contour, I, E, A and G stay at their IProfile defaults.
            if (catalog.nCon > 0) // bereken I,A,G volgens surface inertia method
            {
                ModelConfig[] configs = new ModelConfig[1];
                configs[0] = new ModelConfig();
                configs[0].Segments = catalog.TCon;
                configs[0].PrimaryIndex = catalog.nCon;
                configs[0].SecondaryIndex = 0;
                configs[0].ScaleX = 1;
                configs[0].Options = catalog.prof.group.shape;
                configs[0].Factor1 = catalog.prof.h;
                configs[0].Factor2 = catalog.prof.b;
                configs[0].Factor3 = catalog.prof.b;
                configs[0].Factor4 = catalog.prof.tf;
                configs[0].Factor5 = catalog.prof.tf;
                configs[0].Factor6 = catalog.prof.tw;
                configs[0].Factor7 = catalog.prof.r;
                configs[0].Factor8 = catalog.prof.r1;
                configs[0].Factor9 = catalog.prof.slope;
                configs[0].Factor10 = 0;
                // Round shapes pass 0 and 360 in the last two factors in place of the slope.
                if (configs[0].Options == SectionShape.Round || configs[0].Options == SectionShape.RoundTube)
                {
                    configs[0].Factor9 = 0;
                    configs[0].Factor10 = 360;
                }
                ContourOffsetter calculator = new ContourOffsetter() { };
                int result = calculator.Calculate(configs, 1, 3);
                profile.m_I = calculator.Inertia;
                // E is always set to the steel value, whatever the catalogue shape.
                profile.E = 210000;
                profile.A = calculator.Area;
                double density = 7850; // staal
                // Area times steel density, with 1e6 converting mm² to m². An area of 2850 mm²
                // gives 2850 * 7850 / 1e6 = 22.37 per metre.
                profile.G = calculator.Area * density / 1e6;
            }
            return profile;
        }

        /// <summary>
        /// Herberekent de eigenschappen van een IProfile via het actieve profielformulier
        /// </summary>
        public void SaveProfile(IProfile profile)
        {
            // This works on the shared form of the main window, which must exist before the call.
            ConcreteCoverForm form = AppConstants.MainForm.CurrentProfile;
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
            // These are deep copies, so form edits do not reach the profile's own objects. They
            // are also not copied back below.
            form.ConcreteProfile = (IProfileConcrete)profile.m_concrete.DeepCopy();
            form.TimberProfile = (IProfileTimber)profile.m_timber.DeepCopy();

            // The order matters: push all values, let the form recompute, then read everything
            // back.
            form.IsDirty = false;
            form.UpdateSectionReport();
            // The profile takes whatever the report derived. Description, concrete and timber are
            // not read back.
            profile.A = form.SectionArea;
            profile.G = form.Weight;
            profile.m_gew = form.Density;
            profile.E = form.ElasticModulus;
            profile.m_I = form.Inertia;
            profile.m_Wy_el1 = form.TopSectionModulus;
            profile.m_Wy_el2 = form.BottomSectionModulus;
            profile.m_angle = form.baseAngle;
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
        }
        public string GetLabel(LoadType2 loadType)
        {
            LanguageStrings strings = AppConstants.MainForm.translator;
            switch (loadType)
            {
                case LoadType2.PointLoad:
                    return strings.GetText(270);
                case LoadType2.LineLoad:
                    return strings.GetText(271);
                case LoadType2.PartialLineLoad:
                    return strings.GetText(272);
                case LoadType2.TriangleLoad:
                    return strings.GetText(273);
                case LoadType2.TrapezoidLoad:
                    return strings.GetText(274);
                case LoadType2.Moment:
                    return strings.GetText(275);
                case LoadType2.AxialForce:
                    return strings.GetText(276);
                case LoadType2.Torsion:
                    return strings.GetText(277);
                case LoadType2.Temperature:
                    return strings.GetText(278);
                case LoadType2.Settlement:
                    return strings.GetText(279);
                case LoadType2.Prestress:
                    return strings.GetText(280);
                // Custom and any unlisted load type share the same text.
                case LoadType2.Custom:
                    return strings.GetText(281);
                default:
                    return strings.GetText(281);
            }
        }
        /// <summary>
        /// This is a linear, case-sensitive search. On duplicates it returns the first match, and
        /// -1 when the name is absent. A non-string item makes the cast throw.
        /// </summary>
        public int IndexOfProfile(string name)
        {
            int index = 0;
            while (index < itemListView.LoadTypeEditor.Items.Count)
            {
                if (name == (string)itemListView.LoadTypeEditor.Items[index])
                {
                    return index;
                }
                index = index + 1;
            }
            return -1;
        }
        public Graphics Canvas2;
        public LanguageStrings translator;
        double MaxX;
        double MaxY;
        double MinX;
        double MinY;
        /// <summary>
        /// Pixels per model unit, set by DrawSection.
        /// </summary>
        public SectionCatalog Profiles;
        AnnexEditorView itemListView;
        public ConcreteCoverForm CurrentProfile;  // koppeling naar berekening module data
    }
}
