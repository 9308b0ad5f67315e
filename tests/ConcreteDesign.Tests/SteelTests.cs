using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
	/// <summary>Steel modules 201-211 (issues 7 and 12): the engine through each module's own entry point, and each screen driven as MainForm drives it.</summary>
	public class SteelTests
	{
		/// <summary>The panel MainForm keeps in one of its fields; it must be the one docked in the panel area.</summary>
		internal static Control Panel(MainForm form, string field)
		{
			var panel = (Control)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
			Assert.NotNull(panel);
			Assert.NotNull(panel.Parent);
			return panel;
		}

		/// <summary>Types a value into a control of the panel (the editor's change handler asks MainForm to recalculate).</summary>
		internal static void Type(Control panel, string field, string text)
		{
			var c = (Control)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel);
			c.Text = text;
			Application.DoEvents();
		}

		/// <summary>The largest unity check the module put in its result list.</summary>
		internal static NamedValue Governing(ResultSet res)
		{
			Assert.NotEmpty(res.Warnings);
			return res.Warnings.OrderByDescending(w => w.Value).First();
		}

		// Fillet weld, S235, L = 200, a = 6, no long-joint reduction (L < 150·a = 900):
		// l = 200 - 2·6 = 188; Fx = 100 kN: σ⊥ = τ⊥ = √2·100000/(4·6·188) = 31.34 N/mm².
		// √(σ⊥² + 3τ⊥²) = 2·31.34 = 62.69 ≤ fu/(βw·γM2) = 360/(0.8·1.25) = 360 ⇒ UC = 0.174;
		// σ⊥ ≤ 0.9·360/1.25 = 259.2 ⇒ 0.121. Fx = 600 kN: 6·0.1741 = 1.045 > 1 ⇒ fails.
		// Fx = Fy = 100 kN: the first stress set gives σ⊥ = 2·31.34 = 62.69, τ⊥ = 0 (0.174; 62.69/259.2 = 0.242),
		// the second τ⊥ = 62.69, σ⊥ = 0: √3·62.69 = 108.58 ⇒ 108.58/360 = 0.3016, which governs.
		[Theory]
		[InlineData(100.0, 0.0, 0.1741, ResultInfo.Pass)]
		[InlineData(600.0, 0.0, 1.0447, ResultInfo.Fail)]
		[InlineData(100.0, 100.0, 0.3016, ResultInfo.Pass)]
		public void FilletWeldByTheDirectionalMethod(double fx, double fy, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			Module201 m = ConcretePanels.Add<Berekening_Module201>(form, CalcKind.Module201).module;
			m.DesignForceX = fx;
			m.DesignForceY = fy;
			m.RunCalculation(false);
			NamedValue w = Governing(m.Res);
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(verdict, w.Kind);
			Window.Close(form);
		}

		// Bolt spacing M12 (d0 = 12 + 1 = 13), minimum values of Table 3.3:
		// e1,min = 1.2·13 = 15.6 (e1 = 30: 0.520); e2,min = 15.6 (e2 = 25: 0.624);
		// p1,min = 2.2·13 = 28.6 (p1 = 80: 0.358); p2,min = 2.4·13 = 31.2 (p2 = 60: 0.520) ⇒ governing 0.624.
		// e2 = 15 < 15.6 ⇒ 15.6/15 = 1.040, fails.
		[Theory]
		[InlineData(25, 0.624, ResultInfo.Pass)]
		[InlineData(15, 1.040, ResultInfo.Fail)]
		public void BoltSpacingLimits(int e2, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			Module202 m = ConcretePanels.Add<Berekening_Module202>(form, CalcKind.Module202).module;
			m.Edge2Distance = e2;
			m.RunCheck(true);
			NamedValue w = Governing(m.Res);
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(verdict, w.Kind);
			Window.Close(form);
		}

		// Column CHS 100x5, S235, Lcr = 3200 mm, hot-finished: curve a (α = 0.21).
		// A = π/4·(100² - 90²) = 1492 mm²; I = π/64·(100⁴ - 90⁴) = 1.688e6 mm⁴;
		// Ncr = π²·210000·1.688e6/3200² = 341.7 kN; λ = √(1492·235/341681) = 1.013;
		// Φ = 0.5·(1 + 0.21·(1.013 - 0.2) + 1.013²) = 1.0985; χ = 1/(Φ + √(Φ² - λ²)) = 0.6564;
		// Nb,Rd = 0.6564·1492·235 = 230.2 kN. N = 100 kN ⇒ 0.434; N = 300 kN ⇒ 1.303, fails.
		[Theory]
		[InlineData(100.0, 0.434, ResultInfo.Pass)]
		[InlineData(300.0, 1.303, ResultInfo.Fail)]
		public void FlexuralBucklingOfAColumn(double n, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			Module204 m = ConcretePanels.Add<Berekening_Module204>(form, CalcKind.Module204).module;
			m.m_prof.Description = "CHS 100x5";
			m.Length = m.BucklingLengthY = m.BucklingLengthZ = m.BucklingLength = 3200;
			m.AxialForce = n;
			m.Calculate();
			NamedValue w = m.Res.Warnings.Single(x => x.Name.StartsWith("NEd/Nb,Rd"));
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(verdict, w.Kind);
			Window.Close(form);
		}

		// Built-up section of two flat plates 100 x t (S235, ε = 1) laid face to face (centres at z = ±t/2): a 100 x 2t block.
		// A = 2·100·t; I across the plates' width = 2t·100³/12; I through the stack = 100·(2t)³/12; It = Σ 100·t³/3.
		// Class (Table 5.2, each plate an outstand with c = 100): t = 10: c/t = 10 > 9ε, ≤ 10ε ⇒ class 2
		// (A 2000, I 1.667e6 and 66667, It 66667); t = 6: c/t = 16.7 > 14ε ⇒ class 4 (A 1200, I 1.0e6 and 14400, It 14400).
		[Theory]
		[InlineData(10.0, ClassLimit.Class2)]
		[InlineData(6.0, ClassLimit.Class4)]
		public void BuiltUpSectionClassAndProperties(double t, ClassLimit expected)
		{
			MainForm form = Window.Start();
			Module205 m = ConcretePanels.Add<Berekening_Module205>(form, CalcKind.Module205).module;
			m.Centerprof.Clear();
			foreach (double z in new[] { -t / 2, t / 2 })
			{
				var part = new CIProf { z = z };
				part.iprof.Description = "PL";
				part.iprof.m_shape = (int)SectionShape.Custom;
				part.iprof.m_b1 = part.iprof.m_b2 = 100;
				part.iprof.m_tf1 = part.iprof.m_tf2 = t;
				part.iprof.m_E = 210000;
				part.iprof.m_materialname = "S235";
				m.Centerprof.Add(part);
			}
			m.bDoorsnedeclassificatie = true;
			m.Calculate();
			Assert.Equal(2 * 100 * t, m.Area, 3);
			Assert.Equal(2 * t * 1e6 / 12, m.InertiaY, 1);
			Assert.Equal(100 * 8 * t * t * t / 12, m.InertiaZ, 1);
			Assert.Equal(2 * 100 * t * t * t / 3, m.InertiaX, 1);
			Assert.Equal(expected, m.Section.SectionClass);
			Window.Close(form);
		}

		// Screen 205: two plates 100 x 10 (S235) face to face; the second is chosen in the part list and deleted with the
		// panel's delete button: the section is worked out again for the plate left, A = 100·10 = 1000 mm²,
		// I across its width = 10·100³/12 = 833333 mm⁴, I through it = 100·10³/12 = 8333 mm⁴.
		[Fact]
		public void BuiltUpSectionPartDeleted()
		{
			MainForm form = Window.Start();
			Module205 m = ConcretePanels.Add<Berekening_Module205>(form, CalcKind.Module205).module;
			Control panel = Panel(form, "exportView");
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
			var list = (DevExpress.XtraEditors.ListBoxControl)panel.GetType().GetField("itemListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
			list.SelectedIndex = 1;
			((Button)panel.GetType().GetField("cancelButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel)).PerformClick();
			Application.DoEvents();
			Assert.Single(m.Centerprof);
			Assert.Equal(1000.0, m.Area, 3);
			Assert.Equal(1e6 / 1.2, m.InertiaY, 0);
			Assert.Equal(1e4 / 1.2, m.InertiaZ, 0);
			Window.Close(form);
		}

		// Screen 207: the connection kind is chosen by name in the panel's combo; ConnectionType spells SingleRow also as
		// CornerNut (one value), so the combo must hold one item a kind: the kind chosen is the kind stored.
		[Theory]
		[InlineData(ConnectionType.DoubleRow)]
		[InlineData(ConnectionType.StartPlate)]
		public void GussetConnectionKindChosen(ConnectionType kind)
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module207>(form, CalcKind.Module207);
			Control panel = Panel(form, "module207Panel");
			var combo = (DevExpress.XtraEditors.ComboBoxEdit)panel.GetType().GetField("connectionTypeCombo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
			combo.SelectedIndex = combo.Properties.Items.IndexOf(kind.ToString());
			Application.DoEvents();
			Assert.Equal(kind, calc.module.m_type_verbinding);
			Window.Close(form);
		}

		// Pin Ø40 in a 42 hole, 10.9 (fub = 1000, fyb = 900), plates t = 20 S235, c = 10, washer 5, not replaceable.
		// FEd = 100 kN: t ≥ 0.7·√(100000/235) = 14.4 ⇒ 0.722; d0 ≤ 2.5t: 42/50 = 0.840;
		// shear Fv,Rd = 0.6·1000·1257/1.25 = 603.2 kN, 50/603.2 = 0.083; bearing 1.5·20·40·235 = 282 kN ⇒ 0.355;
		// MEd = 100/8·(20 + 20 + 20) = 750 kNmm, MRd = 1.5·(π·40³/32)·900 = 8482 kNmm ⇒ 0.088 ⇒ governing 0.840.
		// FEd = 300 kN: t ≥ 0.7·√(300000/235) = 25.0 ⇒ 1.251, fails.
		[Theory]
		[InlineData(100.0, 0.840, ResultInfo.Pass)]
		[InlineData(300.0, 1.251, ResultInfo.Fail)]
		public void PinConnection(double fed, double uc, ResultInfo verdict)
		{
			MainForm form = Window.Start();
			Module209 m = ConcretePanels.Add<Berekening_Module209>(form, CalcKind.Module209).module;
			m.m_bvervangbaar = false;
			m.DesignShearForce = fed;
			m.RunCheck();
			NamedValue w = Governing(m.Res);
			Assert.Equal(uc, w.Value, 3);
			Assert.Equal(verdict, w.Kind);
			Window.Close(form);
		}

		// Screen 201: fillet weld. Typing Fx = 100 kN recalculates through the panel: UC 0.174 as above,
		// and the quick run finds the least throat: a = 3 gives l = 194, σ⊥ = √2·100000/(4·3·194) = 60.75,
		// 2·60.75/360 = 0.338 ≤ 1 ⇒ a = 3 mm.
		[Fact]
		public void WeldScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module201>(form, CalcKind.Module201);
			Control panel = Panel(form, "module201Panel");
			Type(panel, "forceXEdit", "100");
			Assert.Equal(100.0, calc.module.DesignForceX);
			Assert.Equal(0.1741, Governing(calc.module.Res).Value, 3);
			Assert.Equal(3, calc.module.m_a_designed);
			Window.Close(form);
		}

		// Screen 202: bolt spacing; e2 typed as 15 ⇒ 15.6/15 = 1.040, fails (see BoltSpacingLimits).
		[Fact]
		public void BoltSpacingScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module202>(form, CalcKind.Module202);
			Control panel = Panel(form, "module202Panel");
			Type(panel, "edge2Edit", "15");
			Assert.Equal(15, calc.module.Edge2Distance);
			NamedValue w = Governing(calc.module.Res);
			Assert.Equal(1.040, w.Value, 3);
			Assert.Equal(ResultInfo.Fail, w.Kind);
			Window.Close(form);
		}

		// Screen 204: member buckling. Profile, lengths and force typed into the panel: NEd/Nb,Rd = 0.434 as in
		// FlexuralBucklingOfAColumn.
		[Fact]
		public void MemberBucklingScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module204>(form, CalcKind.Module204);
			Control panel = Panel(form, "importView");
			Type(panel, "profileEdit", "CHS 100x5");
			foreach (string length in new[] { "lengthEdit", "bucklingLengthYEdit", "bucklingLengthZEdit", "bucklingLengthEdit" })
				Type(panel, length, "3200");
			Type(panel, "axialForceEdit", "100");
			Assert.Equal(3200, calc.module.BucklingLengthZ);
			NamedValue w = calc.module.Res.Warnings.Single(x => x.Name.StartsWith("NEd/Nb,Rd"));
			Assert.Equal(0.434, w.Value, 3);
			Assert.Equal(ResultInfo.Pass, w.Kind);
			Window.Close(form);
		}

		// Screen 209: pin; 300 kN typed ⇒ 1.251, fails (see PinConnection; the replaceable pin's service
		// checks see no service force: 0).
		[Fact]
		public void PinScreen()
		{
			MainForm form = Window.Start();
			var calc = ConcretePanels.Add<Berekening_Module209>(form, CalcKind.Module209);
			Control panel = Panel(form, "module209Panel");
			Type(panel, "forceEdit", "300");
			Assert.Equal(300.0, calc.module.DesignShearForce);
			NamedValue w = Governing(calc.module.Res);
			Assert.Equal(1.251, w.Value, 3);
			Assert.Equal(ResultInfo.Fail, w.Kind);
			Window.Close(form);
		}
	}
}
