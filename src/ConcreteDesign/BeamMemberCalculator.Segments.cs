using System;

namespace ConcreteDesign {
    public partial class BeamMemberCalculator {

        public void UpdateEntry(int what, double distance, double value) {
            // Only ids already registered by RegisterEntry are accepted; any others are logged and
            // ignored.
            if (what < 0 || what >= capacity || cellIndexes[what] == -1) {
                string msg = String.Format(StringTable.GetFormat(1679), what);

                Errors.Add(new ErrorRecord(msg, ErrorSeverity.Error));
                return;
            }

            // A repeated update overwrites the constraint, and UpdateCount counts every accepted
            // call.
            entries[cellIndexes[what]].ConstraintDistance = distance;
            entries[cellIndexes[what]].ConstraintValue = value;
            entries[cellIndexes[what]].Constrained = 1;

            UpdateCount++;
        }

        /// <summary>
        /// Shear term
        /// </summary>
        /// <param name="x">Offset</param>
        /// <param name="l">Span</param>
        /// <returns>Shear</returns>
        private double ComputeValueTerm(double x, double l, double v1, double m1, double q, double q1, double q2) {
            return v1 - m1 - (q + q1) * x + (q1 - q2) * x * x / (2 * l);
        }

        /// <summary>
        /// Shears
        /// </summary>
        /// <param name="x">Offset</param>
        /// <param name="l">Span</param>
        /// <param name="shear">Shear at the start of the element</param>
        /// <param name="pointLoad">Concentrated load</param>
        /// <param name="uniformLoad">Uniform load</param>
        /// <param name="rampLoad">Decreasing load</param>
        /// <param name="rampLoad1">Increasing load</param>
        /// <returns>Shear</returns>
        private double ComputeDerivative(double x, double l, double shear, double pointLoad, double uniformLoad, double rampLoad, double rampLoad1) {
            // Intensity varies linearly from uniformLoad + rampLoad at x = 0 to uniformLoad +
            // rampLoad1 at x = l. pointLoad acts at x = 0. l must be nonzero.
            return shear - pointLoad - (uniformLoad + rampLoad) * x + (rampLoad - rampLoad1) * x * x / (2 * l);
        }

        /// <summary>
        /// Moments
        /// </summary>
        /// <param name="x">Offset</param>
        /// <param name="l">Span</param>
        /// <returns>Moment</returns>
        private double ComputeIntegral(double x, double l, double shear, double moment, double pointLoad, double uniformLoad, double rampLoad, double rampLoad1, double pointMoment) {
            // pointMoment is added whatever x is, so it acts at the element start, like pointLoad.
            return moment + (shear - pointLoad) * x - (uniformLoad + rampLoad) * x * x / 2 + (rampLoad - rampLoad1) * x * x * x / (6 * l) + pointMoment;
        }

        /// <summary>
        /// Slopes
        /// </summary>
        /// <param name="x">Offset</param>
        /// <param name="l">Span</param>
        /// <returns>Slope</returns>
        private double ComputeSecondIntegral(double x, double l, double shear, double moment, double slope, double iG, double pointLoad, double uniformLoad, double rampLoad, double rampLoad1, double pointMoment) {
            // Slope falls by the integral of moment divided by iG, so iG must be nonzero.
            return (slope * iG - (moment + pointMoment) * x - (shear - pointLoad) * x * x / 2 + (uniformLoad + rampLoad) * x * x * x / 6 - (rampLoad - rampLoad1) * x * x * x * x / (24 * l)) / iG;
        }

        /// <summary>
        /// Deflections
        /// </summary>
        /// <param name="x">Offset</param>
        /// <param name="l">Span</param>
        /// <returns>Deflection</returns>
        private double ComputeThirdIntegral(double x, double l, double shear, double moment, double slope, double deflection, double iG, double pointLoad, double uniformLoad, double rampLoad, double rampLoad1, double pointMoment) {
            return (deflection * iG + slope * x * iG - (moment + pointMoment) * x * x / 2 - (shear - pointLoad) * x * x * x / 6 + (uniformLoad + rampLoad) * x * x * x * x / 24 - (rampLoad - rampLoad1) * x * x * x * x * x / (120 * l)) / iG;
        }

        public void SolveSegments(double span, int spanCount, double[,] A, double p1, double p2, double p3, double iG, double[] Rs, double[] Zm, ref int Zpoints, double[,] resultsTable) {
            int Mb = 250;

            double[] b = new double[Mb];
            double[] x = new double[Mb];

            // resultsTable has 5 rows and n columns: position, shear, moment, slope and deflection
            // for each point.
            int n = resultsTable.Length / 5;

            int m, m2;
            double s, s1, m1, s2;
            string msg;
            bool overflow = false;

            // Tables wider than 250 columns are refused before anything is written.
            if (n > Mb) {
                string msg1 = String.Format(StringTable.GetFormat(3136));

                Errors.Add(new ErrorRecord(msg1, ErrorSeverity.Error));
                return;
            }

            for (int i = 0; i < spanCount; i++)
            {
                x[i] = A[2, i];
                x[spanCount + i] = A[3, i];
            }

            m2 = (2 * spanCount + 2);

            x[m2 - 1] = 0;
            x[m2] = span;

            Rs[0] = 0;
            Rs[1] = 0;

            b[0] = 0;
            b[1] = span;

            m = 2;

            for (int j = 0; j < m2; j++)
            {
                int k;
                for (k = 0; k < m; k++)
                {
                    // Breakpoints are compared exactly, so values that differ only by rounding
                    // stay separate and make very short segments.
                    if (b[k] == x[j])
                        break;
                }

                if (k == m)
                    b[m++] = x[j];
            }

            // Only the first m entries are sorted, which keeps the unused zero tail of b out of
            // the order.
            Array.Sort(b, 0, m);

            // These are the starting values at the left end: s2 is shear, s moment, s1 slope and
            // m1 deflection. Each segment's end values carry into the next.
            s1 = -p1;
            m1 = 0;
            s2 = p3;
            s = -p2;

            Zpoints = 0;
            // Shear, slope and deflection are stored negated here and in the computed rows, while
            // moment is stored as is.
            resultsTable[0, Zpoints] = 0;
            resultsTable[1, Zpoints] = -s2;
            resultsTable[2, Zpoints] = s;
            resultsTable[3, Zpoints] = -s1;
            resultsTable[4, Zpoints] = -m1;
            Zpoints++;

            // m now counts segments, each running from b[i] to b[i+1]. loadEnd is the left edge
            // and loadStart the right.
            m--;

            for (int i = 0; i < m; i++) {
                double loadEnd = b[i];
                double loadStart = b[i + 1];

                // r, r1, r7 and r8 are shear, moment, slope and deflection at the left edge. r2 to
                // r6 collect the loads acting on this segment.
                double r = s2;
                double r1 = s;
                double r7 = s1;
                double r8 = m1;
                double r2 = 0;
                double r3 = 0;
                double r4 = 0;
                double r5 = 0;
                double r6 = 0; // The added moment

                // Every load end is a breakpoint, so each segment lies wholly inside or wholly
                // outside each distributed load. The containment tests below can only pass when
                // node1End > node2End, so their divisions never see a zero load length.
                for (int j = 0; j < spanCount; j++) {
                    int dimensions = (int)A[0, j];
                    double loadValue = A[1, j];
                    double node2End = A[2, j];
                    double node1End = A[3, j];

                    if (dimensions == 1) // for the concentrated load
                    {
                        if (node2End == loadEnd)
                            r2 = r2 - loadValue;
                    }
                    else if (dimensions == 2) // uniformly distributed load
                    {
                        if (node1End >= loadStart && node2End <= loadEnd) // it's the whole distance
                            r3 = r3 - loadValue;
                    }
                    else if (dimensions == 3) // trapezoidal load
                    {
                        if (node1End >= loadStart && node2End <= loadEnd)
                        {
                            // This is a decreasing ramp that reaches zero at node1End. r3 is the
                            // intensity at the segment's right edge and r4 the extra at its left
                            // edge. Example: loadValue 10 over 0..4 on segment 1..2 gives r3 = -5
                            // and r4 = -2.5, so -7.5 at 1 and -5 at 2.
                            r3 = r3 - loadValue * (node1End - loadStart) / (node1End - node2End);
                            r4 = r4 - loadValue * (loadStart - loadEnd) / (node1End - node2End);
                        }
                    }
                    else if (dimensions == 4) {
                        if (node1End >= loadStart && node2End <= loadEnd) {
                            // This is an increasing ramp that starts from zero at node2End. r3 is
                            // the intensity at the left edge and r5 the rise across the segment.
                            // The same load and segment give r3 = -2.5 and r5 = -2.5, so -5 at the
                            // right edge.
                            r3 = r3 - (loadEnd - node2End) * loadValue / (node1End - node2End);
                            r5 = r5 - loadValue * (loadStart - loadEnd) / (node1End - node2End);
                        }
                    }
                    else if (dimensions == 5) // it's a moment
                    {
                        if (node2End == loadEnd)
                            r6 -= loadValue; // add the moment
                    }
                }

                double elementLength = loadStart - loadEnd; // length of the span

                s2 = ComputeDerivative(elementLength, elementLength, r, r2, r3, r4, r5);
                s = ComputeIntegral(elementLength, elementLength, r, r1, r2, r3, r4, r5, r6);

                // An applied moment makes the moment jump at loadEnd, so Rs is checked on both
                // sides of the jump.
                if (r6 != 0) {
                    if (Zpoints >= n) // if we exceed array bounds do error
                    {
                        overflow = true;
                        break;
                    }

                    resultsTable[0, Zpoints] = loadEnd;
                    resultsTable[1, Zpoints] = -r;
                    resultsTable[2, Zpoints] = r1 + r6;
                    resultsTable[3, Zpoints] = -r7;
                    resultsTable[4, Zpoints] = -r8;

                    Zpoints = Zpoints + 1;

                    if (Rs[1] < Math.Abs(r1))
                    {
                        Rs[0] = loadEnd;
                        Rs[1] = Math.Abs(r1);
                    }
                    if (Rs[1] < Math.Abs(r1 + r6)) {
                        Rs[0] = loadEnd;
                        Rs[1] = Math.Abs(r1 + r6);
                    }
                }

                // if there has been a change in sign for the shears
                if ((r * s2 <= 0))
                {
                    // This is the shear just past the point load at the element start.
                    double q1 = r - r2;
                    double v;

                    // The point load at the element start flips the sign by itself, so the zero
                    // lies at the start.
                    if (r * q1 <= 0)
                        v = 0;
                    else {
                        if (r4 == 0 && r5 == 0) {
                            // Reached only with r3 nonzero: with no distributed load the end shear
                            // equals r - r2, and the test above would already have set v = 0.
                            v = (r - r2) / r3;
                        }
                        else {
                            double x1, x2;

                            // These are the roots of the quadratic shear. The + root is tried
                            // first and is replaced by the - root when it lies more than 0.00001
                            // outside [0, elementLength].
                            x1 = Math.Sqrt((r3 + r4) * (r3 + r4) - 2 * (r - r2) * (r4 - r5) / (loadStart - loadEnd));

                            v = ((r3 + r4 + x1) * (loadStart - loadEnd)) / (r4 - r5);
                            x2 = ((r3 + r4 - x1) * (loadStart - loadEnd)) / (r4 - r5);

                            // if calculated value is outside the element boundries
                            if (v + 0.00001 < 0 || v - 0.00001 > elementLength) {
                                v = x2;
                            }
                        }
                    }

                    // Every write is guarded. On overflow the walk stops, and the table and Rs
                    // hold only the points written so far.
                    if (Zpoints >= n) // if we exceed array bounds do error
                    {
                        overflow = true;
                        break;
                    }

                    resultsTable[0, Zpoints] = loadEnd + v;
                    resultsTable[1, Zpoints] = -ComputeDerivative(v, elementLength, r, r2, r3, r4, r5);
                    resultsTable[2, Zpoints] = ComputeIntegral(v, elementLength, r, r1, r2, r3, r4, r5, r6);
                    resultsTable[3, Zpoints] = -ComputeSecondIntegral(v, elementLength, r, r1, r7, iG, r2, r3, r4, r5, r6);
                    resultsTable[4, Zpoints] = -ComputeThirdIntegral(v, elementLength, r, r1, r7, r8, iG, r2, r3, r4, r5, r6);

                    if (Rs[1] < Math.Abs(resultsTable[2, Zpoints])) {
                        Rs[0] = loadEnd + v;
                        Rs[1] = Math.Abs(resultsTable[2, Zpoints]);
                    }

                    Zpoints = Zpoints + 1;
                }

                // if there's been a change in sign
                if (((r1 + r6) * s <= 0)) {
                    double a = r1 + r6;
                    double aV = s;
                    double m3 = 0;
                    double v2 = 0;
                    double rr = 0;
                    double length = loadStart - loadEnd;

                    if (a * aV != 0) {
                        while (true) {
                            // False position takes the root of the chord through (m3, a) and
                            // (length, aV). Example: a = 10 at 0 and aV = -30 at 4 give v2 = 1.
                            v2 = (m3 * aV - length * a) / (aV - a);

                            rr = ComputeIntegral(v2, elementLength, r, r1, r2, r3, r4, r5, r6);

                            // The search stops once the moment is within 0.1 of zero or the
                            // bracket is narrower than 0.0001.
                            if (Math.Abs(rr) < 0.1)
                                break;
                            if (Math.Abs(m3 - length) < 0.0001)
                                break;

                            if (a * rr > 0) {
                                m3 = v2;
                                a = rr;
                            }
                            else {
                                length = v2;
                                aV = rr;
                            }
                        }
                    }
                    else {
                        // One end is already zero. Take the start when its moment is under 0.1,
                        // otherwise take the element end.
                        if (Math.Abs(a) < 0.1)
                            v2 = m3;
                        else
                            v2 = length;
                    }

                    if (Zpoints >= n) // if we exceed array bounds do error
                    {
                        overflow = true;
                        break;
                    }

                    resultsTable[0, Zpoints] = loadEnd + v2;
                    resultsTable[1, Zpoints] = -ComputeDerivative(v2, elementLength, r, r2, r3, r4, r5);
                    resultsTable[2, Zpoints] = ComputeIntegral(v2, elementLength, r, r1, r2, r3, r4, r5, r6);
                    resultsTable[3, Zpoints] = -ComputeSecondIntegral(v2, elementLength, r, r1, r7, iG, r2, r3, r4, r5, r6);
                    resultsTable[4, Zpoints] = -ComputeThirdIntegral(v2, elementLength, r, r1, r7, r8, iG, r2, r3, r4, r5, r6);

                    Zpoints = Zpoints + 1;
                }

                s1 = ComputeSecondIntegral(elementLength, elementLength, r, r1, r7, iG, r2, r3, r4, r5, r6);
                m1 = ComputeThirdIntegral(elementLength, elementLength, r, r1, r7, r8, iG, r2, r3, r4, r5, r6);

                if ((r7 * s1) <= 0) {
                    double ax = r7;
                    double ay = s1;
                    double ao = 0;
                    double oa = 0;
                    double ax2 = 0;
                    double lp = loadStart - loadEnd;

                    if ((ax * ay) != 0) {
                        while (true) {
                            // Bisection finds zero slope, which marks a local extreme of
                            // deflection. It stops when the half-width drops under 1 length unit,
                            // so on a segment shorter than 2 the first midpoint is taken. Example:
                            // length 1.5 gives oa = 0.75.
                            oa = (ao + lp) / 2;
                            ax2 = ComputeSecondIntegral(oa, elementLength, r, r1, r7, iG, r2, r3, r4, r5, r6);
                            if (Math.Abs(lp - oa) < 1)
                                break;
                            if (Math.Abs(ao - oa) < 1)
                                break;

                            if (ax * ax2 > 0) {
                                ao = oa;
                                ax = ax2;
                            }
                            else {
                                lp = oa;
                                ay = ax2;
                            }
                        }
                    }
                    else {
                        if (ax == 0)
                            oa = ao;
                        else
                            oa = lp;
                    }
                    if (Zpoints >= n) // if we exceed array bounds do error
                    {
                        overflow = true;
                        break;
                    }

                    resultsTable[0, Zpoints] = loadEnd + oa;
                    resultsTable[1, Zpoints] = -ComputeDerivative(oa, elementLength, r, r2, r3, r4, r5);
                    resultsTable[2, Zpoints] = ComputeIntegral(oa, elementLength, r, r1, r2, r3, r4, r5, r6);
                    resultsTable[3, Zpoints] = -ComputeSecondIntegral(oa, elementLength, r, r1, r7, iG, r2, r3, r4, r5, r6);
                    resultsTable[4, Zpoints] = -ComputeThirdIntegral(oa, elementLength, r, r1, r7, r8, iG, r2, r3, r4, r5, r6);

                    Zpoints = Zpoints + 1;
                }

                if (Zpoints >= n) // if we exceed array bounds do error
                {
                    overflow = true;
                    break;
                }

                // This segment-end row holds the values that seed the next segment.
                resultsTable[0, Zpoints] = loadStart;
                resultsTable[1, Zpoints] = -s2;
                resultsTable[2, Zpoints] = s;
                resultsTable[3, Zpoints] = -s1;
                resultsTable[4, Zpoints] = -m1;
                Zpoints++;
            }

            // The method returns before Zm is set, so Zm keeps its earlier contents.
            if (overflow) {
                // error condition for memory
                msg = String.Format(StringTable.GetFormat(3259), n);

                Errors.Add(new ErrorRecord(msg, ErrorSeverity.Error));
                return;
            }

            Zm[0] = 0;
            Zm[1] = 0;

            // The first and last rows are skipped, so end deflections never set Zm. Zm[1] keeps
            // the sign of the stored, negated deflection.
            for (int i = 1; i < Zpoints - 1; i++) {
                if (Math.Abs(Zm[1]) < Math.Abs(resultsTable[4, i])) {
                    Zm[0] = resultsTable[0, i];
                    Zm[1] = resultsTable[4, i];
                }
            }
        }

        /// <summary>
        /// q, q1, b1 and b2 must not be null, since each one's Length is read.
        /// </summary>
        public void RegisterEntry(int what, double distance, double value, string q, string q1, string b1, string b2) {
            string[] strings = new string[] { StringTable.GetFormat(1966),
                                              StringTable.GetFormat(3441),
                                              StringTable.GetFormat(3444),
                                              StringTable.GetFormat(3447),
                                              StringTable.GetFormat(3450) };

            string[] args = new string[4];
            int[] values = new int[4];

            if (what < 0 || what >= capacity) {
                string msg = String.Format(StringTable.GetFormat(3453), what);

                Errors.Add(new ErrorRecord(msg, ErrorSeverity.Error));
                return;
            }

            // Each id can be registered only once.
            if (cellIndexes[what] != -1) {
                string msg = String.Format(StringTable.GetFormat(3504), what);
                Errors.Add(new ErrorRecord(msg, ErrorSeverity.Error));
                return;
            }

            args[0] = q;
            args[1] = q1;
            args[2] = b1;
            args[3] = b2;

            // Codes that match nothing keep these defaults: 0 for the first three and 1 for the
            // last.
            for (int i = 0; i < 3; i++)
                values[i] = 0;

            values[3] = 1;
            for (int i = 0; i < 4; i++) {
                for (int j = 0; j < strings.Length; j++) {
                    // A later match overrides an earlier one. The empty-or-none test runs on every
                    // pass, so it always wins and gives 0.
                    if (args[i] == strings[j])
                        values[i] = j;

                    if (args[i].Length == 0 || args[i] == StringTable.GetFormat(3571))
                        values[i] = 0;

                    if (values[i] != 0)
                        NonZeroCount++;
                }
            }

            // A third code of 0 is stored as -1.
            if (values[2] == 0)
                values[2] = -1;

            entries[BlockStride].Id = what;
            entries[BlockStride].Position = distance;
            entries[BlockStride].Value = value;
            // values is created on each call, so no two entries share a LoadCodes array.
            entries[BlockStride].LoadCodes = values;

            MaxKey = Math.Max(MaxKey, what);

            // cellIndexes maps an id to its slot in entries, and BlockStride is the next free
            // slot.
            cellIndexes[what] = BlockStride;
            BlockStride++;

            // Growing as soon as the last slot is taken, and filling the new slots, keeps
            // entries[BlockStride] non-null for the next call.
            if (BlockStride == entries.Length) {
                Array.Resize(ref entries, entries.Length + growthStep);
                for (int l = BlockStride; l < entries.Length; l++)
                    entries[l] = new Segment();
            }
        }
    }
}
