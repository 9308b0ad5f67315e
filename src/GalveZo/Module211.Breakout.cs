using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using DevExpress.XtraEditors;

using GalveZo;
using ConcreteDesign;

namespace GalveZo
{
    public partial class Module211 : ISerializable
    {
        /// <summary>
        /// Side blow-out check for one edge. Every call appends notes and exactly one warning to
        /// Res.Warnings.
        /// </summary>
        private void CheckEdgeBreakout(EdgeSide ZijKant)
        {
            double C1; ; //c1 distance to free edge

            // Any other edge value leaves C1 at 0.
            if (ZijKant == EdgeSide.Fourth) C1 = ZijdelingsUitbreken_C1_Boven;
            else if (ZijKant == EdgeSide.Third) C1 = ZijdelingsUitbreken_C1_Onder;
            else if (ZijKant == EdgeSide.Second) C1 = ZijdelingsUitbreken_C1_Rechts;
            else if (ZijKant == EdgeSide.First) C1 = ZijdelingsUitbreken_C1_Links;
            else C1 = 0;

            // Example: C1 = 100, AnchorArea = 400 and CubeStrength = 25 give 8 x 100 x 20 x 5 =
            // 80000. The notes show it divided by 1000.
            double N0Rk = 8 * C1 * Math.Sqrt(AnchorArea) * Math.Sqrt(m_Beton.CubeStrength);

            { str = string.Format(StringTable.T(587), C1, AnchorArea, m_Beton.CubeStrength, N0Rk / 1000); Note(str); }

            // Example: C1 = 100 gives 400 x 400 = 160000. This divides VRk, so C1 must be above 0.
            double A0c = Math.Pow(4*C1, 2);

            { str = string.Format(StringTable.T(588), C1, A0c); Note(str); }

            // Must run before VRk is formed, because it sets AreaNb for this edge.
            CalculateEdgeProjectedArea(ZijKant);

            // 99999 stands for no neighbouring edge. ssac then works out far above 1 and the cap
            // brings it to 1, and the note below is skipped only for this exact value.
            double s = 99999;
            double sX = 0;
            int m = 1; //m = 1 when s2 >= 4 x c1, otherwise m = 2
            int k = 1;
            // Only the First and Second edges look at anchor spacing. Anchors closer than 4 x C1
            // act together (m = k = 2); otherwise each is taken alone.
            if (ZijKant == EdgeSide.First || ZijKant == EdgeSide.Second)
            {
                sX = AnchorSpacing;

                if (sX < (4 * C1))
                {
                    m = 2;
                    k = 2;
                }
                else
                {
                    m = 1;
                    k = 1;
                }

                //evenwijdig met zijkant kolom, s1;s6
                if (bOnder) s = Math.Min(BearingEdge1 + DistanceToSecondRow, s);
                if (bBoven) s = Math.Min(BearingEdge2 + DistanceToSecondRow, s);
            }
            else if (ZijKant == EdgeSide.Fourth || ZijKant == EdgeSide.Third)
            {
                m = 1;
                k = 1;

                //evenwijdig met zijkant kolom, s1;s6
                if (bLinks) s = Math.Min(LeftEdgeDistance + DistanceToSecondRow, s);
                if (bRechts) s = Math.Min(RightEdgeDistance + DistanceToSecondRow, s);
            }

            // Example: s = 150 and C1 = 300 give 0.7 + 0.15 = 0.85. Any s of C1 or more reaches
            // the cap of 1.
            double ssac = 0.7 + 0.3 * s / C1;
            ssac = Math.Min(ssac, 1);

            if (s != 99999)
            {
                { str = string.Format(StringTable.T(589), s, C1, ssac); Note(str); }
            }
            // With m = 1 this term is 1 whatever sX is, which is why sX can stay 0 for the Third
            // and Fourth edges.
            double m6 = Math.Sqrt(m) + (1-Math.Sqrt(m))* sX / (4 * C1); 
            m6 = Math.Max(m6, 1);

            if (m == 2)
            {
                { str = string.Format(StringTable.T(590), m, sX, C1, m6); Note(str); }
            }
            
            double ssreA = 1;
            // The factor is 1 when bGescheurd is true and 1.4 otherwise.
            double ssreB = bGescheurd ? 1 : 1.4;

            double VRk = AreaNb / A0c * N0Rk * ssac * m6 * ssreA * ssreB / ConcreteDesignCodeInstance.GammaConcrete;
            { str = string.Format(StringTable.T(591)); Note(""); Note(str); }
            { str = string.Format(StringTable.T(592), N0Rk / 1000, AreaNb, A0c, ssac, m6, ssreA, ssreB, ConcreteDesignCodeInstance.GammaConcrete, VRk / 1000); Note(""); Note(str); }

            double wzi;
            // With k = 1 half the tension is checked against VRk, with k = 2 the full tension.
            // Example: T = 100000, VRk = 80000 and k = 1 give wzi = 0.625.
            if (k == 1)
            {
                //0.5 x T <= VRk
                wzi = 0.5 * TensionForce / VRk;
                { str = string.Format(StringTable.T(593), TensionForce/1000, VRk / 1000, wzi, ((wzi > 1) ? Code.Messages.err(4506) : Code.Messages.err(4505))); }
            }
            else
            {
                wzi = TensionForce / VRk;
                { str = string.Format(StringTable.T(594), TensionForce/1000, VRk / 1000, wzi, ((wzi > 1) ? Code.Messages.err(4506) : Code.Messages.err(4505))); }
            }

            // Keeps the largest utilisation over every edge checked, so a call can raise it but
            // never lower it.
            UC_ZijdelingsUitbreken = Math.Max(UC_ZijdelingsUitbreken, wzi);

            // A utilisation of exactly 1 still passes.
            if (wzi > 1)
            {
                Note(str, ResultInfo.Fail);
                this.Res.Warnings.Add(new NamedValue(language.err(4961), wzi, ResultInfo.Fail));
            }
            else
            {
                Note(str, ResultInfo.Pass);
                this.Res.Warnings.Add(new NamedValue(language.err(4962), wzi, ResultInfo.Pass));
            }


        }
        /// <summary>
        /// Builds AreaN as the product of two widths, one across AyP and one across Ax. Each outer
        /// part is cut to the free-edge distance when that is below hmax, and each inner part is
        /// capped at N0Rksmax. RefAreaN is the uncut square of side 2 x hmax.
        /// </summary>
        private void CalculateConeProjectedArea()
        {
            double N0Rksmax = 0; //kegeluitbreken trekkracht maximum
            double hmax = 0;

            // For any other anchor type both limits stay 0, so every term falls to 0 and AreaN and
            // RefAreaN both end at 0.
            if (AnkerType == AnchorType.Hooked || AnkerType == AnchorType.Straight)
            {
                // Example: EffectiveDepth = 200 gives N0Rksmax = 600 and hmax = 300, so RefAreaN =
                // 4 x 300 x 300 = 360000.
                N0Rksmax = 3 * EffectiveDepth;
                hmax = 1.5 * EffectiveDepth;

                { str = string.Format(StringTable.T(595), EffectiveDepth, N0Rksmax); Note(str); }
                { str = string.Format(StringTable.T(596), EffectiveDepth, hmax); Note(str); }
            }
            else if (AnkerType == AnchorType.Looped || AnkerType == AnchorType.Headed)
            {
                N0Rksmax = 2 * EffectiveDepth;
                hmax = 1 * EffectiveDepth;

                { str = string.Format(StringTable.T(597), EffectiveDepth, N0Rksmax); Note(str); }
                { str = string.Format(StringTable.T(598), EffectiveDepth, hmax); Note(str); }
            }

            double Ax = AnchorSpacing;
            // Example: PlateDepth = 500 and DistanceToFirstRow = 50 give AyP = 400.
            double AyP = (PlateDepth - 2 * DistanceToFirstRow); //vanaf buitenkant kolomprofiel
            double AreaEfectief = 0;
            double PrecintWidth = DistanceToFirstRow;

            string str1 = "";
            string str2 = "";

            CheckNote rect = new CheckNote();
            rect.IsGoverning = true;

            // If typespanningsverdeling is neither value, only the Ax direction is summed and
            // AreaEfectief stays 0, so AreaN ends at 0.
            if (typespanningsverdeling == StressDistribution.Bending)
            {
                // The sign of DesignMoment picks the row in tension. For a positive moment the
                // left part is cut near the row and the right part reaches across AyP; for a zero
                // or negative moment it is mirrored.
                if (DesignMoment > 0)
                {
                    if (bLinks && LeftEdgeDistance + PrecintWidth < hmax)
                    {
                        rect.Distance1 = -AyP / 2 - LeftEdgeDistance - PrecintWidth;
                        str1 += StringTable.T(599);
                        str2 += string.Format(StringTable.T(600), LeftEdgeDistance, PrecintWidth);
                        AreaEfectief += LeftEdgeDistance + PrecintWidth;
                    }
                    else
                    {
                        rect.Distance1 = -AyP / 2 - hmax;
                        str1 += StringTable.T(601);
                        str2 += string.Format(StringTable.T(602), hmax);
                        AreaEfectief += hmax;
                    }

                    // Level3 adds LeftRowSpacing only under a positive moment, and Level4 adds
                    // RightRowSpacing only under a zero or negative one, each capped at N0Rksmax.
                    if (ConfigType == ConfigurationType.Level3) //watertafel 2 lijn
                    {
                        if (LeftRowSpacing < N0Rksmax)
                        {
                            str1 += StringTable.T(603);
                            str2 += string.Format(StringTable.T(604), LeftRowSpacing);
                            AreaEfectief += LeftRowSpacing;
                        }
                        else
                        {
                            str1 += StringTable.T(605);
                            str2 += string.Format(StringTable.T(604), N0Rksmax);
                            AreaEfectief += N0Rksmax;
                        }
                    }

                    if (bRechts && AyP + PrecintWidth + RightEdgeDistance < hmax)
                    {
                        rect.Distance3 = -AyP / 2 + AyP + PrecintWidth + RightEdgeDistance;
                        str1 += StringTable.T(606);
                        str2 += string.Format(StringTable.T(607), AyP, PrecintWidth, RightEdgeDistance);
                        AreaEfectief += AyP + RightEdgeDistance + PrecintWidth;
                    }
                    else
                    {
                        rect.Distance3 = -AyP / 2 + hmax;
                        str1 += StringTable.T(608);
                        str2 += string.Format(StringTable.T(604), hmax);
                        AreaEfectief += hmax;
                    }
                }
                else
                {
                    if (bLinks && LeftEdgeDistance + PrecintWidth + AyP < hmax)
                    {
                        rect.Distance1 = AyP / 2 - AyP - LeftEdgeDistance - PrecintWidth;
                        str1 += StringTable.T(609);
                        str2 += string.Format(StringTable.T(610), LeftEdgeDistance, PrecintWidth, AyP);
                        AreaEfectief += LeftEdgeDistance + PrecintWidth + AyP;
                    }
                    else
                    {
                        rect.Distance1 = AyP / 2 - hmax;
                        str1 += StringTable.T(601);
                        str2 += string.Format(StringTable.T(602), hmax);
                        AreaEfectief += hmax;
                    }

                    if (ConfigType == ConfigurationType.Level4) //watertafel 2 lijn
                    {
                        if (RightRowSpacing < N0Rksmax)
                        {
                            str1 += StringTable.T(611);
                            str2 += string.Format(StringTable.T(604), RightRowSpacing);
                            AreaEfectief += RightRowSpacing;
                        }
                        else
                        {
                            str1 += StringTable.T(605);
                            str2 += string.Format(StringTable.T(604), N0Rksmax);
                            AreaEfectief += N0Rksmax;
                        }
                    }

                    if (bRechts && PrecintWidth + RightEdgeDistance < hmax)
                    {
                        rect.Distance3 = AyP / 2 + RightEdgeDistance + PrecintWidth;
                        str1 += StringTable.T(612);
                        str2 += string.Format(StringTable.T(613), PrecintWidth, RightEdgeDistance);
                        AreaEfectief += RightEdgeDistance + PrecintWidth;
                    }
                    else
                    {
                        rect.Distance3 = AyP / 2 + hmax;
                        str1 += StringTable.T(608);
                        str2 += string.Format(StringTable.T(604), hmax);
                        AreaEfectief += hmax;
                    }
                }
            }
            else if (typespanningsverdeling == StressDistribution.Tension)
            {
                if (bLinks && (LeftEdgeDistance + PrecintWidth) < hmax)
                {
                    rect.Distance1 = -AyP / 2 - LeftEdgeDistance - PrecintWidth;
                    str1 += StringTable.T(599);
                    str2 += string.Format(StringTable.T(600), LeftEdgeDistance, PrecintWidth);
                    AreaEfectief += LeftEdgeDistance + PrecintWidth;
                }
                else
                {
                    rect.Distance1 = -AyP / 2 - hmax;
                    str1 += StringTable.T(601);
                    str2 += string.Format(StringTable.T(602), hmax);
                    AreaEfectief += hmax;
                }

                // In pure tension both rows lie in the cone, so the full AyP is the middle part,
                // capped at N0Rksmax.
                if (AyP < N0Rksmax)
                {
                    str1 += StringTable.T(615);
                    str2 += string.Format(StringTable.T(604), AyP);
                    AreaEfectief += AyP;
                }
                else
                {
                    str1 += StringTable.T(605);
                    str2 += string.Format(StringTable.T(604), N0Rksmax);
                    AreaEfectief += N0Rksmax;
                }

                if (bRechts && PrecintWidth + RightEdgeDistance < hmax)
                {
                    rect.Distance3 = AyP / 2 + RightEdgeDistance + PrecintWidth;
                    str1 += StringTable.T(612);
                    str2 += string.Format(StringTable.T(613), PrecintWidth, RightEdgeDistance);
                    AreaEfectief += RightEdgeDistance + PrecintWidth;
                }
                else
                {
                    rect.Distance3 = AyP / 2 + hmax;
                    str1 += StringTable.T(608);
                    str2 += string.Format(StringTable.T(604), hmax);
                    AreaEfectief += hmax;
                }
            }

            
            double AreaEfectief1 = 0;
            // The Ax direction measures from the second row, so the width is switched before this
            // block.
            PrecintWidth = DistanceToSecondRow;

            string str3 = "";
            string str4 = "";

            if (bOnder && BearingEdge1 + PrecintWidth < hmax)
            {
                rect.Distance2 = Ax / 2 + BearingEdge1 + PrecintWidth;
                str3 += StringTable.T(616);
                str4 += string.Format(StringTable.T(600), BearingEdge1, PrecintWidth);
                AreaEfectief1 += BearingEdge1 + PrecintWidth;
            }
            else
            {
                rect.Distance2 = Ax / 2 + hmax;
                str3 += StringTable.T(601);
                str4 += string.Format(StringTable.T(602), hmax);
                AreaEfectief1 += hmax;
            }

            if (Ax < N0Rksmax)
            {
                str3 += StringTable.T(617);
                str4 += string.Format(StringTable.T(604), Ax);
                AreaEfectief1 += Ax;
            }
            else
            {
                str3 += StringTable.T(605);
                str4 += string.Format(StringTable.T(604), N0Rksmax);
                AreaEfectief1 += N0Rksmax;
            }

            if (bBoven && BearingEdge2 + PrecintWidth < hmax)
            {
                rect.Distance4 = -Ax / 2 - BearingEdge2 - PrecintWidth;
                str3 += StringTable.T(618);
                str4 += string.Format(StringTable.T(613), PrecintWidth, BearingEdge2);
                AreaEfectief1 += BearingEdge2 + PrecintWidth;
            }
            else
            {
                rect.Distance4 = -Ax / 2 - hmax;
                str3 += StringTable.T(608);
                str4 += string.Format(StringTable.T(604), hmax);
                AreaEfectief1 += hmax;
            }

            // Example: AyP = 400 and Ax = 200 with no near edges and hmax = 300 give (300 + 400 +
            // 300) x (300 + 200 + 300) = 800000.
            AreaN = AreaEfectief * AreaEfectief1;

            { str = string.Format(StringTable.T(619), str3, str1); Note(str); }
            { str = string.Format(StringTable.T(620), str4, str2, AreaN); Note(str); }

            RefAreaN = 4 * hmax * hmax;

            { str = string.Format(StringTable.T(621), hmax, RefAreaN); Note(str); }

        }

        /// <summary>
        /// Builds AreaNb for one edge with s = C1 of that edge. It multiplies the width along the
        /// edge by the depth into the concrete, with each side capped at 2 x s.
        /// </summary>
        private void CalculateEdgeProjectedArea(EdgeSide ZijKant)
        {
            double Ax = AnchorSpacing;
            double AreaEfectief = 0;

            double PrecintWidth = DistanceToFirstRow;

            string str1 = "";
            string str2 = "";

            double s = 0;

            if (ZijKant == EdgeSide.First || ZijKant == EdgeSide.Second)
            {
                s = (ZijKant == EdgeSide.First) ? ZijdelingsUitbreken_C1_Links : ZijdelingsUitbreken_C1_Rechts;

                if (bOnder && BearingEdge1 + DistanceToSecondRow < 2 * s)
                {
                    PrecintWidth = BearingEdge1 + DistanceToSecondRow;
                    str1 += StringTable.T(622);
                    str2 += string.Format(StringTable.T(602), PrecintWidth);
                    AreaEfectief += PrecintWidth;
                }
                else
                {
                    str1 += StringTable.T(623);
                    str2 += string.Format(StringTable.T(624), s);
                    AreaEfectief += 2 * s;
                }

                // Only the First and Second edges have a middle part, Ax capped at 4 x s. For the
                // Third and Fourth edges the width is just the two side parts.
                if (Ax < 4 * s)
                {
                    double m = Ax;
                    str1 += StringTable.T(625);
                    str2 += string.Format(StringTable.T(604), m);
                    AreaEfectief += m;
                }
                else
                {
                    str1 += StringTable.T(626);
                    str2 += string.Format(StringTable.T(627), s);
                    AreaEfectief += 4 * s;
                }

                if (bBoven && BearingEdge2 + DistanceToSecondRow < 2 * s)
                {
                    PrecintWidth = BearingEdge2 + DistanceToSecondRow;
                    str1 += StringTable.T(628);
                    str2 += string.Format(StringTable.T(604), PrecintWidth);
                    AreaEfectief += PrecintWidth;
                }
                else
                {
                    str1 += StringTable.T(629);
                    str2 += string.Format(StringTable.T(627), s);
                    AreaEfectief += 2 * s;
                }
            }
            else if (ZijKant == EdgeSide.Fourth || ZijKant == EdgeSide.Third)
            {
                s = (ZijKant == EdgeSide.Fourth) ? ZijdelingsUitbreken_C1_Boven : ZijdelingsUitbreken_C1_Onder;

                if (bLinks && LeftEdgeDistance + DistanceToFirstRow < 2 * s)
                {
                    PrecintWidth = LeftEdgeDistance + DistanceToFirstRow;
                    str1 += StringTable.T(622);
                    str2 += string.Format(StringTable.T(602), PrecintWidth);
                    AreaEfectief += PrecintWidth;
                }
                else
                {
                    str1 += StringTable.T(623);
                    str2 += string.Format(StringTable.T(624), s);
                    AreaEfectief += 2 * s;
                }

                if (bRechts && RightEdgeDistance + DistanceToFirstRow < 2 * s)
                {
                    PrecintWidth = RightEdgeDistance + DistanceToFirstRow;
                    str1 += StringTable.T(628);
                    str2 += string.Format(StringTable.T(604), PrecintWidth);
                    AreaEfectief += PrecintWidth;
                }
                else
                {
                    str1 += StringTable.T(629);
                    str2 += string.Format(StringTable.T(627), s);
                    AreaEfectief += 2 * s;
                }
            }

            double AreaEfectief1 = 0;
            string str3;
            string str4;
            {
                str3 = StringTable.T(623);
                str4 = string.Format(StringTable.T(624), s);
                AreaEfectief1 = 2 * s;
            }
            // This is the concrete below the anchor depth. Example: ConcreteThickness = 600 and
            // EffectiveDepth = 400 give 200, which is below 2 x s for s = 150, so AreaEfectief1 =
            // 300 + 200 = 500.
            PrecintWidth = ConcreteThickness - EffectiveDepth;
            if (PrecintWidth < 2 * s)
            {
                str3 += StringTable.T(630);
                str4 += string.Format(StringTable.T(604), PrecintWidth);
                AreaEfectief1 += PrecintWidth;
            }
            else
            {
                str3 += StringTable.T(629);
                str4 += string.Format(StringTable.T(627), s);
                AreaEfectief1 += 2 * s;
            }


            // Example: s = 150 and Ax = 300 with no near edges give (300 + 300 + 300) x 500 =
            // 450000, compared with A0c = 600 x 600 = 360000 in the check.
            AreaNb = AreaEfectief * AreaEfectief1;

            { str = string.Format(StringTable.T(631), str3, str1); Note(str); }
            { str = string.Format(StringTable.T(620), str4, str2, AreaNb); Note(str); }
        }

        private void PrepareShearCheck()
        {

            CompressionForce = AxialForce;

            CalculateShearCapacity(aantal_bouten_op_afschuiving);
        }
    }
}
