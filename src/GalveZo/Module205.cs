using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using IOLibrary;
using UtlLibrary;
using EN1993Library;
using ConcreteDesign;

namespace GalveZo
{
	[Serializable()]
	public class Module205 : ISerializable
	{
		public int current_prof;
		public Boolean bDoorsnedeclassificatie;

		public List<CIProf> Centerprof = new List<CIProf>();
		public double Eref;
		public double TotalWeight;
		public bool bMultiE;

        MainForm parent;

		public ContourOffsetter Section;
		public CalcEngine Eurocode;
		public bool bDoorsnedeclassificatie_calculated;

		public ResultSet Res;

        public bool bOutput_Detailed_Results = true;
        public bool bOutput_Cross_Detailed_Results = true;

        public double Weight;
        public double MaterialModulus, Area, ShearModulus, InertiaX, InertiaY, InertiaZ, SectionModulusTop, SectionModulusBottom;
        public double YieldStrength = 235;
        public double SteelModulus = 210000;
        // Names the panel uses for the members above (saved keys are unchanged).
        public double fy { get { return YieldStrength; } set { YieldStrength = value; } }
        public double G { get { return TotalWeight; } set { TotalWeight = value; } }
        char diam_symbol = '\u00D8';
        char half_symbol = '\u00BD';
        char third_symbol = '\u2153';
        char eighth_symbol = '\u215B';
        char quarter_symbol = '\u00BC';
        char arrow_up_symbol = '\u25B2';
        char arrow_down_symbol = '\u25BC';
        char arrow_symbol = '\u2192';

		public Module205()
		{
			Res = new ResultSet();
		}

		/// <summary>
		/// Runs on deserialization. The fields are read in order inside one try, so if one is
		/// missing, it and every later field keep their defaults without any error. Res is never
		/// stored, so it is always rebuilt here.
		/// </summary>
		public Module205(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
			    Centerprof = (List<CIProf>)info.GetValue("Centerprof", typeof(List<CIProf>));
			    current_prof = (int)info.GetValue("current_prof", typeof(int));
			    bDoorsnedeclassificatie = (bool)info.GetValue("bDoorsnedeclassificatie", typeof(bool));
            }
            catch { ; }
			Res = new ResultSet();
        }

		// Serialization function.
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			// Only these three fields are stored. Eurocode, Section, Res and all computed
			// properties are not, and must be rebuilt by calling Calculate on a restored or copied
			// instance.
			info.AddValue("Centerprof", Centerprof);
			info.AddValue("current_prof", current_prof);
			info.AddValue("bDoorsnedeclassificatie", bDoorsnedeclassificatie);
		}

		/// <summary>
		/// Copies by a BinaryFormatter round trip through memory, so the copy holds only what
		/// GetObjectData writes: the profile list, current_prof and the classification flag. Every
		/// type reachable from Centerprof must be serializable.
		/// </summary>
		public Module205 DeepCopy()
		{
			Module205 mod205 = null;

			BinaryFormatter BF = new BinaryFormatter();
			Stream ms = new MemoryStream();
			try
			{
				BF.Serialize(ms, this);
				ms.Seek(0, SeekOrigin.Begin);
				mod205 = (Module205)BF.Deserialize(ms);
			}
			finally
			{
				if (ms != null) ms.Dispose();
			}
			return (mod205);
		}

		/// <summary>
		/// Needs Eurocode to be set, so call it after Calculate. It appends to Res without
		/// clearing. reserve selects m_stresult, otherwise m_sresult.
		/// </summary>
		public void CollectResults(bool reserve)
		{
			int j;

            for (j = 0; j < Eurocode.m_calc.Count; j++)
            {
                List<CalcResult> calcresult;
                string str;

                // cls3 checks get no blank-framed header, so their lines run on from the previous
                // block.
                if (Eurocode.m_calc[j].m_art != eStressType.cls3)
                {
                    str = string.Format("{0} - kruisdoorsnede", AppConstants.MainForm.GetDisplayName(Eurocode.m_calc[j].m_art).Replace("cls", "Class "));
                    Res.Messages.Add(new NamedKind(""));
                    Res.Messages.Add(new NamedKind(str));
                    Res.Messages.Add(new NamedKind(""));
                }

                calcresult = (reserve) ? Eurocode.m_calc[j].m_stresult : Eurocode.m_calc[j].m_sresult;

                for (int i = 0; i < calcresult.Count; i++)
                {
                    string msg = calcresult[i].m_msg;
                    ResultInfo layout = (ResultInfo)calcresult[i].m_info;

                    Res.Messages.Add(new NamedKind(msg, layout));
                }

                // Only checks with a positive m_uc become warnings.
                if (Eurocode.m_calc[j].m_uc > 0)
                {
                    NamedValue res = new NamedValue(Eurocode.m_calc[j].m_msg, Eurocode.m_calc[j].m_uc, (ResultInfo)Eurocode.m_calc[j].m_info);
                    Res.Warnings.Add(res);
                }
            }
			Eurocode.SetCalcResultEmpty();
		}

		public void Calculate()
		{
			int k;

            if (Res == null) return;

            parent = AppConstants.MainForm;
            // Every run starts from empty message, warning and note lists.
            Res.Warnings.Clear();
			Res.Notes.Clear();
			Res.Messages.Clear();

            // Convert to CalcProf
			for (k = 0; k < Centerprof.Count; k++)
			{
				IProfile prof;

				prof = Centerprof[k].iprof;
				CProf cprof = new CProf(AppConstants.MainForm.Profiles);
                Centerprof[k].cprof = cprof;

                // A profile without a description ends the whole calculation here. Earlier entries
                // are already converted, while later ones keep no new cprof and no property is
                // updated.
                if (prof.Description == null) return;

				cprof.profname = prof.Description;

                // A library match overwrites the user-entered dimensions with the library values
                // and sets the material type to 0, which counts as steel in IsBuiltUpSteel.
                if (cprof.FindInLibrary(cprof.profname))
				{
					prof.m_h = cprof.prof.h;
					prof.m_b1 = prof.m_b2 = cprof.prof.b;
					prof.m_tf1 = prof.m_tf2 = cprof.prof.tf;
					prof.m_tw = cprof.prof.tw;
					prof.m_r1 = cprof.prof.r;
					prof.m_r2 = cprof.prof.r1;
					prof.m_slope1 = cprof.prof.slope;
					prof.m_shape = (int)cprof.prof.group.shape;
                    prof.m_materialtype = 0;
				}
				else
				{
					double slope;
					double angle = 0;

					slope = prof.m_slope1;
					angle = 0;
					// For shapes 5 and 9 the slope is dropped and 360 is passed as the angle to
					// the generator.
					if (prof.m_shape == 5 || prof.m_shape == 9)
					{
						slope = 0;
						angle = 360;
					}
                    bool b;
                    b = AppConstants.MainForm.Profiles.GenerateProfile((SectionShape)prof.m_shape, prof.m_h, prof.m_b1, prof.m_b2, prof.m_tf1, prof.m_tf2, prof.m_tw, prof.m_r1, prof.m_r2, slope, angle, ref cprof.Con, ref cprof.nCon, ref cprof.Part, ref cprof.nPart);

                    // TCon is sized to the generated contour count and filled with fresh points.
                    // TPart gets a copy of each generated arc.
                    Array.Resize<ContourPoint>(ref cprof.TCon, cprof.nCon);
                    for (int j = 0; j < cprof.nCon; j++)
                        cprof.TCon[j] = new ContourPoint();
                    Array.Resize<Arc>(ref cprof.TPart, cprof.nPart);
                    for (int j = 0; j < cprof.nPart; j++)
                        cprof.TPart[j] = new Arc(cprof.Part[j]);

                    cprof.PropertiesCalculate();
				}
                // The part's own rotation and its placement rotation are added and negated.
                // Properties are computed again after the part is placed.
                cprof.angle = -prof.m_angle - Centerprof[k].angle;
                cprof.y = Centerprof[k].y;
			    cprof.z = Centerprof[k].z;
                cprof.PropertiesCalculate();
			}
			
			// If there is no profile, or the first one has no contour, nothing below runs and the
			// previous Section and properties stay as they were.
			if (Centerprof == null || Centerprof.Count == 0 || Centerprof[0].cprof.nCon == 0) return;

			var prfs = new ModelConfig[Centerprof.Count];

			// Each part is weighted by its modulus relative to the first part's. For example, E =
			// 70000 against Eref = 210000 gives ScaleX = 0.333. If Eref is 0 or less, every part
			// gets weight 1.
			Eref = Centerprof[0].iprof.m_E;
			bMultiE = false;
			for (int j = 1; j < Centerprof.Count; j++)
			{
				if (Eref != Centerprof[j].iprof.m_E) bMultiE = true;
			}
			TotalWeight = 0;
			for (int j = 0; j < Centerprof.Count; j++)
			{
				TotalWeight += Centerprof[j].iprof.G;

				prfs[j] = new ModelConfig();
				prfs[j].Label = Centerprof[j].iprof.m_desc;
				prfs[j].Options = (SectionShape)Centerprof[j].iprof.m_shape;
				prfs[j].Segments = Centerprof[j].cprof.TCon;
				prfs[j].PrimaryIndex = Centerprof[j].cprof.nCon;
				prfs[j].SecondaryIndex = 0;
				if (Eref > 0)
					prfs[j].ScaleX = Centerprof[j].iprof.m_E / Eref;
				else prfs[j].ScaleX = 1;
				prfs[j].Elements = Centerprof[j].cprof.TPart;
				prfs[j].ElementCount = Centerprof[j].cprof.nPart;
				prfs[j].Factor1 = Centerprof[j].iprof.m_h;
				prfs[j].Factor2 = Centerprof[j].iprof.m_b1;
				prfs[j].Factor3 = Centerprof[j].iprof.m_b2;
				prfs[j].Factor4 = Centerprof[j].iprof.m_tf1;
				prfs[j].Factor5 = Centerprof[j].iprof.m_tf2;
				prfs[j].Factor6 = Centerprof[j].iprof.m_tw;
				prfs[j].Factor7 = Centerprof[j].iprof.m_r1;
				prfs[j].Factor8 = Centerprof[j].iprof.m_r2;
				prfs[j].Factor9 = Centerprof[j].iprof.m_slope1;
				prfs[j].Factor10 = 0;
				if (prfs[j].Options == SectionShape.rhsT || prfs[j].Options == SectionShape.chsT)
				{
					prfs[j].Factor9 = 0;
					prfs[j].Factor10 = 360;
				}
			}

			ContourOffsetter section = new ContourOffsetter();
			// After this call, Factor13 of each config holds the area that is written back to its
			// profile.
			section.CalcCrossSection(prfs, Centerprof.Count, 3);
			for (int j = 0; j < Centerprof.Count; j++)
				Centerprof[j].iprof.A = prfs[j].Factor13;
			section.CalcYCorrect(prfs, Centerprof.Count, ContourOffsetter.Direction.Y);
			section.xc = section.ycorrect;

			AnnexCode annex;

            if (Eurocode == null)
            {
                parent = AppConstants.MainForm;
                annex = parent.Project.m_AnnexCode;
                Eurocode = new CalcEngine(Application.StartupPath, annex, parent.translator, parent.Profiles);
            }
             
			// Related to Material choice
            YieldStrength = 9.999999E6;
            for (int j = 0; j < Centerprof.Count; j++)
            {
                string ss = Centerprof[j].iprof.m_materialname;
                string matcode = "EN 1993-1-1";

                Eurocode.GetMaterialGradefromIProfiel(matcode, ss);

                double new_fy = Eurocode.GetMaterialYield(matcode, ss, 40);

                if (new_fy == -1) new_fy = 0;
                YieldStrength = Math.Min(YieldStrength, new_fy);

                SteelModulus = Eurocode.ElasticModulus;
            }
            bDoorsnedeclassificatie_calculated = false;
            // Classification runs only with a positive yield strength and the flag set. The limits
            // are applied in the order Class1, Class2, Class3.
            if (YieldStrength > 0 && bDoorsnedeclassificatie)
            {
                section.CalcClassification(prfs, Centerprof.Count, YieldStrength, ClassLimit.Class1);
                section.CalcClassification(prfs, Centerprof.Count, YieldStrength, ClassLimit.Class2);
                section.CalcClassification(prfs, Centerprof.Count, YieldStrength, ClassLimit.Class3);
                bDoorsnedeclassificatie_calculated = true;
            }

            int xi;
            this.Section = section;
            this.InertiaX = 0;
            // InertiaX is the sum of the torsion constants of the separate parts.
            for (xi = 0; xi < prfs.Length; xi++)
            {
                this.InertiaX += AppConstants.MainForm.CurrentProfile.TorsionConstant(prfs[xi]);
            }
            this.InertiaY = Section.xIy;
            this.InertiaZ = Section.yIx;
            this.Area = Section.A;
            this.ShearModulus = TotalWeight;
            this.MaterialModulus = Eref;

            SectionProperties output = new SectionProperties();

            // Distances are measured from the centroid, so the maximum side comes from the minimum
            // coordinate.
            output.MaxY = string.Format("{0:0.##}", Section.CenterY - Section.MinY);
            output.MinY = string.Format("{0:0.##}", Section.CenterY - Section.MaxY);
            output.MaxZ = string.Format("{0:0.##}", Section.CenterZ - Section.MinZ);
            output.MinZ = string.Format("{0:0.##}", Section.CenterZ - Section.MaxZ);
            output.Area = FormatSuperscripts(string.Format("= €4:0.##€ €8:0€ €9:²²€ €8:0€ €9:³³€ €8:0€ €9:" + quarter_symbol + @"" + quarter_symbol + "€ €8:0.##€ €9:m²²€", FormatScientific(Section.A, 2, 4)));
            // A in mm² times 7850 kg/m³ divided by 1e6 gives kg/m. For example, A = 5380 gives
            // 42.23 kg/m.
            output.Weight = string.Format("= €4:0.##€ €8: *€ €9:7850 kg€ €9:/m¨¨€ €9:²²€ €9:/1000.000€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:kg€", (Section.A * 7850) / 1000000);
            output.PaintedArea = FormatSuperscripts(string.Format("= €4:0.##€ €8:/1000.000€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:m²²€", Section.xc / 1000));

            // alfa reduces to boxPerimeter / xc, so omega0 = boxPerimeter / A, times 0.9 for a
            // single Tube. For example, a 200 x 100 box gives 600 / 5380 = 0.1115 per mm, shown as
            // 111.5 after the ×1000. An area of zero yields infinity or NaN.
            double alfa, dM16, MRm16, height, width, boxPerimeter;
            dM16 = Section.xc;
            height = Section.MaxY - Section.MinY;
            width = Section.MaxZ - Section.MinZ;
            boxPerimeter = 2 * (height + width);
            MRm16 = Section.A;
            if (this.Centerprof.Count == 1 && prfs[0].Options == SectionShape.Tube)
                alfa = 0.9 * (boxPerimeter / MRm16) / (dM16 / MRm16);
            else
                alfa = (boxPerimeter / MRm16) / (dM16 / MRm16);
            double omega0 = alfa * dM16 / MRm16;
            this.Section.alfa = alfa;
            this.Section.omega0 = omega0;
            output.ProfileFactor = string.Format("= 4:0.##3 €", omega0 * 1000);


            // fy·A / 1000 gives kN. For example, 235 · 5380 / 1000 = 1264.3 kN.
            output.AxialForceCapacity = string.Format("= 4:0.##" + arrow_symbol + @"" + arrow_symbol + "€ €8:0 €€9:kN€", (this.YieldStrength * this.Section.A) / 1000);
            output.CentroidZ = string.Format("{0:0.##}", 0);
            output.CentroidY = string.Format("{0:0.##}", 0);
            output.StaticMomentY = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(Section.Sy, 3, 4)));
            output.StaticMomentZ = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(Section.Sz, 3, 4)));
            output.AreaMomentOfInertiaY = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:*1000.000⁴⁴€", FormatScientific(Section.xIy, 4, 4)));
            output.AreaMomentOfInertiaZ = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:*1000.000⁴⁴€", FormatScientific(Section.yIx, 4, 4)));
            output.ProductOfInertia = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:*1000.000⁴⁴€", FormatScientific(Section.Iyz, 4, 4)));
            output.RadiusOfGyrationY = string.Format("{0:0.##}", Section.iy);
            output.RadiusOfGyrationZ = string.Format("{0:0.##}", Section.iz);
            output.PrincipalAxisAngle = string.Format("= 4:0.##", Section.PrincipalAngle);
            output.MaxPrincipalInertia = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:*1000.000⁴⁴€", FormatScientific(Section.I1, 4, 4)));
            output.MinPrincipalInertia = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:*1000.000⁴⁴€", FormatScientific(Section.I2, 4, 4)));
            output.MaxRadiusOfGyration = string.Format("{0:0.##}", Section.MaxGyration);
            output.MinRadiusOfGyration = string.Format("{0:0.##}", Section.MinGyration);

            // The larger fibre distance gives the smaller, governing section modulus. The Top and
            // Bottom values use one side each and become infinite when the centroid lies on that
            // edge.
            double wxsb1 = (Section.xIy / Math.Max(Section.MaxZ - Section.CenterZ, Section.CenterZ - Section.MinZ));
            double wxsb2 = (Section.yIx / Math.Max(Section.MaxY - Section.CenterY, Section.CenterY - Section.MinY));
            this.SectionModulusTop = Section.xIy / (Section.MaxZ - Section.CenterZ);
            this.SectionModulusBottom = Section.xIy / (Section.CenterZ - Section.MinZ);

            output.ElasticSectionModulusY = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(wxsb1, 3, 4)));
            output.ElasticSectionModulusZ = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(wxsb2, 3, 4)));

            // fy in N/mm² times W in mm³ gives N·mm, and dividing by 1e6 gives kNm.
            output.ElasticMomentY = string.Format("= 4:0.##€ €9:*€ €9:" + this.YieldStrength + "€ €9:kN€", (YieldStrength * wxsb1) / 1000000);
            output.ElasticMomentZ = string.Format("= 4:0.##€ €9:*€ €9:" + this.YieldStrength + "€ €9:kN€", (YieldStrength * wxsb2) / 1000000);

            // Plastic values are reported only when every part has material type 0.
            if (this.IsBuiltUpSteel)
            {
                output.BisectorLineZ = string.Format("{0:0.##}", Section.CenterY - Section.PlasticAxisY);
                output.BisectorLineY = string.Format("{0:0.##}", Section.CenterZ - Section.PlasticAxisZ);

                output.PlasticSectionModulusY = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(Section.Wply, 3, 4)));
                output.PlasticSectionModulusZ = FormatSuperscripts(string.Format("= 4:0.##€ €8:/1000.000˛€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€ €9:*1000.000⁴⁴€", FormatScientific(Section.Wplz, 3, 4)));
                output.PlasticMomentY = string.Format("= 4:0.##€ €9:*€ €9:" + this.YieldStrength + "€ €9:kN€", (YieldStrength * Section.Wply) / 1000000);
                output.PlasticMomentZ = string.Format("= 4:0.##€ €9:*€ €9:" + this.YieldStrength + "€ €9:kN€", (YieldStrength * Section.Wplz) / 1000000);

                output.PlasticElasticRatioY = string.Format("= 4:0.##€ €8:/€ €8:" + Section.A + "€", Section.Wply / wxsb1);
                output.PlasticElasticRatioZ = string.Format("= 4:0.##€ €8:/€ €8:" + Section.A + "€", Section.Wplz / wxsb2);
            }

            // E·A / 1000 gives kN. E·I / 1e9 turns N·mm² into kNm².
            output.AxialStiffness = string.Format("= €4:0.##€ €9:*€ €9:" + Eref + "€ €9:/1000" + " €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:kN€", (Eref * Section.A) / 1000);
            output.BendingStiffnessY = FormatSuperscripts(string.Format("= €4:0.##€ €9:*€ €9:" + Eref + "€ €9:/1000.000€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:kNm˛€", (Eref * Section.xIy) / 1000000000));
            output.BendingStiffnessZ = FormatSuperscripts(string.Format("= €4:0.##€ €9:*€ €9:" + Eref + "€ €9:/1000.000€ €9:" + arrow_symbol + @"" + arrow_symbol + "€ €8:0.##€€9:kNm˛€", (Eref * Section.yIx) / 1000000000));
        }

        /// <summary>
        /// True only for a non-empty list in which every part has material type 0. A single profile
        /// also counts.
        /// </summary>
        public bool IsBuiltUpSteel
        {
            get
            {
                if (Centerprof != null)
                {
                    if (Centerprof.Count > 0)
                    {
                        for (int j = 0; j < Centerprof.Count; j++)
                        {
                            if (Centerprof[j].iprof.m_materialtype != 0)
                                return false;
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        public string FormatSuperscripts(string text) // Format superscripting
		{
			// The replacements run in this order, and each works on the result of the one before.
			return text.Replace("€", "²")
				.Replace("€", "³")
				.Replace("€", "\uF006");
		}

		public string FormatSuperscriptsCopy(string text)
		{
			return text.Replace("€", "²")
				.Replace("€", "³")
				.Replace("€", "\uF006");
		}

		/// <summary>
		/// Scales Snumber down by 10^digitsafter and picks a padding pattern by its size relative
		/// to 10^(numfortal−1). Values under 0.0001 in magnitude return "0". Exact decade
		/// boundaries and negative values fall through to the last branch. The Eurocode norm uses
		/// one padding step fewer than the other norms.
		/// </summary>
		public string FormatScientific(double Snumber, int digitsafter, int numfortal)
		{
			double number1 = Snumber / (Math.Pow(10, digitsafter));
			double token = Math.Pow(10, numfortal - 1);
			if (Math.Abs(Snumber) < 0.0001)
			{
				return "0";
			}
			else if (ProfileState.CurrentNorm == LanguageStrings.Norms.Eurocode)
			{
				if (number1 > token)
					return String.Format("{0}€{1}", number1, digitsafter);
				else if (number1 > token / 10 && number1 < token)
					return String.Format("0€{0}€0€{1}", number1, digitsafter);
				else if (number1 > token / 100 && number1 < token / 10)
					return String.Format("0€0€{0}€0€{1}", number1, digitsafter);
				else
					return String.Format("0€0€0€{0}€0€{1}", number1, digitsafter);
			}
			else
			{
				if (number1 > token)
					return String.Format("0€{0}€0€{1}", number1, digitsafter);
				else if (number1 > token / 10 && number1 < token)
					return String.Format("0€0€{0}€0€{1}", number1, digitsafter);
				else if (number1 > token / 100 && number1 < token / 10)
					return String.Format("0€0€0€{0}€0€{1}", number1, digitsafter);
				else
					return String.Format("0€0€0€0€{0}€0€{1}", number1, digitsafter);
			}
		}
	}
}
