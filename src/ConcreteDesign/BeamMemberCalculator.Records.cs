using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        //
        public void AddPage(int index, string name)
        {
            // Accepted indexes run from 0 to pageCapacity - 1. A duplicate index is logged
            // and not stored.
            if ((index < 0) || (index >= pageCapacity))
            {
                string message = String.Format(StringTable.GetFormat(2788), index);
                Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                return;
            }
            if (pageSlotByIndex[index] != -1)
            {
                string message = String.Format(StringTable.GetFormat(2845), index);
                Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                return;
            }

            labels[nextPageSlot].Index = index;
            labels[nextPageSlot].Name = name;

            // branchCount keeps the highest page index added so far.
            branchCount = Math.Max(branchCount, index);
            pageSlotByIndex[index] = nextPageSlot;
            nextPageSlot++;
            // The array grows as soon as the last slot is used, so labels[nextPageSlot] always
            // exists for the next call. For example, 10 labels with pageGrowth 10 grow to 20 after
            // the tenth page.
            if (nextPageSlot == labels.Length)                                                                //  need memory to write labels
            {
                Array.Resize(ref labels, labels.Length + pageGrowth);
                for (int i = nextPageSlot; i < labels.Length; i++)
                    labels[i] = new Label2();
            }
        }

        public void AddRecord(int rowIndex, int connection1, double value1a, double value1b, int connection2, double value2a, double value2b, int connection3, double value3a, double value3b, int connection4, double value4a, double value4b, int connection5, double value5a, double value5b)
        {
            if ((rowIndex < 1) || (rowIndex >= gridRows))
            {
                string message = String.Format(StringTable.GetFormat(2918), rowIndex);
                Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                return;
            }

            // Row indexes are 1-based, from 1 to gridRows - 1, and are stored 0-based.
            rowIndex--;

            // PlaneCount goes up on every call that passes the row check, even when a connection
            // below is rejected. ReadBlock uses it as the highest member index and in its
            // load-case offset.
            PlaneCount++;

            connectionGrid[rowIndex, 0] = connection1;
            doubleParameters[rowIndex, 0, 0] = value1a;
            doubleParameters[rowIndex, 0, 1] = value1b;

            connectionGrid[rowIndex, 1] = connection2;
            doubleParameters[rowIndex, 1, 0] = value2a;
            doubleParameters[rowIndex, 1, 1] = value2b;

            connectionGrid[rowIndex, 2] = connection3;
            doubleParameters[rowIndex, 2, 0] = value3a;
            doubleParameters[rowIndex, 2, 1] = value3b;

            connectionGrid[rowIndex, 3] = connection4;
            doubleParameters[rowIndex, 3, 0] = value4a;
            doubleParameters[rowIndex, 3, 1] = value4b;

            connectionGrid[rowIndex, 4] = connection5;
            doubleParameters[rowIndex, 4, 0] = value5a;
            doubleParameters[rowIndex, 4, 1] = value5b;

            for (int i = 0; i < 5; i++)
                if (connectionGrid[rowIndex, i] != 0)
                {
                    int connection = connectionGrid[rowIndex, i];
                    // Connection 0 marks an unused slot. Any other connection must be a page
                    // already added with AddPage, so pages have to be registered before records.
                    // Only the first unknown connection is logged.
                    if (((connection >= 0) && (connection < pageCapacity)) && (pageSlotByIndex[connection] != -1)) continue;
                    string message = String.Format(StringTable.GetFormat(1990), connection);
                    Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                    return;
                }
        }

        public void AddRecord(int rowIndex, int connection1, double value1a, double value1b, int connection2, double value2a, double value2b, int connection3, double value3a, double value3b, int connection4, double value4a, double value4b)
        {
            // The shorter overloads fill the unused slots with connection 0 and zero values, and
            // the connection check skips those slots.
            AddRecord(rowIndex, connection1, value1a, value1b, connection2, value2a, value2b, connection3, value3a, value3b, connection4, value4a, value4b, 0, 0.0, 0.0);
        }

        public void AddRecord(int rowIndex, int connection1, double value1a, double value1b, int connection2, double value2a, double value2b, int connection3, double value3a, double value3b)
        {
            AddRecord(rowIndex, connection1, value1a, value1b, connection2, value2a, value2b, connection3, value3a, value3b, 0, 0.0, 0.0);
        }

        public void AddRecord(int rowIndex, int connection1, double value1a, double value1b, int connection2, double value2a, double value2b)
        {
            AddRecord(rowIndex, connection1, value1a, value1b, connection2, value2a, value2b, 0, 0.0, 0.0);
        }

        public void AddRecord(int rowIndex, int connection1, double value1a, double value1b)
        {
            AddRecord(rowIndex, connection1, value1a, value1b, 0, 0.0, 0.0);
        }

        public void AddRow(int index, string name, double start, double end)
        {
            // Accepted indexes run from 0 to capacity inclusive. A repeated index is logged and
            // ignored.
            if ((index < 0) || (index > capacity))
            {
                string message = String.Format(StringTable.GetFormat(2975), index);
                Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                return;
            }
            if (channelSlot[index] != -1)
            {
                string message = String.Format(StringTable.GetFormat(3036), index);
                Errors.Add(new ErrorRecord(message, ErrorSeverity.Error));
                return;
            }

            channelRecords[nextRowSlot].Index = index;
            channelRecords[nextRowSlot].Name = name;
            channelRecords[nextRowSlot].Start = start;
            channelRecords[nextRowSlot].End = end;

            maxRowIndex = Math.Max(maxRowIndex, index);
            channelSlot[index] = nextRowSlot;
            nextRowSlot++;
            // As with pages, a free record always waits at nextRowSlot. New slots get fresh
            // Interval objects.
            if (nextRowSlot == channelRecords.Length)                                                         //  need memory to write rows
            {
                Array.Resize(ref channelRecords, channelRecords.Length + channelRecordCount);
                for (int i = nextRowSlot; i < channelRecords.Length; i++)
                    channelRecords[i] = new Interval();
            }
        }

        public int CountErrors()
        {
            int count = 0;
            foreach (ErrorRecord entry in Errors)
                if (entry.Severity == ErrorSeverity.Error) count++;
            return count;
        }

        public int CountWarnings()
        {
            int count = 0;
            foreach (ErrorRecord entry in Errors)
                if (entry.Severity == ErrorSeverity.Warning) count++;
            return count;
        }

        public int CountInfos()
        {
            int count = 0;
            foreach (ErrorRecord entry in Errors)
                if (entry.Severity == ErrorSeverity.Info) count++;
            return count;
        }

        /// <summary>
        /// Each Has method rescans the whole list through its count method.
        /// </summary>
        public bool HasErrors()
        {
            return CountErrors() > 0;
        }

        public bool HasWarnings()
        {
            return CountWarnings() > 0;
        }

        public bool HasInfos()
        {
            return CountInfos() > 0;
        }

        public void SetWorker(BackgroundWorker worker)
        {
            Worker = worker;
        }

        private void DeleteIfExists(string path)
        {
            // Outputs that were never created are skipped.
            if (File.Exists(path))
                File.Delete(path);
        }

        public void DeleteOutputs()
        {
            // Files are closed first, because Windows does not let an open file be deleted.
            CloseFiles();
            DeleteIfExists(DataFile.FilePath);
            DeleteIfExists(HeaderStore.FilePath);
            DeleteIfExists(ChannelStore.FilePath);
            DeleteIfExists(SegmentStore.FilePath);
            DeleteIfExists(IndexFile.FilePath);
            DeleteIfExists(OutputStoreB.FilePath);
            DeleteIfExists(HeaderReader.FilePath);
            DeleteIfExists(InputPath);
            DeleteIfExists(OutputPath);
        }

        public void CloseFiles()
        {
            LogWriter.Close();
            ErrorWriter.Close();
            DataFile.Close();
            HeaderStore.Close();
            ChannelStore.Close();
            SegmentStore.Close();
            IndexFile.Close();
            HeaderReader.Close();
            OutputStoreB.Close();
            // Only the two writers are disposed here, after all files are closed.
            LogWriter.Dispose();
            ErrorWriter.Dispose();
        }

        public void LaunchViewer()
        {
            Process viewer = new Process();
            viewer.StartInfo.FileName = StringTable.GetFormat(3113);
            // The path is quoted so that one with spaces reaches the viewer as a single argument.
            viewer.StartInfo.Arguments = "\"" + OutputPath + "\"";
            viewer.Start();
        }

        public bool GetValues(int nodeIndex, int memberIndex, int caseIndex, ref double value0, ref double value1, ref double value2)
        {
            double[] block1 = new double[3];
            double[] values = new double[3];
            double[] block3 = new double[3];
            double[] coefficients = new double[3];

            bool OK = ReadBlock(nodeIndex, memberIndex, caseIndex, block1, values, block3, coefficients);

            // When the read fails, the ref arguments keep the values the caller passed in.
            if (OK)
            {
                value0 = values[0];
                value1 = values[1];
                value2 = values[2];
            }

            return OK;
        }

        public bool GetCoefficients(int nodeIndex, int memberIndex, int caseIndex, ref double coefficient0, ref double coefficient1, ref double coefficient2)
        {
            double[] block1 = new double[3];
            double[] values = new double[3];
            double[] block3 = new double[3];
            double[] coefficients = new double[3];

            bool OK = ReadBlock(nodeIndex, memberIndex, caseIndex, block1, values, block3, coefficients);
            if (OK)
            {
                coefficient0 = coefficients[0];
                coefficient1 = coefficients[1];
                coefficient2 = coefficients[2];
            }

            return OK;
        }

        public bool ReadBlock(int nodeIndex, int memberIndex, int caseIndex, double[] block1, double[] values, double[] block3, double[] coefficients)
        {
            // Outputs are cleared first, so a node with no stored results returns true with all
            // zeros. Each array must hold at least three elements.
            for (int i = 0; i < 3; i++) block1[i] = values[i] = block3[i] = coefficients[i] = 0.0;                     //  clear output arrays

            //  check node, member and load case are valid
            if ((nodeIndex < 0) || (nodeIndex > MaxKey) || (cellIndexes[nodeIndex] == -1)) return false;
            // A member is valid only if it lies in 1..PlaneCount and its first connection is
            // nonzero.
            if ((memberIndex < 1) || (memberIndex > PlaneCount) || (connectionGrid[memberIndex - 1, 0] == 0)) return false;
            if ((caseIndex != 1) && (caseIndex != 2)) return false;

            //  no results stored for this node
            if (entries[cellIndexes[nodeIndex]].ResultCount == 0) return true;

            // Blocks are grouped by load case, with all members of case 1 ahead of case 2. For
            // example, BlockStride 12, PlaneCount 4, member 2, cell offset 0 and case 2 give 1*12
            // + 0 + 1*4*12 = 60.
            int position = (memberIndex - 1) * BlockStride + cellIndexes[nodeIndex] + (caseIndex - 1) * PlaneCount * BlockStride;
            OutputStoreB.Seek(position);
            // The store holds values, coefficients, block1 and block3 in that order, which is not
            // the parameter order. These reads must follow the order in which the block was
            // written.
            OutputStoreB.Read(values, 0L, 3L);
            OutputStoreB.Read(coefficients, 0L, 3L);
            OutputStoreB.Read(block1, 0L, 3L);
            OutputStoreB.Read(block3, 0L, 3L);
            return true;
        }
    }
}
