using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

using Newtonsoft.Json;
using DevExpress.XtraBars.Navigation;
using SolveTiaConstants;
using Constants = Microsoft.VisualBasic.Constants;

using UtlLibrary;
using EN1992Library;
using ConcreteDesign;



namespace GalveZo
{
  /// <summary>
  /// Stores Module 103 data (creep of concrete) along with a pointer
  /// back to the main form. A calculator object is used for all
  /// associated creep calculations.
  /// </summary>
  [Serializable]
  public partial class Module103 : ISerializable
  {
    /// <summary>
    /// Public variables for module data
    /// </summary>
    public string m_betonkwaliteit;   // Concrete quality
    public double CreepCoefficient;   // Creep factor
    public SectionCalculator.Axis m_cement;  // Cement class
    public int m_rel_vochtigheid;     // Relative humidity
    public double NotionalSize;       // Effective thickness
    public double LoadingAge;         // Age at loading

    /// <summary>
    /// Calculation objects
    /// </summary>
    private MainForm myParent;               // Pointer to the main form
    public SectionCalculator Calculator;     // Main calculator object
    public ResultSet Res;
    public Material mat_conc = new Material();

    public bool bOutput_Detailed_Results = true;
    public bool bOutput_Cross_Detailed_Results = true;

    /// <summary>
    /// Special symbols
    /// </summary>
    private char diam_symbol = 'Ø';
    private char half_symbol = '½';
    private char third_symbol = '⅓';
    private char eighth_symbol = '⅛';
    private char quarter_symbol = '¼';
    private char arrow_up_symbol = '▲';
    private char arrow_down_symbol = '▼';
    private char arrow_symbol = '→';


    // Parameterless constructor
    public Module103()
    {
      ResetDefaults();
    }

    // Parameterized constructor used for serialization / deserialization
    public Module103(SerializationInfo info, StreamingContext ctxt)
    {

      // If any key is missing or has the wrong type, every field is reset to defaults, including
      // the ones already read.
      try
      {
        this.m_betonkwaliteit = (string)info.GetValue("m_betonkwaliteit", typeof(string));
        this.m_rel_vochtigheid = (int)info.GetValue("m_rel_vochtigheid", typeof(int));
        // The size and loading age are stored under the keys m_h0 and m_t0, matching
        // GetObjectData. Renaming a key on one side only makes saved projects fall back to
        // defaults.
        this.NotionalSize = (double)info.GetValue("m_h0", typeof(double));
        this.LoadingAge = (double)info.GetValue("m_t0", typeof(double));
        // The cement class is saved as an int and cast back to the enum, so reordering the enum
        // values changes what saved files load as.
        this.m_cement = (SectionCalculator.Axis)info.GetValue("m_cement", typeof(int));
      }
      catch
      {
        ResetDefaults();
      }
      // Res is never saved, so an empty one is made after every load.
      Res = new ResultSet();
    }

    public void ResetDefaults()
    {
      Res = new ResultSet();

      m_betonkwaliteit = SolveTiaText.m_Varia.GetText(174003);
      // Starting value only; DoCalcs overwrites it with the computed factor.
      CreepCoefficient = 3.2;
      m_rel_vochtigheid = 50;
      LoadingAge = 28.0;
      NotionalSize = 300.0;
      m_cement = SectionCalculator.Axis.Weak;
    }

    // Required: For ISerializable implementation we need to implement GetObjectData
    public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
      // CreepCoefficient is not saved; Recalculate works it out again.
      info.AddValue("m_betonkwaliteit", this.m_betonkwaliteit);
      info.AddValue("m_rel_vochtigheid", this.m_rel_vochtigheid);
      info.AddValue("m_h0", this.NotionalSize);
      info.AddValue("m_t0", this.LoadingAge);
      info.AddValue("m_cement", (int)this.m_cement);
    }


    /// <summary>
    /// Returns a copy of the stored Module103 data
    /// </summary>
    /// <returns></returns>
    public Module103 Clone()
    {
      // Cloning goes through the save keys, so only the five saved fields are copied. Calculator
      // and the output flags start from their initial values.
      SerializationInfo info = new SerializationInfo(typeof(Module103), new FormatterConverter());
      StreamingContext ctxt = new StreamingContext(StreamingContextStates.Clone);
      GetObjectData(info, ctxt);
      Module103 clone = new Module103(info, ctxt);
      return clone;
    }


    /// <summary>
    /// Formula result functions for use within Module class
    /// </summary>
    /// <param name="s"></param>
    /// <param name="CI"></param>
    /// 
    private void Add_L_Res(string s, ResultInfo CI)
    {
      // Messages holding a tab are preceded by a blank line
      if (s.Contains(Constants.vbTab)) Res.Messages.Add(new NamedKind(""));

      // Add the message and calculation info, and follow with a blank line
      Res.Messages.Add(new NamedKind(s, CI));
      Res.Messages.Add(new NamedKind(""));
    }

    private void Add_L_Res(string s)
    {
      // Messages holding a tab are preceded by a blank line
      if (s.Contains(Constants.vbTab)) Res.Messages.Add(new NamedKind(""));

      // Add the message and follow with a blank line
      Res.Messages.Add(new NamedKind(s));
      Res.Messages.Add(new NamedKind(""));
    }

    private void Add_S_Res(bool bCross)
    {
      for (int i = 0; i < Calculator.Checks.Count; i++)
      {
        List<CalcResult> amres;

        if (bCross) amres = Calculator.Checks[i].m_stresult;
        else amres = Calculator.Checks[i].m_sresult;

        for (int j = 0; j < amres.Count; j++)
        {
          string msg = amres[j].m_msg;
          ResultInfo info = (ResultInfo)amres[j].m_info;
          Res.Messages.Add(new NamedKind(msg, info));
        }

        // Only checks with a positive unity check become warnings; the others add messages only.
        if (Calculator.Checks[i].m_uc > 0)
        {
          NamedValue NewUC = new NamedValue(Calculator.Checks[i].m_msg, Calculator.Checks[i].m_uc, (ResultInfo)Calculator.Checks[i].m_info);
          Res.Warnings.Add(NewUC);
        }
      }
      // Cleared after copying so the next recalculation does not repeat these checks.
      Calculator.ClearCSList();
    }//End of Add_S_Res

  } //End of Module103
} //End of namespace
