using System;
using System.Drawing;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
    public class PileAndFrameTests
    {
        [Fact]
        public void ATwoSpanBeamUnderUniformLoadGivesTheThreeMomentReactions()
        {
            MainForm form = Window.Start();
            BeamMemberCalculator frame = TwoSpanBeam(1);
            Assert.False(frame.HasErrors());
            // Hand calculation, two equal spans L = 5 m under q = 10 kN/m (downward):
            // three-moment equation 2 M_B (L + L) = -q L^3 / 4 - q L^3 / 4 -> M_B = q L^2 / 8 = 10 * 25 / 8 = 31.25 kNm (hogging);
            // end reactions R_A = R_C = q L / 2 - M_B / L = 25 - 6.25 = 18.75 kN;
            // middle reaction R_B = 2 (q L / 2 + M_B / L) = 2 (25 + 6.25) = 62.5 kN; sum 100 = q * 2L.
            double[] expected = { 18.75, 62.5, 18.75 };
            for (int n = 1; n <= 3; n++)
            {
                double rx = 0, ry = 0, m = 0;
                Assert.True(frame.GetValues(n, 1, 1, ref rx, ref ry, ref m));
                Assert.Equal(expected[n - 1], ry, 6);
                Assert.Equal(0, rx, 6);
                Assert.Equal(0, m, 6);
            }
            // End forces of member 1 (shear and moment at start and end): V = 18.75 and M = 0 at
            // the end support, V = 31.25 (= q L - 18.75) and M = -31.25 at the middle support.
            double v1 = 0, m1 = 0, n1 = 0, v2 = 0, m2 = 0, n2 = 0;
            frame.ReadState(1, 1, 1, ref v1, ref m1, ref n1, ref v2, ref m2, ref n2);
            Assert.Equal(18.75, v1, 6);
            Assert.Equal(0, m1, 6);
            Assert.Equal(31.25, v2, 6);
            Assert.Equal(-31.25, m2, 6);
            frame.ReadState(2, 1, 1, ref v1, ref m1, ref n1, ref v2, ref m2, ref n2);
            Assert.Equal(31.25, m1, 6);
            Assert.Equal(0, m2, 6);
            frame.CloseFiles();
            Window.Close(form);
        }

        // A member fixed at one end and free at the other (type -4 fixed at the end, 4 at the start) under a point
        // load of 6 at 4 from the start of a span of 10: the fixed end takes the whole load and a moment of 6 * 6
        // (6 * 4 at the start for type 4); the shear was kept in locals and both reactions came back as zero.
        [Fact]
        public void ACantileverMemberTakesThePointLoadAtItsFixedEnd()
        {
            var frame = new BeamMemberCalculator("one", "member", Path.GetTempPath(), Path.GetTempPath());
            double startForceX = 0, startForceY = 0, endForceX = 0, endForceY = 0, startMoment = 0, endMoment = 0;
            frame.ComputeMemberForces(-4, 1, 6, 4, 0, 0, 10, 1, 0, 1, 1, 0, 0, ref startForceX, ref startForceY, ref endForceX, ref endForceY, ref startMoment, ref endMoment);
            Assert.Equal(new[] { 0, 6, 0, -36.0 }, new[] { startForceX, endForceX, startMoment, endMoment });
            frame.ComputeMemberForces(4, 1, 6, 4, 0, 0, 10, 1, 0, 1, 1, 0, 0, ref startForceX, ref startForceY, ref endForceX, ref endForceY, ref startMoment, ref endMoment);
            Assert.Equal(new[] { 6, 0, 24, 0.0 }, new[] { startForceX, endForceX, startMoment, endMoment });
        }

        [Fact]
        public void ABeamThatCanSlideSidewaysIsAMechanismAndGivesNoResults()
        {
            MainForm form = Window.Start();
            // All three supports are rollers: nothing holds x, K is singular.
            BeamMemberCalculator frame = TwoSpanBeam(0);
            Assert.True(frame.HasErrors());
            Assert.Contains(frame.Errors, e => e.Message == StringTable.GetFormat(2308) && e.Severity == ErrorSeverity.Error);
            frame.CloseFiles();
            Window.Close(form);
        }

        /// <summary>Two spans of 5 m (C30 section 300 x 500, E in kN/m2) under 10 kN/m downward in load case 1, analysed.</summary>
        private static BeamMemberCalculator TwoSpanBeam(int firstSupportX)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var frame = new BeamMemberCalculator("two", "span", dir, dir);
            // Nodes at 0, 5 and 10 m, the first held in x (or not) and all held in y.
            frame.RegisterEntry(1, 0, 0, firstSupportX, 1, 0);
            frame.RegisterEntry(2, 5, 0, 0, 1, 0);
            frame.RegisterEntry(3, 10, 0, 0, 1, 0);
            frame.AddSection(1, "C30", 30e6, 0.3, 0.5);
            frame.AddMember(1, 1, 2, 1, 1);
            frame.AddMember(2, 2, 3, 1, 1);
            frame.AddPage(1, "G");
            frame.AddMemberLoad(1, 1, 2, -10, -10, 0, 5, 0);
            frame.AddMemberLoad(1, 2, 2, -10, -10, 0, 5, 0);
            frame.AddRecord(1, 1, 1.0, 1.0);
            frame.RunAnalysis();
            return frame;
        }

        [Fact]
        public void TheSoundingIsReadAndTheBearingCapacityAtOneToeLevelMatchesAHandCalculation()
        {
            MainForm form = Window.Start();
            var record = new GalveZo.inlgefformat();
            record.ParseContent(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CPT01.gef")));
            Assert.Equal("CPT01", record.sondnaam);
            Assert.Equal(1.20, record.m_Z);
            Assert.Equal(401, record.sond.Count);
            GalveZo.inlgefrij toe = record.sond.Find(r => Math.Abs(r.diepte - 12.50) < 1E-6);
            Assert.Equal(19.154, toe.sondw);
            Assert.Equal(15.0, toe.sondwmod);

            // Pile of 90 mm, neutral level 12.32 m below the start (m_posneg = 1.20 - 12.32),
            // top of the negative friction 12.18 m below the start (reference = 1.20 - 12.18).
            record.m_diameter = 90;
            record.m_posneg = -11.12;
            record.Calculate(record, "", null, -10.98);
            record.PostProcess(record);
            // Hand calculation for the toe at 12.50 m, D = 0.09 m, qc capped at 15 MPa:
            // below the toe 0.7D..4D = 12.563..12.86 m: rows 12.60..12.85 all qc >= 16.668 -> 15,
            //   so qc,I = qc,II = 15 (first zone end 12.60, 0.10 below the toe).
            // above the toe 8D = 0.72 m -> rows 12.50..11.80: 11 rows of 15 (12.00..12.50), then
            //   running minimum 9.840 (11.95) for 11.95, 11.90, 11.85, 11.80:
            //   qc,III = (11 * 15 + 4 * 9.840) / 15 = 204.36 / 15 = 13.624 MPa.
            // p = 0.5 * 0.7 * (0.5 * (15 + 15) + 13.624) = 10.0184 MPa; A = pi 0.09^2 / 4 = 0.0063617 m2
            //   -> tip 10.0184 * 1000 * 0.0063617 = 63.734 kN.
            // shaft below 12.32 m: rows 12.35..12.50 (4 x 0.05 m), O = pi 0.09 = 0.282743 m:
            //   0.010 * 15000 * 0.282743 * 0.20 = 8.482 kN; compression 63.734 + 8.482 = 72.216 kN;
            //   tension 0.007 * 15000 * 0.282743 * 0.20 = 5.938 kN.
            // negative friction 12.18..12.32 m: rows 12.20, 12.25, 12.30 with fs 0.1173, 0.1215, 0.1265 MPa:
            //   0.3653 * 1000 * 0.282743 * 0.05 = 5.164 kN; Fd = 72.216 - 5.164 = 67.052 kN.
            Assert.Equal(15.0, toe.voetspan[1], 6);
            Assert.Equal(15.0, toe.voetspan[2], 6);
            Assert.Equal(13.624, toe.voetspan[3], 6);
            Assert.Equal(0.10, toe.voetspan[4], 6);
            Assert.Equal(63.734, toe.voetspan[5], 2);
            Assert.Equal(8.482, toe.klfpos, 2);
            Assert.Equal(72.216, toe.druklast, 2);
            Assert.Equal(5.938, toe.treklast, 2);
            Assert.Equal(5.164, toe.klfneg, 2);
            Assert.Equal(67.052, toe.Fdkar, 2);

            // Settlement curve of this pile (factors 1, stage 1: tip fully mobilised at 10 % of D = 9 mm, shaft at
            // 10 mm) with the level moved to 20 mm, past both limits: the load at the level is the whole
            // 63.734 + 8.482 kN, every point of the curve (steps of 9 / 20 = 0.45 mm) lies under it, and zett1 is the
            // tip load of the last point but one, s = 19 * 0.45 = 8.55 mm = 9.5 % of D:
            // (0.013 ln 9.5 + 0.384 sqrt 9.5 - 0.002493 * 9.5^2) * 63.734 = 0.98786 * 63.734 = 62.960 kN.
            record.m_paalvoet = -11.28;
            var analysis = new SheetPileAnalysis { Level = 20 };
            using (var bitmap = new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                analysis.RunAnalysis(graphics, record, new PipeSection { Diameter = 90, Stages = 1 }, new List<double> { 1, 1, 1, 1 });
            Assert.Equal(62.960, toe.zett1, 2);
            // The soil reaction at a point of the curve is that point's tip and shaft load.
            var curve = (double[,])Field(analysis, "curve");
            analysis.GetSoilReaction(curve[19, 0], out double reaction);
            Assert.Equal(curve[19, 1] + curve[19, 2], reaction, 6);
            Window.Close(form);
        }

        [Fact]
        public void A501CalculationOpensTheSoundingAndComputesThePileAtTheTypedLevels()
        {
            MainForm form = Window.Start();
            Window.Call(form, "OnNewDocumentClick", null, null);
            form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
            Window.Call(form, "SelectModule", CalcKind.Module501);
            Assert.IsType<GalveZo.Berekening_Module501>(form.ProjectTree.FocusedNode.Tag);
            var panel = (GraphEditorControl)Field(form, "module501Panel");
            Assert.NotNull(panel);

            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "CPT01.gef");
            AnswerFileDialog((OpenFileDialog)Field(panel, "openFileDialog"), path, () => Handler(panel, "OpenFilesClick"));
            var records = (List<GalveZo.inlgefformat>)Field(panel, "pileRecords");
            GalveZo.inlgefformat record = Assert.Single(records);
            var list = (CheckedListBox)Field(panel, "ItemList");
            Assert.True(list.GetItemChecked(0));
            // Levels from the start 1.20: excavation 1 below it, neutral level 5 below it (depth 5.0).
            Assert.Equal(0.20, record.m_ontgraving, 6);
            Assert.Equal(-3.80, record.m_posneg, 6);

            // The user types the pile diameter (90 mm), the reference level -3.75 (negative
            // friction from depth 1.20 + 3.75 = 4.95) and the pile foot -3.88 (toe at the first
            // row below 1.20 + 3.88 = 5.08 m: 5.10), then calculates.
            Type(panel, "RemarkBox", "90");
            ((Control)Field(panel, "referenceBox")).Text = "-3.75";
            Type(panel, "PileFootBox", "-3.88");
            Handler(panel, "OnCalculateClick");
            Assert.Equal(90, record.m_diameter);
            Assert.Equal(-3.88, record.m_paalvoet, 6);

            // Hand calculation for the toe at 5.10 m, D = 0.09 m:
            // below 0.7D..4D = 5.163..5.46 m, qc rising 0.142, 0.188, 0.239 ... 0.363: the least
            //   0.5 (qc,I + qc,II) is for the zone 5.10..5.20: qc,I = qc,II = (0.142 + 0.188 + 0.239) / 3 = 0.18967;
            // above 8D = 0.72 m -> 5.10..4.40 (15 rows), running minimum from 0.142: 0.142, 0.108, 0.090 (5.00)
            //   and 0.090 for the 12 rows 4.95..4.40: qc,III = (0.142 + 0.108 + 13 * 0.090) / 15 = 0.094667;
            // p = 0.5 * 0.7 * (0.18967 + 0.094667) = 0.099517 MPa; A = 0.0063617 m2 -> tip 0.6331 kN.
            // shaft below 5.0 m: rows 5.05, 5.10: 0.010 * (0.108 + 0.142) * 1000 * 0.282743 * 0.05 = 0.0353 kN;
            //   compression 0.6331 + 0.0353 = 0.6684 kN.
            // negative friction 4.95..5.0: row 5.00, fs 0.0035: 3.5 * 0.282743 * 0.05 = 0.0495 kN;
            //   Fd = 0.6684 - 0.0495 = 0.6189 kN.
            GalveZo.inlgefrij toe = record.sond.Find(r => Math.Abs(r.diepte - 5.10) < 1E-6);
            Assert.Equal(0.094667, toe.voetspan[3], 5);
            Assert.Equal(0.6331, toe.voetspan[5], 3);
            Assert.Equal(0.6684, toe.druklast, 3);
            Assert.Equal(0.6189, toe.Fdkar, 3);
            // The sounding's row in the list shows the input levels (the choice the panel starts
            // with), then the compression and the tension (0.007 * 250 * 0.0141372 = 0.0247 kN).
            string shown = list.Items[0].ToString();
            Assert.StartsWith("CPT01", shown);
            string[] cells = shown.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { (-3.88).ToString("0.00"), 0.6684.ToString("0.00"), 0.0247.ToString("0.00") }, cells.Skip(cells.Length - 3));
            Window.Close(form);
        }

        private static object Field(object owner, string name) =>
            owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        private static void Handler(object owner, string name)
        {
            try { owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Types a text in a box of the panel and leaves it, as the user does.</summary>
        private static void Type(object owner, string box, string text)
        {
            var control = (Control)Field(owner, box);
            control.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs an action that shows the file dialog, and picks the file in it.</summary>
        private static void AnswerFileDialog(OpenFileDialog dialog, string path, Action action)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var shown = (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (shown == null || !shown.Visible) return;
                timer.Stop();
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        [Fact]
        public void ALoadAddedOnTheFrameCanvasLandsInTheCaseAndIsPickedWhereItIsDrawn()
        {
            MainForm form = Window.Start();
            var frame = new GalveZo.IFrame2d();
            frame.INodes.Add(new GalveZo.INode { m_nr = 1, m_x = 0, m_z = 0 });
            frame.INodes.Add(new GalveZo.INode { m_nr = 2, m_x = 5000, m_z = 0 });
            frame.IBeam.Add(new GalveZo.IBeam { m_nr = 1, m_from = 1, m_to = 2, m_type = 1 });
            frame.ICase.Add(new GalveZo.ICase { m_nr = 1 });
            form.Frame = frame;
            using (var bitmap = new Bitmap(800, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                form.DrawDiagram(g, 1, 1, 800, 400, DrawMode.Active, Orientation2.Horizontal2);
                // The add button sets the category and the add mode; the mouse 400 mm above the
                // middle of the beam is out of reach (150 mm), 40 mm above it finds the beam.
                form.CurrentLoadCategory = MainForm.Grade.Grade1;
                form.AddRequested = true;
                form.Position = 2500;
                form.Depth = 400;
                form.FindNearestBeam();
                Assert.Equal(-1, form.DefaultBeam);
                form.Depth = 40;
                form.FindNearestBeam();
                Assert.Equal(0, form.DefaultBeam);
                AnswerLoadDialog(() => form.AddBeamLoad(), dialog =>
                {
                    dialog.Load1 = -10;
                    dialog.Load2 = -10;
                    dialog.Distance = 1000;
                    dialog.Length = 3000;
                });
                GalveZo.IBeamLoad load = Assert.Single(frame.ICase[0].IBeamLoad);
                Assert.Equal(1, load.m_beam_nr);
                Assert.Equal((int)MainForm.Grade.Grade1, load.m_type);
                Assert.Equal(-10, load.m_load1);
                Assert.Equal(1000, load.a);
                Assert.Equal(3000, load.L);
                Assert.False(form.AddRequested);

                form.DrawDiagram(g, 1, 1, 800, 400, DrawMode.Active, Orientation2.Horizontal2);
                // The load runs from 1000 to 4000 mm and is drawn above the beam (z = 0 at
                // OriginY): 5 px above the beam at 2500 mm is inside it, 5 px below and a point
                // above the free part of the beam (500 mm) are not.
                float x = (float)(form.OriginX + 2500 * form.Scale);
                Assert.True(form.TryHitLoad(x, form.OriginY - 5));
                Assert.Equal(0, form.SelectedLoad);
                Assert.False(form.TryHitLoad(x, form.OriginY + 5));
                Assert.False(form.TryHitLoad(form.OriginX + 500 * form.Scale, form.OriginY - 5));
                Assert.Equal(-1, form.SelectedLoad);
            }
            Window.Close(form);
        }

        /// <summary>Runs an action that opens the beam load dialog, fills it and closes it with OK.</summary>
        private static void AnswerLoadDialog(Action action, Action<BeamLoadDialog> fill)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is BeamLoadDialog dialog && dialog.Visible)
                    {
                        timer.Stop();
                        fill(dialog);
                        dialog.DialogResult = DialogResult.OK;
                        return;
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
