using System;

namespace ConcreteDesign
{
	public partial class SectionCalculator
	{
		/// <summary>
		/// Adjusts mode by level and strength for the category, subtracts one per reduction flag,
		/// and clamps the result at zero.
		/// </summary>
		public SectionCalculator.CrackMode AdjustGrade(SectionCalculator.CrackMode mode, SectionCalculator.Category2 category, string grade, int level, bool firstReduction, bool secondReduction)
		{
			SectionCalculator.CrackMode result = mode;
			// Folding must come first: the later switches list only Size00 to Size10, so Size11 to
			// Size17 would otherwise get no adjustment.
			switch (category) {
			case SectionCalculator.Category2.Size11:
			case SectionCalculator.Category2.Size15:
				category = SectionCalculator.Category2.Size08;
				break;
			case SectionCalculator.Category2.Size12:
			case SectionCalculator.Category2.Size16:
				category = SectionCalculator.Category2.Size09;
				break;
			case SectionCalculator.Category2.Size13:
			case SectionCalculator.Category2.Size14:
			case SectionCalculator.Category2.Size17:
				category = SectionCalculator.Category2.Size10;
				break;
			}
			// The thresholds are exclusive, so level 100 adds 2, not 3, and categories outside
			// Size00 to Size10 gain nothing.
			if (level >= 100) {
				switch (category) {
				case SectionCalculator.Category2.Size00:
				case SectionCalculator.Category2.Size01:
				case SectionCalculator.Category2.Size02:
				case SectionCalculator.Category2.Size03:
				case SectionCalculator.Category2.Size04:
				case SectionCalculator.Category2.Size05:
				case SectionCalculator.Category2.Size06:
				case SectionCalculator.Category2.Size07:
				case SectionCalculator.Category2.Size08:
				case SectionCalculator.Category2.Size09:
				case SectionCalculator.Category2.Size10:
					result += 2;
					break;
				default:
					break;
				}
			}
			else if (level >= 75) {
				switch (category) {
				case SectionCalculator.Category2.Size00:
				case SectionCalculator.Category2.Size01:
				case SectionCalculator.Category2.Size02:
				case SectionCalculator.Category2.Size03:
				case SectionCalculator.Category2.Size04:
				case SectionCalculator.Category2.Size05:
				case SectionCalculator.Category2.Size06:
				case SectionCalculator.Category2.Size07:
				case SectionCalculator.Category2.Size08:
				case SectionCalculator.Category2.Size09:
				case SectionCalculator.Category2.Size10:
					result += 1;
					break;
				default:
					break;
				}
			}
			double strength, otherStrength;
			this.ParseGrade(grade, out strength, out otherStrength);
			// Only the first parsed strength sets the threshold: 28, 35 or 40, depending on
			// category.
			switch (category) {
			case SectionCalculator.Category2.Size01:
			case SectionCalculator.Category2.Size00:
				if (strength >= 28) {
					result -= 1;
				}
				break;
			case SectionCalculator.Category2.Size02:
			case SectionCalculator.Category2.Size03:
				if (strength >= 35) {
					result -= 1;
				}
				break;
			case SectionCalculator.Category2.Size04:
			case SectionCalculator.Category2.Size05:
			case SectionCalculator.Category2.Size06:
			case SectionCalculator.Category2.Size07:
			case SectionCalculator.Category2.Size08:
			case SectionCalculator.Category2.Size09:
			case SectionCalculator.Category2.Size10:
				if (strength >= 40) {
					result -= 1;
				}
				break;
			default:
				break;
			}
			if (firstReduction) {
				result -= 1;
			}
			if (secondReduction) {
				result -= 1;
			}
			// Enum arithmetic can go negative. For example, mode 0 with Size12 and level 100 gives
			// +2, then strength 40 and both reductions subtract 3, so -1 clamps to 0.
			return (SectionCalculator.CrackMode)Math.Max((int)result, 0);
		}
	}
}
