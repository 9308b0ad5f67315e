using System;
namespace ConcreteDesign
{
public partial class BeamMemberCalculator
{
    /// <summary>
    /// Writes the spring and segment section for every plane, in two passes per plane. A running
    /// row count az decides where a page ends. Whenever a block would cross maxIterations, az is
    /// set back to 11 and the headers are written again, so each az increment must match the lines
    /// its write produces.
    /// </summary>
    public void WriteReport()
    {
        double[] a = new double[6];
        double[] b = new double[6];
        double[] c = new double[6];
        double[] e = new double[6];
        double[] h = new double[2];
        double[] r = new double[2];
        // i sizes z at 50 columns, and k = 2×50 + 2 + 20 = 122 sizes ax.
        int i = 50;
        int j = 20;
        double[,] z = new double[5, i];
        int k = 2 * i + 2 + j;
        double[,] ax = new double[5, k];
        // ay is replaced by each node's master DOF array further down.
        int[] ay = new int[2];
        //
        // 先确定以行数计的进度值以作判断是换行还是强行换页
        //
        int az = 0;

        //
        // 以下开始正式输出内容
        //

        LogWriter.WriteLine(StringTable.GetFormat(14446));

        for (int ba = 0; ba < PlaneCount; ba++)
        {
            // A plane is written only if its first connection entry is set. Otherwise both passes
            // are skipped for it.
            if (connectionGrid[ba, 0] != 0)
            {
                int bb = 0;
                // This loop runs exactly twice per plane: bb is 1 on the first pass and 2 on the
                // second, and the loop ends after the second. bb also selects the heading, the
                // member factor and the second half of each stored block.
                do
                {
                    bb++;
                    branchCount = stepCount;
                    for (int bc = 0; bc < stepCount; bc++)
                    {
                        if (connectionGrid[ba, bc] == 0)
                        {
                            // Column 0 is known to be nonzero here, so the first zero sits at bc
                            // of 1 or more and branchCount is never negative. It only sizes the
                            // page check below.
                            branchCount = bc - 1;
                            break;
                        }
                    }

                    // The 8 matches the 2 heading rows and the 6 header rows counted next. If
                    // those rows and the member rows would pass the limit, the table starts on a
                    // new page.
                    if (az + 8 + branchCount > maxIterations)
                        az = 11;

                    if (bb == 1)
                    {
                        LogWriter.WriteLine(StringTable.GetFormat(14465), ba + 1);
                    }
                    else
                    {
                        LogWriter.WriteLine(StringTable.GetFormat(14532), ba + 1);
                    }

                    az += 2;

                    string bd = StringTable.GetFormat(14599);
                    string be = StringTable.GetFormat(14965);
                    string bf = StringTable.GetFormat(15086);
                    string bg = StringTable.GetFormat(15207);
                    string bh = StringTable.GetFormat(15328);
                    LogWriter.WriteLine(bd);
                    LogWriter.WriteLine(bf);
                    LogWriter.WriteLine(bg);
                    az += 6;

                    for (int bi = 0; bi < stepCount; bi++)
                    {
                        if (connectionGrid[ba, bi] != 0)
                        {
                            int bj = connectionGrid[ba, bi];
                            string bk = labels[pageSlotByIndex[bj]].m_cName;
                            double bl = doubleParameters[ba, bi, 0];
                            double bm = doubleParameters[ba, bi, 1];

                            // The first pass shows the stored factor, and the second pass always
                            // shows 1.0.
                            if (bb == 1)
                            {
                                LogWriter.WriteLine(bh, bj, bl, bk);
                            }
                            else
                            {
                                LogWriter.WriteLine(bh, bj, 1.0, bk);
                            }

                            az += 1;
                        }
                    }

                    // Closes the member table and counts as one row.
                    LogWriter.WriteLine(be);
                    az += 1;

                    string bn = StringTable.GetFormat(15401);
                    string bo = StringTable.GetFormat(12965);
                    //
                    // 这里开始输出节点刚度，先确定以行数计的进度值以作判断是换行还是强行换页
                    //
                    if (az + 8 > maxIterations)
                        az = 11;

                    // The title is counted as 2 rows and the column header as 5.
                    LogWriter.WriteLine(StringTable.GetFormat(15779));
                    az += 2;

                    //
                    // 给出列标题
                    //
                    if (initialPhase == 1)
                    {
                        // bh is set to the row format that matches this header. Phases 1 and 2
                        // share one format, and phases 3 and 4 share another.
                        bh = StringTable.GetFormat(15808);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14311));
                    }
                    else if (initialPhase == 2)
                    {
                        bh = StringTable.GetFormat(15808);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14324));
                    }
                    else if (initialPhase == 3)
                    {
                        bh = StringTable.GetFormat(15897);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14346));
                    }
                    else if (initialPhase == 4)
                    {
                        bh = StringTable.GetFormat(15897);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14359));
                    }
                    az += 5;

                    for (int bp = 0; bp <= MaxKey; bp++)
                    {
                        if (cellIndexes[bp] != -1)
                        {
                            int bq, br;
                            int bs = entries[cellIndexes[bp]].m_lNodeNo;
                            bq = entries[cellIndexes[bp]].m_snSpringDir;
                            if (entries[cellIndexes[bp]].m_nSpringMode != 0)
                            {
                                // This is the record position. The blocks for all planes of the
                                // first pass come first, and the second pass starts
                                // PlaneCount*BlockStride later. With PlaneCount 3, BlockStride
                                // 100, plane 1, cell 5 and the second pass, the position is 100 +
                                // 5 + 300 = 405.
                                br = ba * BlockStride + cellIndexes[bp] + (bb - 1) * PlaneCount * BlockStride;
                                OutputStoreB.Seek(br);
                                // The four reads must stay in the order b, e, a, c, since each one
                                // takes the next three values after the seek. Only the first three
                                // slots of each array are filled.
                                OutputStoreB.Read(b, 0, 3);
                                OutputStoreB.Read(e, 0, 3);
                                OutputStoreB.Read(a, 0, 3);
                                OutputStoreB.Read(c, 0, 3);
                                double bt = 0.0;
                                for (int bu = 0; bu < 3; bu++)
                                {
                                    bt += Math.Abs(b[bu]);
                                }
                                // Springs whose three b values sum in magnitude to 1.0 or less are
                                // left out, so {0.4, -0.3, 0.2}, which sums to 0.9, is skipped.
                                // The test uses the stored units, before conversion.
                                if (bt > 1.0)
                                {
                                    // The conversion is done in place. Phase 2 scales only the
                                    // third component by 1000, phase 3 scales all three by 1000,
                                    // and phase 4 scales the first two by 1000 and the third by
                                    // 1000000. Phase 1 prints the values as stored. a is scaled
                                    // even when its row is not printed, and both arrays are read
                                    // again for the next node.
                                    switch (initialPhase)
                                    {
                                        case 2:
                                            b[2] /= 1000.0;
                                            a[2] /= 1000.0;
                                            break;
                                        case 3:
                                            b[0] /= 1000.0;
                                            b[1] /= 1000.0;
                                            b[2] /= 1000.0;
                                            a[0] /= 1000.0;
                                            a[1] /= 1000.0;
                                            a[2] /= 1000.0;
                                            break;
                                        case 4:
                                            b[0] /= 1000.0;
                                            b[1] /= 1000.0;
                                            b[2] /= 1000000.0;
                                            a[0] /= 1000.0;
                                            a[1] /= 1000.0;
                                            a[2] /= 1000000.0;
                                            break;
                                    }

                                    LogWriter.WriteLine(bh, bs, StringTable.GetFormat(3571), b[0], b[1], b[2]);
                                    if (bq == 1)
                                    {
                                        LogWriter.WriteLine(bh, bs, StringTable.GetFormat(5114), a[0], a[1], a[2]);
                                        az += 1;
                                    }
                                    az += 1;
                                    //
                                    // 此时的az算是输出1行或2行刚度矩阵元素，又要判断界限了
                                    // 
                                    if (az + bq > maxIterations)
                                    {
                                        // Only the column header is repeated here, not the section
                                        // title. It counts as 5 rows after the reset.
                                        az = 11;
                                        if (initialPhase == 1)
                                            LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14311));
                                        else if (initialPhase == 2)
                                            LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14324));
                                        else if (initialPhase == 3)
                                            LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14346));
                                        else if (initialPhase == 4)
                                            LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14359));
                                        az += 5;
                                    }
                                }
                            }
                        }
                    }
                    LogWriter.WriteLine(bo);
                    az += 1;
                    // bn and bo switch to the next table's header and closing line. The header
                    // repeats in the loop above used the earlier values.
                    bn = StringTable.GetFormat(16010);
                    bo = StringTable.GetFormat(16524);
                    //
                    // 这里开始输出节点显式刚度，先确定以行数计的进度值以作判断是换行还是强行换页
                    //
                    if (az + 8 > maxIterations)
                        az = 11;

                    LogWriter.WriteLine(StringTable.GetFormat(16651));
                    az += 2;

                    //
                    // 给出列标题
                    //
                    if (initialPhase == 1)
                    {
                        // In this table, phases 3 and 4 use different row formats.
                        bh = StringTable.GetFormat(16680);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14311));
                    }
                    else if (initialPhase == 2)
                    {
                        bh = StringTable.GetFormat(16680);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14324));
                    }
                    else if (initialPhase == 3)
                    {
                        bh = StringTable.GetFormat(16777);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14346));
                    }
                    else if (initialPhase == 4)
                    {
                        bh = StringTable.GetFormat(16890);
                        LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14359));
                    }
                    az += 5;

                    for (int bv = 0; bv <= nodeStride; bv++)
                    {
                        if (nodeSlot[bv] != -1)
                        {
                            _ = nodeRecords[nodeSlot[bv]].m_lInitNodeNo;
                            long lb = nodeRecords[nodeSlot[bv]].m_lTBeamNodeNo;
                            ay = nodeRecords[nodeSlot[bv]].m_plMasterSDOF;
                            // Splits the packed node number into thousands and a remainder. 12003
                            // gives bw 12 and bx 3, while 12000 gives bx 0 and the single-number
                            // format. The division truncates, so 12600 gives bw
                            // 12 and bx 600.
                            long bw = lb / 1000;
                            long bx = lb - bw * 1000;
                            string by = "";
                            if (bx == 0)
                            {
                                by = string.Format(StringTable.GetFormat(8027), bw);
                            }
                            else
                            {
                                by = string.Format(StringTable.GetFormat(8044), bw, bx);
                            }

                            // This uses the same layout as the spring records, with RowStride in
                            // place of BlockStride.
                            int bz = ba * RowStride + nodeSlot[bv] + (bb - 1) * PlaneCount * RowStride;
                            HeaderReader.Seek(bz);
                            HeaderReader.Read(a);
                            // a holds two rows of three values. cb 0 converts a[0..2] and cb 3
                            // converts a[3..5], each with the same scaling as the spring rows.
                            for (int ca = 0; ca < 2; ca++)
                            {
                                int cb = 0;
                                if (ca == 1) cb = 3;
                                switch (initialPhase)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        a[cb + 2] /= 1000.0;
                                        break;
                                    case 3:
                                        a[cb] /= 1000.0;
                                        a[cb + 1] /= 1000.0;
                                        a[cb + 2] /= 1000.0;
                                        break;
                                    case 4:
                                        a[cb] /= 1000.0;
                                        a[cb + 1] /= 1000.0;
                                        a[cb + 2] /= 1000000.0;
                                        break;
                                }
                            }
                            // ay now refers to the node's own array, so it must have at least two
                            // entries. The second row leaves the node label blank.
                            LogWriter.WriteLine(bh, by, ay[0], a[0], a[1], a[2]);
                            LogWriter.WriteLine(bh, "", ay[1], a[3], a[4], a[5]);
                            az += 2;
                            // The check follows both rows, so headers repeat before the next node
                            // and never between the two rows of one node.
                            if (az > maxIterations)
                            {
                                az = 11;
                                if (initialPhase == 1)
                                    LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14311));
                                else if (initialPhase == 2)
                                    LogWriter.WriteLine(bn, StringTable.GetFormat(14302), StringTable.GetFormat(14302), StringTable.GetFormat(14324));
                                else if (initialPhase == 3)
                                    LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14346));
                                else if (initialPhase == 4)
                                    LogWriter.WriteLine(bn, StringTable.GetFormat(14337), StringTable.GetFormat(14337), StringTable.GetFormat(14359));
                                az += 5;
                            }
                        }
                    }
                    LogWriter.WriteLine(bo);
                    az += 1;
                    bn = StringTable.GetFormat(17011);
                    string cc = StringTable.GetFormat(17299);
                    string cd = StringTable.GetFormat(17370);
                    string ce = StringTable.GetFormat(17658);
                    string cf = StringTable.GetFormat(18244);

                    if (az + 8 > maxIterations)
                        az = 11;

                    // mode chooses between the summary table, which has two values per node, and
                    // the per-segment table.
                    string mode = StringTable.GetFormat(1982);
                    if (mode == StringTable.GetFormat(1982))
                    {
                        LogWriter.WriteLine(StringTable.GetFormat(18390));
                        az += 2;

                        //
                        // 给出列标题
                        //
                        if (initialPhase == 1)
                        {
                            bh = StringTable.GetFormat(18427);
                            LogWriter.WriteLine(bn, StringTable.GetFormat(5564),
                            StringTable.GetFormat(14311));
                        }
                        else if (initialPhase == 2)
                        {
                            bh = StringTable.GetFormat(18480);
                            LogWriter.WriteLine(bn, StringTable.GetFormat(14437),
                              StringTable.GetFormat(14324));
                        }
                        else if (initialPhase == 3)
                        {
                            bh = StringTable.GetFormat(18541);
                            LogWriter.WriteLine(bn, StringTable.GetFormat(5564),
                              StringTable.GetFormat(14346));
                        }
                        else if (initialPhase == 4)
                        {
                            bh = StringTable.GetFormat(18602);
                            LogWriter.WriteLine(bn, StringTable.GetFormat(14437),
                              StringTable.GetFormat(14359));
                        }
                        az += 5;
                    }
                    else
                    {
                        LogWriter.WriteLine(StringTable.GetFormat(18671));
                        az += 2;

                        //
                        // 给出列标题
                        //
                        if (initialPhase == 1)
                        {
                            bh = StringTable.GetFormat(18720);
                            LogWriter.WriteLine(ce, StringTable.GetFormat(14411), StringTable.GetFormat(14302),
                          StringTable.GetFormat(14311), StringTable.GetFormat(5564));
                        }
                        else if (initialPhase == 2)
                        {
                            bh = StringTable.GetFormat(18862);
                            LogWriter.WriteLine(ce, StringTable.GetFormat(19016), StringTable.GetFormat(14302),
                          StringTable.GetFormat(14324), StringTable.GetFormat(14437));
                        }
                        else if (initialPhase == 3)
                        {
                            bh = StringTable.GetFormat(19027);
                            LogWriter.WriteLine(ce, StringTable.GetFormat(14411), StringTable.GetFormat(14337),
                          StringTable.GetFormat(14346), StringTable.GetFormat(5564));
                        }
                        else if (initialPhase == 4)
                        {
                            bh = StringTable.GetFormat(19185);
                            LogWriter.WriteLine(ce, StringTable.GetFormat(19016), StringTable.GetFormat(14337),
                          StringTable.GetFormat(14359), StringTable.GetFormat(14437));
                        }
                        az += 5;
                    }

                    for (int cg = 0; cg <= nodeStride; cg++)
                    {
                        if (nodeSlot[cg] != -1)
                        {
                            _ = nodeRecords[nodeSlot[cg]].m_lInitNodeNo;
                            long lc = nodeRecords[nodeSlot[cg]].m_lTBeamNodeNo;
                            ay = nodeRecords[nodeSlot[cg]].m_plMasterSDOF;
                            double ch = nodeRecords[nodeSlot[cg]].m_dX;
                            long ci = nodeRecords[nodeSlot[cg]].m_lSectNo;
                            // elementSlot maps the node's section number to its element record. cm
                            // is the height times one of two areas, chosen by the section type. A
                            // height of 0.5 and an area of 0.2 give 0.1.
                            string cj = elementRecords[elementSlot[ci]].m_cSectType;
                            string ck = elementRecords[elementSlot[ci]].m_cMaterialNo;
                            double cl = elementRecords[elementSlot[ci]].m_dHeight;
                            double cm;
                            if (cj == StringTable.GetFormat(1376))
                            {
                                cm = cl * elementRecords[elementSlot[ci]].m_dAreaT;
                            }
                            else
                            {
                                cm = cl * elementRecords[elementSlot[ci]].m_dAreaM;
                            }

                            long cn = lc / 1000;
                            long co = lc - cn * 1000;
                            string cp = "";
                            if (co == 0)
                            {
                                cp = string.Format(StringTable.GetFormat(8027), cn);
                            }
                            else
                            {
                                cp = string.Format(StringTable.GetFormat(8044), cn, co);
                            }

                            int cq;
                            double cr, cs, ct;
                            double cu;
                            // h and r are reset for each node because SolveSegments writes into
                            // them. The ref values are reset before ComputeFlowProfile for the
                            // same reason.
                            for (int cv = 0; cv < 2; cv++)
                            {
                                h[cv] = 0.0;
                                r[cv] = 0.0;
                            }

                            cq = 0;
                            cr = 0.0;
                            cs = 0.0;
                            ct = 0.0;
                            cu = 0.0;
                            ComputeFlowProfile(cg, ba, bb, ref cq, z, ref cr, ref cs, ref ct, ref cu);

                            // When there are no profile points (cq is 0), a node whose |ct| is
                            // below 1.0 is skipped before solving.
                            if (cq == 0)
                            {
                                if (Math.Abs(ct) < 1.0)
                                    continue;
                            }

                            int cw = 0;
                            // ct is passed before cs here, unlike in the ComputeFlowProfile call,
                            // so each call must keep its own order. cw returns the number of
                            // filled columns of ax, which has 122 columns.
                            SolveSegments(ch, cq, z, cr, ct, cs, cm, h, r, ref cw, ax);

                            if (mode == StringTable.GetFormat(1982))
                            {
                                // When h[1] is zero, the row is printed only on the second pass
                                // and only when r[1] is nonzero.
                                if (Math.Abs(h[1]) == 0.0)
                                {
                                    if (Math.Abs(r[1]) == 0.0 || bb != 2)
                                        continue;
                                }
                                // This table scales its values in its own way: phase 3 converts
                                // only h[1], and r is converted even though only h is printed.
                                switch (initialPhase)
                                {
                                    case 1:
                                        break;
                                    case 2:
                                        h[0] /= 1000.0;
                                        h[1] /= 1000.0;
                                        r[0] /= 1000.0;
                                        r[1] /= 1000.0;
                                        break;
                                    case 3:
                                        h[1] /= 1000.0;
                                        break;
                                    case 4:
                                        h[0] /= 1000.0;
                                        h[1] /= 1000000.0;
                                        r[0] /= 1000.0;
                                        r[1] /= 1000.0;
                                        break;
                                }
                                LogWriter.WriteLine(bh, cp, h[0], h[1]);
                                az += 1;
                                if (az > maxIterations)
                                {
                                    az = 11;
                                    // In this table a page break also writes a continuation title,
                                    // counted as 2 rows, before the header.
                                    LogWriter.WriteLine(StringTable.GetFormat(19355));
                                    az += 2;
                                    if (initialPhase == 1)
                                        LogWriter.WriteLine(bn, StringTable.GetFormat(5564), StringTable.GetFormat(14311));
                                    else if (initialPhase == 2)
                                        LogWriter.WriteLine(bn, StringTable.GetFormat(14437), StringTable.GetFormat(14324));
                                    else if (initialPhase == 3)
                                        LogWriter.WriteLine(bn, StringTable.GetFormat(5564), StringTable.GetFormat(14346));
                                    else if (initialPhase == 4)
                                        LogWriter.WriteLine(bn, StringTable.GetFormat(14437), StringTable.GetFormat(14359));
                                    az += 5;
                                }
                            }
                            else
                            {
                                // One row is printed per segment, up to the cw columns that
                                // SolveSegments filled.
                                for (int cx = 0; cx < cw; cx++)
                                {
                                    int cy = ay[0];
                                    // The scaling comes before the filter below, so 0.0009 is
                                    // compared with the scaled value, which puts the unscaled
                                    // limit at 0.0000009. The filter also runs before the unit
                                    // conversion, so the other limits apply to the stored units.
                                    ax[3, cx] *= 1000.0;
                                    // A row is left out only when all five values are within these
                                    // limits. It is kept as soon as any one value exceeds its
                                    // limit.
                                    if (Math.Abs(ax[1, cx]) <= 0.9 && Math.Abs(ax[2, cx]) <= 0.9)
                                    {
                                        if (Math.Abs(ax[3, cx]) <= 0.0009 && Math.Abs(ax[4, cx]) <= 0.009)
                                            continue;
                                    }
                                    if (az > maxIterations)
                                    {
                                        az = 11;
                                        if (initialPhase == 1)
                                            LogWriter.WriteLine(ce, StringTable.GetFormat(14411), StringTable.GetFormat(14302), StringTable.GetFormat(14311), StringTable.GetFormat(5564));
                                        else if (initialPhase == 2)
                                            LogWriter.WriteLine(ce, StringTable.GetFormat(19016), StringTable.GetFormat(14302), StringTable.GetFormat(14324), StringTable.GetFormat(14437));
                                        else if (initialPhase == 3)
                                            LogWriter.WriteLine(ce, StringTable.GetFormat(14411), StringTable.GetFormat(14337), StringTable.GetFormat(14346), StringTable.GetFormat(5564));
                                        else if (initialPhase == 4)
                                            LogWriter.WriteLine(ce, StringTable.GetFormat(19016), StringTable.GetFormat(14337), StringTable.GetFormat(14359), StringTable.GetFormat(14437));
                                        az += 5;
                                        cy = ay[0];
                                    }
                                    // The conversion comes after the filter and the page check,
                                    // and this segment's values are not read again after its row
                                    // is written.
                                    switch (initialPhase)
                                    {
                                        case 1:
                                            break;
                                        case 2:
                                            ax[0, cx] /= 1000.0;
                                            ax[2, cx] /= 1000.0;
                                            ax[4, cx] /= 1000.0;
                                            break;
                                        case 3:
                                            ax[0, cx] /= 1000.0;
                                            ax[2, cx] /= 1000.0;
                                            break;
                                        case 4:
                                            ax[0, cx] /= 1000.0;
                                            ax[1, cx] /= 1000.0;
                                            ax[2, cx] /= 1000000.0;
                                            ax[4, cx] /= 1000.0;
                                            break;
                                    }
                                    // Every segment row repeats the node label cp.
                                    LogWriter.WriteLine(bh, cp, cy, ax[0, cx], ax[1, cx], ax[2, cx], ax[3, cx], ax[4, cx]);
                                    az += 1;
                                    cy = 0;
                                }
                            }
                        }
                    }

                    // The closing line must match the header family that mode chose above.
                    if (mode == StringTable.GetFormat(1982))
                    {
                        LogWriter.WriteLine(cc);
                    }
                    else
                    {
                        LogWriter.WriteLine(cf);
                    }
                    az += 1;
                }
                while (bb == 1);
            }
        }

        //
        // 手动刷新变量缓存区，基本上与fflush真实文件一样
        //
        LogWriter.Flush();
    }
}
}
