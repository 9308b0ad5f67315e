using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConcreteDesign;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
	/// <summary>Steel screens 203-211 (issue 12), each driven as MainForm drives it.</summary>
	public class SteelScreenTests
	{
		static T Add<T>(MainForm form, CalcKind kind) where T : Berekening
		{
			Window.Call(form, "OnNewDocumentClick", null, null);
			form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
			Window.Call(form, "SelectModule", kind);
			return (T)form.ProjectTree.FocusedNode.Tag;
		}

		static Control Panel(MainForm form, string field)
		{
			var panel = (Control)typeof(MainForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
			Assert.NotNull(panel);
			Assert.NotNull(panel.Parent);
			return panel;
		}

		static void Type(Control panel, string field, string text)
		{
			var c = (Control)panel.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(panel);
			c.Text = text;
			Application.DoEvents();
		}

		/// <summary>An angle 70 x 20 (shape 8) on a 20 mm gusset: thick enough that the bolts, not bearing, govern the bolt row.</summary>
		static void Angle(Module207 m)
		{
			m.m_prof.m_shape = 8;
			m.m_prof.h = m.m_prof.m_b1 = 70;
			m.m_prof.m_tf1 = m.m_prof.m_tf2 = 20;
			m.m_tschetspl = 20;
			m.m_prof.A = 20 * (70 + 70 - 20);
		}

		/// <summary>The largest unity check the module put in its result list.</summary>
		static NamedValue Governing(ResultSet res)
		{
			Assert.NotEmpty(res.Warnings);
			return res.Warnings.OrderByDescending(w => w.Value).First();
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
			var calc = Add<Berekening_Module206>(form, CalcKind.Module206);
			Control panel = Panel(form, "module206Panel");
			Angle(calc.module);
			Type(panel, "boltRowsSpin", "4");
			Type(panel, "boltRowsSpin", bolts);
			Assert.Equal(int.Parse(bolts), calc.module.m_nbout);
			NamedValue w = Governing(calc.module.Res);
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
			var calc = Add<Berekening_Module207>(form, CalcKind.Module207);
			Control panel = Panel(form, "module207Panel");
			Angle(calc.module);
			Type(panel, "forceEdit", "50");
			Assert.Equal(50.0, calc.module.m_FEd);
			NamedValue w = Governing(calc.module.Res);
			Assert.Equal(1.699, w.Value, 3);
			Assert.Equal(ResultInfo.Fail, w.Kind);
			Window.Close(form);
		}
	}
}
