using System;
using System.Collections.Generic;
using System.Linq;
using UtlLibrary;
using EN1992Library;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace ConcreteDesign {
	public partial class SectionCalculator {
		public partial class Reinforcement : StressStrainMaterial {
			#region private member
			SectionCalculator owner;
			#endregion
			#region public member
			public double Depth;
			public SectionCalculator.Direction Exposure;
			public double DesignStress, Strain, Curvature, AlphaFactor, SteelDensity, Pitch, ModulusRatio, CrackFactor, LimitFactor;
			public System.Collections.Generic.List<SectionPart> Checks = new  System.Collections.Generic.List<SectionPart>();
			private System.Collections.Generic.List<LoadCase> defaultEntries = new List<LoadCase>();
			#endregion
			#region private method
			/// <summary>
			/// All work happens in Evaluate. The two-argument form uses Sense.Linear.
			/// </summary>
			public Reinforcement(string key,
				Sense sense, SectionCalculator calculator) {
				Evaluate(key, sense, calculator);
				}
			public Reinforcement(string key, SectionCalculator calculator) {
				Evaluate(key, Sense.Linear, calculator);
				}
			private void InitDefaults() {
				// The Count guard fills the table only once per instance.
				if (defaultEntries.Count==0) {
					defaultEntries.Add(new LoadCase("EW1", 220, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EW2", 220, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EO1", 400, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EO2", 400, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EO3", 400, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EA1", 500, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EA2", 500, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EA3", 500, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EAS1", 500, Direction.Horizontal));
					defaultEntries.Add(new LoadCase("EAS2", 500, Direction.Horizontal));
					defaultEntries.Add(new LoadCase("EAE1", 500, Direction.Vertical));
					defaultEntries.Add(new LoadCase("EAE2", 500, Direction.Diagonal));
					}
				}
			private void Evaluate(string key,
				Sense sense, SectionCalculator calculator) {
				if (key==null) return;
				// "SLB" is removed and the key upper-cased, then matched exactly against the
				// labels. An unmatched key leaves Depth at 0, so DesignStress, Strain and
				// Curvature are all 0.
				String text=key.Replace("SLB", "").ToUpper();
				owner=calculator;
				Checks.Clear();
				EN1992Library.EN1992_CalcCheck check=new EN1992Library.EN1992_CalcCheck(calculator.RecordChecks);
				InitDefaults();
				Depth=0;
				for (int i=0;i<defaultEntries.Count;i++) {
					if (defaultEntries[i].Label == text) {
						Depth = defaultEntries[i].Magnitude;
						Exposure = defaultEntries[i].Direction;
						break;
						} 
					}
				// Grade texts as the modules give them ("S500 (A)", "R_B_500") match no label: read them.
				if (Depth==0) ReadGrade(text);
				// Under Category3, Depth is capped at 500 before DesignStress is derived from it.
				if (calculator.Duration==AnnexCode.Category3) {
					Depth = Math.Min(Depth, 500.0);
					}
				if (Exposure == default(Direction)) {
					CrackFactor = 25.0/1000.0; 
					AlphaFactor=1.05;
					}
				else if (Exposure == Direction.Vertical) {
					CrackFactor=50.0/1000.0;
					AlphaFactor=1.08;
					}
				else if (Exposure == Direction.Diagonal) {
					CrackFactor=75.0/1000.0;
					AlphaFactor=1.15;
					}
				// For "EO1": 1.08 * 400 = 432. CrackFactor is 0.05, so LimitFactor is 0.045, or
				// 0.04 under Category3.
				DesignStress=AlphaFactor*Depth;
				if (calculator.Duration==AnnexCode.Category3) {
					LimitFactor=0.8*CrackFactor;
					}
				else {
					LimitFactor=0.9*CrackFactor;
					}
				SteelDensity=7850;
				Pitch=200000;
				Strain=Depth/calculator.GammaSteel;
				Curvature=DesignStress/calculator.GammaSteel;
				// With GammaSteel at 1.15, the 400 depth gives a Strain of about 347.8 and a
				// ModulusRatio of about 0.00174.
				ModulusRatio=Strain/Pitch;
				AppendLines(PartKind.Compression, sense);
				AppendLines(PartKind.Bond, sense);
				}
			#endregion
			}
		}
	}
