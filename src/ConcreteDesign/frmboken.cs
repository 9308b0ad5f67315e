using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ConcreteDesign{public partial class ConcreteCoverForm:DevExpress.XtraEditors.XtraForm{
/// <summary>
/// Returns false with both outputs zero when the separator is absent; if only the second number
/// fails to parse, the first output keeps its parsed value.
/// </summary>
public bool TryParseRange(string text,out double from,out double to){from=to=0;int dash=text.IndexOf(StringTable.Get(41084));if(dash==-1){return false;}if(double.TryParse(text.Substring(0,dash),out from)){if(double.TryParse(text.Substring(dash+1),out to)){return true;}}return false;}public List<ReinforcementBar> ParseBarGroups(string text){List<ReinforcementBar> bars=new List<ReinforcementBar>();text=text.Replace(StringTable.Get(3571),"");
// Empty input must return here, because splitting an empty string yields one empty part that would
// otherwise become an amount-only bar of 0.
if(text.Length==0){return bars;}text=text.Replace(StringTable.Get(32131),StringTable.Get(1373));
// Each '+' part takes the first branch whose marker it contains, and a part that does not split
// into exactly two pieces adds nothing. A failed TryParse leaves 0 and still adds a bar. Diameters
// are clamped to 0..41, so 50 becomes 41 and -3 becomes 0.
string[]parts=text.Split(new char[]{'+'});for(int i=0;i<parts.Length;i++){if(parts[i].Contains(StringTable.Get(1373))){string[]countParts=parts[i].Split(new string[]{StringTable.Get(1373)},StringSplitOptions.None);if(countParts.Length==2){int count;bool countParsed=int.TryParse(countParts[0],out count);int diameter;bool diameterParsed=int.TryParse(countParts[1],out diameter);diameter=Math.Min(diameter,41);diameter=Math.Max(diameter,0);bars.Add(new ReinforcementBar(count,diameter));
}}else if(parts[i].Contains(StringTable.Get(41084))){string[]dashParts=parts[i].Split(new string[]{StringTable.Get(41084)},StringSplitOptions.None);if(dashParts.Length==2){int diameter;bool diameterParsed=int.TryParse(dashParts[0],out diameter);double spacing;bool spacingParsed=double.TryParse(dashParts[1],out spacing);diameter=Math.Min(diameter,41);
diameter=Math.Max(diameter,0);bars.Add(new ReinforcementBar(diameter,spacing));}}else if(parts[i].Contains(StringTable.Get(32137))){string[]slashParts=parts[i].Split(new string[]{StringTable.Get(32137)},StringSplitOptions.None);if(slashParts.Length==2){int diameter;double spacing;
// Spacing comes before the diameter here, so the constructor gets double then int, the reverse of
// the dash form.
bool spacingParsed=double.TryParse(slashParts[0],out spacing);bool diameterParsed=int.TryParse(slashParts[1],out diameter);diameter=Math.Min(diameter,41);diameter=Math.Max(diameter,0);bars.Add(new ReinforcementBar(spacing,diameter));}}else{double amount;bool amountParsed=double.TryParse(parts[i],out amount);
// Any other part becomes a plain amount, and text that does not parse gives 0.
bars.Add(new ReinforcementBar(amount));}}return bars;}private string FormatBarGroups(string text){string result="";List<ReinforcementBar> bars=ParseBarGroups(text);
// The separator goes only between groups, never after the last one.
int i=0;while(i<bars.Count){result+=string.Format(StringTable.Get(186372),bars[i].Count,'Ø',bars[i].Diameter);
// The value -99999 stays in the dialog when no case below matches, and then OK stores nothing.
if(i<bars.Count-1){result+=StringTable.Get(41730);}i++;}return result;}private void ShowValueEditor(){if(hoveredHandle==DragHandle.None){return;}inputDialog.Value=-99999;
switch(hoveredHandle){case DragHandle.Width:inputDialog.Value=ConcreteProfile.m_b;break;case DragHandle.Height:inputDialog.Value=ConcreteProfile.m_h;break;case DragHandle.Width1:inputDialog.Value=ConcreteProfile.m_b1;break;case DragHandle.Height1:inputDialog.Value=ConcreteProfile.m_h1;break;case DragHandle.Width2:inputDialog.Value=ConcreteProfile.m_b2;break;case DragHandle.Height2:inputDialog.Value=ConcreteProfile.m_h2;break;case DragHandle.Width3:inputDialog.Value=ConcreteProfile.m_b3;
break;case DragHandle.Height3:inputDialog.Value=ConcreteProfile.m_h3;break;case DragHandle.Width4:
inputDialog.Value=ConcreteProfile.m_b4;break;case DragHandle.Height4:inputDialog.Value=ConcreteProfile.m_h4;
break;case DragHandle.CompressionLayer:inputDialog.Value=ConcreteProfile.m_hDruklaag;break;
case DragHandle.TopSecondSpacing:inputDialog.Value=ConcreteProfile.m_afst_boven2de;break;case DragHandle.BottomSecondSpacing:inputDialog.Value=ConcreteProfile.m_afst_onder2de;break;}
// Width, Height and both spacings need a value above 0, heights and the compression layer accept
// 0, and Width1 to Width4 accept any value. The cast truncates, so 12.7 becomes 12.
if(inputDialog.ShowDialog()==DialogResult.OK){if(inputDialog.Value!=-99999){if(inputDialog.Value>0){switch(hoveredHandle){case DragHandle.Width:ConcreteProfile.m_b=(int)inputDialog.Value;break;
case DragHandle.Height:ConcreteProfile.m_h=(int)inputDialog.Value;break;case DragHandle.TopSecondSpacing:
ConcreteProfile.m_afst_boven2de=(int)inputDialog.Value;break;case DragHandle.BottomSecondSpacing:ConcreteProfile.m_afst_onder2de=(int)inputDialog.Value;break;}}if(inputDialog.Value>=0){switch(hoveredHandle){case DragHandle.Height1:
ConcreteProfile.m_h1=(int)inputDialog.Value;break;case DragHandle.Height2:ConcreteProfile.m_h2=(int)inputDialog.Value;break;
case DragHandle.Height3:ConcreteProfile.m_h3=(int)inputDialog.Value;break;case DragHandle.Height4:
ConcreteProfile.m_h4=(int)inputDialog.Value;break;case DragHandle.CompressionLayer:
ConcreteProfile.m_hDruklaag=(int)inputDialog.Value;break;}}switch(hoveredHandle){case DragHandle.Width1:
ConcreteProfile.m_b1=(int)inputDialog.Value;break;case DragHandle.Width2:ConcreteProfile.m_b2=(int)inputDialog.Value;break;case DragHandle.Width3:
ConcreteProfile.m_b3=(int)inputDialog.Value;break;case DragHandle.Width4:ConcreteProfile.m_b4=(int)inputDialog.Value;break;}
}AppConstants.MainForm.Modified=true;IsDirty=false;coverPicture.Invalidate();}}public void BuildLayers(SectionSolver section){List<ReinforcementBar> bars;
// Levels are measured downward from the top face at 0. For a beam with c_boven 25 and a stirrup of
// 8, topLevel is -33.
double height=ConcreteProfile.m_h;double stirrupDiameter=ConcreteProfile.m_bgldiam;List<BarGroupEntry> entries=new List<BarGroupEntry>();double topLevel=0;double bottomLevel=0;if(section.Mode==CoverMode.Slab){if(ConcreteProfile.m_laag_hoofdwapening_boven==1){topLevel=-ConcreteProfile.m_c_boven;}else{topLevel=-ConcreteProfile.m_c_boven-ConcreteProfile.m_diameter_verdeelwapening_boven;
}if(ConcreteProfile.m_laag_hoofdwapening_onder==1){bottomLevel=-height+ConcreteProfile.m_c_onder;}else{bottomLevel=-height+ConcreteProfile.m_c_onder+ConcreteProfile.m_diameter_verdeelwapening_onder;}}
else{topLevel=-ConcreteProfile.m_c_boven-stirrupDiameter;bottomLevel=-height+ConcreteProfile.m_c_onder+stirrupDiameter;}entries.Add(new BarGroupEntry(ConcreteProfile.m_wap_boven,topLevel,BarPosition.Top,BarKind.Main));
entries.Add(new BarGroupEntry(ConcreteProfile.m_wap_onder,bottomLevel,BarPosition.Bottom,BarKind.Main));
// The second top layer sits half the largest main diameter plus the spacing lower: -30 - 16/2 - 25
// = -63.
if(ConcreteProfile.m_bwap_boven2de){bars=ParseBarGroups(ConcreteProfile.m_wap_boven);double maxTopDiameter=0;for(int i=0;i<bars.Count;i++){maxTopDiameter=Math.Max(maxTopDiameter,(double)bars[i].Diameter);
}entries.Add(new BarGroupEntry(ConcreteProfile.m_wap_boven2de,topLevel-maxTopDiameter/2-ConcreteProfile.m_afst_boven2de,BarPosition.Top,BarKind.Second));
}if(ConcreteProfile.m_bwap_onder2de){bars=ParseBarGroups(ConcreteProfile.m_wap_onder);double maxBottomDiameter=0;for(int i=0;i<bars.Count;i++){maxBottomDiameter=Math.Max(maxBottomDiameter,(double)bars[i].Diameter);
}entries.Add(new BarGroupEntry(ConcreteProfile.m_wap_onder2de,bottomLevel+maxBottomDiameter/2+ConcreteProfile.m_afst_onder2de,BarPosition.Bottom,BarKind.Second));
}BuildLayers(section,entries);}public double GetContourLimit(double level){ContourOffsetter offsetter=new ContourOffsetter();
double limit;double second;double third;int result=offsetter.FindLimits(profileData.Contour,profileData.n_Contour,level,out limit,out second,out third);return limit;}}}
