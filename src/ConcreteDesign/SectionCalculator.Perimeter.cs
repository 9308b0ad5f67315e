using System.Collections.Generic;
using EN1992Library;

namespace ConcreteDesign
{
	public partial class SectionCalculator
	{
		/// <summary>
		/// Returns the governing length for the section's Kind and Fixity, usually the smaller of
		/// two candidates, and writes the chosen step into the check report. A Kind not listed
		/// returns 0 and writes nothing.
		/// </summary>
		public double CalculateLength(SectionCalculator.Section section, EN1992_CalcCheck check)
		{
			string text = "";
			double length = 0.0f;
			double width = section.Width2;
			double depth = section.Depth;
			// Any nonzero mode adds cover on both faces. For example, Width2 300 with
			// SideThickness 25 gives width 350.
			if (section.ExtraCoverMode != 0)
			{
				width = section.Width2 + 2f * section.SideThickness;
				depth = section.Depth + 2f * section.CapThickness;
			}
			if (section.Fixity == SectionCalculator.ArcMode.On)
			{
				depth = width;
			}
			double offset = this.ComputeCentroidOffset(section);
			switch (section.Kind)
			{
			case SectionCalculator.OutlineKind.Station00:
				// This path writes no report text; the length comes only from the reinforcement
				// points.
				if (section.Fixity == 0)
				{
					List<ContourPoint> points = null;
					if (section.ExtraCoverMode == 0)
					{
						this.GetReinforcement(section, false, out points);
					}
					else
					{
						this.GetReinforcement(section, true, out points);
					}
					length = this.GetLayerDepth(points);
				}
				else
				{
					// The perimeter uses Width2 without the added cover, even when ExtraCoverMode
					// is set.
					double diameter = section.Width2;
					length = 3.1415926535897931 * diameter;
					text = string.Format(ResourceText.GetFormat(129388), diameter, length);
					check.AddText(text);
				}
				break;
			case SectionCalculator.OutlineKind.Station01:
			case SectionCalculator.OutlineKind.Station02:
			case SectionCalculator.OutlineKind.Station03:
			case SectionCalculator.OutlineKind.Station04:
			case SectionCalculator.OutlineKind.Station13:
			case SectionCalculator.OutlineKind.Station14:
				if (section.Fixity == 0)
				{
					// On a tie the second candidate is used. For example, depth 500, offset 40 and
					// width 300 give 620 against 1100, so 620 is used.
					if (depth + 3f * offset < depth + 2f * width)
					{
						length = depth + 3f * offset;
						text = string.Format(ResourceText.GetFormat(129459), depth, offset, length);
					}
					else
					{
						length = depth + 2f * width;
						text = string.Format(ResourceText.GetFormat(129558), depth, width, length);
					}
				}
				else
				{
					double diameter = section.Width2;
					if (depth + 3f * offset < 3.1415926535897931 * diameter)
					{
						length = depth + 3f * offset;
						text = string.Format(ResourceText.GetFormat(129459), depth, offset, length);
					}
					else
					{
						length = 3.1415926535897931 * diameter;
						text = string.Format(ResourceText.GetFormat(129388), diameter, length);
					}
				}
				check.AddText(text);
				break;
			case SectionCalculator.OutlineKind.Station05:
			case SectionCalculator.OutlineKind.Station06:
			case SectionCalculator.OutlineKind.Station07:
			case SectionCalculator.OutlineKind.Station08:
			case SectionCalculator.OutlineKind.Station09:
			case SectionCalculator.OutlineKind.Station10:
			case SectionCalculator.OutlineKind.Station11:
			case SectionCalculator.OutlineKind.Station12:
			case SectionCalculator.OutlineKind.Station15:
				if (section.Fixity == 0)
				{
					// For example, offset 200, width 300 and depth 500 give 600 against 800, so
					// 600 is used.
					if (3f * offset < width + depth)
					{
						length = 3f * offset;
						text = string.Format(ResourceText.GetFormat(129663), offset, length);
					}
					else
					{
						length = width + depth;
						text = string.Format(ResourceText.GetFormat(129732), width, depth, length);
					}
				}
				else
				{
					double diameter = section.Width2;
					if (3f * offset < 3.1415926535897931 * diameter)
					{
						length = 3f * offset;
						text = string.Format(ResourceText.GetFormat(129663), offset, length);
					}
					else
					{
						length = 3.1415926535897931 * diameter;
						text = string.Format(ResourceText.GetFormat(129388), diameter, length);
					}
				}
				check.AddText(text);
				break;
			}
			return length;
		}

		public void GetReinforcement(SectionCalculator.Section section, bool withCover, out List<ContourPoint> points)
		{
			this.BuildOutline(section, withCover, -1.0, true, out points);
		}

		/// <summary>
		/// Differs from GetReinforcement only in passing false to BuildOutline.
		/// </summary>
		public void FillReinforcement(SectionCalculator.Section section, bool withCover, out List<ContourPoint> points)
		{
			this.BuildOutline(section, withCover, -1.0, false, out points);
		}
	}
}
