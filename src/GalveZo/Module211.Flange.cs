using System;
using ConcreteDesign;

namespace GalveZo
{
public partial class Module211
{
private void CalculateFlangeDesign()
{
        bOutput=false ;
        DepthFactor=3 ;
        double ktau=2 / 3.0 ;
        ComputeConcreteStrength();
        // With ktau 2/3 and DepthFactor 3, BondStrength is always twice ConcreteDesignStrength.
        BondStrength=ktau * ConcreteDesignStrength * DepthFactor ;
        // Starting width from plate thickness, yield strength and bearing strength. With
        // PlateThickness 20, YieldStrength 235 and BondStrength 20, this gives 20 * sqrt(235 / 60)
        // ≈ 39.6.
        double cc1=PlateThickness * System.Math.Sqrt (YieldStrength / (3.0 * BondStrength ));
        double cc2=500.0 ;
        // cc2 starts at 500, so the first pass always runs unless cc1 is already at least 500. The
        // loop then widens cc1 in 0.1 steps until it reaches the width recomputed after
        // CalculatePlateGeometry. If that recomputed width does not change, it stops after one
        // pass with cc1 0.1 above it.
        while (cc1 < cc2 )
        {
                cc1+=0.1 ;
                StartWidth=FlangeThickness + 2.0 * cc1 ;
                Depth1=BearingLimit ;
                CalculatePlateGeometry();
                cc2=PlateThickness * System.Math.Sqrt (YieldStrength / (3.0 * BondStrength ));
        }
        CompressionZone=cc1 ;
        bOutput=true ;
        prents.Add (new CheckNote ());
        prents.Add (new CheckNote ());
        AddOutput(string.Format("{0}{1}", StringTable.GetString(242250),language.GetText(4920)));
        StartWidth=FlangeThickness + 2.0 * CompressionZone ;
        Depth1=BearingLimit ;
        str=string.Format (StringTable.GetString(292263) ,FlangeThickness ,CompressionZone ,StartWidth);
        AddOutput(str );
        str=string.Format (StringTable.GetString(287921),Depth1 );
        AddOutput(str );
        CalculatePlateGeometry();
        // Plate overhang on each side of the profile. If CompressionZone exceeds it, the width
        // stops at the plate edge, so beff becomes FlangeThickness + CompressionZone + b3.
        double b3=(PlateDepth - ProfileHeight ) / 2.0 ;
        if (CompressionZone < b3 && b_profiel + 2.0 * CompressionZone < BearingLimit )
        {
                AddOutput(language.GetText(4995));
        }
         else
        {
                AddOutput(language.GetText(4996));
        }
        if (CompressionZone < b3 )
        {
                prents [0].Distance1 =(- ProfileHeight / 2.0 - CompressionZone );
                beff=FlangeThickness + 2.0 * CompressionZone ;
                str=string.Format (StringTable.GetString(288013) ,FlangeThickness ,CompressionZone ,beff );
        }
         else
        {
                prents [0].Distance1 =(- PlateDepth / 2.0 );
                beff=FlangeThickness + CompressionZone + b3 ;
                str=string.Format (StringTable.GetString(288126) ,FlangeThickness ,CompressionZone ,b3 ,beff );
        }
        prents [0].Distance3 =(- ProfileHeight / 2.0 + FlangeThickness + CompressionZone );
        AddOutput(str );
        if (b_profiel + 2.0 * CompressionZone < BearingLimit )
        {
                prents [0].Distance2 =(b_profiel / 2.0 + CompressionZone );
                prents [0].Distance4 =(- prents [0 ].Distance2 );
                leff=b_profiel + 2.0 * CompressionZone ;
                str=string.Format (StringTable.GetString(288262) ,b_profiel ,CompressionZone ,leff );
        }
        else
        {
                prents [0].Distance2 =(BearingLimit / 2.0 );
                prents [0].Distance4 =(- prents [0 ].Distance2 );
                leff=BearingLimit ;
                str=string.Format (StringTable.GetString(288369),leff );
        }
        AddOutput(str );
        // The second note mirrors the first onto the opposite flange.
        prents [1].Distance1 =(- prents [0 ].Distance3 );
        prents [1].Distance3 =(- prents [0 ].Distance1 );
        prents [1].Distance2 =(- prents [0 ].Distance2 );
        prents [1].Distance4 =(- prents [0 ].Distance4 );
        // Under bending only the compressed flange is kept. A positive moment drops the first note
        // and keeps the mirrored one.
        if (typespanningsverdeling == StressDistribution.Bending)
        {
                if (BendingMoment > 0 )
                {
                        prents.RemoveAt (0 );
                }
                else
                {
                        prents.RemoveAt (1 );
                }
        }
        double s=beff * leff ;
        str=string.Format (StringTable.GetString(292372),beff ,leff ,s );
        AddOutput(str );
        AddOutput(StringTable.GetString(242250) + language.GetText(4932));
        double normaalkracht=BondStrength * s ;
        str=string.Format (StringTable.GetString(292489),BondStrength ,s ,normaalkracht /1000.0 );
        AddOutput(str );
        // If the area s is zero, the ratio becomes infinite and fails.
        double uc=CompressionForce / normaalkracht ;
        str=string.Format(StringTable.GetString(292621),
            CompressionForce/1000.0,normaalkracht/1000.0,uc,(uc>1.0?Code.Language.GetText(4506):Code.Language.GetText(4505)));
        UC_DrukBeton=uc ;
        if (uc > 1.0 )
        {
                AddOutput(str , ResultInfo.Fail );
                Res.Warnings.Add(new NamedValue(language.GetText(4923), uc, ResultInfo.Fail));
        }
         else
        {
                AddOutput(str , ResultInfo.Pass );
                Res.Warnings.Add(new NamedValue(language.GetText(4924), uc, ResultInfo.Pass));
        }
        if (bRandeffectenDruk )
        {
                AddOutput(StringTable.GetString(242250) + language.GetText(4925) );
                double ss=CompressionForce / s ;
                double dd=ss / ConcreteDesignStrength ;
                str=string.Format (StringTable.GetString(292748),CompressionForce /1000.0,s ,ss ,(dd>1.0?StringTable.GetString(289563):StringTable.GetString(20528)),ConcreteDesignStrength );
                AddOutput(str );
                double aa=CompressionForce / ConcreteArea ;
                double a3=aa / 5.0 ;
                str=string.Format (StringTable.GetString(292954),CompressionForce /1000.0,ConcreteArea ,aa ,(a3>1.0?StringTable.GetString(289563):StringTable.GetString(20528)),5 );
                AddOutput(str );
                // Taking the minimum means splitting is flagged only when both the design-strength
                // ratio and the ratio against the fixed limit of 5 exceed 1.
                uc=System.Math.Min (dd , a3 );
                UC_Splijten=uc ;
                if (uc > 1.0 )
                {
                        AddOutput(StringTable.GetString(289750) + language.GetText(4926),ResultInfo.Warning );
                        Res.Warnings.Add(new NamedValue(language.GetText(4926), uc, ResultInfo.Warning));
                }
                else
                {
                        AddOutput(StringTable.GetString(289750) + language.GetText(4927) );
                        Res.Warnings.Add(new NamedValue(language.GetText(4927), uc, ResultInfo.Pass));
                }
                if (uc > 1.0 )
                {
                        double qq=12.0 ;
                        // 3000 / 12 = 250, which is below the 360 cap, so q3 is always 250 here.
                        double q3=3.0e3 / qq ;
                        q3=System.Math.Min (q3 , 360 );
                        // Splitting force grows as the loaded width shrinks relative to EndWidth.
                        // With StartWidth 200, EndWidth 400 and 1000 kN, this gives 0.25 * 0.5 *
                        // 1000 = 125 kN.
                        double q4=0.25 * (1 - StartWidth / EndWidth ) * CompressionForce ;
                        str=string.Format (StringTable.GetString(293136) ,StartWidth ,EndWidth ,(CompressionForce /1.0e3 ) ,(q4 /1.0e3 ) );
                        AddOutput(str );
                        double z3=q4 / q3 ;
                        str=string.Format (StringTable.GetString(289963) ,q4 ,q3 ,z3 );
                        AddOutput(str );
                        double w3=0.25 * (1 - Depth1 / Depth2 ) * CompressionForce ;
                        str=string.Format (StringTable.GetString(293342),Depth1 ,Depth2 ,CompressionForce /1.0e3 ,w3 /1.0e3 );
                        AddOutput(str );
                        z3=w3 / q3 ;
                        str=string.Format (StringTable.GetString(290307) ,w3 ,q3 ,z3 );
                        AddOutput(str );
                }
        }
}
}
}
