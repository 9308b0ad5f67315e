using System;
using System.IO;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        /// <summary>
        /// Runs every load case in two passes. Each pass repeats whole cycles while member axial
        /// forces keep changing. Within a cycle it re-solves while cracked members or contact
        /// supports change state. Any solver failure ends all remaining cases.
        /// </summary>
        public void RunAnalysis()
        {
            if (HasErrors())
                return;
            long[] presList = new long[6];
            int[] nList = new int[3];
            int[] EleList = new int[2];
            double[] BaseLmrColList = new double[6];
            double[] RBaseLmrColList = new double[6];
            double[] SpForceList = new double[6];
            double[] SpDispList = new double[6];
            double[] SpDispList2 = new double[6];
            double[] ResultColList = new double[6];
            double[,] KMatrix = new double[6, 6];
            double[,] KMatrixR = new double[6, 6];
            double[,] KMatrixInv = new double[6, 6];
            int[] SupportCheckList = new int[3];
            double[] UList = new double[3];
            double[] U1List = new double[3];
            double[] U2List = new double[3];
            double[] F1List = new double[3];
            double[] F2List = new double[3];
            double[] V1List = new double[3];
            double[] V2List = new double[3];
            double[,] TransMatrixS = new double[3, 3];
            double[,] TransMatrixR1 = new double[3, 3];
            double[,] KMatrixSp = new double[3, 3];
            double[,] TransMatrixR2 = new double[3, 3];
            // These are indexed by member position, so linkCapacity must exceed nodeStride.
            double[,] SupportInDispList = new double[linkCapacity, 2];
            double[] CutoffDispList = new double[linkCapacity];
            string Str;
            int N = 0;
            long ProcessID = -1;
            long count = 0;
            int memberType;
            int materialIndex;
            int startSection;
            int endSection;
            long recordKind;
            long nodeId;
            double memberLength;
            double width;
            double sectionArea;
            double thickness;
            double modulus;
            double startCapacity;
            double endCapacity;
            double startDuctility;
            double endDuctility;
            double dirX;
            double dirY;
            double loadFactor;
            LinearSolver solver = new LinearSolver();
            double offset = 0.0;
            ResetResults();
            int nodeCount = -1;
            int FCount;
            long headerCount;
            long headerStart;
            long presID;
            // Active cells get dense sequential numbers from 0, with startIndex and endIndex
            // equal. The DOF numbering depends on this density.
            for (int i = 0; i <= MaxKey; i++)
            {
                if (cellIndexes[i] != -1)
                {
                    nodeCount = nodeCount + 1;
                    startIndex[nodeCount] = nodeCount;
                    endIndex[nodeCount] = nodeCount;
                }
            }
            FCount = -1;
            for (int j = 0; j < nodeStride; ++j)
            {
                if (nodeSlot[j] != -1)
                {
                    EleList = nodeRecords[nodeSlot[j]].EndNodes;
                    FCount = FCount + 1;
                    sortedIndex[FCount] = cellIndexes[EleList[0]];
                    sortedOrder[FCount] = cellIndexes[EleList[1]];
                }
            }
            for (int j = 0; j <= nodeStride; ++j)
            {
                if (nodeSlot[j] != -1)
                {
                    EleList = nodeRecords[nodeSlot[j]].EndNodes;
                    // This is the member sort key: (higher end number + 1) * 100000 + lower end
                    // number + 1. Ends 4 and 7 give 8*100000 + 5 = 800005.
                    sortedIndex[nodeSlot[j]] = (Math.Max(endIndex[cellIndexes[EleList[0]]], endIndex[cellIndexes[EleList[1]]]) + 1) * 100000 + Math.Min(endIndex[cellIndexes[EleList[0]]], endIndex[cellIndexes[EleList[1]]]) + 1;
                    sortedOrder[nodeSlot[j]] = nodeSlot[j];
                }
            }
            for (int j = 0; j <= MaxKey; ++j)
            {
                if (cellIndexes[j] != -1)
                {
                    // A node's key is (number + 1) * 100000. Node 7 gives 800000, below every
                    // member whose higher end is node 7.
                    sortedIndex[RowStride + cellIndexes[j]] = (endIndex[cellIndexes[j]] + 1) * 100000;
                    sortedOrder[RowStride + cellIndexes[j]] = RowStride + cellIndexes[j];
                }
            }
            // The DOF map header is count 1, start 0, id 1, then stepLength and offsetLength. Each
            // element then writes its DOF count followed by that many DOF numbers.
            headerCount = 1L;
            headerStart = 0L;
            presID = 1L;
            DataFile.Seek(0L);
            DataFile.Write(headerCount);
            DataFile.Write(headerStart);
            DataFile.Write(presID);
            DataFile.Write(stepLength);
            DataFile.Write(offsetLength);
            FCount = 0;
            for (int k2 = 0; k2 < RowStride + BlockStride; ++k2)
            {
                int dofCount;
                if (sortedOrder[k2] < RowStride)
                {
                    FCount = FCount + 1;
                    EleList = nodeRecords[sortedOrder[k2]].EndNodes;
                    dofCount = 6;
                    for (int l = 0; l < 2; l++)
                    {
                        for (int m3 = 0; m3 < 3; m3++)
                        {
                            int dof = l * 3 + m3;
                            // DOF numbers are 1-based, three per node: node number * 3 + component
                            // + 1. Node 4 gives 13, 14 and 15.
                            presList[dof] = endIndex[cellIndexes[EleList[l]]] * 3 + m3 + 1;
                        }
                    }
                    // The sort key is overwritten with the 1-based record number. Both the record
                    // writes and the node test further down rely on this.
                    sortedIndex[sortedOrder[k2]] = FCount;
                }
                else
                {
                    // Inactive nodes get no record and no DOF entry, and they keep their sort key.
                    if (entries[sortedOrder[k2] - RowStride].IsActive == 0)
                    {
                        continue;
                    }
                    FCount = FCount + 1;
                    dofCount = 3;
                    for (int n = 0; n < 3; n++)
                    {
                        presList[n] = endIndex[sortedOrder[k2] - RowStride] * 3 + n + 1;
                    }
                    sortedIndex[sortedOrder[k2]] = FCount;
                }
                DataFile.Write((long)dofCount);
                DataFile.Write(presList, 0L, (long)dofCount);
            }
            // Two zero longs close the DOF list.
            DataFile.Write(0L);
            DataFile.Write(0L);
            bool solveFailed = false;
            // A case whose first grid entry is 0 is skipped entirely.
            for (N = 0; N < PlaneCount; N++)
            {
                if (connectionGrid[N, 0] == 0)
                {
                    continue;
                }
                // The pass loop runs exactly twice. Pass 1 scales loads by both case factors. Pass
                // 2 leaves member loads unscaled and scales node loads only by the second factor.
                int pass = 0;
                do
                {
                    pass++;
                    int firstPass = 0;
                    firstPass++;
                    // Column 0 holds the previous cycle's axial force and column 1 the current
                    // one. Both restart at zero for each pass.
                    for (int m = 0; m < nodeStride; m++)
                    {
                        SupportInDispList[m, 0] = 0.0;
                        SupportInDispList[m, 1] = 0.0;
                    }
                    int cycle = 0;
                    double maxChange;
                    string message = null;
                    do
                    {
                        int stateRecords = 0;
                        cycle++;
                        int solveCount = 0;
                        for (int dn = 0; dn <= nodeStride; dn++)
                        {
                            // From here on, sortedOrder no longer holds record order. It holds
                            // each member's crack state: 1 for full stiffness, 0 for softened. It
                            // is reset for every cycle, so each cycle starts with all members
                            // uncracked.
                            sortedOrder[dn] = 1;
                            if (nodeSlot[dn] != -1)
                            {
                                count = nodeRecords[nodeSlot[dn]].Id;
                                memberType = nodeRecords[nodeSlot[dn]].TypeCode;
                                memberLength = nodeRecords[nodeSlot[dn]].Length;
                                materialIndex = nodeRecords[nodeSlot[dn]].MaterialIndex;
                                dirX = nodeRecords[nodeSlot[dn]].DirectionX;
                                dirY = nodeRecords[nodeSlot[dn]].DirectionY;
                                startSection = nodeRecords[nodeSlot[dn]].StartSection;
                                endSection = nodeRecords[nodeSlot[dn]].EndSection;
                                // This is the signed last digit, taken with Math.Round rather than
                                // truncation. 132 gives round(13.2) = 13 and an endCode of 2. 138
                                // gives round(13.8) = 14 and an endCode of -2. -132 also gives -2.
                                int endCode = (int)(memberType - Math.Round(memberType / 10.0) * 10.0);
                                Str = elementRecords[elementSlot[materialIndex]].Name;
                                modulus = elementRecords[elementSlot[materialIndex]].Modulus;
                                width = elementRecords[elementSlot[materialIndex]].Width;
                                // Names containing either table string take ThicknessA; all other
                                // names take ThicknessB.
                                if (Str.Contains(StringTable.GetFormat(1373)) || Str.Contains(StringTable.GetFormat(1376)))
                                {
                                    thickness = elementRecords[elementSlot[materialIndex]].ThicknessA;
                                }
                                else
                                {
                                    thickness = elementRecords[elementSlot[materialIndex]].ThicknessB;
                                }
                                if (firstPass == 1)
                                {
                                    CutoffDispList[dn] = thickness;
                                }
                                sectionArea = thickness * width;
                                // A value of 1E+25 stands for an end with no capacity or ductility
                                // limit. It is kept unless a three-digit type with a matching end
                                // code supplies section data.
                                startCapacity = 1E+25;
                                endCapacity = 1E+25;
                                startDuctility = 1E+25;
                                endDuctility = 1E+25;
                                if (Math.Abs(memberType) > 100)
                                {
                                    if (endCode == 1 || endCode == 3 || endCode == 2)
                                    {
                                        startCapacity = channelRecords[channelSlot[startSection]].Capacity;
                                        startDuctility = channelRecords[channelSlot[startSection]].Ductility;
                                    }
                                    if (endCode == 1 || endCode == 3 || endCode == -2)
                                    {
                                        endCapacity = channelRecords[channelSlot[endSection]].Capacity;
                                        endDuctility = channelRecords[channelSlot[endSection]].Ductility;
                                    }
                                }
                                // Fixed-end loads are built only in the first cycle of a pass.
                                // Later cycles reuse the load terms already stored in the member
                                // record.
                                if (cycle == 1)
                                {
                                    for (int m = 0; m < 6; m++)
                                    {
                                        BaseLmrColList[m] = 0.0;
                                        RBaseLmrColList[m] = 0.0;
                                    }
                                    for (int step = 0; step < stepCount; step++)
                                    {
                                        if (pass == 1)
                                        {
                                            loadFactor = doubleParameters[N, step, 0] * doubleParameters[N, step, 1];
                                        }
                                        else
                                        {
                                            loadFactor = 1.0;
                                        }
                                        // Steps with no grid entry add nothing. Load chains end at
                                        // a Next value of -1.
                                        if (connectionGrid[N, step] == 0)
                                        {
                                            continue;
                                        }
                                        int junction = connectionGrid[N, step];
                                        int link = labels[pageSlotByIndex[junction]].FirstMemberLoad;
                                        if (link == -1)
                                        {
                                            continue;
                                        }
                                        double shearStart = 0.0;
                                        double axialStart = 0.0;
                                        double shearEnd = 0.0;
                                        double axialEnd = 0.0;
                                        double momentStart = 0.0;
                                        double momentEnd = 0.0;
                                        while (true)
                                        {
                                            int loadMember = linkRecords[link].MemberIndex;
                                            int loadType = linkRecords[link].LoadType;
                                            double startValue = linkRecords[link].StartValue;
                                            double endValue = linkRecords[link].EndValue;
                                            double axis = linkRecords[link].Axis;
                                            double startDistance = linkRecords[link].StartDistance;
                                            double endDistance = linkRecords[link].EndDistance;
                                            int nextLink = linkRecords[link].Next;
                                            if (loadMember == dn)
                                            {
                                                startValue *= loadFactor;
                                                endValue *= loadFactor;
                                                // Type 6 is split into a type-2 load of startValue
                                                // and a type-4 load of the difference. Start 10 and
                                                // end 25 give 10 and 15.
                                                if (loadType != 6)
                                                {
                                                    ComputeMemberForces(endCode, loadType, startValue, startDistance, endDistance, axis, memberLength, dirY, dirX, 1, sectionArea, startCapacity, endCapacity, ref shearStart, ref axialStart, ref shearEnd, ref axialEnd, ref momentStart, ref momentEnd);
                                                    BaseLmrColList[0] = BaseLmrColList[0] + axialStart;
                                                    BaseLmrColList[1] = BaseLmrColList[1] + shearStart;
                                                    BaseLmrColList[2] = BaseLmrColList[2] + momentStart;
                                                    BaseLmrColList[3] = BaseLmrColList[3] + axialEnd;
                                                    BaseLmrColList[4] = BaseLmrColList[4] + shearEnd;
                                                    BaseLmrColList[5] = BaseLmrColList[5] + momentEnd;
                                                }
                                                else
                                                {
                                                    ComputeMemberForces(endCode, 2, startValue, startDistance, endDistance, axis, memberLength, dirY, dirX, 1, sectionArea, startCapacity, endCapacity, ref shearStart, ref axialStart, ref shearEnd, ref axialEnd, ref momentStart, ref momentEnd);
                                                    BaseLmrColList[0] = BaseLmrColList[0] + axialStart;
                                                    BaseLmrColList[1] = BaseLmrColList[1] + shearStart;
                                                    BaseLmrColList[2] = BaseLmrColList[2] + momentStart;
                                                    BaseLmrColList[3] = BaseLmrColList[3] + axialEnd;
                                                    BaseLmrColList[4] = BaseLmrColList[4] + shearEnd;
                                                    BaseLmrColList[5] = BaseLmrColList[5] + momentEnd;
                                                    ComputeMemberForces(endCode, 4, endValue - startValue, startDistance, endDistance, axis, memberLength, dirY, dirX, 1, sectionArea, startCapacity, endCapacity, ref shearStart, ref axialStart, ref shearEnd, ref axialEnd, ref momentStart, ref momentEnd);
                                                    BaseLmrColList[0] = BaseLmrColList[0] + axialStart;
                                                    BaseLmrColList[1] = BaseLmrColList[1] + shearStart;
                                                    BaseLmrColList[2] = BaseLmrColList[2] + momentStart;
                                                    BaseLmrColList[3] = BaseLmrColList[3] + axialEnd;
                                                    BaseLmrColList[4] = BaseLmrColList[4] + shearEnd;
                                                    BaseLmrColList[5] = BaseLmrColList[5] + momentEnd;
                                                }
                                            }
                                            if (nextLink == -1)
                                            {
                                                break;
                                            }
                                            link = nextLink;
                                        }
                                    }
                                    // The transposed member transform turns the accumulated end
                                    // forces into the solver's axes. Results come back through the
                                    // untransposed transform further down.
                                    MatrixMath2.BuildTransform(dirX, dirY, KMatrix);
                                    MatrixMath2.Transpose(KMatrix, KMatrixInv, 6, 6);
                                    MatrixMath2.Multiply(KMatrixInv, BaseLmrColList, SpDispList2, 6, 6);
                                    // The first cycle has no axial force from an earlier cycle, so
                                    // 0.0 is passed.
                                    BuildMemberStiffness(memberLength, dirX, dirY, CutoffDispList[dn], modulus, width, endCode, startCapacity, endCapacity, startDuctility, endDuctility, offset, 0.0, KMatrixR);
                                }
                                else
                                {
                                    // Later cycles rebuild the stiffness with the previous cycle's
                                    // axial force. Before the record is overwritten, the reads
                                    // skip three header longs and 21 stiffness terms to reach the
                                    // stored load terms.
                                    BuildMemberStiffness(memberLength, dirX, dirY, CutoffDispList[dn], modulus, width, endCode, startCapacity, endCapacity, startDuctility, endDuctility, offset, -SupportInDispList[dn, 0], KMatrixR);
                                    double skippedValue = 0.0;
                                    long skippedHeader = 0L;
                                    HeaderStore.SeekRecord(sortedIndex[nodeSlot[dn]]);
                                    HeaderStore.Read(ref skippedHeader);
                                    HeaderStore.Read(ref skippedHeader);
                                    HeaderStore.Read(ref skippedHeader);
                                    for (int row = 0; row < 6; row++)
                                    {
                                        for (int col = 0; col <= row; col++)
                                        {
                                            HeaderStore.Read(ref skippedValue);
                                        }
                                    }
                                    HeaderStore.Read(SpDispList2);
                                }
                                stateRecords++;
                                // A type-27 record is laid out as ProcessID, 27, member id, the 21
                                // lower-triangle terms row by row, then 6 load terms. The reads
                                // further down follow this exact order.
                                recordKind = 27L;
                                HeaderStore.SeekRecord(sortedIndex[nodeSlot[dn]]);
                                HeaderStore.Write(ProcessID);
                                HeaderStore.Write(recordKind);
                                HeaderStore.Write(count);
                                for (int row = 0; row < 6; row++)
                                {
                                    for (int col = 0; col <= row; col++)
                                    {
                                        HeaderStore.Write(KMatrixR[row, col]);
                                    }
                                }
                                HeaderStore.Write(SpDispList2);
                                HeaderStore.EndRecord();
                            }
                        }
                        for (int en = 0; en <= MaxKey; en++)
                        {
                            // Numbering replaced each active node's sort key with a record number
                            // below 100000. Inactive nodes keep a key of at least 100000, so this
                            // test picks exactly the nodes that own a support record. This holds
                            // only while fewer than 100000 records are numbered.
                            if (cellIndexes[en] != -1 && sortedIndex[RowStride + cellIndexes[en]] < 100000)
                            {
                                nodeId = entries[cellIndexes[en]].Id;
                                double nodeX = entries[cellIndexes[en]].X;
                                double nodeY = entries[cellIndexes[en]].Y;
                                nList = entries[cellIndexes[en]].RestraintCodes;
                                int inclined = entries[cellIndexes[en]].IsInclined;
                                UList = entries[cellIndexes[en]].PrescribedValues;
                                for (int m = 0; m < 3; m++)
                                {
                                    F1List[m] = 0.0;
                                    V1List[m] = 0.0;
                                }
                                for (int step = 0; step < stepCount; step++)
                                {
                                    if (connectionGrid[N, step] == 0)
                                    {
                                        continue;
                                    }
                                    int junction = connectionGrid[N, step];
                                    int load = labels[pageSlotByIndex[junction]].FirstNodeLoad;
                                    if (pass == 1)
                                    {
                                        loadFactor = doubleParameters[N, step, 0] * doubleParameters[N, step, 1];
                                    }
                                    else
                                    {
                                        loadFactor = 1.0 * doubleParameters[N, step, 1];
                                    }
                                    if (load == -1)
                                    {
                                        continue;
                                    }
                                    while (true)
                                    {
                                        int loadNode = reachRecords[load].NodeId;
                                        int loadKind = reachRecords[load].Kind;
                                        int nextLoad = reachRecords[load].Next;
                                        if (loadNode == nodeId)
                                        {
                                            if (loadKind == 1)
                                            {
                                                F1List[0] = F1List[0] + reachRecords[load].ValueX * loadFactor;
                                                F1List[1] = F1List[1] + reachRecords[load].ValueY * loadFactor;
                                                F1List[2] = F1List[2] + reachRecords[load].ValueZ * loadFactor;
                                            }
                                            else
                                            {
                                                V1List[0] = V1List[0] + reachRecords[load].ValueX * loadFactor;
                                                V1List[1] = V1List[1] + reachRecords[load].ValueY * loadFactor;
                                                V1List[2] = V1List[2] + reachRecords[load].ValueZ * loadFactor;
                                            }
                                        }
                                        if (nextLoad == -1)
                                        {
                                            break;
                                        }
                                        load = nextLoad;
                                    }
                                }
                                double rigid = 1E+17;
                                for (int row = 0; row < 3; row++)
                                {
                                    U1List[row] = F1List[row];
                                    for (int col = 0; col < 3; col++)
                                    {
                                        double value = 0.0;
                                        if (row == col)
                                        {
                                            // The contact flag starts as the restraint code. Codes
                                            // 3 and 4 start in contact as rigid supports.
                                            SupportCheckList[row] = nList[row];
                                            if (Math.Abs(V1List[row]) > 1E-06)
                                            {
                                                // Prescribed movement is applied as a stiff spring
                                                // plus a matching load. For V = 0.002 the spring is
                                                // 1E+17 / 0.002 / 100 = 5E+17, and the added load is
                                                // 5E+17 * 0.002 = 1E+15. The added load always has
                                                // magnitude 1E+15, whatever the movement.
                                                value = Math.Abs(rigid / V1List[row] / 100.0);
                                                U1List[row] = U1List[row] + value * V1List[row];
                                            }
                                            else if (nList[row] == 1)
                                            {
                                                value = rigid;
                                            }
                                            else if (nList[row] == 2)
                                            {
                                                value = UList[row];
                                            }
                                            else if (nList[row] == 3)
                                            {
                                                SupportCheckList[row] = 1;
                                                value = rigid;
                                            }
                                            else if (nList[row] == 4)
                                            {
                                                SupportCheckList[row] = 1;
                                                value = rigid;
                                            }
                                        }
                                        KMatrixSp[row, col] = value;
                                    }
                                    // Without inclination, the support-axis vectors equal the
                                    // unrotated ones.
                                    U2List[row] = U1List[row];
                                    F2List[row] = F1List[row];
                                    V2List[row] = V1List[row];
                                }
                                if (inclined == 1)
                                {
                                    // The support axis points from the origin to the node. A node
                                    // at (3, 4) gives cos 0.6 and sin 0.8. The node must not sit
                                    // at the origin, because distance is a divisor. The clamp only
                                    // trims rounding beyond ±1.
                                    double distance = Math.Sqrt(nodeX * nodeX + nodeY * nodeY);
                                    double cos = Math.Min(1.0, Math.Max(-1.0, nodeX / distance));
                                    double sin = Math.Min(1.0, Math.Max(-1.0, nodeY / distance));
                                    TransMatrixS[0, 0] = cos;
                                    TransMatrixS[1, 0] = -sin;
                                    TransMatrixS[2, 0] = 0.0;
                                    TransMatrixS[0, 1] = sin;
                                    TransMatrixS[0, 2] = 0.0;
                                    TransMatrixS[1, 1] = cos;
                                    TransMatrixS[2, 1] = 0.0;
                                    TransMatrixS[1, 2] = 0.0;
                                    TransMatrixS[2, 2] = 1.0;
                                    // The spring matrix becomes S^T K S and the vectors become S^T
                                    // v. F1 and V1 are kept unrotated as well.
                                    MatrixMath2.Transpose(TransMatrixS, TransMatrixR1, 3, 3);
                                    MatrixMath2.Multiply(TransMatrixR1, KMatrixSp, TransMatrixR2, 3, 3, 3);
                                    MatrixMath2.Multiply(TransMatrixR2, TransMatrixS, KMatrixSp, 3, 3, 3);
                                    MatrixMath2.Multiply(TransMatrixR1, U1List, U2List, 3, 3);
                                    MatrixMath2.Multiply(TransMatrixR1, F1List, F2List, 3, 3);
                                    MatrixMath2.Multiply(TransMatrixR1, V1List, V2List, 3, 3);
                                }
                                stateRecords++;
                                // A type-9 record is laid out as ProcessID, 9, node id, 6
                                // lower-triangle terms, then U2, F2, F1, V2, V1 and the contact
                                // flags. The reads in the support update must match this order.
                                recordKind = 9L;
                                HeaderStore.SeekRecord(sortedIndex[RowStride + cellIndexes[en]]);
                                HeaderStore.Write(ProcessID);
                                HeaderStore.Write(recordKind);
                                HeaderStore.Write(nodeId);
                                for (int row = 0; row < 3; row++)
                                {
                                    for (int col = 0; col <= row; col++)
                                    {
                                        HeaderStore.Write(KMatrixSp[row, col]);
                                    }
                                }
                                HeaderStore.Write(U2List);
                                HeaderStore.Write(F2List);
                                HeaderStore.Write(F1List);
                                HeaderStore.Write(V2List);
                                HeaderStore.Write(V1List);
                                HeaderStore.Write(SupportCheckList);
                                HeaderStore.EndRecord();
                            }
                        }
                        // The terminator goes right after the last record written this cycle. This
                        // matches the numbering only while every member and active node was
                        // written once.
                        stateRecords++;
                        HeaderStore.SeekRecord(stateRecords);
                        HeaderStore.Write(0L);
                        HeaderStore.Write(0L);
                        int changed;
                        do
                        {
                            // The DOF map is rewound because the solver reads it from the start on
                            // every solve.
                            DataFile.Seek(0L);
                            changed = 0;
                            int result = solver.Solve(DataFile, HeaderStore, ChannelStore, SegmentStore, IndexFile, ErrorWriter, 1L, 1L);
                            ErrorWriter.Flush();
                            if (result != 0)
                            {
                                // A failure after the first cycle of axial-force iteration is
                                // reported against the case index. Any other failure is reported
                                // with 99999. All stores are closed, and solveFailed ends every
                                // enclosing loop.
                                if (cycle > 1 && ComponentCount == 2)
                                {
                                    string text = string.Format(StringTable.GetFormat(2170));
                                    Errors.Add(new ErrorRecord(text, (double)N, ErrorSeverity.Error, MessageCategory.Convergence));
                                }
                                else
                                {
                                    Errors.Add(new ErrorRecord(StringTable.GetFormat(2308), 99999.0, ErrorSeverity.Error, MessageCategory.Analysis));
                                }
                                DataFile.CloseFiles();
                                HeaderStore.CloseFiles();
                                ChannelStore.CloseFiles();
                                SegmentStore.CloseFiles();
                                IndexFile.CloseFiles();
                                solveFailed = true;
                                break;
                            }
                            for (int fh = 0; fh <= nodeStride; fh++)
                            {
                                if (nodeSlot[fh] != -1)
                                {
                                    count = nodeRecords[nodeSlot[fh]].Id;
                                    memberType = nodeRecords[nodeSlot[fh]].TypeCode;
                                    memberLength = nodeRecords[nodeSlot[fh]].Length;
                                    materialIndex = nodeRecords[nodeSlot[fh]].MaterialIndex;
                                    dirX = nodeRecords[nodeSlot[fh]].DirectionX;
                                    dirY = nodeRecords[nodeSlot[fh]].DirectionY;
                                    startSection = nodeRecords[nodeSlot[fh]].StartSection;
                                    endSection = nodeRecords[nodeSlot[fh]].EndSection;
                                    // crackCode is the second-to-last digit, found with the same
                                    // rounding as endCode. 1213 gives 121, then 1. 1223 gives 122,
                                    // then 2, which becomes -1. This sign decides which way of end
                                    // separation counts as cracking.
                                    int crackCode = (int)Math.Round(memberType / 10.0);
                                    int endCode = memberType - crackCode * 10;
                                    crackCode = (int)(crackCode - Math.Round(crackCode / 10.0) * 10.0);
                                    crackCode = Math.Abs(crackCode);
                                    if (crackCode == 2)
                                    {
                                        crackCode = -1;
                                    }
                                    int record = sortedIndex[nodeSlot[fh]];
                                    long header = 0L;
                                    HeaderStore.SeekRecord(record);
                                    HeaderStore.Read(ref header);
                                    HeaderStore.Read(ref header);
                                    HeaderStore.Read(ref header);
                                    for (int row = 0; row < 6; row++)
                                    {
                                        for (int col = 0; col <= row; col++)
                                        {
                                            HeaderStore.Read(ref KMatrixR[row, col]);
                                        }
                                    }
                                    HeaderStore.Read(SpDispList2);
                                    // Only the lower triangle is stored, so it is mirrored before
                                    // the full product.
                                    for (int row = 0; row < 6; row++)
                                    {
                                        for (int col = 0; col <= row; col++)
                                        {
                                            KMatrixR[col, row] = KMatrixR[row, col];
                                        }
                                    }
                                    ChannelStore.SeekRecord(record);
                                    ChannelStore.Read(SpForceList);
                                    // End forces are the stiffness times the solved end values,
                                    // minus the fixed-end load terms.
                                    MatrixMath2.Multiply(KMatrixR, SpForceList, ResultColList, 6, 6);
                                    for (int q = 0; q < 6; q++)
                                    {
                                        RBaseLmrColList[q] = ResultColList[q] - SpDispList2[q];
                                    }
                                    // Forces and solved values are taken back into member axes.
                                    MatrixMath2.BuildTransform(dirX, dirY, KMatrix);
                                    MatrixMath2.Multiply(KMatrix, RBaseLmrColList, BaseLmrColList, 6, 6);
                                    MatrixMath2.Multiply(KMatrix, SpForceList, SpDispList, 6, 6);
                                    bool stiffnessChanged = false;
                                    if (crackCode != 0)
                                    {
                                        Str = elementRecords[elementSlot[materialIndex]].Name;
                                        modulus = elementRecords[elementSlot[materialIndex]].Modulus;
                                        width = elementRecords[elementSlot[materialIndex]].Width;
                                        if (Str.Contains(StringTable.GetFormat(1373)) || Str.Contains(StringTable.GetFormat(1376)))
                                        {
                                            thickness = elementRecords[elementSlot[materialIndex]].ThicknessA;
                                        }
                                        else
                                        {
                                            thickness = elementRecords[elementSlot[materialIndex]].ThicknessB;
                                        }
                                        // This compares the first components of the two member
                                        // ends in member axes. A crackCode of 1 trips on a
                                        // positive difference and -1 on a negative one. A
                                        // crackCode of 0 never gets here. Only a change of state
                                        // rebuilds the stiffness.
                                        if (crackCode * (SpDispList[0] - SpDispList[3]) > 1E-05)
                                        {
                                            if (sortedOrder[fh] != 0)
                                            {
                                                // The member stays in the system with a near-zero
                                                // modulus instead of being removed. This keeps the
                                                // DOF map and the record numbering unchanged.
                                                modulus = 1E-05;
                                                sortedOrder[fh] = 0;
                                                stiffnessChanged = true;
                                            }
                                        }
                                        else if (sortedOrder[fh] != 1)
                                        {
                                            // A softened member whose end difference no longer
                                            // passes the test gets its full modulus back. The
                                            // record is rebuilt with that modulus.
                                            sortedOrder[fh] = 1;
                                            stiffnessChanged = true;
                                        }
                                        if (stiffnessChanged)
                                        {
                                            startCapacity = 1E+25;
                                            endCapacity = 1E+25;
                                            startDuctility = 1E+25;
                                            endDuctility = 1E+25;
                                            if (Math.Abs(memberType) > 100)
                                            {
                                                if (endCode == 1 || endCode == 3 || endCode == 2)
                                                {
                                                    startCapacity = channelRecords[channelSlot[startSection]].Capacity;
                                                    startDuctility = channelRecords[channelSlot[startSection]].Ductility;
                                                }
                                                if (endCode == 1 || endCode == 3 || endCode == -2)
                                                {
                                                    endCapacity = channelRecords[channelSlot[endSection]].Capacity;
                                                    endDuctility = channelRecords[channelSlot[endSection]].Ductility;
                                                }
                                            }
                                            CutoffDispList[fh] = thickness;
                                            BuildMemberStiffness(memberLength, dirX, dirY, CutoffDispList[fh], modulus, width, endCode, startCapacity, endCapacity, startDuctility, endDuctility, offset, -SupportInDispList[fh, 1], KMatrixR);
                                            recordKind = 27L;
                                            HeaderStore.SeekRecord(record);
                                            HeaderStore.Write(ProcessID);
                                            HeaderStore.Write(recordKind);
                                            HeaderStore.Write(count);
                                            for (int row = 0; row < 6; row++)
                                            {
                                                for (int col = 0; col <= row; col++)
                                                {
                                                    HeaderStore.Write(KMatrixR[row, col]);
                                                }
                                            }
                                            HeaderStore.Write(SpDispList2);
                                            HeaderStore.EndRecord();
                                            // Any rebuilt record forces another solve with the
                                            // same loads, because the stored load terms are
                                            // written back unchanged.
                                            changed = 1;
                                        }
                                    }
                                    // Results are stored only from a solve in which this member
                                    // kept its stiffness. Changed members are always picked up by
                                    // the re-solve that follows.
                                    if (!stiffnessChanged)
                                    {
                                        // Output records are grouped by pass, then by case, then
                                        // by member slot. With RowStride 50 and PlaneCount 3, case
                                        // 1, slot 7 and pass 2 give 1*50 + 7 + 1*3*50 = 207.
                                        record = N * RowStride + nodeSlot[fh] + (pass - 1) * PlaneCount * RowStride;
                                        HeaderReader.SeekRecord(record);
                                        HeaderReader.Write(BaseLmrColList, 0L, 6L);
                                        HeaderReader.Write(SpDispList, 0L, 6L);
                                        HeaderReader.EndRecord();
                                        // The start axial force in member axes feeds the next
                                        // cycle's stiffness, negated. It also serves as the
                                        // current value in the convergence check.
                                        SupportInDispList[fh, 1] = BaseLmrColList[0];
                                    }
                                }
                            }
                            for (int ft = 0; ft <= MaxKey; ft++)
                            {
                                if (cellIndexes[ft] != -1 && sortedIndex[RowStride + cellIndexes[ft]] < 100000)
                                {
                                    nodeId = entries[cellIndexes[ft]].Id;
                                    double nodeX = entries[cellIndexes[ft]].X;
                                    double nodeY = entries[cellIndexes[ft]].Y;
                                    nList = entries[cellIndexes[ft]].RestraintCodes;
                                    int inclined = entries[cellIndexes[ft]].IsInclined;
                                    UList = entries[cellIndexes[ft]].PrescribedValues;
                                    if (inclined == 1)
                                    {
                                        double distance = Math.Sqrt(nodeX * nodeX + nodeY * nodeY);
                                        double cos = Math.Min(1.0, Math.Max(-1.0, nodeX / distance));
                                        double sin = Math.Min(1.0, Math.Max(-1.0, nodeY / distance));
                                        TransMatrixS[0, 0] = cos;
                                        TransMatrixS[1, 0] = -sin;
                                        TransMatrixS[2, 0] = 0.0;
                                        TransMatrixS[0, 1] = sin;
                                        TransMatrixS[0, 2] = 0.0;
                                        TransMatrixS[1, 1] = cos;
                                        TransMatrixS[2, 1] = 0.0;
                                        TransMatrixS[1, 2] = 0.0;
                                        TransMatrixS[2, 2] = 1.0;
                                        MatrixMath2.Transpose(TransMatrixS, TransMatrixR1, 3, 3);
                                    }
                                    // The stored record is read back so that rows that keep their
                                    // state keep their spring and loads.
                                    int record = sortedIndex[RowStride + cellIndexes[ft]];
                                    long header = 0L;
                                    HeaderStore.SeekRecord(record);
                                    HeaderStore.Read(ref header);
                                    HeaderStore.Read(ref header);
                                    HeaderStore.Read(ref header);
                                    for (int row = 0; row < 3; row++)
                                    {
                                        for (int col = 0; col <= row; col++)
                                        {
                                            HeaderStore.Read(ref KMatrixSp[row, col]);
                                        }
                                    }
                                    HeaderStore.Read(U2List);
                                    HeaderStore.Read(F2List);
                                    HeaderStore.Read(F1List);
                                    HeaderStore.Read(V2List);
                                    HeaderStore.Read(V1List);
                                    HeaderStore.Read(SupportCheckList);
                                    HeaderStore.EndRecord();
                                    for (int row = 0; row < 3; row++)
                                    {
                                        for (int col = 0; col <= row; col++)
                                        {
                                            KMatrixSp[col, row] = KMatrixSp[row, col];
                                        }
                                    }
                                    ChannelStore.SeekRecord(record);
                                    ChannelStore.Read(SpForceList, 0L, 3L);
                                    MatrixMath2.Multiply(KMatrixSp, SpForceList, RBaseLmrColList, 3, 3);
                                    for (int q = 0; q < 3; q++)
                                    {
                                        // U2 and F2 differ only by the penalty load added for
                                        // prescribed movement. So for every other row the reaction
                                        // reduces to K times the solved values.
                                        RBaseLmrColList[q] = RBaseLmrColList[q] - U2List[q] + F2List[q];
                                        BaseLmrColList[q] = RBaseLmrColList[q];
                                        SpDispList[q] = SpForceList[q];
                                    }
                                    if (inclined == 1)
                                    {
                                        MatrixMath2.Multiply(TransMatrixS, RBaseLmrColList, BaseLmrColList, 3, 3);
                                        MatrixMath2.Multiply(TransMatrixS, SpForceList, SpDispList, 3, 3);
                                    }
                                    double rigid = 1E+17;
                                    double released = 0.0001;
                                    int supportChanged = 0;
                                    for (int row = 0; row < 3; row++)
                                    {
                                        U1List[row] = F1List[row];
                                        for (int col = 0; col < 3; col++)
                                        {
                                            double value = 0.0;
                                            if (row == col)
                                            {
                                                if (Math.Abs(V1List[row]) > 1E-06)
                                                {
                                                    value = Math.Abs(rigid / V1List[row] / 100.0);
                                                    U1List[row] = U1List[row] + value * V1List[row];
                                                }
                                                else if (nList[row] == 1)
                                                {
                                                    value = rigid;
                                                }
                                                else if (nList[row] == 2)
                                                {
                                                    value = UList[row];
                                                }
                                                else if (nList[row] == 3 || nList[row] == 4)
                                                {
                                                    // Code 3 takes sign -1 and code 4 takes sign +1.
                                                    // This is the sign of the reaction that keeps the
                                                    // support in contact.
                                                    double sign = -1.0;
                                                    if (nList[row] == 4)
                                                    {
                                                        sign = 1.0;
                                                    }
                                                    // Code 3 releases on a negative reaction and code 4
                                                    // on a positive one. A released support re-engages
                                                    // only once the signed reaction exceeds 0.01. The
                                                    // band between 0 and 0.01 keeps a support from
                                                    // flipping state on every solve.
                                                    if (sign * BaseLmrColList[row] < 0.0 && SupportCheckList[row] == 1)
                                                    {
                                                        value = released;
                                                        SupportCheckList[row] = 0;
                                                        supportChanged = 1;
                                                    }
                                                    else if (sign * BaseLmrColList[row] > 0.01 && SupportCheckList[row] == 0)
                                                    {
                                                        value = rigid;
                                                        SupportCheckList[row] = 1;
                                                        supportChanged = 1;
                                                    }
                                                    else
                                                    {
                                                        value = SupportCheckList[row] == 1 ? rigid : released;
                                                    }
                                                }
                                            }
                                            KMatrixSp[row, col] = value;
                                        }
                                        U2List[row] = U1List[row];
                                        F2List[row] = F1List[row];
                                    }
                                    // The support record is rewritten only when a contact state
                                    // flipped. Otherwise the stiffness and loads from the earlier
                                    // write stay in force.
                                    if (supportChanged == 1)
                                    {
                                        changed = 1;
                                        if (inclined == 1)
                                        {
                                            MatrixMath2.Multiply(TransMatrixR1, KMatrixSp, TransMatrixR2, 3, 3, 3);
                                            MatrixMath2.Multiply(TransMatrixR2, TransMatrixS, KMatrixSp, 3, 3, 3);
                                            MatrixMath2.Multiply(TransMatrixR1, U1List, U2List, 3, 3);
                                            MatrixMath2.Multiply(TransMatrixR1, F1List, F2List, 3, 3);
                                        }
                                        recordKind = 9L;
                                        HeaderStore.SeekRecord(sortedIndex[RowStride + cellIndexes[ft]]);
                                        HeaderStore.Write(ProcessID);
                                        HeaderStore.Write(recordKind);
                                        HeaderStore.Write(nodeId);
                                        for (int row = 0; row < 3; row++)
                                        {
                                            for (int col = 0; col <= row; col++)
                                            {
                                                HeaderStore.Write(KMatrixSp[row, col]);
                                            }
                                        }
                                        HeaderStore.Write(U2List);
                                        HeaderStore.Write(F2List);
                                        HeaderStore.Write(F1List);
                                        HeaderStore.Write(V2List);
                                        HeaderStore.Write(V1List);
                                        HeaderStore.Write(SupportCheckList);
                                        HeaderStore.EndRecord();
                                    }
                                    // Node output uses the same pass, case and slot grouping with
                                    // BlockStride. BlockStride 40, case 2, cell 5 and pass 1 give
                                    // 85. Reactions are written negated, first in solver axes and
                                    // then in support axes.
                                    record = N * BlockStride + cellIndexes[ft] + (pass - 1) * PlaneCount * BlockStride;
                                    OutputStoreB.SeekRecord(record);
                                    for (int q = 0; q < 3; q++)
                                    {
                                        OutputStoreB.Write(-RBaseLmrColList[q]);
                                    }
                                    OutputStoreB.Write(SpForceList, 0L, 3L);
                                    for (int q = 0; q < 3; q++)
                                    {
                                        OutputStoreB.Write(-BaseLmrColList[q]);
                                    }
                                    OutputStoreB.Write(SpDispList, 0L, 3L);
                                    OutputStoreB.EndRecord();
                                }
                            }
                            // The case number is shown 1-based. The last message is kept for
                            // progress reporting.
                            solveCount++;
                            if (pass == 1)
                            {
                                message = string.Format(StringTable.GetFormat(2331), N + 1, cycle, solveCount);
                                ErrorWriter.WriteLine(message);
                            }
                            else
                            {
                                message = string.Format(StringTable.GetFormat(2410), N + 1, cycle, solveCount);
                                ErrorWriter.WriteLine(message);
                            }
                        } while (changed == 1);
                        if (solveFailed)
                        {
                            break;
                        }
                        // Cycles of axial-force iteration run only when ComponentCount is 2.
                        // Otherwise one cycle ends the pass.
                        if (ComponentCount != 2)
                        {
                            break;
                        }
                        ErrorWriter.WriteLine(StringTable.GetFormat(2491));
                        ErrorWriter.WriteLine(StringTable.GetFormat(2594));
                        maxChange = 0.0;
                        double change = 0.0;
                        for (int gu = 0; gu <= nodeStride; gu++)
                        {
                            if (nodeSlot[gu] != -1)
                            {
                                int label = nodeRecords[nodeSlot[gu]].Label;
                                // A label splits into thousands and remainder: 12003 gives 12 and
                                // 3. A remainder of 0 uses the shorter format.
                                int major = (int)Math.Round(label / 1000.0);
                                int minor = label - major * 1000;
                                string text2;
                                if (minor == 0)
                                {
                                    text2 = string.Format(StringTable.GetFormat(2693), major);
                                }
                                else
                                {
                                    text2 = string.Format(StringTable.GetFormat(2700), major, minor);
                                }
                                // The change is a percent of the current cycle's value. For
                                // example, 95 to 100 gives 5. Members with an axial force of 0.1
                                // or less count as 0, which avoids dividing by a near-zero force.
                                if (Math.Abs(SupportInDispList[gu, 1]) > 0.1)
                                {
                                    change = Math.Abs(SupportInDispList[gu, 0] - SupportInDispList[gu, 1]) / Math.Abs(SupportInDispList[gu, 1]) * 100.0;
                                }
                                else
                                {
                                    change = 0.0;
                                }
                                maxChange = Math.Max(change, maxChange);
                                ErrorWriter.WriteLine(StringTable.GetFormat(2719), text2, SupportInDispList[gu, 0], SupportInDispList[gu, 1], change);
                                SupportInDispList[gu, 0] = SupportInDispList[gu, 1];
                            }
                        }
                        ErrorWriter.WriteLine();
                        if (Worker != null)
                        {
                            // Progress falls as the change grows. A maxChange of 12.5 reports 87.
                            Worker.ReportProgress((int)(100.0 - maxChange), message);
                        }
                    } while (maxChange > relaxationFactor);
                    if (solveFailed)
                    {
                        break;
                    }
                    ErrorWriter.Flush();
                } while (pass == 1);
                if (solveFailed)
                {
                    break;
                }
            }
            // ErrorWriter is closed first so its buffered lines are written out. Each line then
            // becomes a warning.
            ErrorWriter.Close();
            StreamReader streamReader = new StreamReader(InputPath);
            string text3;
            while ((text3 = streamReader.ReadLine()) != null)
            {
                Errors.Add(new ErrorRecord(text3, 99999.0, ErrorSeverity.Warning, MessageCategory.Analysis));
            }
            streamReader.Close();
            // new StreamWriter(path) overwrites InputPath, so ErrorWriter starts the next run on
            // an empty file.
            ErrorWriter = new StreamWriter(InputPath);
        }
    }
}
