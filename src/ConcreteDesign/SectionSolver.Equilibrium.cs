using System;
using System.Collections.Generic;
using EN1992Library;
using UtlLibrary;

namespace ConcreteDesign
{

  public partial class SectionSolver
  {
    #region M
    /// <summary>
    /// Searches the angle between the two bounds at which the moment residual crosses zero.
    /// Bracketing uses quadratic interpolation, with halving as a fallback.
    /// </summary>
    private ChartData SolveEquilibrium(Evaluator evaluator, double lowerAngle, double upperAngle)
    {
      double angle = lowerAngle;
      double low = lowerAngle;
      double high = upperAngle;
      double next = 0.0;
      double lowResidual = 0.0;
      double highResidual = 0.0;
      double residual = 0.0;
      ChartData result = null;
      bool converged = true;

      // AQUI INICIA LA ITERACION

      for (int iteration = 0; iteration < this.MaxIterations; iteration++)
      {
        this.SetAngle(angle);
        this.Transform();
        this.ComputeProperties();
        this.PrepareSegments();
        this.PrepareSamples();
        CheckPoint checkPoint = this.FindCheckPoint(evaluator);
        if (checkPoint == null)
        {
          converged = false;
          break;
        }
        result = this.Solve(checkPoint);
        if (result == null)
        {
          converged = false;
          break;
        }
        // Zero when MomentX times DepthFactor equals MomentY times WidthFactor.
        residual = -result.MomentX * this.DepthFactor + result.MomentY * this.WidthFactor;
        double range = this.EndX - this.LowerBound;
        // The tolerance scales with the span from LowerBound to EndX. Without iteration the first
        // solved result is accepted as it is.
        if (System.Math.Abs(residual) < this.tolerance * range || !this.UsesIteration)
        {
          break;
        }
        bool clamp = false;
        // The first pass evaluates the low end and the second the high end. Only from the third
        // pass on is the bracket narrowed.
        if (iteration == 0)
        {
          lowResidual = residual;
          angle = high;
        }
        else
        {
          if (iteration == 1)
          {
            next = (low + angle) / 2.0;
          }
          else
          {
            if (GeometryUtil.AreEqual(low, high))
            {
              break;
            }
            // Falls back to halving between the current angle and the bracket end with the opposite
            // residual sign when the quadratic fit would be degenerate: repeated residuals, the angle
            // on a bracket end, or more than 50 passes.
            if (GeometryUtil.AreEqual(lowResidual, residual) || GeometryUtil.AreEqual(highResidual, residual) || GeometryUtil.AreEqual(low, angle) || GeometryUtil.AreEqual(high, angle) || iteration > 50)
            {
              next = (lowResidual * residual < 0.0) ? (low + angle) / 2.0 : (angle + high) / 2.0;
            }
            else
            {
              double firstRoot;
              double secondRoot;
              int rootCount = GeometryUtil.InterpolateQuadratic(low, lowResidual, high, highResidual, angle, residual, 0.0, out firstRoot, out secondRoot);
              if (rootCount > 0 && GeometryUtil.IsBetween(firstRoot, low, high))
              {
                next = firstRoot;
                clamp = true;
              }
              else if (rootCount > 0 && GeometryUtil.IsBetween(secondRoot, low, high))
              {
                next = secondRoot;
                clamp = true;
              }
              else
              {
                next = (low + high) / 2.0;
              }
            }
          }
          // The current angle replaces whichever bracket end has the opposite residual sign. On
          // the second pass it always becomes the high end.
          if (lowResidual * residual < 0.0 || iteration == 1)
          {
            highResidual = residual;
            high = angle;
          }
          else
          {
            if (highResidual * residual < 0.0)
            {
              lowResidual = residual;
              low = angle;
            }
          }
          // Both ends having the same sign means the bracket holds no sign change, so no
          // equilibrium is searched for and null is returned.
          if (lowResidual * highResidual > 0.0)
          {
            converged = false;
            break;
          }
          if (clamp)
          {
            double margin = 1.0;
            double nearLow = low + margin / 100.0 * (high - low);
            double nearHigh = high - margin / 100.0 * (high - low);
            // Keeps an interpolated root at least 1% of the bracket width inside each end, so the
            // bracket always shrinks. For low = -45 and high = 45 the step is limited to between
            // -44.1 and 44.1.
            next = System.Math.Max(next, System.Math.Min(nearLow, nearHigh));
            next = System.Math.Min(next, System.Math.Max(nearLow, nearHigh));
          }
          // Written as a negated comparison so a NaN difference also stops the loop.
          if (!(System.Math.Abs(highResidual - lowResidual) > this.tolerance * range))
          {
            break;
          }
          angle = next;
        }
      }

      // AQUI TERMINA LA ITERACION

      if (!converged)
      {
        // A null result comes from a missing check point, a failed solve or a bracket without a
        // sign change. Reaching MaxIterations still returns the last result.
        return null;
      }
      return result;
    }
    #endregion

    #region M
    private double ComputeCapacity(BendingDirection direction)
    {
      double capacity = 0.0;
      double depth = 0.0;
      double stress = 0.0;

      List<Evaluator> evaluators = new List<Evaluator>();
      if (direction == BendingDirection.X) // X
      {
        evaluators.Add(new Evaluator(AngleUnit.Start2, Fibre.Top));
        evaluators.Add(new Evaluator(AngleUnit.UpperLimit, Fibre.OuterBottom));
      }
      if (direction == BendingDirection.Y) // Y
      {
        evaluators.Add(new Evaluator(AngleUnit.Start2, Fibre.Bottom));
        evaluators.Add(new Evaluator(AngleUnit.UpperLimit, Fibre.OuterTop));
      }
      for (int i = 0; i < evaluators.Count; i++)
      {
        double startAngle = 45.0;
        double endAngle = 10.0;
        double step = -5.0;
        if (!this.UsesIteration)
        {
          startAngle = (endAngle = 0.0);
        }
        // Widest bracket first: plus and minus 45, narrowing by 5 down to plus and minus 10. The
        // first bracket that solves is used. Without iteration it runs once at 0.
        for (double angle = startAngle; angle >= endAngle; angle += step)
        {
          ChartData result = this.SolveEquilibrium(evaluators[i], -angle, angle);
          if (result != null)
          {
            this.ActiveCurve.Data.Add(result);
            double momentX = result.MomentX;
            double momentY = result.MomentY;
            capacity = momentX * this.WidthFactor + momentY * this.DepthFactor;
            depth = result.Depth;
            stress = result.Stress;
            this.AddResult(new MetricValue((direction == BendingDirection.X) ? MetricKind.StressX : MetricKind.StressY, stress));
            this.AddResult(new MetricValue((direction == BendingDirection.X) ? MetricKind.DepthX : MetricKind.DepthY, depth));
            break;
          }
        }
        // The second evaluator is tried only when the first gave no significant capacity. A
        // direction other than X or Y gives no evaluators and a capacity of 0.
        if (GeometryUtil.IsSignificant(capacity))
        {
          break;
        }
      }
      if (!this.ShowChecks)
      {
        if (this.Samples.Count > 0)
        {
          // The check uses the section at the highest level and the reinforcement at the lowest
          // for X, and the reverse for Y. SelectPointMaterial would return null without samples,
          // hence the count guard.
          SectionCalculator.SectionData section = (SectionCalculator.SectionData) SelectMaterial((direction == BendingDirection.X) ? ExtremeKind.Maximum : ExtremeKind.Minimum);
          SectionCalculator.Reinforcement reinforcement = (SectionCalculator.Reinforcement) SelectPointMaterial((direction == BendingDirection.X) ? ExtremeKind.Minimum : ExtremeKind.Maximum);
          double factor = 1.0;
          double limit = this.Context.CalculateStressFactor(section, reinforcement, factor, depth);
          EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(this.Context.RecordChecks);
          check.Initialize(this.Context.RecordChecks);
          // Stress equal to the limit counts as failed. If no bracket solved, stress and depth are
          // still 0.
          string message = string.Format(ResourceText.GetFormat(61464), stress, (stress < limit) ? ResourceText.GetFormat(20528) : ResourceText.GetFormat(20531), limit);
          check.SetResult(message, (stress < limit) ? ChartErrorKind.Passed : ChartErrorKind.Failed);
          this.Context.Checks.Add(check);
          this.AddResult(new MetricValue((direction == BendingDirection.X) ? MetricKind.LimitX : MetricKind.LimitY, limit));
        }
      }
      return capacity;
    }
    #endregion

    #region M
    public double ComputeMargin(double moment, double depth)
    {
      // Zero or negative moments take the Y choice. Materials are picked as in the capacity check.
      BendingDirection direction = (moment > 0.0) ? BendingDirection.X : BendingDirection.Y;
      SectionCalculator.SectionData section = (SectionCalculator.SectionData) SelectMaterial((direction == BendingDirection.X) ? ExtremeKind.Maximum : ExtremeKind.Minimum);
      SectionCalculator.Reinforcement reinforcement = (SectionCalculator.Reinforcement)( SelectPointMaterial((direction == BendingDirection.X) ? ExtremeKind.Minimum : ExtremeKind.Maximum));
      double factor = 1.0;
      return this.Context.CalculateStressFactor(section, reinforcement, factor, depth);
    }
    #endregion

    #region M
    public Material SelectMaterial(ExtremeKind kind)
    {
      double limit;
      if (kind == ExtremeKind.Minimum)
      {
        limit = 999999.0;
      }
      else
      {
        limit = -999999.0;
      }
      // Needs at least one segment. Levels beyond plus or minus 999999 are never chosen, leaving
      // the first segment as the result. On ties the earliest segment wins.
      Material result = this.Segments[0].Material;
      for (int i = 0; i < this.Segments.Count; i++)
      {
        if (this.Segments[i].MinLevel < limit && kind == ExtremeKind.Minimum)
        {
          limit = this.Segments[i].MinLevel;
          result = this.Segments[i].Material;
        }
        else
        {
          if (this.Segments[i].MaxLevel > limit && kind == ExtremeKind.Maximum)
          {
            limit = this.Segments[i].MaxLevel;
            result = this.Segments[i].Material;
          }
        }
      }
      return result;
    }
    #endregion

    #region M
    public Material SelectPointMaterial(ExtremeKind kind)
    {
      // No samples gives null, which callers cast straight to Reinforcement.
      if (this.Samples.Count == 0)
      {
        return null;
      }
      double limit;
      if (kind == ExtremeKind.Minimum)
      {
        limit = 999999.0;
      }
      else
      {
        limit = -999999.0;
      }
      Material result = this.Samples[0].Material;
      for (int i = 0; i < this.Samples.Count; i++)
      {
        if (this.Samples[i].Level < limit && kind == ExtremeKind.Minimum)
        {
          limit = this.Samples[i].Level;
          result = this.Samples[i].Material;
        }
        else
        {
          if (this.Samples[i].Level > limit && kind == ExtremeKind.Maximum)
          {
            limit = this.Samples[i].Level;
            result = this.Samples[i].Material;
          }
        }
      }
      return result;
    }
    #endregion

    #region M
    public void EvaluateSamples(ForceModel.LoadFlags flags, ForceModel.Interval interval)
    {
      // Uses angle 0 and the same interval as both limits.
      this.EvaluateSamples(flags, 0.0, interval, interval);
    }
    #endregion

    #region M
    public void EvaluateSamples(ForceModel.LoadFlags flags, double angle, ForceModel.Interval lowerLimit, ForceModel.Interval upperLimit)
    {
      double[] lineStart = new double[3];
      double[] lineEnd = new double[3];
      double[] edgeStart = new double[3];
      double[] edgeEnd = new double[3];
      double[] intersection = new double[3];
      for (int i = 0; i < this.Samples.Count; i++)
      {
        // Sides with no edge crossing keep 999999 as their distance.
        this.Samples[i].LeftDistance = (this.Samples[i].RightDistance = (this.Samples[i].BottomDistance = (this.Samples[i].TopDistance = 999999.0)));
        // Casts a horizontal line through the sample, then a vertical one, and keeps the nearest
        // edge crossing on each side across all segment outlines.
        for (int j = 0; j < 2; j++)
        {
          if (j == 0)
          {
            lineStart[0] = -999999.0;
            lineStart[1] = this.Samples[i].Y;
            lineStart[2] = 1.0;
            lineEnd[0] = 999999.0;
            lineEnd[1] = this.Samples[i].Y;
            lineEnd[2] = 1.0;
          }
          else
          {
            lineStart[0] = this.Samples[i].X;
            lineStart[1] = -999999.0;
            lineStart[2] = 1.0;
            lineEnd[0] = this.Samples[i].X;
            lineEnd[1] = 999999.0;
            lineEnd[2] = 1.0;
          }
          for (int k = 0; k < this.Segments.Count; k++)
          {
            for (int l = 0; l < this.Segments[k].PointCount; l++)
            {
              edgeStart[0] = this.Segments[k].Points[l].X;
              edgeStart[1] = this.Segments[k].Points[l].Y;
              edgeStart[2] = 1.0;
              // The last point closes the outline back to the first.
              if (l == this.Segments[k].PointCount - 1)
              {
                edgeEnd[0] = this.Segments[k].Points[0].X;
                edgeEnd[1] = this.Segments[k].Points[0].Y;
                edgeEnd[2] = 1.0;
              }
              else
              {
                edgeEnd[0] = this.Segments[k].Points[l + 1].X;
                edgeEnd[1] = this.Segments[k].Points[l + 1].Y;
                edgeEnd[2] = 1.0;
              }
              if (GeometryUtil.IntersectLines(lineStart, lineEnd, edgeStart, edgeEnd, intersection) >= 100)
              {
                double distance = GeometryUtil.Distance(this.Samples[i].X, this.Samples[i].Y, intersection[0], intersection[1]);
                if (j == 0)
                {
                  if (intersection[0] < this.Samples[i].X)
                  {
                    this.Samples[i].LeftDistance = System.Math.Min(this.Samples[i].LeftDistance, distance);
                  }
                  else
                  {
                    this.Samples[i].RightDistance = System.Math.Min(this.Samples[i].RightDistance, distance);
                  }
                }
                else
                {
                  if (intersection[1] < this.Samples[i].Y)
                  {
                    this.Samples[i].BottomDistance = System.Math.Min(this.Samples[i].BottomDistance, distance);
                  }
                  else
                  {
                    this.Samples[i].TopDistance = System.Math.Min(this.Samples[i].TopDistance, distance);
                  }
                }
              }
            }
          }
        }
        bool left = (flags & ForceModel.LoadFlags.Left) == ForceModel.LoadFlags.Left;
        bool right = (flags & ForceModel.LoadFlags.Right) == ForceModel.LoadFlags.Right;
        bool top = (flags & ForceModel.LoadFlags.Top) == ForceModel.LoadFlags.Top;
        bool bottom = (flags & ForceModel.LoadFlags.Bottom) == ForceModel.LoadFlags.Bottom;
        double horizontal = 0.0;
        double vertical = 0.0;
        double capacity = 0.0;
        // Takes the largest capacity over the corners enabled in flags. With no side pair enabled
        // the capacity stays 0.
        if (left && top)
        {
          horizontal = this.Samples[i].LeftDistance;
          vertical = this.Samples[i].TopDistance;
          capacity = System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), capacity);
        }
        if (right && top)
        {
          horizontal = this.Samples[i].RightDistance;
          vertical = this.Samples[i].TopDistance;
          capacity = System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), capacity);
        }
        if (left && bottom)
        {
          horizontal = this.Samples[i].LeftDistance;
          vertical = this.Samples[i].BottomDistance;
          capacity = System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), capacity);
        }
        if (right && bottom)
        {
          horizontal = this.Samples[i].RightDistance;
          vertical = this.Samples[i].BottomDistance;
          capacity = System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), capacity);
        }
        this.Samples[i].Capacity = capacity;
      }
    }
    #endregion

    #region M
    /// <summary>
    /// Evaluates the distance once as the horizontal and once as the vertical value, with 1000 on
    /// the other axis. It keeps the larger result, never below 0.
    /// </summary>
    public double ComputeBoundaryCapacity(double distance, double angle, ForceModel.Interval lowerLimit, ForceModel.Interval upperLimit)
    {
      double horizontal = 0.0;
      double vertical = 0.0;
      double minimum = 0.0;
      horizontal = distance;
      vertical = 1000.0;
      double capacity = System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), minimum);
      horizontal = 1000.0;
      vertical = distance;
      return System.Math.Max(this.FireTable.CalculateCapacity(lowerLimit, upperLimit, angle, horizontal, vertical), capacity);
    }
    #endregion
  }
}
