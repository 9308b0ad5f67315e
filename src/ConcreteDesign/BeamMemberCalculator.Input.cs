using System;
using System.Collections.Generic;
using System.IO;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        private int nextLinkSlot;
        private int nextLoadSlot;

        /// <summary>
        /// Registers node what at (x, y) with restraint codes for x, y and rotation: 0 free, 1 fixed,
        /// 2 spring (stiffness in PrescribedValues), 3 and 4 one-way contact.
        /// </summary>
        public void RegisterEntry(int what, double x, double y, int codeX, int codeY, int codeRotation)
        {
            int before = BlockStride;
            RegisterEntry(what, x, y, "", "", "", "");
            if (BlockStride == before) return;
            entries[cellIndexes[what]].LoadCodes[0] = codeX;
            entries[cellIndexes[what]].LoadCodes[1] = codeY;
            entries[cellIndexes[what]].LoadCodes[2] = codeRotation;
        }

        /// <summary>Spring stiffness of node what for its restraints of code 2 (x, y, rotation).</summary>
        public void SetSpring(int what, double kx, double ky, double kr)
        {
            if (what < 0 || what >= capacity || cellIndexes[what] == -1) return;
            entries[cellIndexes[what]].PrescribedValues[0] = kx;
            entries[cellIndexes[what]].PrescribedValues[1] = ky;
            entries[cellIndexes[what]].PrescribedValues[2] = kr;
        }

        /// <summary>A rectangular section: modulus E, width b and depth h (same units as the lengths and loads).</summary>
        public void AddSection(int number, string name, double modulus, double width, double depth)
        {
            if (number < 0 || number >= elementCapacity)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(3453), number), ErrorSeverity.Error));
                return;
            }
            if (elementSlot[number] != -1)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(3504), number), ErrorSeverity.Error));
                return;
            }
            if (subsectionCount == elementRecords.Length)
            {
                Array.Resize(ref elementRecords, elementRecords.Length + elementRecordCount);
                for (int i = subsectionCount; i < elementRecords.Length; i++) elementRecords[i] = new Section();
            }
            Section section = elementRecords[subsectionCount];
            section.Number = number;
            section.Name = name ?? "";
            section.Modulus = modulus;
            section.Width = width;
            section.ThicknessA = depth;
            section.ThicknessB = depth;
            elementSlot[number] = subsectionCount;
            subsectionCount++;
        }

        /// <summary>
        /// A member from node startNode to node endNode with section number section. The last digit
        /// of typeCode is the end code: 1 both ends rigid (or springs of the hinge records when
        /// |typeCode| &gt; 100), 2 hinge at the end, -2 hinge at the start, 3 hinges at both ends,
        /// 0 a bar; the digit before it marks a member that cracks (1 or 2, see RunAnalysis).
        /// </summary>
        public void AddMember(int id, int startNode, int endNode, int section, int typeCode, int startHinge = 0, int endHinge = 0)
        {
            if (id < 0 || id >= linkCapacity || startNode < 0 || startNode >= capacity || endNode < 0 || endNode >= capacity
                || cellIndexes[startNode] == -1 || cellIndexes[endNode] == -1 || section < 0 || section >= elementCapacity || elementSlot[section] == -1)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(3453), id), ErrorSeverity.Error));
                return;
            }
            if (nodeSlot[id] != -1)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(3504), id), ErrorSeverity.Error));
                return;
            }
            if (RowStride == nodeRecords.Length)
            {
                Array.Resize(ref nodeRecords, nodeRecords.Length + nodeRecordCount);
                for (int i = RowStride; i < nodeRecords.Length; i++) nodeRecords[i] = new Reach();
            }
            Segment a = entries[cellIndexes[startNode]], b = entries[cellIndexes[endNode]];
            Reach member = nodeRecords[RowStride];
            member.Id = id;
            member.TypeCode = typeCode;
            member.MaterialIndex = section;
            member.StartSection = startHinge;
            member.EndSection = endHinge;
            member.Label = id * 1000;
            member.EndNodes = new int[] { startNode, endNode };
            member.Length = Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y));
            member.DirectionX = (b.X - a.X) / member.Length;
            member.DirectionY = (b.Y - a.Y) / member.Length;
            nodeSlot[id] = RowStride;
            RowStride++;
            nodeStride = Math.Max(nodeStride, id);
        }

        /// <summary>
        /// A load on member of load case caseIndex (added with AddPage): loadType 1 point load at
        /// startDistance, 2 uniform, 3 decreasing, 4 increasing, 6 trapezoid (startValue to
        /// endValue) from startDistance to endDistance, 5 point moment. Positive values act in the
        /// member's local y (left of the member direction); angle (degrees) turns the load from it.
        /// </summary>
        public void AddMemberLoad(int caseIndex, int member, int loadType, double startValue, double endValue, double startDistance, double endDistance, double angle)
        {
            if (caseIndex < 0 || caseIndex >= pageCapacity || pageSlotByIndex[caseIndex] == -1 || member < 0 || member >= linkCapacity || nodeSlot[member] == -1)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(1990), caseIndex), ErrorSeverity.Error));
                return;
            }
            if (nextLinkSlot == linkRecords.Length)
            {
                Array.Resize(ref linkRecords, linkRecords.Length + linkRecordCount);
                for (int i = nextLinkSlot; i < linkRecords.Length; i++) linkRecords[i] = new LinkRecord();
            }
            LinkRecord load = linkRecords[nextLinkSlot];
            load.MemberIndex = member;
            load.LoadType = loadType;
            load.StartValue = startValue;
            load.EndValue = endValue;
            load.StartDistance = startDistance;
            load.EndDistance = endDistance;
            load.Angle = angle;
            Label2 loadCase = labels[pageSlotByIndex[caseIndex]];
            load.Next = loadCase.FirstMemberLoad;
            loadCase.FirstMemberLoad = nextLinkSlot;
            nextLinkSlot++;
        }

        /// <summary>A node load of load case caseIndex: kind 1 forces x, y and moment; other kinds prescribed displacements.</summary>
        public void AddNodeLoad(int caseIndex, int node, int kind, double x, double y, double moment)
        {
            if (caseIndex < 0 || caseIndex >= pageCapacity || pageSlotByIndex[caseIndex] == -1 || node < 0 || node >= capacity || cellIndexes[node] == -1)
            {
                Errors.Add(new ErrorRecord(String.Format(StringTable.GetFormat(1990), caseIndex), ErrorSeverity.Error));
                return;
            }
            if (nextLoadSlot == reachRecords.Length)
            {
                Array.Resize(ref reachRecords, reachRecords.Length + reachRecordCount);
                for (int i = nextLoadSlot; i < reachRecords.Length; i++) reachRecords[i] = new ReachRecord();
            }
            ReachRecord load = reachRecords[nextLoadSlot];
            load.NodeId = node;
            load.Kind = kind;
            load.ValueX = x;
            load.ValueY = y;
            load.ValueZ = moment;
            Label2 loadCase = labels[pageSlotByIndex[caseIndex]];
            load.Next = loadCase.FirstNodeLoad;
            loadCase.FirstNodeLoad = nextLoadSlot;
            nextLoadSlot++;
        }

        /// <summary>
        /// Global stiffness (6 x 6, [u1 v1 r1 u2 v2 r2]) of a member with a rectangular section
        /// width x depth, end rotational springs and axial force axialForce (tension positive, P-delta
        /// by the chord rotation). The end code selects the ends: 1 springs startSpring/endSpring at
        /// both ends, 2 hinge at the end, -2 hinge at the start, 3 hinges at both ends, 0 a bar; an
        /// end spring of 1E+25 is rigid. The fixity of an end is r = 1 / (1 + 3 EI / (k L)).
        /// </summary>
        private void BuildMemberStiffness(double length, double cos, double sin, double depth, double modulus, double width, int endCode, double startSpring, double endSpring, double startDuctility, double endDuctility, double offset, double axialForce, double[,] k)
        {
            double area = width * depth;
            double inertia = width * depth * depth * depth / 12.0;
            double ei = modulus * inertia;
            double r1 = Fixity(startSpring, ei, length), r2 = Fixity(endSpring, ei, length);
            if (endCode == 2 || endCode == 3 || endCode == 0) r2 = 0.0;
            if (endCode == -2 || endCode == 3 || endCode == 0) r1 = 0.0;
            double d = 4.0 - r1 * r2;
            double kvv = 12.0 * ei / (length * length * length) * (r1 + r2 + r1 * r2) / d;
            double kv1 = 6.0 * ei / (length * length) * r1 * (2.0 + r2) / d;
            double kv2 = 6.0 * ei / (length * length) * r2 * (2.0 + r1) / d;
            double k11 = 4.0 * ei / length * 3.0 * r1 / d;
            double k12 = 2.0 * ei / length * 3.0 * r1 * r2 / d;
            double k22 = 4.0 * ei / length * 3.0 * r2 / d;
            double ea = modulus * area / length;
            double kg = axialForce / length;
            double[,] local = new double[6, 6]
            {
                { ea, 0, 0, -ea, 0, 0 },
                { 0, kvv + kg, kv1, 0, -kvv - kg, kv2 },
                { 0, kv1, k11, 0, -kv1, k12 },
                { -ea, 0, 0, ea, 0, 0 },
                { 0, -kvv - kg, -kv1, 0, kvv + kg, -kv2 },
                { 0, kv2, k12, 0, -kv2, k22 }
            };
            double[,] t = new double[6, 6], tt = new double[6, 6], temp = new double[6, 6];
            MatrixMath2.BuildTransform(cos, sin, t);
            MatrixMath2.Transpose(t, tt, 6, 6);
            MatrixMath2.Multiply(tt, local, temp, 6, 6, 6);
            MatrixMath2.Multiply(temp, t, k, 6, 6, 6);
        }

        private static double Fixity(double spring, double ei, double length)
        {
            if (spring <= 0.0) return 0.0;
            return 1.0 / (1.0 + 3.0 * ei / (spring * length));
        }

        /// <summary>
        /// Start rotation (anticlockwise) of a member of span span and bending stiffness ei as a
        /// simply supported body under the loads of profile (rows kind, value, from, to; end moments
        /// as kind 5 at 0 and at the span), with no deflection at either end. shear is the shear at
        /// the start that keeps the body in equilibrium and endSlope the rotation at the end.
        /// </summary>
        private void ComputeBoundary(double span, int count, double[,] profile, double ei, ref double slope, ref double shear, ref double endSlope)
        {
            List<double> points = new List<double>() { 0.0, span };
            for (int i = 0; i < count; i++)
            {
                for (int side = 2; side <= 3; side++)
                {
                    double p = profile[side, i];
                    if (p > 0.0 && p < span && !points.Contains(p)) points.Add(p);
                }
            }
            points.Sort();
            // Shear at the start from the closing condition: the moment just past the end is zero.
            double v0 = -LoadMoment(span, span, count, profile, true) / span;
            // theta(0) from w(L) = 0 with w'' = -M/EI: theta0 = 1/(EI L) * integral (L - x) M dx;
            // and theta(L) = theta0 - 1/EI * integral M dx. Three-point Gauss per stretch is exact
            // for the polynomial degrees of these loads.
            double[] g = { -Math.Sqrt(0.6), 0.0, Math.Sqrt(0.6) };
            double[] w = { 5.0 / 9.0, 8.0 / 9.0, 5.0 / 9.0 };
            double first = 0.0, area = 0.0;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                double a = points[i], b = points[i + 1], half = (b - a) / 2.0, mid = (a + b) / 2.0;
                for (int j = 0; j < 3; j++)
                {
                    double x = mid + half * g[j];
                    double m = v0 * x + LoadMoment(x, span, count, profile, false);
                    first += w[j] * half * (span - x) * m;
                    area += w[j] * half * m;
                }
            }
            double theta0 = first / (ei * span);
            // TryFindCrossing integrates from the negated value, the anticlockwise rotation.
            slope = -theta0;
            shear = v0;
            endSlope = -(theta0 - area / ei);
        }

        /// <summary>Moment at x (sagging positive) of the profile loads left of x; closing adds the moments at x itself.</summary>
        private static double LoadMoment(double x, double span, int count, double[,] profile, bool closing)
        {
            double moment = 0.0;
            for (int i = 0; i < count; i++)
            {
                int kind = (int)profile[0, i];
                double value = profile[1, i], from = profile[2, i], to = profile[3, i];
                switch (kind)
                {
                    case 1:
                        if (x > from || (closing && x >= from)) moment += value * (x - from);
                        break;
                    case 5:
                        if (x > from || (closing && x >= from)) moment -= value;
                        break;
                    case 2:
                    case 3:
                    case 4:
                        if (x <= from || to <= from) break;
                        double upper = Math.Min(x, to);
                        // Intensity at s: uniform, falling from value at from to 0 at to, or rising.
                        double pa = kind == 4 ? 0.0 : value;
                        double pb = kind == 3 ? 0.0 : value;
                        double ga = -1.0 / Math.Sqrt(3.0), gb = 1.0 / Math.Sqrt(3.0);
                        double half = (upper - from) / 2.0, mid = (upper + from) / 2.0;
                        foreach (double gp in new double[] { ga, gb })
                        {
                            double s = mid + half * gp;
                            double p = pa + (pb - pa) * (s - from) / (to - from);
                            moment += half * p * (x - s);
                        }
                        break;
                }
            }
            return moment;
        }

        /// <summary>
        /// Solves the frame: reads the DOF map (a header of five longs, then per element its DOF
        /// count and 1-based DOF numbers, ended by two zeros), reads element k from record k of the
        /// element store (three header longs, the lower triangle of its stiffness row by row, its
        /// loads), assembles and solves K u = F, and writes the element's DOF values to record k of
        /// the result store. Returns 0, or 1 when the system is singular (a mechanism).
        /// </summary>
        private class LinearSolver
        {
            public int Solve(BinaryCursor dofMap, BinaryCursor elements, BinaryCursor results, BinaryCursor workA, BinaryCursor workB, StreamWriter log, long first, long step)
            {
                long value = 0L;
                for (int i = 0; i < 5; i++) dofMap.Read(ref value);
                List<long[]> map = new List<long[]>();
                int size = 0;
                while (true)
                {
                    long count = 0L;
                    dofMap.Read(ref count);
                    if (count <= 0L) break;
                    long[] dofs = new long[count];
                    dofMap.Read(dofs);
                    foreach (long dof in dofs) size = Math.Max(size, (int)dof);
                    map.Add(dofs);
                }
                double[,] k = new double[size, size];
                double[] f = new double[size];
                for (int e = 0; e < map.Count; e++)
                {
                    long[] dofs = map[e];
                    int n = dofs.Length;
                    elements.SeekRecord(first + e * step);
                    for (int i = 0; i < 3; i++) elements.Read(ref value);
                    double term = 0.0;
                    for (int row = 0; row < n; row++)
                    {
                        for (int col = 0; col <= row; col++)
                        {
                            elements.Read(ref term);
                            int r = (int)dofs[row] - 1, c = (int)dofs[col] - 1;
                            k[r, c] += term;
                            if (r != c) k[c, r] += term;
                        }
                    }
                    for (int row = 0; row < n; row++)
                    {
                        elements.Read(ref term);
                        f[(int)dofs[row] - 1] += term;
                    }
                }
                // A DOF no element stiffens is left at zero.
                double largest = 0.0;
                for (int i = 0; i < size; i++) largest = Math.Max(largest, Math.Abs(k[i, i]));
                for (int i = 0; i < size; i++)
                {
                    bool empty = true;
                    for (int j = 0; j < size && empty; j++) empty = k[i, j] == 0.0;
                    if (empty) k[i, i] = 1.0;
                }
                // Gaussian elimination of the symmetric system; a pivot that vanishes against its
                // own diagonal means the frame is a mechanism.
                double[] diagonal = new double[size];
                for (int i = 0; i < size; i++) diagonal[i] = Math.Abs(k[i, i]);
                for (int p = 0; p < size; p++)
                {
                    if (Math.Abs(k[p, p]) <= 1E-12 * Math.Max(diagonal[p], 1E-300) || k[p, p] == 0.0)
                    {
                        if (log != null) log.WriteLine(StringTable.GetFormat(2308), p + 1);
                        return 1;
                    }
                    for (int i = p + 1; i < size; i++)
                    {
                        double factor = k[i, p] / k[p, p];
                        if (factor == 0.0) continue;
                        for (int j = p; j < size; j++) k[i, j] -= factor * k[p, j];
                        f[i] -= factor * f[p];
                    }
                }
                double[] u = new double[size];
                for (int i = size - 1; i >= 0; i--)
                {
                    double sum = f[i];
                    for (int j = i + 1; j < size; j++) sum -= k[i, j] * u[j];
                    u[i] = sum / k[i, i];
                }
                for (int e = 0; e < map.Count; e++)
                {
                    results.SeekRecord(first + e * step);
                    foreach (long dof in map[e]) results.Write(u[(int)dof - 1]);
                    results.EndRecord();
                }
                results.Flush();
                return 0;
            }
        }
    }
}
