using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;
using DevExpress.XtraEditors;
using Xunit;

namespace ConcreteDesign.Tests
{
	/// <summary>Steel screens 203-211, each driven as MainForm drives it.</summary>
	public class SteelScreenTests
	{
		/// <summary>An angle 70 x 20, stored as the profile editor stores it (Module207 reads shape 8 as an angle), on a
		/// 20 mm gusset: thick enough that the bolts, not bearing, govern the bolt row.</summary>
		static void Angle(Module207 m)
		{
			m.m_prof.m_shape = (int)SectionShape.Angle;
			m.m_prof.h = m.m_prof.m_b1 = 70;
			m.m_prof.m_tf1 = m.m_prof.m_tf2 = 20;
			m.m_tschetspl = 20;
			m.m_prof.A = 20 * (70 + 70 - 20);
		}

		/// <summary>A click on a label of a panel's drawing (the label hovered as the drawing marks it), the value prompt answered.</summary>
		internal static void ClickLabel(MainForm form, Control panel, string handler, DragHandle label, double answer)
		{
			form.HoveredLabel = label;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms.OfType<Form>().ToList())
					if (open is InputDialog dialog) { dialog.Value = answer; dialog.DialogResult = DialogResult.OK; }
			};
			timer.Start();
			try
			{
				panel.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(panel, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
			}
			finally { timer.Stop(); timer.Dispose(); }
		}

		/// <summary>The texts on the report pages a panel's Print writes, as the full report builds them.</summary>
		internal static System.Collections.Generic.List<string> ReportTexts(MainForm form, System.Action print)
		{
			DevExpress.XtraPrinting.PrintingSystem ps = form.Builder.ReportSystem;
			form.Builder.Graph = ps.Graph;
			ps.ClearContent();
			ps.Begin();
			print();
			ps.End();
			FieldInfo bricks = typeof(DevExpress.XtraPrinting.Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
			return ps.Pages.SelectMany(p => ((System.Collections.IEnumerable)bricks.GetValue(p)).Cast<object>())
				.Select(pair => pair.GetType().GetProperty("Key").GetValue(pair)).OfType<DevExpress.XtraPrinting.TextBrick>().Select(b => b.Text).ToList();
		}

		// Screen 206: bolted member end, angle L 70x20 (shape 8: FEd raised by 1.1), default 4.6 bolts, M 12 from the
		// size table, thread in the shear plane: Fv,Rd = 0.6·fub·As/γM2 = 0.6·400·84.3/1.25 = 16.19 kN per bolt.
		// Bearing (t = 20, e1 = 20, d0 = 13): Fb,Rd = 2.5·(20/39)·360·12·20/1.25 = 88.6 kN > Fv,Rd, so the bolts govern the row.
		// NEd = 1.1·40 = 44 kN: 3 bolts typed ⇒ 44/(3·16.19) = 0.906; 2 bolts ⇒ 44/32.37 = 1.359, fails.
		[Theory]
		[InlineData("3", 0.906, ResultInfo.Pass)]
		[InlineData("2", 1.359, ResultInfo.Fail)]
		public void BoltedMemberEndScreen(string bolts, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module206>(form, CalcKind.Module206);
			Control panel = SteelTests.Panel(form, "module206Panel");
			Angle(calc.module);
			SteelTests.Type(panel, "boltRowsSpin", "4");
			SteelTests.Type(panel, "boltRowsSpin", bolts);
			Assert.Equal(int.Parse(bolts), calc.module.m_nbout);
			NamedValue w = SteelTests.Governing(calc.module.Res);
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(verdict, w.Kind);
			Window.Close(form);
		}

		// Screen 207: bracing member on a gusset, the same angle with its default 2 bolts M 12 4.6; 50 kN typed:
		// NEd = 1.1·50 = 55 kN against 2·16.19 = 32.37 kN ⇒ 1.699, fails (the bolt row governs: see screen 206).
		[Fact]
		public void GussetScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module207>(form, CalcKind.Module207);
			Control panel = SteelTests.Panel(form, "module207Panel");
			Angle(calc.module);
			SteelTests.Type(panel, "forceEdit", "50");
			Assert.Equal(50.0, calc.module.m_FEd);
			NamedValue w = SteelTests.Governing(calc.module.Res);
			Assert.Equal(1.699, w.Value, 3);
			Assert.Equal(ResultInfo.Fail, w.Kind);
			Window.Close(form);
		}
		// Screen 210: beam to girder, IPE 330 beams (tw = 7.5) on an IPE 330 girder, end plates hp = 80, tp = 8, 2 bolt rows
		// of M 12 (4 bolts a side, thread in the shear plane), S235, VEd = 50 kN a side.
		// Bolts: Fv,Rd = 0.6·fub·As/γM2; bearing on the 7.5 web: Fb,Rd = 2.5·(20/39)·360·12·7.5/1.25 = 33.2 kN.
		// 8.8: Fv,Rd = 0.6·800·84.3/1.25 = 32.37 kN ⇒ VRd,b = 4·32.37 = 129.5 kN ⇒ 0.386; the beam web governs:
		// Vb,w,Rd = hp·tw·fy/(√3·γM0) = 80·7.5·235/√3 = 81.4 kN ⇒ 50/81.4 = 0.614.
		// 4.6 chosen: Fv,Rd = 0.6·400·84.3/1.25 = 16.19 kN ⇒ VRd,b = 64.7 kN ⇒ 50/64.7 = 0.772, the bolts govern.
		[Theory]
		[InlineData("8.8", 0.614)]
		[InlineData("4.6", 0.772)]
		public void BeamToGirderScreen(string grade, double uc)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module210>(form, CalcKind.Module210);
			Control panel = SteelTests.Panel(form, "module210Panel");
			Module210 m = calc.module;
			m.m_prof.m_tw = m.m_ligger_rechts.m_prof.m_tw = m.m_ligger_links.m_prof.m_tw = 7.5;
			SteelTests.Type(panel, "sizeSpinEdit", "2");
			SteelTests.Type(panel, "unitComboBox", grade);
			Assert.Equal(grade, m.m_boutkwaliteit);
			Assert.Equal(2, m.m_ligger_links.m_nboutrijen);
			NamedValue w = SteelTests.Governing(m.Res);
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(ResultInfo.Pass, w.Kind);
			Window.Close(form);
		}
		// Screen 211: column base, default NEd = 300 kN (compression), friction counted, 2 anchors M20 (As = 245) of 5.6
		// in shear, plate t = 25 S235 (fu = 360), e1 = e2 = 40, d0 = 20 + 2 = 22 (EN 1993-1-8 6.2.2):
		// friction Ff,Rd = 0.2·300 = 60 kN; anchor shear F2,vb,Rd = (0.44 - 0.0003·300)·500·245/1.25 = 34.30 kN;
		// bearing k1 = min(2.8·40/22 - 1.7; 2.5) = 2.5, αb = min(40/(3·22); 500/360; 1) = 0.606 ⇒ 2.5·0.606·360·20·25/1.25 = 218.2 kN;
		// Fv,Rd = 60 + 2·34.30 = 128.6 kN. VEd typed 50 ⇒ 0.389; 150 ⇒ 1.166, fails.
		[Theory]
		[InlineData("50", 0.389, ResultInfo.Pass)]
		[InlineData("150", 1.166, ResultInfo.Fail)]
		public void ColumnBaseScreen(string shear, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module211>(form, CalcKind.Module211);
			Control panel = SteelTests.Panel(form, "filterView");
			Module211 m = calc.module;
			SteelTests.Type(panel, "yEdit", shear);
			Assert.Equal(double.Parse(shear), m.ShearForce);
			Assert.Equal(uc, m.UC_Afschuiving, 3);
			Assert.Contains(m.Res.Warnings, w => w.Kind == verdict && System.Math.Abs(w.Value - m.UC_Afschuiving) < 1e-9);
			Window.Close(form);
		}
		// Screen 210, its report built right after the right beam's force was changed on the drawing: the bolt check line
		// holds the current VEd = 77 kN, not the 50 kN of the calculation before.
		[Fact]
		public void BeamToGirderReportHoldsTheCurrentForce()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module210>(form, CalcKind.Module210);
			var panel = (BeamDiagramControl)SteelTests.Panel(form, "module210Panel");
			calc.module.m_VEdr = 77;
			var texts = ReportTexts(form, () => panel.Print(calc));
			Assert.Contains(texts, t => t.StartsWith("VEd / VRd,b: 77.0 /"));
			Window.Close(form);
		}
		// Screen 210 in the full report with the new-page option: after a page already written, its section starts on the
		// next page (page 2 of the report), as the other panels' sections do, and does not write over the first page.
		[Fact]
		public void BeamToGirderSectionStartsOnANewPage()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module210>(form, CalcKind.Module210);
			var panel = (BeamDiagramControl)SteelTests.Panel(form, "module210Panel");
			form.OptionsForm.NewPageCheck.Checked = true;
			DevExpress.XtraPrinting.PrintingSystem ps = form.Builder.ReportSystem;
			form.Builder.Graph = ps.Graph;
			ps.ClearContent();
			ps.Begin();
			form.Builder.WriteLine("first page", false, "");
			panel.Print(calc);
			ps.End();
			FieldInfo bricks = typeof(DevExpress.XtraPrinting.Page).GetField("Bricks", BindingFlags.Instance | BindingFlags.NonPublic);
			var pages = ps.Pages.Cast<DevExpress.XtraPrinting.Page>().Select(p => ((System.Collections.IEnumerable)bricks.GetValue(p)).Cast<object>()
				.Select(pair => pair.GetType().GetProperty("Key").GetValue(pair)).OfType<DevExpress.XtraPrinting.TextBrick>().Select(b => b.Text).ToList()).ToList();
			Assert.Equal(new[] { "first page" }, pages[0]);
			Assert.Contains(StringTable.GetFormat(33599), pages[1]);
			Window.Close(form);
		}
		// Screen 210, a force changed on the drawing: the label of a beam's shear force, clicked and answered with 90 kN,
		// sets that beam's VEd; the other beam keeps its default 50 kN.
		[Theory]
		[InlineData(DragHandle.RightShearForce, 90.0, 50.0)]
		[InlineData(DragHandle.LeftShearForce, 50.0, 90.0)]
		public void BeamToGirderForceEditedOnTheDrawing(DragHandle label, double right, double left)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module210>(form, CalcKind.Module210);
			var panel = (BeamDiagramControl)SteelTests.Panel(form, "module210Panel");
			ClickLabel(form, panel, "ApplyEditCommand", label, 90);
			Assert.Equal(right, calc.module.m_VEdr);
			Assert.Equal(left, calc.module.m_VEdl);
			Window.Close(form);
		}
		// Screen 211, dimensions clicked on the sketch (default plate: rows 380 apart, 40 from the plate edge, depth 460;
		// foundation 300, cmin 30). Row spacing 300 typed: the rows stay centred, (460 - 300)/2 = 80 from the edges.
		// Anchor length 250 typed: within 50 and 300 - 30 = 270, so kept.
		[Theory]
		[InlineData(DragHandle.LeftSpacing, 300.0, 300.0, 80.0, 200.0)]
		[InlineData(DragHandle.Anchorage, 250.0, 380.0, 40.0, 250.0)]
		public void ColumnBaseDimensionEditedOnTheSketch(DragHandle label, double answer, double spacing, double firstRow, double anchorLength)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module211>(form, CalcKind.Module211);
			Control panel = SteelTests.Panel(form, "filterView");
			ClickLabel(form, panel, "OnCanvasMouseMove", label, answer);
			Module211 m = calc.module;
			Assert.Equal(spacing, m.LeftRowSpacing);
			Assert.Equal(firstRow, m.DistanceToFirstRow);
			Assert.Equal(anchorLength, m.Ankerlengte);
			Window.Close(form);
		}
		// Screen 211, its report built right after an input change (as the preview is rebuilt): the lines are those of
		// the current input. Anchor length 200 with cmin = 30: a 300 foundation leaves 300 - 30 - 200 = 70 >= 0 (no
		// message); 200 leaves 200 - 30 - 200 = -30 < 0, so the model check writes its failure line.
		[Theory]
		[InlineData(300.0, false)]
		[InlineData(200.0, true)]
		public void ColumnBaseReportHoldsTheLinesOfTheCurrentInput(double foundation, bool tooThin)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module211>(form, CalcKind.Module211);
			var panel = (AnchorBoltReportControl)SteelTests.Panel(form, "filterView");
			calc.module.ConcreteThickness = foundation;
			var texts = ReportTexts(form, () => panel.Print(calc));
			Assert.Equal(tooThin, texts.Any(t => t.Contains("verankeringslengte")));
			Window.Close(form);
		}
		// Screen 205: built-up section, two plates 100 x 10 (S235) face to face at z = -5 and 5; the second plate, chosen in the
		// part list, is moved to z = 95 in the panel: centroid at z = 45, each plate 50 from it.
		// A = 2·1000 = 2000 mm²; I across the plates' width = 2·10·100³/12 = 1.667e6 (unchanged);
		// I through the stack = 2·(100·10³/12 + 1000·50²) = 5.0167e6 mm⁴.
		[Fact]
		public void BuiltUpSectionScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module205>(form, CalcKind.Module205);
			Control panel = SteelTests.Panel(form, "exportView");
			Module205 m = calc.module;
			m.Centerprof.Clear();
			foreach (double z in new[] { -5.0, 5.0 })
			{
				var part = new CIProf { z = z };
				part.iprof.Description = "PL";
				part.iprof.m_shape = (int)SectionShape.Custom;
				part.iprof.m_b1 = part.iprof.m_b2 = 100;
				part.iprof.m_tf1 = part.iprof.m_tf2 = 10;
				part.iprof.m_E = 210000;
				part.iprof.m_materialname = "S235";
				m.Centerprof.Add(part);
			}
			form.SetPanelActive(false);
			var list = (ListBoxControl)panel.GetType().GetField("itemListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
			Assert.Equal(2, list.Items.Count);
			list.SelectedIndex = 1;
			Application.DoEvents();
			SteelTests.Type(panel, "secondSpinEdit", "95");
			Assert.Equal(95.0, m.Centerprof[1].z);
			Assert.Equal(2000.0, m.Area, 3);
			Assert.Equal(1e7 / 6, m.InertiaY, 0);
			Assert.Equal(2 * (1e5 / 12 + 1000 * 2500), m.InertiaZ, 0);
			Window.Close(form);
		}
		// Screen 203: beam-to-column end-plate joint, IPE 330 column and beam (sizes set on the module), VEd = 50 kN, 2 bolt rows,
		// the top row in tension, so the other row (2 bolts) carries the shear. M 20 typed (As = 245), thread in the shear plane:
		// 10.9: Fv,Rd = 0.5·1000·245/1.25 = 98.0 kN ⇒ Vj,Rd = 2·98.0 = 196.0 kN ⇒ 50/196 = 0.255;
		// 8.8: Fv,Rd = 0.6·800·245/1.25 = 94.08 kN ⇒ 188.2 kN ⇒ 0.266 (bearing on the 11.5 flange, 125.5 kN, does not govern).
		// Screen 203, layout of the default extended end plate (IPE 330: h = 330, tf = 11.5; column tf 11.5), M 20 typed:
		// flange weld af = round(0.46·11.5 + 0.5) = 6; u = 1.414·6 + s/2 = 8.5 + 15 = 23.5, rounded up to 5 ⇒ 25; the top
		// row sits u above the beam flange (m_u1 = -25). e1 = 1.2·22 = 26.4 ⇒ 30; plate t = 12 (column flange rounded to
		// stock). Plate height = u + e1 + h + t = 25 + 30 + 330 + 12 = 397 ⇒ 400; the top haunch height u + e1 = 55.
		[Fact]
		public void BeamToColumnExtendedPlateLayout()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module203>(form, CalcKind.Module203);
			Control panel = SteelTests.Panel(form, "listGridView");
			Module203 m = calc.module;
			foreach (IProfile p in new[] { m.m_prof_kolom, m.m_ligger_rechts.m_prof, m.m_ligger_links.m_prof })
			{
				p.m_h = 330; p.m_b1 = p.m_b2 = 160; p.m_tw = 7.5; p.m_tf1 = p.m_tf2 = 11.5; p.m_r2 = 18;
			}
			SteelTests.Type(panel, "RightBoltCombo", "M 20");
			Ligger g = m.m_ligger_rechts;
			Assert.Equal(-25.0, g.m_u1);
			Assert.Equal(400.0, g.m_hplaat);
			Assert.Equal(55.0, g.c_boven.m_hcons);
			Window.Close(form);
		}
		// Screen 203, M 20 typed on the first beam tab (the left girder, copied to the right one): bolt gauge w clear of the
		// column web and root radii and of the beam's web welds, each side with the nut of M 20 (s = 30):
		// column side tw + 2·r + s = 7.5 + 36 + 30 = 73.5; beam side tw + 2.828·aw + s = 7.5 + 2.828·4 + 30 = 48.8
		// (aw = round(0.46·7.5 + 0.5) = 4); the larger, rounded up to 10: w = 80 on both girders.
		[Fact]
		public void BeamToColumnBoltGauge()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module203>(form, CalcKind.Module203);
			Control panel = SteelTests.Panel(form, "listGridView");
			Module203 m = calc.module;
			foreach (IProfile p in new[] { m.m_prof_kolom, m.m_ligger_rechts.m_prof, m.m_ligger_links.m_prof })
			{
				p.m_h = 330; p.m_b1 = p.m_b2 = 160; p.m_tw = 7.5; p.m_tf1 = p.m_tf2 = 11.5; p.m_r2 = 18;
			}
			SteelTests.Type(panel, "LeftBoltCombo", "M 20");
			Assert.Equal(80.0, m.m_ligger_links.m_shor);
			Assert.Equal(80.0, m.m_ligger_rechts.m_shor);
			Window.Close(form);
		}
		[Theory]
		[InlineData("10.9", 0.255)]
		[InlineData("8.8", 0.266)]
		public void BeamToColumnScreen(string grade, double uc)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module203>(form, CalcKind.Module203);
			Control panel = SteelTests.Panel(form, "listGridView");
			Module203 m = calc.module;
			foreach (IProfile p in new[] { m.m_prof_kolom, m.m_ligger_rechts.m_prof, m.m_ligger_links.m_prof })
			{
				p.m_h = 330; p.m_b1 = p.m_b2 = 160; p.m_tw = 7.5; p.m_tf1 = p.m_tf2 = 11.5; p.m_r2 = 18;
			}
			SteelTests.Type(panel, "RightBoltCombo", "M 20");
			SteelTests.Type(panel, "BoltQualityCombo", grade);
			Assert.Equal(grade, m.m_boutkwaliteit);
			NamedValue w = m.Res.Warnings.Single(x => x.Name.StartsWith("Vj,Ed / Vj,Rd"));
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(ResultInfo.Pass, w.Kind);
			Window.Close(form);
		}
	}
}
