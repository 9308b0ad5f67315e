using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using ConcreteDesign;
using DevExpress.XtraTreeList.Nodes;
using GalveZo;
using Xunit;

namespace ConcreteDesign.Tests
{
	public class ModuleAndProfileTests
	{
		/// <summary>Adds a calculation under the program node as MainForm does and gives its module.</summary>
		private static object Add(MainForm form, CalcKind kind)
		{
			form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
			Window.Call(form, "SelectModule", kind);
			return ModuleOf(form.ProjectTree.FocusedNode.Tag);
		}

		private static object ModuleOf(object calculation) =>
			calculation.GetType().GetField("module").GetValue(calculation);

		private static MemberInfo Member(object module, string name) =>
			(MemberInfo)module.GetType().GetField(name) ?? module.GetType().GetProperty(name);

		private static void SetValue(object module, string name, object value)
		{
			MemberInfo m = Member(module, name);
			if (m is FieldInfo f) f.SetValue(module, Convert.ChangeType(value, f.FieldType));
			else ((PropertyInfo)m).SetValue(module, Convert.ChangeType(value, ((PropertyInfo)m).PropertyType));
		}

		private static object GetValue(object module, string name)
		{
			MemberInfo m = Member(module, name);
			return m is FieldInfo f ? f.GetValue(module) : ((PropertyInfo)m).GetValue(module);
		}

		/// <summary>Saves the document to a temporary .xbf, starts a new one and opens the file again.</summary>
		/// <summary>Saves the document and opens it in a newly started window, which it gives back.</summary>
		private static MainForm SaveAndOpen(MainForm form)
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xbf");
			Window.Set(form, "CurrentFilePath", path);
			Window.Call(form, "SaveDocument");
			Window.Close(form);
			MainForm opened = Window.Start();
			Window.Call(opened, "LoadDocument", path);
			return opened;
		}

		// Each module kind the picker offers, with one saved input (null: the kind holds no input yet).
		private static readonly object[][] Inputs =
		{
			new object[] { CalcKind.Module101, "AxialForceEd", 1234.5 }, new object[] { CalcKind.Module102, "ColumnWidthY", 345.0 },
			new object[] { CalcKind.Module103, "NotionalSize", 456.0 }, new object[] { CalcKind.Module104, "m_diam_kernstaaf", 28 },
			new object[] { CalcKind.Module105, "ConcreteCover", 37.0 }, new object[] { CalcKind.Module106, "SlabDepth", 410.0 },
			new object[] { CalcKind.Module201, "Length", 123.0 }, new object[] { CalcKind.Module202, "Thickness", 17.0 },
			new object[] { CalcKind.Module203, "m_VEdl", 321.0 }, new object[] { CalcKind.Module204, "Length", 7300.0 },
			new object[] { CalcKind.Module205, "current_prof", 3 }, new object[] { CalcKind.Module206, "m_FEd", 222.0 },
			new object[] { CalcKind.Module207, "m_FEd", 333.0 }, new object[] { CalcKind.Module209, "DesignShearForce", 144.0 },
			new object[] { CalcKind.Module210, "m_VEdl", 155.0 }, new object[] { CalcKind.Module211, "ConcreteThickness", 666.0 },
			new object[] { CalcKind.Module301, "DesignAxialForce", 77.0 }, new object[] { CalcKind.Module302, "JoistSpacing", 610.0 },
			new object[] { CalcKind.Module303, "Length", 5100.0 }, new object[] { CalcKind.Module304, "DesignForce1", 12.5 },
			new object[] { CalcKind.Module305, null, null }, new object[] { CalcKind.Module306, null, null },
			new object[] { CalcKind.Module401, "WallThickness", 214.0 }, new object[] { CalcKind.Module402, "LoadWidth", 260.0 },
			new object[] { CalcKind.Module403, null, null }, new object[] { CalcKind.Module404, null, null },
			new object[] { CalcKind.Module501, "m_weergaves_sondering", "S7" }, new object[] { CalcKind.Module502, null, null },
			new object[] { CalcKind.Module503, null, null }, new object[] { CalcKind.Module504, null, null },
			new object[] { CalcKind.Module505, null, null }, new object[] { CalcKind.Module901, "Load", 88.0 },
		};

		[Fact]
		public void AProjectWithEveryModuleKindIsSavedAndOpenedWithItsInputs()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			var modules = new List<object>();
			foreach (object[] input in Inputs) modules.Add(Add(form, (CalcKind)input[0]));
			// Leave the last panel first, so the values set below are what is saved.
			form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
			for (int i = 0; i < Inputs.Length; i++)
				if (Inputs[i][1] != null) SetValue(modules[i], (string)Inputs[i][1], Inputs[i][2]);

			form = SaveAndOpen(form);

			TreeListNode program = form.ProjectTree.Nodes[0].FirstNode;
			var loaded = new Dictionary<CalcKind, Berekening>();
			foreach (TreeListNode node in program.Nodes) loaded.Add(((Berekening)node.Tag).mod, (Berekening)node.Tag);
			Assert.Equal(Inputs.Length, loaded.Count);
			for (int i = 0; i < Inputs.Length; i++)
			{
				Berekening calculation = loaded[(CalcKind)Inputs[i][0]];
				Assert.IsType(modules[i].GetType(), ModuleOf(calculation));
				if (Inputs[i][1] != null)
					Assert.Equal(Convert.ToString(Inputs[i][2]), Convert.ToString(GetValue(ModuleOf(calculation), (string)Inputs[i][1])));
			}
			Window.Close(form);
		}

		[Fact]
		public void ModuleCopiesKeepTheirKindAndInput()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			var m105 = (Module105)Add(form, CalcKind.Module105);
			var m204 = (Module204)Add(form, CalcKind.Module204);
			var m401 = (Module401)Add(form, CalcKind.Module401);
			form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
			m105.ConcreteCover = 37.0;
			m204.Length = 7300;
			m401.WallThickness = 214.0;

			// Each copy used to be cast to another module's class (Module103, Module102, Module901).
			object c105 = m105.DeepCopy(), c204 = m204.CloneCase(), c401 = m401.DeepCopy();
			Assert.Equal(37.0, Assert.IsType<Module105>(c105).ConcreteCover);
			Assert.Equal(7300, Assert.IsType<Module204>(c204).Length);
			Assert.Equal(214.0, Assert.IsType<Module401>(c401).WallThickness);
			Window.Close(form);
		}

		[Fact]
		public void Module207CalculatesAfterALoad()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			Add(form, CalcKind.Module207);
			form.ProjectTree.SetFocusedNode(form.ProjectTree.Nodes[0].FirstNode);
			// The engine is not saved: a loaded module has none until it makes one.
			var stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, form.ProjectTree.Nodes[0].FirstNode.FirstNode.Tag);
			stream.Position = 0;
			Module207 loaded = ((Berekening_Module207)new BinaryFormatter().Deserialize(stream)).module;
			loaded.m_prof.m_shape = 8;
			loaded.Res = new ResultSet();

			loaded.Calculate();
			Assert.NotEmpty(loaded.Res.Checks);
			Window.Close(form);
		}

		[Fact]
		public void ANewModule301RunsItsCheckWithItsOwnProfile()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			var m301 = (Module301)Add(form, CalcKind.Module301);
			Assert.NotNull(m301.m_prof);
			m301.RunCheck();
			Window.Close(form);
		}

		private static string Bars(params string[] parts) => string.Concat(parts);

		[Fact]
		public void TheBarTextParserReadsCountsDiametersAndSpacings()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			string x = StringTable.Get(1373), o = StringTable.Get(32131), dash = StringTable.Get(41084), slash = StringTable.Get(32137);

			// 4 x 16 + 2 Ø 12 (Ø is read as x; 3571 is dropped): 4·π·16²/4 = 804.25 and 2·π·12²/4 = 226.19 mm²
			List<ReinforcementBar> bars = editor.ParseBars(Bars("4", x, "16", StringTable.Get(3571), "+2", o, "12"));
			Assert.Equal(2, bars.Count);
			Assert.Equal(new[] { 4, 16 }, new[] { bars[0].Count, bars[0].Diameter });
			Assert.Equal(new[] { 2, 12 }, new[] { bars[1].Count, bars[1].Diameter });
			Assert.Equal(804.25, bars[0].Area, 2);
			Assert.Equal(226.19, bars[1].Area, 2);

			// Ø10 every 150 mm, written 10-150 or 150/10: π·10²/4·1000/150 = 523.60 mm²/m
			foreach (string text in new[] { Bars("10", dash, "150"), Bars("150", slash, "10") })
			{
				ReinforcementBar bar = Assert.Single(editor.ParseBars(text));
				Assert.Equal(10, bar.Diameter);
				Assert.Equal(150.0, bar.Spacing);
				Assert.Equal(523.60, bar.Area, 2);
			}

			// A plain number is an area; 2 x 50 is clamped to Ø41.
			Assert.Equal(600.0, Assert.Single(editor.ParseBars("600")).Area);
			Assert.Equal(41, Assert.Single(editor.ParseBars(Bars("2", x, "50"))).Diameter);
			Window.Close(form);
		}

		[Fact]
		public void TheBarTextParserGivesNothingOrZeroForBadText()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			string x = StringTable.Get(1373);
			Assert.Empty(editor.ParseBars(""));
			// A group that does not split into exactly two pieces adds nothing.
			Assert.Empty(editor.ParseBars(Bars("4", x, "16", x, "2")));
			// Text that is no number is an area of 0.
			ReinforcementBar bar = Assert.Single(editor.ParseBars("abc"));
			Assert.Equal(0.0, bar.Area);
			Assert.Equal(0, bar.Diameter);
			Window.Close(form);
		}

		[Fact]
		public void AConcreteTSectionHasTheAreaAndInertiaOfAHandCalculation()
		{
			// Web 300 x 500 with a 200 x 100 part at each top corner (a T of flange 700 x 100).
			var outline = new UtlLibrary.CProfdata("T", 500, 300, 100, 200, 100, 200, 0, 0, 0, 0);
			var config = new ModelConfig { Options = SectionShape.Polygon, Segments = outline.Contour, PrimaryIndex = outline.Contour.Length, ScaleX = 1.0 };
			var section = new ContourOffsetter();
			Assert.Equal(0, section.Calculate(new[] { config }, 1, 3));

			// A = 300·500 + 2·200·100 = 190000 mm²
			Assert.Equal(190000.0, section.Area, 3);
			// z (from the top) = (150000·250 + 40000·50) / 190000 = 207.895 mm
			Assert.Equal(-207.895, section.CentroidZ, 3);
			// Iz = 300·500³/12 + 150000·42.105² + 400·100³/12 + 40000·157.895² = 4.421491e9 mm⁴
			Assert.Equal(4.421491e9, section.InertiaZ, 1e3);
			// Iy = 500·300³/12 + 2·(100·200³/12 + 20000·250²) = 3.758333e9 mm⁴
			Assert.Equal(3.758333e9, section.InertiaY, 1e3);
		}

		[Fact]
		public void ATimberPurlinProfileOpensOnTheTimberPage()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			var m303 = (Module303)Add(form, CalcKind.Module303);
			// Module303 saves its timber section with m_materialtype = 2: the timber page.
			Assert.Equal(MaterialType.Timber, (MaterialType)m303.m_prof.m_materialtype);
			Assert.True(m303.m_prof.IsTimber);
			Window.Close(form);
		}

		[Fact]
		public void TheProfileEditorDrawsAndReportsARectangularTimberSection()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			editor.ActiveTab = MaterialType.Timber;
			editor.plotType = SectionShape.Custom;
			editor.displayText = "85x250";
			editor.Width1 = editor.Width2 = 85;
			editor.FlangeThickness1 = editor.FlangeThickness2 = 250;
			editor.baseAngle = 0;
			editor.IsDirty = false;
			editor.UpdateSectionReport();

			// The outline spans 85 across (x) and 250 up (y).
			double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
			for (int i = 0; i < editor.profile.nCon; i++)
			{
				minX = Math.Min(minX, editor.profile.Con[i].x); maxX = Math.Max(maxX, editor.profile.Con[i].x);
				minY = Math.Min(minY, editor.profile.Con[i].y); maxY = Math.Max(maxY, editor.profile.Con[i].y);
			}
			Assert.Equal(85.0, maxX - minX, 6);
			Assert.Equal(250.0, maxY - minY, 6);
			// A = 85·250 = 21250 mm²; I = 85·250³/12 = 110677083.3 mm⁴; W = 85·250²/6 = 885416.7 mm³
			Assert.Equal(21250.0, editor.SectionArea, 3);
			Assert.Equal(110677083.3, editor.Inertia, 0);
			Assert.Equal(885416.7, editor.TopSectionModulus, 0);
			Window.Close(form);
		}

		[Fact]
		public void ADoubleClickedHeightDimensionTakesTheTypedValue()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			editor.ActiveTab = MaterialType.GeneralTab;
			editor.plotType = SectionShape.Standard;
			editor.ProfileHeight = 200;
			// The height dimension of the drawing is the one under the mouse.
			typeof(ConcreteCoverForm).GetField("hoveredHandle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, DragHandle.Elevation);
			var dialog = (InputDialog)typeof(ConcreteCoverForm).GetField("inputDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor);
			dialog.Shown += (s, e) => { dialog.Value = 300; dialog.DialogResult = System.Windows.Forms.DialogResult.OK; };
			editor.EditDimension();
			Assert.Equal(300.0, editor.ProfileHeight);
			Window.Close(form);
		}

		[Fact]
		public void TheConcreteSectionEditorGivesTheAreaOfATBeamWithTwoTopParts()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			editor.ActiveTab = MaterialType.Concrete;
			GalveZo.IProfileConcrete section = editor.ConcreteProfile;
			section.m_shape = SectionShape.TopBoth;
			section.m_h = 500; section.m_b = 300;
			section.m_h1 = section.m_h2 = 150; section.m_b1 = section.m_b2 = 100;
			editor.IsDirty = false;
			using (var bitmap = new System.Drawing.Bitmap(400, 400))
			using (var g = System.Drawing.Graphics.FromImage(bitmap))
				editor.DrawSection(g, 400, 400, DrawMode.Active, true, true);
			// A = 300·500 + 2·100·150 = 180000 mm²
			Assert.Equal(180000.0, editor.SectionArea, 3);
			Window.Close(form);
		}

		// A steel I-section typed in the profile editor (shape Standard, h 330, b 160, tw 7.5, tf 11.5, root radius r 18)
		// on the shared editor that drew a concrete section before (default 300 x 500: A = 150000, I = 3.125e9).
		// Without fillets A = 2·160·11.5 + (330 - 2·11.5)·7.5 = 3680 + 2302.5 = 5982.5 mm², the four fillets add
		// 4·(1 - π/4)·18² = 278.2 ⇒ A = 6260.7 mm². I = 2·(160·11.5³/12 + 1840·159.25²) + 7.5·307³/12
		// + 4·69.5·(153.5 - 0.2234·18)² = 93.37e6 + 18.08e6 + 6.21e6 = 117.67e6 mm⁴ (the fillet arcs are polygons: ±0.2 %).
		[Fact]
		public void ASteelProfileHandsBackItsOwnAreaAfterTheEditorDrewAConcreteSection()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			editor.ActiveTab = MaterialType.Concrete;
			editor.IsDirty = false;
			using (var bitmap = new System.Drawing.Bitmap(400, 400))
			using (var g = System.Drawing.Graphics.FromImage(bitmap))
			{
				editor.DrawSection(g, 400, 400, DrawMode.Active, true, true);
				Assert.Equal(150000.0, editor.SectionArea, 3);

				// The steel profile as the modules hand it to the editor; a dimension typed clears IsDirty.
				editor.ActiveTab = MaterialType.GeneralTab;
				editor.plotType = SectionShape.Standard;
				editor.displayText = "I 330";
				editor.ProfileHeight = 330; editor.Width1 = editor.Width2 = 160;
				editor.FlangeThickness1 = editor.FlangeThickness2 = 11.5; editor.WebThickness = 7.5;
				editor.Radius1 = 0; editor.Radius2 = 18; editor.Slope = 0; editor.baseAngle = 0;
				editor.IsDirty = false;
				// The editor's drawings: its section drawing, then the steel outline with its report.
				editor.DrawSection(g, 400, 400, DrawMode.Active, true, true);
				editor.DrawProfileOutline(g, 400, 400, DrawMode.Active, true);
			}
			Assert.InRange(editor.SectionArea, 6260.7 * 0.998, 6260.7 * 1.002);
			Assert.InRange(editor.Inertia, 117.67e6 * 0.998, 117.67e6 * 1.002);
			Window.Close(form);
		}

		[Fact]
		public void ATimberSectionTypedAsBreadthByDepthGivesTheModulesItsDepth()
		{
			MainForm form = Window.Start();
			ConcreteCoverForm editor = form.CurrentProfile;
			editor.ActiveTab = MaterialType.Timber;
			editor.plotType = SectionShape.Custom;
			editor.ProfileHeight = 250;
			editor.ProfilePathEdit.Text = "100x200";
			typeof(ConcreteCoverForm).GetMethod("OnProfileNameEntered", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
			// b = 100, h = 200: the modules read h as m_h (ProfileHeight), the drawing as tf.
			Assert.Equal(100.0, editor.Width1);
			Assert.Equal(200.0, editor.FlangeThickness1);
			Assert.Equal(200.0, editor.ProfileHeight);
			Window.Close(form);
		}
	
		[Fact]
		public void ATimberStrengthClassPickedInTheProfileEditorReaches301()
		{
			MainForm form = Window.Start();
			Window.Call(form, "OnNewDocumentClick", null, null);
			var m301 = (Module301)Add(form, CalcKind.Module301);
			// 75 x 200 typed as b x h, M = 5 kNm; the new profile is C14, solid timber, service class 1, permanent:
			// kmod 0.6, gamma_M 1.3, W = 75 x 200² / 6 = 500 000 mm³, sigma = 10.0 N/mm².
			m301.m_prof.m_shape = (int)SectionShape.Custom;
			m301.m_prof.m_b1 = 75; m301.m_prof.m_tf1 = 200; m301.m_prof.m_desc = "75x200";
			m301.m_MyEd = 5;
			m301.RunCheck();
			// C14: f_m,d = 0.6 x 14 / 1.3 = 6.462: 1.548.
			Assert.Equal(1.548, m301.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Value, 3);
			ConcreteCoverForm editor = form.CurrentProfile;
			BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
			var classes = (DevExpress.XtraEditors.ComboBoxEdit)typeof(ConcreteCoverForm).GetField("optionThreeCombo", hidden).GetValue(editor);
			var ok = (DevExpress.XtraEditors.SimpleButton)typeof(ConcreteCoverForm).GetField("PrimaryButton", hidden).GetValue(editor);
			List<string> offered = new List<string>();
			editor.Shown += (s, e) =>
			{
				foreach (object item in classes.Properties.Items) offered.Add(item.ToString());
				classes.SelectedIndex = offered.IndexOf("C24");
				ok.PerformClick();
			};
			form.EditProfile(m301.m_prof, false);
			// Every class of the timber engine is offered (EN 338 C14..C50, D18..D70, EN 14080 GL..h/c).
			Assert.Equal(Enum.GetNames(typeof(En1995Model.StrengthClass)), offered.ToArray());
			Assert.Equal(En1995Model.StrengthClass.C24, m301.m_prof.m_timber.m_sterkteklasse);
			Assert.Equal(MaterialType.Timber, (MaterialType)m301.m_prof.m_materialtype);
			Assert.Equal(En1995Model.ClimateClass.Class1, m301.m_prof.m_timber.m_klimaatklasse);
			Assert.Equal(En1995Model.MaterialType.SolidTimber, m301.m_prof.m_timber.m_materiaal_type);
			// C24: f_m,d = 0.6 x 24 / 1.3 = 11.077: 10.0 / 11.077 = 0.903.
			m301.RunCheck();
			Assert.Equal(0.903, m301.Res.Warnings.First(w => w.Name.Contains("6.1.6")).Value, 3);
			Window.Close(form);
		}
	}
}
