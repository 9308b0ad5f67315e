using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using XUtils;
using UtlLibrary;
using EN1992Library;
using ConcreteDesign;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;

namespace GalveZo
{
  /// <summary>Summary description for Module106.</summary>
  
    [Serializable()]

  public class Module106 : ISerializable
  {
    public ColumnShape m_Doorsnedevorm;
    public ConcreteCover m_BetonRand;
    public ColumnHeadType m_TypeKolomkop;
    public int ColumnSizeY;
    public int DistanceY1;
    public int DistanceY2;
    public int EdgeLengthY;
    public int ColumnSizeZ;
    public int DistanceZ1;
    public int DistanceZ2;
    public int EdgeLengthZ;
    public int SlabDepth;
    public int SecondaryDepth;
    public int CoverDepth;
    public string m_wapy;
    public string ReinforcementZ;
    public int m_laag;
    public string m_betonkwaliteit;
    public string m_betonstaalsoort;
    public double m_alpha;
    public double ShearForce;
    public double DistributedLoad;
    public double EccentricityY;
    public double EccentricityZ;
    public bool m_bbeta;
    public double m_beta;
    public int PlateWidth;
    public int PlateHeight;
    public int SupportDistanceA1;
    public int SupportDistanceA2;
    public int EdgeDistance;
    public ColumnShape m_vormkolom;
    public int m_Lkolom;
    public int m_Bkolom;
    public ColumnShape m_vormondersteuning;
    public int m_Lpaal;
    public int m_Bpaal;

    private MainForm parent;
    public SectionCalculator m_en1992_1_1;
    public ResultSet Res;
    public bool bOutput_Detailed_Results = true;
    public bool bOutput_Cross_Detailed_Results = true;

    

    public  UtlLibrary.Material mat_conc = new  UtlLibrary.Material();
    public  UtlLibrary.Material mat_reinf = new  UtlLibrary.Material();

    public SectionCalculator.Section m_punching = new SectionCalculator.Section();
    private char diam_symbol = Convert.ToChar("Ø");
    private char half_symbol = Convert.ToChar("½");
    private char third_symbol = Convert.ToChar("⅓");
    private char eighth_symbol = Convert.ToChar("⅛");
    private char quarter_symbol = Convert.ToChar("¼");
    private char arrow_up_symbol = Convert.ToChar("▲");
    private char arrow_down_symbol = Convert.ToChar("▼");
    private char arrow_symbol = Convert.ToChar("→");


    public  Module106()
    {
      this.ResetDefaults();
    }

    public Module106(SerializationInfo info, StreamingContext ctxt)
    {
      try
      {
        this.m_Doorsnedevorm = (ColumnShape)info.GetValue("FormData_Doorsnedevorm", typeof(Int32));
        this.m_BetonRand = (ConcreteCover)info.GetValue("FormData_BetonRand", typeof(Int32));
        this.m_TypeKolomkop = (ColumnHeadType)info.GetValue("FormData_TypeKolomkop", typeof(Int32));
        this.ColumnSizeY = (Int32)info.GetValue("FormData_cy", typeof(Int32));
        this.DistanceY1 = (Int32)info.GetValue("FormData_r1y", typeof(Int32));
        this.DistanceY2 = (Int32)info.GetValue("FormData_r2y", typeof(Int32));
        this.EdgeLengthY = (Int32)info.GetValue("FormData_lhy", typeof(Int32));
        this.ColumnSizeZ = (Int32)info.GetValue("FormData_cz", typeof(Int32));
        this.DistanceZ1 = (Int32)info.GetValue("FormData_r1z", typeof(Int32));
        this.DistanceZ2 = (Int32)info.GetValue("FormData_r2z", typeof(Int32));
        this.EdgeLengthZ = (Int32)info.GetValue("FormData_lhz", typeof(Int32));
        this.SlabDepth = (Int32)info.GetValue("FormData_h", typeof(Int32));
        this.SecondaryDepth = (Int32)info.GetValue("FormData_hh", typeof(Int32));
        this.CoverDepth = (Int32)info.GetValue("FormData_c", typeof(Int32));
        this.m_betonkwaliteit = (string)info.GetValue("FormData_BETONDEKWALITEIT", typeof(string));
        this.m_betonstaalsoort = (string)info.GetValue("FormData_BETONSTAALSOORT", typeof(string));
        this.m_wapy = (string)info.GetValue("FormData_wapy", typeof(string));
        this.ReinforcementZ = (string)info.GetValue("FormData_wapz", typeof(string));
        this.ShearForce = (Double)info.GetValue("FormData_VEd", typeof(Double));
        this.EccentricityY = (Double)info.GetValue("FormData_ey", typeof(Double));
        this.EccentricityZ = (Double)info.GetValue("FormData_ez", typeof(Double));
        this.m_laag = (Int32)info.GetValue("FormData_laag", typeof(Int32));
      }
      catch
      {
        // If any core key is missing, every field goes back to its default, including those
        // already read above. The optional keys below may then overwrite some of them.
        this.ResetDefaults();
      }
      try
      {
        // Optional key. When it is absent, the field keeps its current value.
        this.DistributedLoad = (Double)info.GetValue("FormData_qEd", typeof(Double));
      }
      catch
      {
      }

      try
      {
        this.m_alpha = (Double)info.GetValue("FormData_alpha", typeof(Double));
      }
      catch
      {
      }

      try
      {
        this.m_bbeta = (bool)info.GetValue("FormData_bbeta", typeof(bool));
        this.m_beta = (Double)info.GetValue("FormData_beta", typeof(Double));
      }
      catch
      {
        // These fallbacks match the values set in ResetDefaults.
        this.m_bbeta = false;
        this.m_beta = 1.0;
      }

      // These reads are outside any try. A missing key throws out of the constructor instead of
      // falling back to defaults.
      this.PlateWidth = (Int32)info.GetValue("FormData_pb", typeof(Int32));
      this.PlateHeight = (Int32)info.GetValue("FormData_ph", typeof(Int32));
      this.SupportDistanceA1 = (Int32)info.GetValue("FormData_a1", typeof(Int32));
      this.SupportDistanceA2 = (Int32)info.GetValue("FormData_a2", typeof(Int32));
      this.EdgeDistance = (Int32)info.GetValue("FormData_e", typeof(Int32));
      this.m_vormkolom = (ColumnShape)info.GetValue("FormData_vormkolom", typeof(Int32));
      this.m_Lkolom = (Int32)info.GetValue("FormData_Lkolom", typeof(Int32));
      this.m_Bkolom = (Int32)info.GetValue("FormData_Bkolom", typeof(Int32));
      this.m_vormondersteuning = (ColumnShape)info.GetValue("FormData_vormondersteuning", typeof(Int32));
      this.m_Lpaal = (Int32)info.GetValue("FormData_Lpaal", typeof(Int32));
      this.m_Bpaal = (Int32)info.GetValue("FormData_Bpaal", typeof(Int32));
      // Results are never restored. A deserialized or cloned instance starts with an empty
      // ResultSet.
      this.Res = new ResultSet();
    }

    public void ResetDefaults()
    {
      this.Res = new ResultSet();
      this.m_Doorsnedevorm = ColumnShape.Square;
      this.m_BetonRand = ConcreteCover.None;
      this.m_TypeKolomkop = ColumnHeadType.None;
      this.ColumnSizeY = this.ColumnSizeZ = 300;
      this.DistanceY1 = this.DistanceY2 = this.DistanceZ1 = this.DistanceZ2 = 250;
      this.SlabDepth = 200;
      this.CoverDepth = 25;
      this.SecondaryDepth = 100;
      this.EdgeLengthY = this.EdgeLengthZ = 250;
      this.m_betonkwaliteit =  "CON_C30_37";
      this.m_betonstaalsoort =  "R_B_500";
      this.m_wapy = "";
      this.ReinforcementZ = "";
      this.m_laag = 0;
      this.m_alpha = 90;
      this.m_bbeta = false;
      this.m_beta = 1.0;
      this.ShearForce = 10.0;
      this.DistributedLoad = 0.0;
      this.EccentricityY = this.EccentricityZ = 0.0;
      this.PlateWidth = 600;
      this.PlateHeight = 900;
      this.SupportDistanceA1 = 550;
      this.SupportDistanceA2 = 400;
      this.EdgeDistance = 400;
      this.m_vormkolom = ColumnShape.Square;
      this.m_Lkolom = 300;
      this.m_Bkolom = 300;
      this.m_vormondersteuning = ColumnShape.Rectangular;
      this.m_Lpaal = 250;
      this.m_Bpaal = 250;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
      // Key names must stay identical to those read in the serialization constructor. Enums are
      // stored as Int32, so their numeric values must not be renumbered.
      info.AddValue("FormData_Doorsnedevorm", (Int32)this.m_Doorsnedevorm);
      info.AddValue("FormData_BetonRand", (Int32)this.m_BetonRand);
      info.AddValue("FormData_TypeKolomkop", (Int32)this.m_TypeKolomkop);
      info.AddValue("FormData_cy", this.ColumnSizeY);
      info.AddValue("FormData_r1y", this.DistanceY1);
      info.AddValue("FormData_r2y", this.DistanceY2);
      info.AddValue("FormData_lhy", this.EdgeLengthY);
      info.AddValue("FormData_cz", this.ColumnSizeZ);
      info.AddValue("FormData_r1z", this.DistanceZ1);
      info.AddValue("FormData_r2z", this.DistanceZ2);
      info.AddValue("FormData_lhz", this.EdgeLengthZ);
      info.AddValue("FormData_h", this.SlabDepth);
      info.AddValue("FormData_hh", this.SecondaryDepth);
      info.AddValue("FormData_c", this.CoverDepth);
      info.AddValue("FormData_BETONDEKWALITEIT", this.m_betonkwaliteit);
      info.AddValue("FormData_BETONSTAALSOORT", this.m_betonstaalsoort);
      info.AddValue("FormData_alpha", this.m_alpha);
      info.AddValue("FormData_wapy", this.m_wapy);
      info.AddValue("FormData_wapz", this.ReinforcementZ);
      info.AddValue("FormData_laag", this.m_laag);
      info.AddValue("FormData_bbeta", this.m_bbeta);
      info.AddValue("FormData_beta", this.m_beta);
      info.AddValue("FormData_VEd", this.ShearForce);
      info.AddValue("FormData_qEd", this.DistributedLoad);
      info.AddValue("FormData_ey", this.EccentricityY);
      info.AddValue("FormData_ez", this.EccentricityZ);
      info.AddValue("FormData_pb", this.PlateWidth);
      info.AddValue("FormData_ph", this.PlateHeight);
      info.AddValue("FormData_a1", this.SupportDistanceA1);
      info.AddValue("FormData_a2", this.SupportDistanceA2);
      info.AddValue("FormData_e", this.EdgeDistance);
      info.AddValue("FormData_vormkolom", (Int32)this.m_vormkolom);
      info.AddValue("FormData_Lkolom", this.m_Lkolom);
      info.AddValue("FormData_Bkolom", this.m_Bkolom);
      info.AddValue("FormData_vormondersteuning", (Int32)this.m_vormondersteuning);
      info.AddValue("FormData_Lpaal", this.m_Lpaal);
      info.AddValue("FormData_Bpaal", this.m_Bpaal);
    }

    public Module106 Clone()
    {
      Module106 tmpMC10 = null;

      // Copies by round-tripping through the same key set. Only the serialized inputs carry over;
      // the calculator, the materials and the results are not shared with the copy.
      SerializationInfo info = new SerializationInfo(typeof(Module106), new FormatterConverter());
      StreamingContext ctxt = new StreamingContext(StreamingContextStates.Clone);
      this.GetObjectData(info, ctxt);
      tmpMC10 = new Module106(info, ctxt);
      return tmpMC10;
    }

    private void SetMessages(bool bShear)
    {
      for (int i=0; i<this.m_en1992_1_1.Checks.Count; i++)
      {
        // bShear selects the m_stresult list; otherwise m_sresult is read.
        List<CalcResult> results = (bShear) ? this.m_en1992_1_1.Checks[i].m_stresult : this.m_en1992_1_1.Checks[i].m_sresult;
        for (int j=0;j<results.Count; j++)
        {
          string msg = results[j].m_msg;
          ResultInfo ri = (ResultInfo) results[j].m_info;
          this.Res.Messages.Add(new NamedKind(msg, ri));
        }
                
        // Only checks with a positive unity check are added as warnings. Their messages are added
        // above regardless.
        if (this.m_en1992_1_1.Checks[i].m_uc > 0)
        {
          NamedValue chk = new NamedValue(this.m_en1992_1_1.Checks[i].m_msg,this.m_en1992_1_1.Checks[i].m_uc , (ResultInfo) this.m_en1992_1_1.Checks[i].m_info);
          this.Res.Warnings.Add(chk);
        }

      }
      // Results must be read before this call. It clears the calculator's list so the next run
      // does not repeat old messages.
      this.m_en1992_1_1.DeleteStandardResults();
    }

    private void SetPunchingData()
    {
      // These enum conversions go by numeric value, so the member order of each local enum must
      // line up with its counterpart in SectionCalculator.
      this.m_punching.m_Doorsnedevorm = (SectionCalculator.ArcMode)m_Doorsnedevorm;
      this.m_punching.m_BetonRand = (SectionCalculator.OutlineKind)m_BetonRand;
      this.m_punching.m_TypeKolomkop = (SectionCalculator.Combination2)m_TypeKolomkop;
      this.m_punching.m_cy = this.ColumnSizeY;
      this.m_punching.m_r1y = DistanceY1;
      this.m_punching.m_r2y = DistanceY2;
      this.m_punching.m_lhy = this.EdgeLengthY;
      this.m_punching.m_cz = this.ColumnSizeZ;
      this.m_punching.m_r1z = this.DistanceZ1;
      this.m_punching.m_r2z = this.DistanceZ2;
      this.m_punching.m_lhz = this.EdgeLengthZ;
      this.m_punching.m_h = this.SlabDepth;
      this.m_punching.m_hh = this.SecondaryDepth;
      this.m_punching.m_c = CoverDepth;
      this.m_punching.m_betonkwaliteit = this.m_betonkwaliteit;
      this.m_punching.m_betonstaalsoort = m_betonstaalsoort;
      this.m_punching.m_wapy = this.m_wapy;
      this.m_punching.m_wapz = this.ReinforcementZ;
      this.m_punching.m_laag = this.m_laag;
      this.m_punching.m_alpha = m_alpha;
      this.m_punching.m_bbeta = m_bbeta;
      this.m_punching.m_beta = m_beta;
      this.m_punching.m_VEd = ShearForce;
      this.m_punching.m_qEd = DistributedLoad;
      this.m_punching.m_ey = EccentricityY;
      this.m_punching.m_ez = EccentricityZ;
    }

    public void Calculate()
    {

      // Without a ResultSet there is nowhere to put messages, so nothing is calculated.
      if (this.Res == null) return;
      parent = AppConstants.MainForm;
      // Results from the previous run are cleared first, because SetMessages only appends.
      this.Res.Warnings.Clear();
      this.Res.Notes.Clear();
      this.Res.Messages.Clear();

      // The calculator is created once, with the translator and annex current at that moment.
      // Later annex changes reach it only through SetAnnexSettings below.
      if (this.m_en1992_1_1 == null) this.m_en1992_1_1 = new SectionCalculator(parent.translator, parent.Project.m_AnnexCode);

      this.mat_conc = this.mat_conc.Create(Material.MaterialType.Rolled, this.m_betonkwaliteit, 2.7, parent.Project.m_AnnexCode, false);

      // An empty steel grade is replaced by the default and written back to the field, so it is
      // also saved that way.
      if (this.m_betonstaalsoort.Length == 0) this.m_betonstaalsoort =  "R_B_500";
      this.mat_reinf = this.mat_reinf.Create(Material.MaterialType.Welded, this.m_betonstaalsoort, parent.Project.m_AnnexCode);

      // The section must be filled before Init and SetAnnexSettings, and those must run before
      // RunDesignCheck.
      this.SetPunchingData();
      this.m_en1992_1_1.Init(true);
      this.m_en1992_1_1.SetAnnexSettings(parent.Project.m_AnnexCode);
      double uc = this.m_en1992_1_1.RunDesignCheck(this.m_punching);      
      bool bShear = true;
      SetMessages(bShear);
    }

    /// <summary>
    /// getting all combinations of [nr]x[diameter]
    /// </summary>
    public List<ReinforcementBar> ParseReinforcementBars(string bew)
    {
      List<ReinforcementBar> lijst = new List<ReinforcementBar>();

      // A null string throws here. "Ø" is dropped and both "," and "mm²/m" are turned into the
      // count separator "x", so "4,12" reads like "4x12".
      string[] allpairs = bew.Replace("Ø", "").Replace(",", "x").Replace("mm²/m", "x").Split('+');
      for (int i = 0; i < allpairs.Length; i++)
      {
        // The count form "nr x diam" is tested before the spacing form "diam-spacing". A piece
        // with neither separator is ignored.
        if (allpairs[i].Contains("x"))
        {
          string[] split = allpairs[i].Split('x');
          if (split.Length != 2) continue;
          int nr;
          int diam;
          if (int.TryParse(split[0], out nr) && int.TryParse(split[1], out diam))
          {
            // An out-of-range diameter skips only this pair and does not clear the list.
            if (diam < 6 || diam > 40) continue;
            lijst.Add(new ReinforcementBar(nr, diam));
          }
          else
          {
            // The result is all or nothing: one unreadable number empties the whole list and stops
            // parsing, even after earlier pairs were accepted.
            lijst.Clear();
            break; // parse failure
          }
        }
        else if (allpairs[i].Contains("-"))
        {
          string[] split = allpairs[i].Split('-');
          if (split.Length != 2) continue;
          int h1;
          int h2;
          if (int.TryParse(split[0], out h2) && int.TryParse(split[1], out h1))
          {

            // The first number is the diameter (6..40) and the second is the spacing in mm, which
            // must exceed 50. Pairs failing these limits are skipped.
            if (h2 >= 6 && h2 <= 40 && h1 > 50)
            {
              // Spacing becomes bars per metre by integer division. For example, "12-150" gives
              // 1000/150 = 6 bars of Ø12, and "10-300" gives 3 bars of Ø10.
              int inrsperM1 = 1000 / h1;
              // At least two bars per metre are needed, so the spacing can be at most 500.
              // 1000/501 = 1 drops the pair silently.
              if (inrsperM1 > 1) lijst.Add(new ReinforcementBar(inrsperM1, h2));
            }
          }
          else
          {
            lijst.Clear();
            break; // parse failure
          }
        }
      }
      return lijst;
    }
  }
}
