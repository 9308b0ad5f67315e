using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;
using DevExpress.XtraVerticalGrid.Events;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.ComponentModel;

namespace ConcreteDesign
{
    public partial class BeamMemberCalculator
    {
        #region uses
        private BackgroundWorker Worker;
        #endregion

        #region possible 'params' for users to change

        private int capacity = 500;
        private int linkCapacity = 500;
        private int elementCapacity = 100;
        private int pageCapacity = 50;
        private int stepCount = 50;
        private int gridRows = 50;
        #endregion

        #region durations
        private int channelCapacity = 25;
        #endregion

        #region out times
        private long stepLength = 500L;
        private long offsetLength = 27L;
        #endregion

        #region counters

        private int maxIterations = 100000;
        public int ComponentCount = 1;
        public double relaxationFactor = 0.5;

        #endregion

        #region record counts

        private int growthStep = 10;
        private int nodeRecordCount = 10;
        private int elementRecordCount = 10;
        private int channelRecordCount = 10;
        private int pageGrowth = 10;
        private int linkRecordCount = 10;
        private int reachRecordCount = 10;
        #endregion

        public List<ErrorRecord> Errors = new List<ErrorRecord>();
        public List<IntervalState> Intervals = new List<IntervalState>();
        #region class variables
        private int cachedReach = -1;
        private int cachedStep = -1;
        private int cachedLevel = -1;

        #endregion
        #region storage

        public StreamWriter ErrorWriter;
        public StreamWriter LogWriter;
        public string OutputPath;
        public string InputPath;

        public BinaryCursor OutputStoreB;
        public BinaryCursor HeaderReader;
        public BinaryCursor DataFile;
        public BinaryCursor HeaderStore;
        public BinaryCursor ChannelStore;
        public BinaryCursor SegmentStore;
        public BinaryCursor IndexFile;
    

    #endregion

        private int[] cellIndexes;
        private int[] nodeSlot;
        private int[] elementSlot;
        private int[] pageSlotByIndex;
        private int[] channelSlot;

        private int combinedCapacity;
        private int[] startIndex;
        private int[] endIndex;
        private int[] sortedIndex;
        private int[] sortedOrder;

        public int nodeStride;
        public int RowStride;
        public int MaxKey;
        public int BlockStride;

        public int NonZeroCount;
        public int reachCount;
        public int gridColumns;

        public int pointCount;
        public int branchCount;
        public int PlaneCount;

        public int maxRowIndex;
        public int initialPhase;

        public int sampleCount;

        public  int UpdateCount;

        public int cellCount;
        public int bandCount;

        public int subsectionCount;
        public int nextRowSlot;
        public int nextPageSlot;
        public int spanCount;
        public int bedCount;

        private int[,] connectionGrid;
        private double[,,] doubleParameters;

        #region  class arrays

        private Segment[] entries;

        private Reach[] nodeRecords;

        private Section[] elementRecords;

        private Interval[] channelRecords;

        private Label2[] labels;

        private LinkRecord[] linkRecords;

        private ReachRecord[] reachRecords;
        #endregion
        public BeamMemberCalculator(string caseName, string runName, 
            string dataFolder, string logFolder)
        {
            int i, j;

            string ss, ss1;
            string sflname1;

            // initialPhase starts at 1; ComputeFlowProfile applies the stored per-step multipliers
            // only when phase is 1.
            initialPhase = 1;

            /*   Create fixed size arrays */
            cellIndexes = new int[capacity];
            nodeSlot = new int[linkCapacity];
            elementSlot = new int[elementCapacity];
            pageSlotByIndex = new int[pageCapacity];
            channelSlot = new int[channelCapacity];

            // sortedIndex and sortedOrder must hold entries from both the capacity and the
            // linkCapacity ranges, so they get the sum, 500 + 500 = 1000.
            combinedCapacity = capacity + linkCapacity;
            startIndex = new int[capacity];
            endIndex = new int[capacity];
            sortedIndex = new int[combinedCapacity];
            sortedOrder = new int[combinedCapacity];

            // rowIndex must be below gridRows, and ComputeFlowProfile reads every one of the
            // stepCount columns in a row.
            connectionGrid = new int[gridRows, stepCount];
            doubleParameters = new double[gridRows, stepCount, 2];

            // Every record slot is filled with an instance up front, so lookups through the slot
            // tables never reach a null element.
            entries = new Segment[growthStep];
            for (i = 0; i < entries.Length; i++)
            {
                entries[i] = new Segment();
            }

            nodeRecords = new Reach[nodeRecordCount];
            for (i = 0; i < nodeRecords.Length; i++)
            {
                nodeRecords[i] = new Reach();
            }

            elementRecords = new Section[elementRecordCount];
            for (i = 0; i < elementRecords.Length; i++)
            {
                elementRecords[i] = new Section();
            }

            channelRecords = new Interval[channelRecordCount];
            for (i = 0; i < channelRecords.Length; i++)
            {
                channelRecords[i] = new Interval();
            }

            labels = new Label2[pageGrowth];
            for (i = 0; i < labels.Length; i++)
            {
                labels[i] = new Label2();
            }

            linkRecords = new LinkRecord[linkRecordCount];
            for (i = 0; i < linkRecords.Length; i++)
            {
                linkRecords[i] = new LinkRecord();
            }

            reachRecords = new ReachRecord[reachRecordCount];
            for (i = 0; i < reachRecords.Length; i++)
            {
                reachRecords[i] = new ReachRecord();
            }


            // -1 indicates variable not yet assigned  - fill arrays
            for (i = 0; i < capacity; i++)
            {
                cellIndexes[i] = -1;
            }

            for (i = 0; i < linkCapacity; i++)
            {
                nodeSlot[i] = -1;
            }

            for (j = 0; j < elementCapacity; j++)
            {
                elementSlot[j] = -1;
            }

            for (j = 0; j < pageCapacity; j++)
            {
                pageSlotByIndex[j] = -1;
            }

            for (j = 0; j < channelCapacity; j++)
            {
                channelSlot[j] = -1;
            }


            /* open the files for output */
            ss = dataFolder + StringTable.GetFormat(19531) + caseName 
                + StringTable.GetFormat(19534) + runName;
            ss1 = logFolder + StringTable.GetFormat(19531)
                + caseName + StringTable.GetFormat(19534) + runName;

            sflname1 = ss1 + StringTable.GetFormat(19537);
            OutputPath = sflname1;

            sflname1 = ss1 + StringTable.GetFormat(19546);
            InputPath = sflname1;
            // StreamWriter truncates an existing file, so each run starts with a fresh error log
            // and a fresh log; the binary stores use OpenOrCreate and keep their contents.
            ErrorWriter = new StreamWriter(InputPath);   // open file for error reporting

            LogWriter = new StreamWriter(OutputPath);

            // i is the multiplier for the record lengths passed to the binary stores below.
            i = 4;

            sflname1 = ss + StringTable.GetFormat(19555);
            DataFile = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite);

            sflname1 = ss + StringTable.GetFormat(19564);
            HeaderStore = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, 240);

            j = 12 * i;


            sflname1 = ss + StringTable.GetFormat(19573);
            ChannelStore = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, j);


            // The record length here is (1 + 27 * 2 + 500 * 4) * 4 = 8220.
            j = (int)(((1) + offsetLength * 2 + stepLength * 4) * i);
            sflname1 = ss + StringTable.GetFormat(19582);

            SegmentStore = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, j);

            j = (int)(((1) + offsetLength * 2 + stepLength * 4) * i);
            sflname1 = ss + StringTable.GetFormat(19591);

            IndexFile = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, j);

            // The record length here is 24 * 4 = 96.
            j = 24 * i;
            sflname1 = ss + StringTable.GetFormat(19600);

            HeaderReader = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, j);

            j = 24 * i;

            sflname1 = ss + StringTable.GetFormat(19609);

            OutputStoreB = new BinaryCursor(sflname1, FileMode.OpenOrCreate, FileAccess.ReadWrite, j);

        }



        public void ComputeFlowProfile(
                int signedIndex,    // negative for mirror image
                int rowIndex,
                int phase,
                ref int count,      // array limit
                double[,] profile,
                ref double result,
                ref double level,
                ref double depth,
                ref double factor)
        {

            int i1, j1, k, k1, k2, ind;
            int iabs;
            int lim1;

            double depscale;
            double difscale;
            double width, height;
            double difference;
            double tim, atemp;
            double d1, d2, d3;

            int[] brick_face_type = new int[2];
            string ss;
            double winv;
            double pv;
            double re, te;
            double ydist;

            int i;

            // initialize

            iabs = Math.Abs(signedIndex);
            lim1 = profile.GetLength(1);

            // A negative signedIndex selects the mirror image of the same member, so every lookup
            // uses its magnitude.
            brick_face_type = nodeRecords[nodeSlot[iabs]].FaceIndexes;

            winv = nodeRecords[nodeSlot[iabs]].Width;
            j1 = nodeRecords[nodeSlot[iabs]].SectionIndex;
            depscale = nodeRecords[nodeSlot[iabs]].DirectionX;
            difscale = nodeRecords[nodeSlot[iabs]].DirectionY;

            atemp = elementRecords[elementSlot[j1]].Scale;
            ss = elementRecords[elementSlot[j1]].Kind;

            // Kinds containing either marker use PrimaryFactor, and all other kinds use
            // SecondaryFactor.
            if (ss.Contains(StringTable.GetFormat(1373)) || ss.Contains(StringTable.GetFormat(1376)))
            {
                pv = atemp * elementRecords[elementSlot[j1]].PrimaryFactor;
            }
            else
            {
                pv = atemp * elementRecords[elementSlot[j1]].SecondaryFactor;
            }

            count = 0;

            d1 = 0.0;
            d2 = 0.0;
            d3 = 0.0;

            for (k = 0; k < stepCount; k++)
            {
                // In phase 1 each step is scaled by the product of its two stored parameters;
                // other phases use the link values unscaled.
                if (phase == 1)
                {
                    tim = doubleParameters[rowIndex, k, 0] *
                        doubleParameters[rowIndex, k, 1];
                }
                else
                {
                    tim = 1.0;
                }

                // A zero in connectionGrid means this step has no label, so the step adds nothing.
                if (connectionGrid[rowIndex, k] != 0)
                {
                    i1 = connectionGrid[rowIndex, k];
                    ind = labels[pageSlotByIndex[i1]].FirstLink;
                    if (ind != -1)
                    {


                        k1 = ind;

                        while (true)
                        {
                            j1 = linkRecords[k1].OwnerIndex;
                            k2 = linkRecords[k1].Kind;
                            width = linkRecords[k1].Width;
                            height = linkRecords[k1].Height;
                            ydist = linkRecords[k1].Angle;
                            d3 = linkRecords[k1].Start;
                            d2 = linkRecords[k1].End;
                            // The cursor moves on before the owner test, so links that belong to
                            // other members are stepped over, not rescanned. The walk ends on Next
                            // == -1.
                            k1 = linkRecords[k1].Next;

                            if (j1 == iabs)
                            {

                                // Returning here skips the stored boundary read and
                                // ComputeBoundary, which leaves result, level, depth and factor
                                // unchanged.
                                if (count + 3 >= lim1)
                                {
                                    ErrorWriter.WriteLine(StringTable.GetFormat(1379), lim1);
                                    return;
                                }


                                // Kinds 1 and 5 take Start as both ends, which gives a zero-length
                                // span.
                                if (k2 == 1 || k2 == 5)
                                {
                                    d2 = d3;
                                }


                                if (signedIndex < 0)
                                {
                                    // The span is reflected across the member width. With winv 10,
                                    // start 2 and end 3, it becomes start 7 and end 8. The old end
                                    // is saved in difference before d2 is overwritten.
                                    difference = winv - d2;                          // mirror by reflection
                                    d2 = winv - d3;
                                    d3 = difference;
                                    // Kind 5 keeps its sign when mirrored.
                                    if (k2 != 5)
                                    {
                                        width = -width;
                                        height = -height;
                                    }

                                }



                                // Kind 6 turns into two entries: kind 2 carries width and kind 4
                                // carries height - width. With width 2 and height 5, they carry 2
                                // and 3.
                                if (k2 != 6)
                                {
                                    profile[0, count] = k2;
                                    // The angle is in degrees. Width is projected by its cosine
                                    // (60° halves it), and the slot at index 4 holds the tangent.
                                    profile[1, count] = width * tim * Math.Cos(ydist * Math.PI / 180.0);
                                    profile[2, count] = d3;
                                    profile[3, count] = d2;
                                    profile[4, count] = Math.Tan(ydist * Math.PI / 180.0);
                                }
                                else
                                {
                                    // start
                                    profile[0, count] = 2;
                                    profile[1, count] = width * tim * Math.Cos(ydist * Math.PI / 180.0);
                                    profile[2, count] = d3;
                                    profile[3, count] = d2;
                                    profile[4, count] = Math.Tan(ydist * Math.PI / 180.0);
                                    count++;
                                    profile[0, count] = 4;
                                    profile[1, count] = (height - width) * tim * Math.Cos(ydist * Math.PI / 180.0);
                                    profile[2, count] = d3;
                                    profile[3, count] = d2;
                                    profile[4, count] = Math.Tan(ydist * Math.PI / 180.0);
                                    // end
                                }

                                count = count + 1;

                            }





                            if (k1 == -1)
                            {
                                break;
                            }

                        }

                    }

                }

            }

            // d2 and d3 still hold the last link's ends; they are cleared so that after this point
            // they hold only the stored boundary values.
            d1 = 0.0;
            d2 = 0.0;
            d3 = 0.0;
            // The offset is row, then member slot, then a whole plane per phase. With RowStride 8,
            // slot 3, rowIndex 2, PlaneCount 5 and phase 2, it is 16 + 3 + 40 = 59.
            k1 = rowIndex * RowStride + nodeSlot[iabs] +
                (phase - 1) * PlaneCount * RowStride;
            // The read order factor, level, depth, d1, d2, d3 must match the order in which these
            // records are stored.
            HeaderReader.Seek(k1);
            HeaderReader.Read(ref factor);
            HeaderReader.Read(ref level);
            HeaderReader.Read(ref depth);
            HeaderReader.Read(ref d1);
            HeaderReader.Read(ref d2);
            HeaderReader.Read(ref d3);



            // With two components, the difference between the two face records shifts level down
            // and d2 up by the same amount.
            if (ComponentCount == 2)
            {
                double center, temph, difx, dify;

                center = 0.0;
                temph = 0.0;
                difx = 0.0;
                dify = 0.0;

                double temp1;

                temp1 = 0.0;

                k1 = rowIndex * BlockStride + cellIndexes[brick_face_type[0]] +
                    (phase - 1) * PlaneCount * BlockStride;
                OutputStoreB.Seek(k1);
                // The first three values of each face record are skipped; only the fourth and
                // fifth are used.
                for (i = 0; i < 3; i++)
                {
                    OutputStoreB.Read(ref temp1);
                }

                OutputStoreB.Read(ref center);
                OutputStoreB.Read(ref temph);

                // second face
                k1 = rowIndex * BlockStride + cellIndexes[brick_face_type[1]] +
                    (phase - 1) * PlaneCount * BlockStride;
                OutputStoreB.Seek(k1);
                for (i = 0; i < 3; i++)
                {
                    OutputStoreB.Read(ref temp1);
                }

                OutputStoreB.Read(ref difx);

                OutputStoreB.Read(ref dify);

                difx = difx - center;
                dify = dify - temph;

                // The x and y differences are combined through the member's DirectionY and
                // DirectionX.
                dify = dify * difscale - difx * depscale;

                // With factor 2, dify 0.5 and winv 10, level falls by 0.1 and d2 rises by 0.1.
                // winv is a divisor here.
                level = level - factor * dify / winv;
                d2 = d2 + factor * dify / winv;

            }


            // The mirror swap runs after the correction, so level becomes the negated corrected
            // d2. d1 is only a temporary for swapping depth and d3.
            if (signedIndex < 0)
            {
                d1 = depth;
                depth = d3;
                d3 = d1;
                level = -d2;
            }




            // first up

            profile[0, count] = 5;
            profile[1, count] = d3;
            profile[2, count] = winv;
            profile[3, count] = 0.0;
            profile[4, count] = 0.0;
            count = count + 1;


            // now down

            profile[0, count] = 5;
            profile[1, count] = depth;
            profile[2, count] = 0.0;
            profile[3, count] = 0.0;
            profile[4, count] = 0.0;
            count = count + 1;


            // re and te are outputs of ComputeBoundary that this method does not return.
            re = 0.0;
            te = 0.0;




            // count passed here includes both closing entries.
            ComputeBoundary(winv, count, profile, pv,
                ref result, ref re, ref te);


            count = count - 1;
          
        }
    }
}
