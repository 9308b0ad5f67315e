using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ConcreteDesign;

namespace GalveZo
{
[Serializable()]
	public partial class Module211 : ISerializable
	{
        // Eurocode
        public DesignCode Norm;
        // Parameters
        // Steel section
        public string m_staalsoort; // bv S235
		public string m_profile; // bv IPE 270
        // Footplate
        public string Anker;// BL8.8-M20
        public string Boutkwaliteit; // Boutkwaliteit van het anker
        public double EffectiveDepth; // Verankeringslengte
        public double lengte_ombuiging; // Lengte van een zijde van de anker - typisch de ombuiging van het anker
        public double Ankerlengte; // Lengte van het anker
        public AnchorType AnkerType; // Type anker

        // Bolts
        public bool bNormaleGatspeling;
        public bool bWrijvingsweerstand;
        public int aantal_bouten_op_afschuiving; // aantal bouten op afschuiving
        public int verankeringslengte_fy_trekspanning;

        public ConfigurationType ConfigType;
        public double diam; // diameter gat, anker beton (read only)
        public double PlateDepth; // dimensions (zie schets)
        public double BearingLimit; // dimensions (zie schets)
        public double PlateThickness; // dimensions (zie schets)
        public double tplaat; // dimensions (zie schets)
        public double WeldSize; // las
        public double LeftRowSpacing;
        public double RightRowSpacing;
        public double AnchorSpacing;
        public double DistanceToFirstRow;
        public double DistanceToSecondRow;
        public string BetonKwaliteit;
        public string BetonstaalSoort;
        public double GripLength; // dikte stroken
        public double RightEdgeDistance, LeftEdgeDistance, BearingEdge1, BearingEdge2;
		public bool bGescheurd;
        public ConcreteClass BetonRand;
        public double ConcreteThickness; // hoogte betonvoet
        public double cmin; // verankering;
        public double EdgeDistance11; //ankerposities;
        public double EdgeDistance21; //ankerposities;
        public double EdgeDistance12; //ankerposities;
        public double EdgeDistance22; //ankerposities;
        public double AxialForce2; // normaalkracht
        public double ShearForce; // dwarskracht
        public double BendingMoment; // buigend moment
        public int statisch_bepaald;
		double b_profiel;// b van het gekozen profiel
		public double FlangeThickness,WebThickness,ProfileHeight;
		double LeverArm,LeverArmI,LeverArmII,LeverArmIII,LeverArmTension,Eccentricity;
        double AnchorArea;
        double DesignShear, AxialForce, DesignMoment;
        public bool bBoltsDoNotFit=false;
        bool bVerankeringslengte;
        StressDistribution typespanningsverdeling;
        double CompressionForce, TensionForce, Tmax;
        bool bRandeffectenDruk=true;
        bool bRandeffectenTrek = true;
        bool bRandeffectenAfschuiving = true;
        bool bRandeffectenZijdelingsUitbreken = true;
		public double UC_DrukBeton;
		public double UC_Splijten;
		public double UC_Voetplaat;
		public double UC_TrekAnker;
		public double UC_UittrekkenAnker;
		public double UC_BetonkegelbreukAnker;
		public double UC_ZijdelingsUitbreken;
		public double UC_Afschuiving;
		public double UC_Max;
        bool bRandeffectenZijdelingsUitbreken_Links = false;
        bool bRandeffectenZijdelingsUitbreken_Rechts = false;
        bool bRandeffectenZijdelingsUitbreken_Boven = false;
        bool bRandeffectenZijdelingsUitbreken_Onder = false;
        double ZijdelingsUitbreken_C1_Links;
        double ZijdelingsUitbreken_C1_Rechts;
        double ZijdelingsUitbreken_C1_Boven;
        double ZijdelingsUitbreken_C1_Onder;
		public List<CheckNote> prents = new List<CheckNote>();
        public CalcEngine Code;
        MainForm parent;
		public bool bOutput_Detailed_Results = true;
		public bool bOutput_Cross_Detailed_Results = true;
        public SectionCalculator.SectionData m_Beton;
        public SectionCalculator.Reinforcement m_BetonStaal;
        public double YieldStrength;
        public SectionCalculator ConcreteDesignCodeInstance;
		public ResultSet Res;
        char diam_symbol = (char)0xD8;
		char half_symbol= '\xBD';
        char third_symbol = '\x2153';
        char eighth_symbol = '\x215B';
        char quarter_symbol = '\x00BC';
        char arrow_up_symbol = '\x25B2';
        char arrow_down_symbol= '\x25BC';
		char arrow_symbol = '\x2192';
		char loodrecht_symbol = 'Ʇ'; // symbol voor loodrecht
        char evenwijdig_symbol = '\x2016'; // symbol voor evenwijdig
        char wortel_symbol = '\x221A'; // symbol voor wortel
        double DepthFactor;
        double RefArea0,ConcreteArea;
        double StartWidth,Depth1;
        double EndWidth,Depth2;
        double BondStrength;
        double ConcreteDesignStrength;
        double CompressionZone;
        double AreaN;
        double RefAreaN;
        double AreaNb;
        bool bOutput = true;
        double beff;
        double leff;
        string str;
        public LanguageStrings language;
        EN1993Library.EN1993_CalcCheck check;
        double EffectiveLength1;
        bool bLinks = false, bRechts = false, bOnder = false, bBoven = false;
        bool bLinksDruk = true, bLinksTrek = true, bRechtsDruk = true, bRechtsTrek = true;
        public Module211()
        {
            ResetDefaults();
        }
		public Module211(
			SerializationInfo info,
			StreamingContext ctxt)
		{
			// All stored values are read in one block, so a missing or mistyped entry ends it.
			// Every field after that point keeps the value set by ResetDefaults.
			ResetDefaults();
			try
			{
                // Enums are stored as int, so each is read back as int and then cast.
                Norm = (DesignCode)info.GetValue("Norm", typeof(int));
                m_staalsoort = (string)info.GetValue("m_staalsoort", typeof(string));
				m_profile = (string)info.GetValue("m_profile", typeof(string));
                ConfigType = (ConfigurationType)info.GetValue("ConfigType", typeof(int));
                BetonRand = (ConcreteClass)info.GetValue("BetonRand", typeof(int));
                // Key names are the short ones written in GetObjectData and must stay identical on
                // both sides.
                LeftRowSpacing = (double)info.GetValue("s1", typeof(double));
                RightRowSpacing = (double)info.GetValue("s2", typeof(double));
                AnchorSpacing = (double)info.GetValue("s3", typeof(double));
                DistanceToFirstRow = (double)info.GetValue("r1", typeof(double));
                DistanceToSecondRow = (double)info.GetValue("r2", typeof(double)); 
                EdgeDistance11 = (double)info.GetValue("c11", typeof(double));
                EdgeDistance21 = (double)info.GetValue("c21", typeof(double));
                EdgeDistance12 = (double)info.GetValue("c12", typeof(double));
                EdgeDistance22 = (double)info.GetValue("c22", typeof(double));
                ConcreteThickness = (double)info.GetValue("hb", typeof(double));
                PlateThickness = (double)info.GetValue("tp", typeof(double));
                tplaat = (double)info.GetValue("tplaat", typeof(double));
                WeldSize = (double)info.GetValue("a", typeof(double));
                GripLength = (double)info.GetValue("tg", typeof(double));
                cmin = (double)info.GetValue("cmin",typeof(double));
                Ankerlengte = (double)info.GetValue("hef",typeof(double));
                AnkerType=(AnchorType)info.GetValue("AnkerType",typeof(int));
				bGescheurd = (bool)info.GetValue("bGescheurd",typeof(bool));
				BetonKwaliteit = (string)info.GetValue("BetonKwaliteit",typeof(string));
				BetonstaalSoort = (string)info.GetValue("BetonstaalSoort",typeof(string));
				Anker = (string)info.GetValue("Anker",typeof(string));
                Boutkwaliteit = (string)info.GetValue("Boutkwaliteit", typeof(string));
				AxialForce2 = (double)info.GetValue("Ndz", typeof(double));
				ShearForce = (double)info.GetValue("Vdx", typeof(double));
				BendingMoment = (double)info.GetValue("Mdy", typeof(double));
				statisch_bepaald = (int)info.GetValue("statisch_bepaald", typeof(int));
                bNormaleGatspeling= (bool)info.GetValue("bNormaleGatspeling",typeof(bool));
                aantal_bouten_op_afschuiving= (int)info.GetValue("aantal_bouten_op_afschuiving",typeof(int));
                bWrijvingsweerstand= (bool)info.GetValue("bWrijvingsweerstand",typeof(bool));
                verankeringslengte_fy_trekspanning= (int)info.GetValue("verankeringslengte_fy_trekspanning",typeof(int));
                // Plate sizes are not stored. They are rebuilt from spacings and row distances,
                // always including RightRowSpacing here.
                BearingLimit=AnchorSpacing+2*DistanceToSecondRow;
                PlateDepth=LeftRowSpacing+RightRowSpacing+2*DistanceToFirstRow;
            }
            catch
            {

            }
            // Read separately so data saved without this key still loads, with the same 100 that
            // ResetDefaults uses.
            try
            {
                lengte_ombuiging = (double)info.GetValue("lengte_ombuiging", typeof(double));
            }
            catch
            {
                lengte_ombuiging = 100;
			}
            // Results are never restored, so every loaded or cloned model starts with an empty
            // result set.
            Res = new ResultSet();
		}
        /// <summary>
        /// Defaults give BearingLimit = 300 + 2*40 = 380 and PlateDepth = 380 + 0 + 2*40 = 460.
        /// </summary>
        public void ResetDefaults()
        {
            Res = new ResultSet();
            m_staalsoort = "S235";
			m_profile = "IPE 270";
            Norm = DesignCode.Off;
            Anker = "HM-8.8-M20";
            Boutkwaliteit = "5.6";
            EffectiveDepth = 200;
            lengte_ombuiging = 100;
            AnkerType = AnchorType.Straight;
            Ankerlengte = 200;
            bNormaleGatspeling = true;
            bWrijvingsweerstand = true;
            verankeringslengte_fy_trekspanning = 0;
            aantal_bouten_op_afschuiving = 2;
            ConfigType = ConfigurationType.Level1;
            BetonRand = ConcreteClass.Grade0;
            LeftRowSpacing = 380;
            RightRowSpacing = 0;
            AnchorSpacing = 300;
            DistanceToFirstRow = 40;
            DistanceToSecondRow = 40;
            EdgeDistance11 = 150;
            EdgeDistance21 = 150;
            EdgeDistance12 = 150;
            EdgeDistance22 = 150;
            PlateThickness = 25;
            tplaat = 12;
            BearingLimit = AnchorSpacing + 2 * DistanceToSecondRow;
            PlateDepth = LeftRowSpacing + RightRowSpacing + 2 * DistanceToFirstRow;
            WeldSize = 6;
            GripLength = 30;
            ConcreteThickness = 300;
            cmin = 30;
            bGescheurd = true;
            BetonKwaliteit = "C20/25";
            BetonstaalSoort = "B500B";
            AxialForce2 = 300;
            ShearForce = 0;
            BendingMoment = 0;
            statisch_bepaald = 0;
        }
		/// <summary>
		/// Only the fields listed here survive saving and Clone. EffectiveDepth, diam, the UC_
		/// values and profile dimensions are not written.
		/// </summary>
		public void GetObjectData(SerializationInfo info,StreamingContext ctxt)
		{
            info.AddValue("Norm", (int)Norm);
			info.AddValue("m_staalsoort", m_staalsoort);
			info.AddValue("m_profile", m_profile);
            info.AddValue("ConfigType",(int)ConfigType);
            info.AddValue("BetonRand", (int)BetonRand);
            info.AddValue("s1",LeftRowSpacing);
            info.AddValue("s2",RightRowSpacing);
            info.AddValue("s3", AnchorSpacing);
			info.AddValue("r1",DistanceToFirstRow);
			info.AddValue("r2",DistanceToSecondRow); 
			info.AddValue("c11",EdgeDistance11);
			info.AddValue("c21",EdgeDistance21);
			info.AddValue("c12",EdgeDistance12);
			info.AddValue("c22",EdgeDistance22);
			info.AddValue("hb",ConcreteThickness);
			info.AddValue("tp",PlateThickness);
			info.AddValue("tplaat",tplaat);
			info.AddValue("a",WeldSize);
			info.AddValue("tg",GripLength);
			info.AddValue("cmin",cmin);
			info.AddValue("hef",Ankerlengte);
			info.AddValue("lengte_ombuiging",lengte_ombuiging);
			info.AddValue("AnkerType",(int)AnkerType);
			info.AddValue("bGescheurd",bGescheurd);
			info.AddValue("BetonKwaliteit",BetonKwaliteit);
			info.AddValue("BetonstaalSoort",BetonstaalSoort);
			info.AddValue("Anker",Anker);
			info.AddValue("Boutkwaliteit",Boutkwaliteit);
			info.AddValue("bNormaleGatspeling",bNormaleGatspeling);
			info.AddValue("aantal_bouten_op_afschuiving",aantal_bouten_op_afschuiving);
			info.AddValue("bWrijvingsweerstand",bWrijvingsweerstand);
			info.AddValue("verankeringslengte_fy_trekspanning",verankeringslengte_fy_trekspanning);
			info.AddValue("Ndz",AxialForce2);
			info.AddValue("Vdx",ShearForce);
			info.AddValue("Mdy",BendingMoment);
			info.AddValue("statisch_bepaald",statisch_bepaald);

        }
        /// <summary>
        /// The copy is made by a round trip through the serializer. Anything GetObjectData does not
        /// write is left at its default in the copy.
        /// </summary>
        public Module211 Clone()
        {
            SerializationInfo info = new SerializationInfo(typeof(Module211), new FormatterConverter());
            StreamingContext context = new StreamingContext(StreamingContextStates.Clone);
            GetObjectData(info, context);
            return new Module211(info, context);
        }
        public bool bCheckModel()
        {
            // The plate fit check applies only when a parent form is attached.
            if (parent != null)
            {
                if (bBoltsDoNotFit)
                {
                    str = "!!!Geen gaten maar gleuven in basis beton!!!";
                    AddReportLine(str, ResultInfo.Fail);
                    // The first failure returns at once, so the report and Res.Warnings hold a
                    // single failure line.
                    Res.Warnings.Add(new NamedValue(str, 99999, ResultInfo.Fail));
                    return false;
                }
            }
			// Anchor length plus cmin must fit in the foundation depth. With the defaults, 300 -
			// 30 - 200 = 70 passes.
			if (ConcreteThickness-cmin-Ankerlengte<0)
			{
				str="!!!Ten minste 30 mm verankeringslengte in basis beton vereist!!!";
				AddReportLine(str, ResultInfo.Fail);
				Res.Warnings.Add(new NamedValue(str,99999,ResultInfo.Fail));
				return false;
			}
			// Runs before the edge test below, which reads the edge flags and edge distances.
			ResolveConcreteEdges();
			// The anchor hole edge must stay at least cmin from the concrete edge: edge distance
			// plus row distance minus half the hole. With a left edge of 110, row 40 and hole 22
			// that gives 139 against 30. A side is only tested when its flag (bLinks, bRechts,
			// bOnder, bBoven) is true.
			if (((((LeftEdgeDistance+DistanceToFirstRow-diam/2<cmin)&&bLinks)||((RightEdgeDistance+DistanceToFirstRow-diam/2<cmin)&&bRechts))||((BearingEdge1+DistanceToSecondRow-diam/2<cmin)&&bOnder))||((BearingEdge2+DistanceToSecondRow-diam/2<cmin)&&bBoven))
			{
				str="!!!Randafstanden basisbeton te klein!!!";
				AddReportLine(str, ResultInfo.Fail);
				Res.Warnings.Add(new NamedValue(str,99999,ResultInfo.Fail));
				return false;
			}
			return true;
		}
		void UpdateDerivedValues()
        {
            BearingLimit = AnchorSpacing + 2 * DistanceToSecondRow; 
            // RightRowSpacing counts toward plate depth only for Level2 to Level4. Level1 with the
            // defaults gives 380 + 80 = 460.
            PlateDepth = LeftRowSpacing + 2*DistanceToFirstRow;
            if (ConfigType == ConfigurationType.Level2 ||
                ConfigType == ConfigurationType.Level3 ||
                ConfigType == ConfigurationType.Level4)
                PlateDepth = PlateDepth + RightRowSpacing;

            // The effective depth always follows the anchor length, so any value set directly is
            // overwritten on each update.
            EffectiveDepth = Ankerlengte;
            UtlLibrary.CProf tmpProfile = new UtlLibrary.CProf(AppConstants.MainForm.Profiles);
            // With an empty profile name the section dimensions keep their previous values.
            if (m_profile.Length > 0)
            {
                tmpProfile.profname = m_profile;
                bool foo = tmpProfile.FindProfile(tmpProfile.profname);
                ProfileHeight = tmpProfile.prof.h;
                b_profiel = tmpProfile.prof.b;
                FlangeThickness = tmpProfile.prof.tf;
                WebThickness = tmpProfile.prof.tw;
            }
            // Input forces are scaled by 1000 and the moment by 1000*1000, matching kN to N and
            // kNm to Nmm. For example, 300 becomes 300000.
            DesignShear = ShearForce * 1000;
            AxialForce = AxialForce2 * 1000;
            DesignMoment = BendingMoment * 1000 * 1000;
            Eccentricity = 0;
            // Near-zero axial force gives zero eccentricity instead of dividing by almost nothing.
            if (Math.Abs(AxialForce) > 0.001) Eccentricity = Math.Abs(DesignMoment / AxialForce);

            // The lever arm is the section height minus one flange thickness.
            LeverArmI = ProfileHeight - FlangeThickness;
            // The default configuration has no tension lever arm.
            if (ConfigType == default(ConfigurationType)) 
                LeverArmTension = 0;
            else
            {
                if (ConfigType == ConfigurationType.Level1 || ConfigType == ConfigurationType.Level5)
                {
                    LeverArmTension = LeftRowSpacing / 2;
                }
                else if (ConfigType == ConfigurationType.Level2)
                {
                    LeverArmTension = LeftRowSpacing;
                }
                else if (ConfigType == ConfigurationType.Level3)
                {
                    double s_tmp1 = PlateDepth / 2 - DistanceToFirstRow;
                    double s_tmp2 = s_tmp1 - LeftRowSpacing;
                    // Averages the distances of the two rows from the plate centre. With s1 = s2 =
                    // 100 and r1 = 40, PlateDepth = 280, s_tmp1 = 100, s_tmp2 = 0 and the arm is
                    // 50.
                    LeverArmTension = (s_tmp1 * 2 + s_tmp2 * 2) / 4;
                }
                else if (ConfigType == ConfigurationType.Level4)
                {
                    double s_tmp1 = PlateDepth / 2 - DistanceToFirstRow;
                    double s_tmp2 = s_tmp1 - RightRowSpacing;
                    LeverArmTension = (s_tmp1 * 2 + s_tmp2 * 2) / 4;
                }

            }
            // These are edge distances measured from the plate edge instead of the anchor row.
            RightEdgeDistance = EdgeDistance12 - DistanceToFirstRow;
            LeftEdgeDistance = EdgeDistance11 - DistanceToFirstRow;
            BearingEdge1 = EdgeDistance21 - DistanceToSecondRow;
            BearingEdge2 = EdgeDistance22 - DistanceToSecondRow;

            // A negative distance is clamped to zero, so the concrete edge is never inside the
            // plate.
            RightEdgeDistance = Math.Max(RightEdgeDistance, 0);
            LeftEdgeDistance = Math.Max(LeftEdgeDistance, 0);
            BearingEdge1 = Math.Max(BearingEdge1, 0);
            BearingEdge2 = Math.Max(BearingEdge2, 0);

            // The input edge distances are written back so each is at least its row distance. For
            // example, c11 = 20 with r1 = 40 becomes 40.
            EdgeDistance12 = RightEdgeDistance + DistanceToFirstRow;
            EdgeDistance11 = LeftEdgeDistance + DistanceToFirstRow;
            EdgeDistance21 = BearingEdge1 + DistanceToSecondRow;
            EdgeDistance22 = BearingEdge2 + DistanceToSecondRow;

			// Report notes are cleared on every update so lines from earlier runs do not
			// accumulate.
			prents.Clear();
		}
        void ComputeConcreteStrength()
        {
            // The design strength is the factor from m_Beton.AxialLoad times the characteristic
            // strength, divided by the partial factor. For example, 1.0*20/1.5 = 13.33 MPa.
            // m_Beton, ConcreteDesignCodeInstance and language must be set before this call.
            ConcreteDesignStrength =m_Beton.AxialLoad * m_Beton.StrengthMpa / ConcreteDesignCodeInstance.GammaConcrete;
            str=string.Format(language.tEnglish_Finput_fcd,BetonKwaliteit,m_Beton.AxialLoad,m_Beton.StrengthMpa,ConcreteDesignCodeInstance.GammaConcrete,ConcreteDesignStrength);
            AddReportLine(str);
        }
    }
}
