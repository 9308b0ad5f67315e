using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;

using DevExpress.XtraBars.Navigation;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using SolveTiaConstants;
using UtlLibrary;
using EN1992Library;
using ConcreteDesign;

namespace GalveZo
{
  public partial class Module103 : ISerializable
  {

    /// <summary>
    /// Needs AppConstants.MainForm with a loaded Project. Does nothing while Res is null.
    /// </summary>
    public void Recalculate()
    {
      // If there is no Result to fill, then there is nothing to do. Return
      if (Res == null) return;

      // Get pointer back to the main form
      myParent = AppConstants.MainForm;

      // Clear the result table
      Res.Warnings.Clear();
      Res.Notes.Clear();
      Res.Messages.Clear();

      // Initialize the calculator object if necessary
      if (Calculator == null) Calculator = new SectionCalculator(myParent.translator, myParent.Project.m_AnnexCode);

      // Set concrete material
      mat_conc = mat_conc.Create(Material.MaterialType.Rolled, m_betonkwaliteit, CreepCoefficient, myParent.Project.m_AnnexCode, false);

      // Reset the calc list to exclude cross-sectional calcs
      Calculator.CleanLoadCalcList(false);

      // Perform the creep calcs
      DoCalcs();

      return;
    }

    /// <summary>
    /// Order matters: Checks is cleared, the custom check is added, Fi0 runs, and only then are the
    /// checks copied into Res.
    /// </summary>
    private void DoCalcs()
    {
      // Clear calc list since these are the longitudinal creep calcs
      Calculator.Checks.Clear();

      // The output messages from the creep method will be captured as custom messages
      EN1992_CalcCheck CC = new EN1992_CalcCheck(true);
      CC.CheckCustomCalc(myParent.translator.GetText(1020114));
      // This must be in Checks before Add_S_Res runs, because Add_S_Res reads messages only from
      // entries in Checks.
      Calculator.Checks.Add(CC);

      // Do the creep calcs for the chosen quality
      Calculator.CleanLoadCalcList(true);

      // Get base concrete to use in calcs
      Material BaseMaterial = (Material)mat_conc.Create(Material.MaterialType.Rolled, m_betonkwaliteit, CreepCoefficient, AppConstants.MainForm.Project.m_AnnexCode, false);

      // Get the creep factor for this material and loading
      double cf = Calculator.Fi0(BaseMaterial, NotionalSize, m_rel_vochtigheid, LoadingAge, m_cement, 1E5);

      // Update the final result
      CreepCoefficient = cf;

      // Add the calculation messages to the Res table
      Add_S_Res(bOutput_Detailed_Results);
    }

  } //End of Class
} //End of Namespace
