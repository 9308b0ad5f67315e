using System.Runtime.Serialization;

using ConcreteDesign;

namespace GalveZo
{
  public partial class Module211 : ISerializable
  {
    public enum ConcreteClass
    {
      Grade0,
      Grade1,
      Grade2,
      Grade3,
      Grade4,
      Grade5,
      Grade6,
      Grade7,
      Grade8,
      Grade9,
      Grade10,
      Grade11,
      Grade12,
      Grade13,
      Grade14,
      Grade15
    }

    public enum AnchorType
    {
      None,
      Straight,
      Hooked,
      Looped,
      Headed,
      Mechanical,
      // Index 0 of the panel's anchor combo is the standard (bent) anchor.
      Standard = None,
      Bent = None,
      none = None
    }

    public enum EdgeSide
    {
      First,
      Second,
      Third,
      Fourth
    }

    public enum DesignCode
    {
      Off,
      On
    }

    public enum StressDistribution
    {
      Uniform,
      Bending,
      Tension
    }

    public enum ConfigurationType
    {
      Level0,
      Level1,
      Level2,
      Level3,
      Level4,
      Level5
    }

    public class CheckNote
    {
      public double Distance1;
      public double Distance2;
      public double Distance3;
      public double Distance4;
      public bool IsGoverning;
      // Corner coordinates of the rectangle under these names: x from Distance1 to Distance3,
      // y from Distance2 to Distance4.
      public double X1 { get { return Distance1; } }
      public double Y1 { get { return Distance2; } }
      public double X2 { get { return Distance3; } }
      public double Y2 { get { return Distance4; } }
    }

    /// <summary>
    /// This method sets which sides are compressed or in tension from the stress distribution. It
    /// then checks each flagged edge against the matching limit and raises bRandeffectenDruk or
    /// bRandeffectenTrek when any edge governs.
    /// </summary>
    private void CheckEdgeEffects()
    {
      // Both flags are only ever set to true below, so they must be cleared first to drop the
      // result of an earlier call.
      bRandeffectenDruk = false;
      bRandeffectenTrek = false;

      // This is called before BetonRand and any edge distance or edge flag is read in this method.
      ResolveConcreteEdges();

      AddLine(StringTable.Get(242250) + language.Get(4993));

      if (typespanningsverdeling == StressDistribution.Uniform)
      {
        bLinksDruk = true;
        bLinksTrek = false;
        bRechtsDruk = true;
        bRechtsTrek = false;
      }
      else if (typespanningsverdeling == StressDistribution.Bending)
      {
        // With bending, a positive moment puts the left side in tension and the right in
        // compression; zero or negative does the reverse. So exactly one side is compressed and
        // one is in tension.
        bLinksDruk = DesignMoment > 0 ? false : true;
        bLinksTrek = DesignMoment > 0 ? true : false;
        bRechtsDruk = !bLinksDruk;
        bRechtsTrek = !bLinksTrek;
      }
      else if (typespanningsverdeling == StressDistribution.Tension)
      {
        bLinksDruk = false;
        bLinksTrek = true;
        bRechtsDruk = false;
        bRechtsTrek = true;
      }

      // A side in compression governs when its edge distance is below PlateDepth. Failing lines
      // append text 4994 and passing lines append text 5101.
      if (bLinks && bLinksDruk && BetonRand != ConcreteClass.Grade0)
      {
        if (LeftEdgeDistance < PlateDepth)
        {
          str = string.Format(StringTable.Get(314361) + language.Get(4994), LeftEdgeDistance, PlateDepth);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(314446) + language.Get(5101), LeftEdgeDistance, PlateDepth);
        AddLine(str);
      }

      if (bRechts && bRechtsDruk && BetonRand != ConcreteClass.Grade0)
      {
        if (RightEdgeDistance < PlateDepth)
        {
          str = string.Format(StringTable.Get(314531) + language.Get(4994), RightEdgeDistance, PlateDepth);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(314616) + language.Get(5101), RightEdgeDistance, PlateDepth);
        AddLine(str);
      }

      // Bottom and top edges are checked against BearingLimit, not PlateDepth, whenever either
      // side is in compression.
      if (bOnder && (bLinksDruk || bRechtsDruk) && BetonRand != ConcreteClass.Grade0)
      {
        if (BearingEdge1 < BearingLimit)
        {
          str = string.Format(StringTable.Get(314701) + language.Get(4994), BearingEdge1, BearingLimit);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(314786) + language.Get(5101), BearingEdge1, BearingLimit);
        AddLine(str);
      }

      if (bBoven && (bLinksDruk || bRechtsDruk) && BetonRand != ConcreteClass.Grade0)
      {
        if (BearingEdge2 < BearingLimit)
        {
          str = string.Format(StringTable.Get(314871) + language.Get(4994), BearingEdge2, BearingLimit);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(314956) + language.Get(5101), BearingEdge2, BearingLimit);
        AddLine(str);
      }

      // The thickness checks ignore the edge flags and BetonRand. They run whenever either side is
      // in compression. For example, PlateDepth 150 needs a thickness of at least 300.
      if (bLinksDruk || bRechtsDruk)
      {
        if (ConcreteThickness < 2 * PlateDepth)
        {
          str = string.Format(StringTable.Get(315041) + language.Get(4994), ConcreteThickness, 2 * PlateDepth);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(315120) + language.Get(5101), ConcreteThickness, 2 * PlateDepth);
        AddLine(str);

        if (ConcreteThickness < 2 * BearingLimit)
        {
          str = string.Format(StringTable.Get(315199) + language.Get(4994), ConcreteThickness, 2 * BearingLimit);
          bRandeffectenDruk = true;
        }
        else
          str = string.Format(StringTable.Get(315278) + language.Get(5101), ConcreteThickness, 2 * BearingLimit);
        AddLine(str);
      }

      // The tension limit depends on anchor type. None gives 5 * fyk. Looped gives 1.2 * 2d =
      // 2.4d. Every other type gives 1.2 * 4d = 4.8d. For example, d = 20 gives 48 when looped and
      // 96 otherwise.
      double NtoertControle = 0;
      string SNtoertControle = "";
      if (AnkerType == AnchorType.None)
      {
        double fyk, tRd;
        // Only fyk is used here; both later outputs go into the same variable.
        bool b = Code.GetAnchorData(Anker, out fyk, out tRd, out tRd);
        NtoertControle = 5 * fyk;
        SNtoertControle = string.Format(StringTable.Get(315357), fyk, NtoertControle);
      }
      else if (AnkerType == AnchorType.Looped)
      {
        double MRd = 2 * EffectiveDepth;
        NtoertControle = 1.2 * MRd;
        SNtoertControle = string.Format(StringTable.Get(315418), NtoertControle);
      }
      else
      {
        double MRd = 4 * EffectiveDepth;
        NtoertControle = 1.2 * MRd;
        SNtoertControle = string.Format(StringTable.Get(315503), NtoertControle);
      }

      // Tension sides are compared with NtoertControle. The report shows its formula string rather
      // than the bare number.
      if (bLinks && bLinksTrek && BetonRand != ConcreteClass.Grade0)
      {
        if (LeftEdgeDistance < NtoertControle)
        {
          str = string.Format(StringTable.Get(315588) + language.Get(4981), LeftEdgeDistance, SNtoertControle);
          bRandeffectenTrek = true;
        }
        else
          str = string.Format(StringTable.Get(315645), LeftEdgeDistance, SNtoertControle);
        AddLine(str);
      }

      if (bRechts && bRechtsTrek && BetonRand != ConcreteClass.Grade0)
      {
        if (RightEdgeDistance < NtoertControle)
        {
          str = string.Format(StringTable.Get(315716) + language.Get(4981), RightEdgeDistance, SNtoertControle);
          bRandeffectenTrek = true;
        }
        else
          str = string.Format(StringTable.Get(315773) + language.Get(5101), RightEdgeDistance, SNtoertControle);
        AddLine(str);
      }

      if (bOnder && (bLinksTrek || bRechtsTrek) && BetonRand != ConcreteClass.Grade0)
      {
        if (BearingEdge1 < NtoertControle)
        {
          str = string.Format(StringTable.Get(315830) + language.Get(4981), BearingEdge1, SNtoertControle);
          bRandeffectenTrek = true;
        }
        else
          str = string.Format(StringTable.Get(315887) + language.Get(5101), BearingEdge1, SNtoertControle);
        AddLine(str);
      }

      if (bBoven && (bLinksTrek || bRechtsTrek) && BetonRand != ConcreteClass.Grade0)
      {
        if (BearingEdge2 < NtoertControle)
        {
          str = string.Format(StringTable.Get(315944) + language.Get(4981), BearingEdge2, SNtoertControle);
          bRandeffectenTrek = true;
        }
        else
          str = string.Format(StringTable.Get(316001) + language.Get(5101), BearingEdge2, SNtoertControle);
        AddLine(str);
      }
    }

    /// <summary>
    /// Unlike the compression and tension checks, every flagged edge is checked here regardless of
    /// which side is compressed. Grade0 returns before the heading, so nothing is written to the
    /// report.
    /// </summary>
    private void CheckShearSpread()
    {
      bRandeffectenAfschuiving = false;

      ResolveConcreteEdges();

      if (BetonRand == ConcreteClass.Grade0)
        return;

      AddLine(StringTable.Get(242250) + language.Get(4982));

      double fyk, tRd;
      bool b = Code.GetAnchorData(Anker, out fyk, out tRd, out tRd);
      double C1 = 0;
      string SC1 = "";
      // C1 is the smaller of 10d and 60 * fyk. For example, d = 20 gives 200, but fyk = 3 gives
      // 180, so C1 = 180.
      if (10 * EffectiveDepth > 60 * fyk)
      {
        C1 = 60 * fyk;
        SC1 = string.Format(StringTable.Get(316058), fyk, C1);
      }
      else
      {
        C1 = 10 * EffectiveDepth;
        SC1 = string.Format(StringTable.Get(316123), EffectiveDepth, C1);
      }


      if (bLinks)
      {
        // Left and right edges add DistanceToFirstRow, while bottom and top edges add
        // DistanceToSecondRow.
        double value = LeftEdgeDistance + DistanceToFirstRow;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316196) + language.Get(4983), value, SC1);
          bRandeffectenAfschuiving = true;
        }
        else
          str = string.Format(StringTable.Get(316255) + language.Get(5101), LeftEdgeDistance, SC1);
        AddLine(str);
      }

      if (bRechts)
      {
        double value = RightEdgeDistance + DistanceToFirstRow;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316314) + language.Get(4983), value, SC1);
          bRandeffectenAfschuiving = true;
        }
        else
          str = string.Format(StringTable.Get(316373) + language.Get(5101), RightEdgeDistance, SC1);
        AddLine(str);
      }

      if (bOnder)
      {
        double value = BearingEdge1 + DistanceToSecondRow;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316432) + language.Get(4983), value, SC1);
          bRandeffectenAfschuiving = true;
        }
        else
          str = string.Format(StringTable.Get(316491) + language.Get(5101), BearingEdge1, SC1);
        AddLine(str);
      }

      if (bBoven)
      {
        double value = BearingEdge2 + DistanceToSecondRow;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316550) + language.Get(4983), value, SC1);
          bRandeffectenAfschuiving = true;
        }
        else
          str = string.Format(StringTable.Get(316609) + language.Get(5101), BearingEdge2, SC1);
        AddLine(str);
      }
    }

    private void CheckLateralSpread()
    {
      // All flags are cleared before the early returns, so they read false when the check is
      // skipped. The ZijdelingsUitbreken_C1_* values are not cleared and are written only for the
      // sides checked below.
      bRandeffectenZijdelingsUitbreken_Links = bRandeffectenZijdelingsUitbreken_Rechts = bRandeffectenZijdelingsUitbreken_Onder = bRandeffectenZijdelingsUitbreken_Boven = bRandeffectenZijdelingsUitbreken = false;

      // Lateral blow-out is checked only for straight anchors.
      if (AnkerType != AnchorType.Straight)
        return;

      if (BetonRand == ConcreteClass.Grade0)
        return;

      AddLine(StringTable.Get(242250) + language.Get(4984));

      double fyk, t33;
      Code.GetAnchorData(Anker, out fyk, out t33, out t33);
      double C1 = 0;
      string SC1 = "";
      // Here C1 is the larger of 0.5d and 6 * fyk, the opposite of the shear rule. For example, d
      // = 20 gives 10, fyk = 3 gives 18, so C1 = 18.
      if (0.5 * EffectiveDepth < 6 * fyk)
      {
        C1 = 6 * fyk;
        SC1 = string.Format(StringTable.Get(316668), fyk, C1);
      }
      else
      {
        C1 = 0.5 * EffectiveDepth;
        SC1 = string.Format(StringTable.Get(316729), EffectiveDepth, C1);
      }


      // The aggregate flag is raised together with any single side's flag and is never cleared
      // between sides.
      if (bLinks && bLinksTrek)
      {
        double value = LeftEdgeDistance + DistanceToFirstRow;
        ZijdelingsUitbreken_C1_Links = value;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316806), value, SC1);
          bRandeffectenZijdelingsUitbreken_Links = true;
          bRandeffectenZijdelingsUitbreken = true;
        }
        else
          str = string.Format(StringTable.Get(316255) + language.Get(5101), value, SC1);
        AddLine(str);
      }

      if (bRechts && bRechtsTrek)
      {
        double value = RightEdgeDistance + DistanceToFirstRow;
        ZijdelingsUitbreken_C1_Rechts = value;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316314) + language.Get(4985), value, SC1);
          bRandeffectenZijdelingsUitbreken_Rechts = true;
          bRandeffectenZijdelingsUitbreken = true;
        }
        else
          str = string.Format(StringTable.Get(316373) + language.Get(5101), value, SC1);
        AddLine(str);
      }

      if (bOnder && (bLinksTrek || bRechtsTrek))
      {
        double value = BearingEdge1 + DistanceToSecondRow;
        ZijdelingsUitbreken_C1_Onder = value;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316432) + language.Get(4985), value, SC1);
          bRandeffectenZijdelingsUitbreken_Onder = true;
          bRandeffectenZijdelingsUitbreken = true;
        }
        else
          str = string.Format(StringTable.Get(316491) + language.Get(5101), value, SC1);
        AddLine(str);
      }

      if (bBoven && (bLinksTrek || bRechtsTrek))
      {
        double value = BearingEdge2 + DistanceToSecondRow;
        ZijdelingsUitbreken_C1_Boven = value;
        if (value < C1)
        {
          str = string.Format(StringTable.Get(316550) + language.Get(4985), value, SC1);
          bRandeffectenZijdelingsUitbreken_Boven = true;
          bRandeffectenZijdelingsUitbreken = true;
        }
        else
          str = string.Format(StringTable.Get(316609) + language.Get(5101), value, SC1);
        AddLine(str);
      }
    }
  }
}
