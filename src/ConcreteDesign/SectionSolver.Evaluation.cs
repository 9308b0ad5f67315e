using System;

namespace ConcreteDesign
{
	public partial class SectionSolver
	{
		/// <summary>
		/// Picks the outermost bar group on the chosen face, derives its size-weighted mean bar
		/// size and largest bar gap, and limits the spacing. It records four face-specific results
		/// and returns the critical value for the looked-up depth.
		/// </summary>
		public double ComputeBoundary(SectionSolver.BendingDirection kind, double primarySpan, double secondarySpan, SectionCalculator.Category2 category)
		{
			int groupId = 1;
			double extremeLevel;
			double clearDistance = 0.0;
			double offset, segmentLevel;
			if (kind == BendingDirection.Bottom)
			{
				// Sentinels so the first sample or segment always replaces them. Levels beyond
				// plus or minus 999999 would never be picked.
				extremeLevel = 999999.0;
				segmentLevel = 999999.0;
				offset = CentroidX2 - LowerBound;
			}
			else
			{
				extremeLevel = -999999.0;
				segmentLevel = -999999.0;
				offset = EndX - CentroidX2;
			}
			double strainLimit, bondLimit;
			StressStrainMaterial stressStrainMaterial = null;
			double sizeSum, sizeSquareSum, meanSize;
			SectionCalculator.Reinforcement reinforcement = null;
			double maxGap;
			SectionCalculator.SectionData section;
			double spacing, ratio, coverFactor, depth, stressFactor, span, tensileStrength, width;
			for (int iteration = 0; iteration < Samples.Count; iteration++)
			{
				if (Samples[iteration].ReferenceLevel < extremeLevel && kind == BendingDirection.Bottom)
				{
					extremeLevel = Samples[iteration].ReferenceLevel;
					groupId = Samples[iteration].GroupId;
					clearDistance = EndX - extremeLevel;
				}
				else if (Samples[iteration].ReferenceLevel > extremeLevel && kind == BendingDirection.Top)
				{
					extremeLevel = Samples[iteration].ReferenceLevel;
					groupId = Samples[iteration].GroupId;
					clearDistance = extremeLevel - LowerBound;
				}
			}
			// The span ratio is capped at 2, so 6.0 / 2.0 = 3 becomes 2. A zero secondary span
			// with a positive primary gives infinity, which is also capped to 2.
			ratio = Math.Min(primarySpan / secondarySpan, 2.0);
			coverFactor = Context.GetCoverFactor(category) * ratio;
			stressStrainMaterial = null;
			// Old results and messages are cleared before the AddResult calls below, so only this
			// face's values remain.
			ResetResults(CurveStyle.Standard);
			ClearMessages();
			sizeSum = 0.0;
			sizeSquareSum = 0.0;

			for (int iteration = 0; iteration < Samples.Count; iteration++)
			{
				if (groupId == Samples[iteration].GroupId)
				{
					// When several samples share the group, the last one's reinforcement and
					// stressStrainMaterial are kept.
					reinforcement = (SectionCalculator.Reinforcement)Samples[iteration].Item;
					stressStrainMaterial = Samples[iteration].StressStrainMaterial;
					sizeSum += Samples[iteration].Size;
					sizeSquareSum += Math.Pow(Samples[iteration].Size, 2);
				}
			}
			if (sizeSum > 0.0)
			{
				// Sum of squares over sum weights toward larger bars: sizes 12 and 20 give (144 +
				// 400) / 32 = 17. An empty group gives 0.
				meanSize = sizeSquareSum / sizeSum;
			}
			else
			{
				meanSize = 0.0;
			}
			maxGap = 0.0;
			// Only neighbours that are both in the group count, so the gap depends on Samples
			// being ordered by position.
			for (int iteration = 0; iteration < Samples.Count - 1; iteration++)
			{
				if (groupId == Samples[iteration].GroupId)
				{
					if (groupId == Samples[iteration + 1].GroupId)
					{
						maxGap = Math.Max(maxGap, Math.Abs(Samples[iteration].Position - Samples[iteration + 1].Position));
					}
				}
			}
			// Default when no segment beats the sentinel. Segments must not be empty.
			section = (SectionCalculator.SectionData)Segments[0].Item;
			for (int iteration = 0; iteration < Segments.Count; iteration++)
			{
				if (Segments[iteration].MinLevel < segmentLevel && kind == BendingDirection.Bottom)
				{
					segmentLevel = Segments[iteration].MinLevel;
					section = (SectionCalculator.SectionData)Segments[iteration].Item;
				}
				else
				{
					if (Segments[iteration].MaxLevel > segmentLevel && kind == BendingDirection.Top)
					{
						segmentLevel = Segments[iteration].MaxLevel;
						section = (SectionCalculator.SectionData)Segments[iteration].Item;
					}
				}
			}
			tensileStrength = section.MeanTensileStrength;
			stressFactor = 0.4;
			span = EndX - LowerBound;
			strainLimit = Context.ComputeEffectiveStrain(tensileStrength, stressFactor, offset, span, clearDistance, meanSize, coverFactor);
			bondLimit = Context.ComputeBondStress(maxGap, coverFactor);

			// The larger of the strain and bond limits governs, then the reinforcement depth caps
			// it.
			spacing = Math.Max(strainLimit, bondLimit);
			if (reinforcement != null)
			{
				spacing = Math.Min(spacing, reinforcement.Depth);
			}
			depth = 0.0;
			bool depthFound = DepthLookup.TryGetDepth(stressStrainMaterial, spacing, out depth);
			double criticalValue = FindMomentAtBarStrain(kind, depth, CurveStyle.Standard);

			bool sectionAccepted = Context.CheckSection(tensileStrength, stressFactor, offset, span, clearDistance, spacing, coverFactor, meanSize, maxGap);
			width = Context.Geometry.Width;
			double height = Context.Geometry.Height;

			if (kind == BendingDirection.Bottom)
			{
				AddResult(new MetricValue(MetricKind.BottomMeanSize, meanSize));
				AddResult(new MetricValue(MetricKind.BottomWidth, width));
				AddResult(new MetricValue(MetricKind.BottomMaxGap, maxGap));
				AddResult(new MetricValue(MetricKind.BottomHeight, height));
				return criticalValue;
			}

			AddResult(new MetricValue(MetricKind.TopMeanSize, meanSize));
			AddResult(new MetricValue(MetricKind.TopWidth, width));
			AddResult(new MetricValue(MetricKind.TopMaxGap, maxGap));
			AddResult(new MetricValue(MetricKind.TopHeight, height));
			return criticalValue;
		}

		/// <summary>
		/// Brackets the target between two adjacent points of the standard curve. It then iterates
		/// with quadratic steps or bisection. It returns 0 when the target is not bracketed or the
		/// search fails.
		/// </summary>
		public double SolveRoot(double targetValue)
		{
			Curve curve = null;
			for (int iteration = 0; iteration < Curves.Count; iteration++)
			{
				if (Curves[iteration].Style == CurveStyle.Standard)
				{
					curve = Curves[iteration];
					break;
				}
			}
			if (curve == null)
			{
				BuildMomentCurvatureLine(CurveStyle.Standard);
				// Relies on BuildMomentCurvatureLine appending the new curve at the end.
				curve = Curves[Curves.Count - 1];
			}

			// get the limiting angles
			double startAngle = 45.0;
			double endAngle = -45.0;
			double startGuess = 0.0;
			double endGuess = 0.0;
			bool bracketed = false;
			// There is no break, so the last bracketing pair wins. A pair brackets only when the
			// value falls from the first point to the second.
			for (int iteration = 0; iteration < curve.Points.Count - 1; iteration++)
			{
				if (curve.Points[iteration].Value >= targetValue && targetValue >= curve.Points[iteration + 1].Value)
				{
					startAngle = curve.Points[iteration].Angle;
					endAngle = curve.Points[iteration + 1].Angle;
					startGuess = curve.Points[iteration].InitialGuess;
					endGuess = curve.Points[iteration + 1].InitialGuess;
					bracketed = true;
				}
			}
			if (!bracketed)
			{
				return 0.0;
			}

			double current = startGuess;
			double lower = startGuess;
			double upper = endGuess;
			double residual = 0.0;
			double lowerResidual = 0.0;
			double next = 0.0;
			double upperResidual = 0.0;

			ChartData state = null;

			bool converged = true;

			for (int iteration = 0; iteration < MaxIterations; iteration++)
			{
				double x = current;
				Evaluator evaluator = new Evaluator(Fibre.Top, x);
				state = SolveEquilibrium(evaluator, startAngle, endAngle);
				if (state == null)
				{
					converged = false;
					break;
				}
				residual = state.Result - targetValue;
				if (iteration > 1)
				{
					string message = string.Format(ResourceText.GetFormat(61169), iteration, current, residual, lower, lowerResidual, upper, upperResidual);
				}
				else
				{
					string message = string.Format(ResourceText.GetFormat(61391), iteration, current, residual);
				}
				double span = EndX - LowerBound;
				// The tolerance is relative to the member span.
				if (Math.Abs(residual) < tolerance * span)
				{
					break;
				}
				bool quadraticUsed = false;

				// Iteration 0 evaluates the lower guess and iteration 1 the upper guess, so both
				// bracket ends get residuals.
				if (iteration == 0)
				{
					lowerResidual = residual;
					current = upper;
				}
				else
				{
					if (iteration == 1)
					{
						next = (lower + current) / 2.0;
					}
					else
					{
						if (Geometry.AreEqual(lower, upper))
						{
							break;
						}
						if (
							Geometry.AreEqual(lowerResidual, residual) ||
							Geometry.AreEqual(upperResidual, residual) ||
							Geometry.AreEqual(lower, current) ||
							Geometry.AreEqual(upper, current) ||
							iteration > 50)
						{
							next = (lowerResidual * residual < 0.0) ? (lower + current) / 2.0 : (current + upper) / 2.0;
						}
						else
						{
							double x1, x2;
							int rootCount = Geometry.FindQuadraticRoots(lower, lowerResidual, upper, upperResidual, current, residual, 0.0, out x1, out x2);
							if (rootCount > 0)
							{
								if (Geometry.IsBetween(x1, lower, upper))
								{
									next = x1;
									quadraticUsed = true;
								}
							}
							if (!quadraticUsed && rootCount > 0)
							{
								if (Geometry.IsBetween(x2, lower, upper))
								{
									next = x2;
									quadraticUsed = true;
								}
							}
							// no root of the quadratic lies inside the bracket
							if (!quadraticUsed)
							{
								next = (lower + upper) / 2.0;
							}
						}
					}
					// update the bracketing interval
					if (lowerResidual * residual < 0.0 || iteration == 1)
					{
						upperResidual = residual;
						upper = current;
					}
					else if (upperResidual * residual < 0.0)
					{
						lowerResidual = residual;
						lower = current;
					}
					// Equal signs at both ends mean the bracket holds no root.
					if (lowerResidual * upperResidual > 0.0)
					{
						// no root between the brackets
						converged = false;
						break;
					}

					if (quadraticUsed)
					{
						// A quadratic step is kept 1% inside the bracket. Lower 0 and upper 10
						// clamp it to [0.1, 9.9], whichever end is larger.
						double marginPercent = 1.0;
						double nearLower = lower + marginPercent / 100.0 * (upper - lower);
						double nearUpper = upper - marginPercent / 100.0 * (upper - lower);
						next = Math.Max(next, Math.Min(nearLower, nearUpper));
						next = Math.Min(next, Math.Max(nearLower, nearUpper));
					}
					// Also stops when the end residuals are nearly equal, since further steps
					// would not separate them.
					if (!(Math.Abs(upperResidual - lowerResidual) > tolerance * span))
					{
						break;
					}
					current = next;
				}
			}
			if (converged)
			{
				return current;
			}
			return 0.0;
		}

		public double Evaluate(SectionSolver.BendingDirection kind, double load, double factor)
		{
			double limit = GetDefaultLimit(kind);
			return Evaluate(kind, load, factor, limit);
		}

		public double Evaluate(BendingDirection kind, double load, double factor, double limit)
		{
			// get the member
			for (int iteration = 0; iteration < Curves.Count; iteration++)
			{
				// If no alternate curve exists, ActiveCurve keeps its previous value.
				if (Curves[iteration].Style == CurveStyle.Alternate)
				{
					ActiveCurve = Curves[iteration];
					break;
				}
			}
			SectionCalculator.SectionData section = FindLowestPoint();
			double effectiveDepth = GetEffectiveDepth(kind);
			double barSpacing = GetBarSpacing();
			return Context.CalculateCrackWidth(section, load, effectiveDepth, limit, factor, barSpacing);
		}
		public double ComputeMaxShearResistance(BendingDirection kind, double load, double length)
		{
			// get the member
			for (int iteration = 0; iteration < Curves.Count; iteration++)
			{
				if (Curves[iteration].Style == CurveStyle.Alternate)
				{
					ActiveCurve = Curves[iteration];
					break;
				}
			}
			SectionCalculator.SectionData section = FindLowestPoint();
			double depth = GetDepth(kind);
			return Context.CalculateShearResistance(section, load, depth, length);
		}
		public double ComputeRequiredShearArea(BendingDirection kind, double force, double length, double factor)
		{
			for (int iteration = 0; iteration < Curves.Count; iteration++)
			{
				if (Curves[iteration].Style == CurveStyle.Alternate)
				{
					ActiveCurve = Curves[iteration];
					break;
				}
			}
			double depth = GetDepth(kind);
			// Uses the first sample's reinforcement. Samples must not be empty.
			SectionCalculator.Reinforcement reinforcement = (SectionCalculator.Reinforcement)Samples[0].Item;
			return Context.CalculateSteelStress(reinforcement, depth, length, force, factor);
		}

		public double EvaluateAt(double load)
		{
			SectionCalculator.SectionData section = FindLowestPoint();
			SectionCalculator.Reinforcement reinforcement = (SectionCalculator.Reinforcement)Samples[0].Item;
			return Context.CalculateCapacity(section, reinforcement, load);
		}

		public void EstimateSteps(double spanX, double spanY, double load, double length, double factor, out double force, out int steps)
		{
			force = 0.0;
			steps = 0;
			SectionCalculator.Reinforcement reinforcement = (SectionCalculator.Reinforcement)Samples[0].Item;
			force = Context.CalculateShearForce(reinforcement, spanX, spanY, length, load, factor);
			// Below a force of 0.05, steps stays 0. Otherwise it is the perimeter over 8, capped
			// by the smaller span and truncated. Perimeter 1600 with spans 300 and 400 gives
			// min(200, 300) = 200.
			if (force > 0.05)
			{
				steps = (int)Math.Min((Context.Perimeter / 8.0), Math.Min(spanX, spanY));
			}
		}

		public double ComputeGap(double spanX, double spanY, double load, double length, double factor)
		{
			SectionCalculator.Reinforcement reinforcement;
			reinforcement = (SectionCalculator.Reinforcement)Samples[0].Item;
			return Context.CalculateTorsionStrength(reinforcement, spanX, spanY, length, load, factor);
		}

		public double ComputeTorsionResistance(double spanX, double spanY, double thickness, double cover, double load, double factor)
		{
			SectionCalculator.SectionData section = FindLowestPoint();
			return Context.CalculateTorsionCapacity(section, spanX, spanY, thickness, cover, load, factor);

		}

		public double ComputeMaxTorsionResistance(BendingDirection kind, double spanX, double spanY, double length)
		{
			SectionCalculator.SectionData section = FindLowestPoint();
			double depth = GetDepth(kind);
			return Context.CalculateShearReinforcement(section, spanX, spanY, depth, length);
		}

		public SectionCalculator.SectionData FindLowestPoint()
		{
			// The lowest concrete stress wins, and ties keep the earlier segment. Segments must
			// not be empty.
			SectionCalculator.SectionData lowest = (SectionCalculator.SectionData)Segments[0].Item;
			for (int iteration = 1; iteration < Segments.Count; iteration++)
			{
				SectionCalculator.SectionData candidate = (SectionCalculator.SectionData)Segments[iteration].Item;
				if (candidate.ConcreteStress < lowest.ConcreteStress)
				{
					lowest = candidate;
				}
			}
			return lowest;
		}

		public SectionCalculator.Reinforcement GetFirstBound()
		{
			return (SectionCalculator.Reinforcement)Samples[0].Item;
		}

		public double ComputeStirrupShearResistance(BendingDirection kind, double load, double length, double minimum, double maximum, bool inclusive, double force, double factor)
		{
			double maxShearResistance;
			// The out value is discarded, and only the returned value reaches the caller.
			return ComputeStirrupShearResistance(kind, load, length, minimum, maximum, inclusive, force, factor, out maxShearResistance);
		}
	}
}
