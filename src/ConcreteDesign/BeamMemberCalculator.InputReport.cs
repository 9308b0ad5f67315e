using System;

namespace ConcreteDesign {
    public partial class BeamMemberCalculator {
        /// <summary>
        /// Writes the full report through LogWriter and flushes it at the end. lbloitem counts the
        /// lines on the current page against maxIterations. initialPhase selects the row formats
        /// and the unit scaling; in most branches any value other than 1, 2 or 3 is handled like 4.
        /// </summary>
        public void WriteReport2() {
            int lbloitem;
            // The count starts at 11, the value also used after page resets, so the opening lines
            // are counted the same way as the top of a page.
            lbloitem = 11;
            LogWriter.WriteLine("");
            lbloitem = lbloitem + 3;
            LogWriter.WriteLine(ResourceText.GetFormat(3574));
            LogWriter.WriteLine(ResourceText.GetFormat(3603));
            lbloitem = lbloitem + 2;
            LogWriter.WriteLine(ResourceText.GetFormat(3632), BlockStride);
            LogWriter.WriteLine(ResourceText.GetFormat(3719), RowStride);
            LogWriter.WriteLine(ResourceText.GetFormat(3806), nextPageSlot);
            lbloitem = lbloitem + 11;

            String lformat1 = ResourceText.GetFormat(3893);
            String lformat2 = ResourceText.GetFormat(4333);
            String lformat4 = ResourceText.GetFormat(4773);

            LogWriter.WriteLine(ResourceText.GetFormat(4860));
            lbloitem = lbloitem + 1;
            String lformat3;
            // Phases 1 and 3 print lengths as stored. Phases 2 and 4 divide them by 1000 and use a
            // different row format.
            if (initialPhase == 1 || initialPhase == 3) {
                lformat3 = ResourceText.GetFormat(4875);
                LogWriter.WriteLine(lformat1);
            } else {
                lformat3 = ResourceText.GetFormat(4964);
                LogWriter.WriteLine(lformat2);
            }
            lbloitem = lbloitem + 6;

            int[] lnum = new int[4];
            String[] lstyle = new String[5] {
                ResourceText.GetFormat(5069),
                ResourceText.GetFormat(5078),
                ResourceText.GetFormat(5087),
                ResourceText.GetFormat(5096),
                ResourceText.GetFormat(5105)
            };
            // The bound is inclusive, so cellIndexes needs at least MaxKey + 1 elements. A value
            // of -1 marks an empty slot.
            for (int li = 0; li <= MaxKey; li++) {
                if (cellIndexes[li] != -1) {
                    int lgpno = entries[cellIndexes[li]].PointNo;
                    double lx_rad = entries[cellIndexes[li]].RadiusX;
                    double ly_rad = entries[cellIndexes[li]].RadiusY;
                    lnum = entries[cellIndexes[li]].SupportTypes;
                    int lplan = entries[cellIndexes[li]].PlanFlag;
                    String lnoout = ResourceText.GetFormat(3571);
                    if (lplan == 1) {
                        lnoout = ResourceText.GetFormat(5114);
                    }

                    // A third support type of -1 is shown with the style at index 0. Every support
                    // type used here must stay within 0..4, the bounds of lstyle.
                    if (lnum[2] == -1) {
                        lnum[2] = 0;
                    }
                    if (initialPhase == 1 || initialPhase == 3) {
                        LogWriter.WriteLine(lformat3, lgpno, lnoout, lx_rad, ly_rad, lstyle[lnum[0]], lstyle[lnum[1]], lstyle[lnum[2]]);
                    } else {
                        LogWriter.WriteLine(lformat3, lgpno, lnoout, lx_rad / 1000.0, ly_rad / 1000.0, lstyle[lnum[0]], lstyle[lnum[1]], lstyle[lnum[2]]);
                    }
                    // Past maxIterations, the table header is repeated and the count restarts at
                    // 17, which is 11 plus the 6 header lines.
                    lbloitem++;
                    if (lbloitem > maxIterations) {
                        if (initialPhase == 1 || initialPhase == 3) {
                            LogWriter.WriteLine(lformat1);
                        } else {
                            LogWriter.WriteLine(lformat2);
                        }
                        lbloitem = 17;
                    }
                }
            }
            LogWriter.WriteLine(lformat4);
            lbloitem += 2;

            String lformat5 = ResourceText.GetFormat(5117);
            String lformat6 = ResourceText.GetFormat(5429);
            // The coordinates section is written only when UpdateCount is nonzero.
            if (UpdateCount != 0) {
                // When fewer than 6 lines fit before maxIterations, the counter restarts at 11,
                // the value used after page breaks. The heading and header are then counted as the
                // top of a new page, although nothing written here forces that break.
                if (lbloitem + 6 > maxIterations) {
                    lbloitem = 11;
                }
                LogWriter.WriteLine(ResourceText.GetFormat(5480));
                lbloitem += 2;
                if (initialPhase == 1 || initialPhase == 3) {
                    lformat3 = ResourceText.GetFormat(5505);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5564), ResourceText.GetFormat(5564));
                } else {
                    lformat3 = ResourceText.GetFormat(5573);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5648), ResourceText.GetFormat(5648));
                }

                lbloitem += 7;
                // Only points with a nonzero PlanFlag appear in the coordinates table.
                for (int li = 0; li <= MaxKey; li++) {
                    if (cellIndexes[li] != -1) {
                        int lcpno = entries[cellIndexes[li]].PointNo;
                        double le0 = entries[cellIndexes[li]].Easting;
                        double ln0 = entries[cellIndexes[li]].Northing;
                        int lcplan = entries[cellIndexes[li]].PlanFlag;
                        if (lcplan != 0) {
                            if (initialPhase == 1 || initialPhase == 3) {
                                LogWriter.WriteLine(lformat3, lcpno, le0, ln0);
                            } else {
                                LogWriter.WriteLine(lformat3, lcpno, le0 / 1000.0, ln0 / 1000.0);
                            }
                            lbloitem++;
                            // A page break in this table repeats both the section title and the
                            // header. The count then becomes 11 + 2 + 7 = 20.
                            if (lbloitem + 6 > maxIterations) {
                                lbloitem = 11;
                                LogWriter.WriteLine(ResourceText.GetFormat(5480));
                                lbloitem += 2;
                                if (initialPhase == 1 || initialPhase == 3) {
                                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5564), ResourceText.GetFormat(5564));
                                } else {
                                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5648), ResourceText.GetFormat(5648));
                                }
                                lbloitem += 7;
                            }
                        }
                    }
                }
                LogWriter.WriteLine(lformat6);
                lbloitem++;
            }

            String lformat7 = ResourceText.GetFormat(5655);
            // The point load section is written only when sampleCount is nonzero.
            if (sampleCount != 0) {
                if (lbloitem + 6 > maxIterations) {
                    lbloitem = 11;
                }
                LogWriter.WriteLine(ResourceText.GetFormat(5758));
                lbloitem += 2;
                if (initialPhase == 1) {
                    lformat3 = ResourceText.GetFormat(5783);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5872), ResourceText.GetFormat(5872), ResourceText.GetFormat(5891));
                } else if (initialPhase == 2) {
                    lformat3 = ResourceText.GetFormat(5914);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6027), ResourceText.GetFormat(6027), ResourceText.GetFormat(6046));
                } else if (initialPhase == 3) {
                    lformat3 = ResourceText.GetFormat(5783);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6069), ResourceText.GetFormat(6069), ResourceText.GetFormat(6088));
                } else {
                    lformat3 = ResourceText.GetFormat(6111);
                    LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6208), ResourceText.GetFormat(6208), ResourceText.GetFormat(6227));
                }
                lbloitem += 6;
                double[] list = new double[3];
                for (int li = 0; li <= MaxKey; li++) {
                    if (cellIndexes[li] != -1) {
                        int lcpno = entries[cellIndexes[li]].PointNo;
                        String lmark = entries[cellIndexes[li]].Mark;
                        list = (double[]) entries[cellIndexes[li]].LoadValues.Clone();
                        int lcplan = entries[cellIndexes[li]].PlanFlag;
                        // Rows whose components 0, 2 and 3 sum to less than 1e-8 are skipped, and
                        // that includes any negative sum.
                        if (list[0] + list[2] + list[3] < 0.00000001) {
                            continue;
                        }
                        // In phase 2 the first two values are divided by 1000, and in phase 3 they
                        // are multiplied by 1000. The third value is divided by 1000 in phases 2
                        // and 3 and by 1,000,000 in phase 4, so 2,500,000 prints as 2.5. In phase
                        // 1 all values print as stored.
                        if (initialPhase == 2) {
                            list[0] = list[0] / 1000.0;
                            list[1] = list[1] / 1000.0;
                        } else if (initialPhase == 3) {
                            list[0] = list[0] * 1000.0;
                            list[1] = list[1] * 1000.0;
                        }
                        if (initialPhase == 2 || initialPhase == 3) {
                            list[2] = list[2] / 1000.0;
                        } else if (initialPhase == 4) {
                            list[2] = list[2] / 1000000.0;
                        }
                        String lnoout = ResourceText.GetFormat(3571);
                        if (lcplan == 1) {
                            lnoout = ResourceText.GetFormat(5114);
                        }
                        LogWriter.WriteLine(lformat3, lcpno, lnoout, lmark, list[0], list[1], list[2]);
                        lbloitem++;
                        if (lbloitem + 6 > maxIterations) {
                            lbloitem = 11;
                            LogWriter.WriteLine(ResourceText.GetFormat(5480));
                            lbloitem += 2;
                            if (initialPhase == 1) {
                                LogWriter.WriteLine(lformat5, ResourceText.GetFormat(5872), ResourceText.GetFormat(5872), ResourceText.GetFormat(5891));
                            } else if (initialPhase == 2) {
                                LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6027), ResourceText.GetFormat(6027), ResourceText.GetFormat(6046));
                            } else if (initialPhase == 3) {
                                LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6069), ResourceText.GetFormat(6069), ResourceText.GetFormat(6088));
                            } else {
                                LogWriter.WriteLine(lformat5, ResourceText.GetFormat(6208), ResourceText.GetFormat(6208), ResourceText.GetFormat(6227));
                            }
                            lbloitem += 6;
                        }
                    }
                }
                LogWriter.WriteLine(lformat7);
                lbloitem++;
            }

            String lformat9 = ResourceText.GetFormat(6250);
            String lformat10 = ResourceText.GetFormat(6950);
            String lformat11 = ResourceText.GetFormat(7650);

            // This section needs 8 free lines, not 6, before the counter is restarted.
            if (lbloitem + 8 > maxIterations) {
                lbloitem = 11;
            }
            LogWriter.WriteLine(ResourceText.GetFormat(7790));
            lbloitem = lbloitem + 2;
            if (initialPhase == 1 || initialPhase == 3) {
                lformat3 = ResourceText.GetFormat(7805);
                LogWriter.WriteLine(lformat9);
            } else {
                lformat3 = ResourceText.GetFormat(7912);
                LogWriter.WriteLine(lformat10);
            }
            lbloitem = lbloitem + 6;
            for (int li = 0; li <= nodeStride; li++) {
                if (nodeSlot[li] != -1) {
                    long lsoku = nodeRecords[nodeSlot[li]].Station;
                    long lo1 = nodeRecords[nodeSlot[li]].Offsets[0];
                    long lo2 = nodeRecords[nodeSlot[li]].Offsets[1];
                    long lpwidth = nodeRecords[nodeSlot[li]].WidthCode;
                    double ladjust = nodeRecords[nodeSlot[li]].Adjustment;
                    long lnotes = nodeRecords[nodeSlot[li]].MaterialIndex;
                    long ltypekb = nodeRecords[nodeSlot[li]].LeftType;
                    long ltypess = nodeRecords[nodeSlot[li]].RightType;

                    // The station is split into thousands and a remainder: 12345 gives 12 and
                    // 345, and 12600 gives 12 and 600. Only an exact multiple of 1000 uses the
                    // short format.
                    long lhikoji = lsoku / 1000;
                    long lamari = lsoku - (lhikoji * 1000);
                    String lsk1 = "";
                    if (lamari == 0) {
                        lsk1 = String.Format(ResourceText.GetFormat(8027), lhikoji);
                    } else {
                        lsk1 = String.Format(ResourceText.GetFormat(8044), lhikoji, lamari);
                    }

                    // The width code is split into a tens part and a signed last digit using
                    // Math.Round, which rounds to the nearest value with midpoints to even. 123
                    // gives 12 and 3, but 128 gives 13 and -2, so the -2 branch covers codes
                    // ending in 8. Codes ending in 0, 4, 5, 6, 7 or 9 match no branch and print an
                    // empty width text.
                    long lkaisen = (long) Math.Round(lpwidth / 10.0);
                    long lkofs = lpwidth - (lkaisen * 10);
                    String lpw1 = "";
                    if (lkofs == 1) {
                        // A tens part below 10 selects a fixed text. From 10 up, the text is
                        // formatted with the left and/or right type numbers.
                        if (lkaisen < 10) {
                            lpw1 = ResourceText.GetFormat(8073);
                        } else {
                            lpw1 = String.Format(ResourceText.GetFormat(8102), ltypekb, ltypess);
                        }
                    } else if (lkofs == 2) {
                        if (lkaisen < 10) {
                            lpw1 = ResourceText.GetFormat(8143);
                        } else {
                            lpw1 = String.Format(ResourceText.GetFormat(8172), ltypekb);
                        }
                    } else if (lkofs == -2) {
                        if (lkaisen < 10) {
                            lpw1 = ResourceText.GetFormat(8201);
                        } else {
                            lpw1 = String.Format(ResourceText.GetFormat(8230), ltypess);
                        }
                    } else if (lkofs == 3) {
                        if (lkaisen < 10) {
                            lpw1 = ResourceText.GetFormat(8263);
                        } else {
                            lpw1 = String.Format(ResourceText.GetFormat(8292), ltypekb, ltypess);
                        }
                    }

                    // MaterialIndex is mapped through elementSlot to find the element record that
                    // supplies the remark and name.
                    String lbiko = elementRecords[elementSlot[lnotes]].Remark;
                    String ltext = elementRecords[elementSlot[lnotes]].Name;
                    if (initialPhase == 1 || initialPhase == 3) {
                        LogWriter.WriteLine(lformat3, lsk1, lo1, lo2, lbiko, GeometryUtil.FitToWidth(ltext, 14), ladjust, lpw1);
                    } else {
                        LogWriter.WriteLine(lformat3, lsk1, lo1, lo2, lbiko, GeometryUtil.FitToWidth(ltext, 14), ladjust / 1000.0, lpw1);
                    }
                    lbloitem++;
                    if (lbloitem > maxIterations) {
                        lbloitem = 17;
                        if (initialPhase == 1 || initialPhase == 3) {
                            LogWriter.WriteLine(lformat9);
                        } else {
                            LogWriter.WriteLine(lformat10);
                        }
                    }
                }
            }
            LogWriter.WriteLine(lformat11);
            lbloitem++;

            String lformat12 = ResourceText.GetFormat(8333);
            String lformat13 = ResourceText.GetFormat(8855);
            // The channel table is written only when it has at least one row.
            if (nextRowSlot != 0) {
                if (lbloitem + 6 > maxIterations) {
                    lbloitem = 11;
                }
                LogWriter.WriteLine(ResourceText.GetFormat(8989));
                lbloitem += 2;
                lformat3 = ResourceText.GetFormat(9014);
                if (initialPhase == 1) {
                    LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9091), ResourceText.GetFormat(9108));
                } else if (initialPhase == 2) {
                    LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9123), ResourceText.GetFormat(9140));
                } else if (initialPhase == 3) {
                    LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9155), ResourceText.GetFormat(9172));
                } else {
                    LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9187), ResourceText.GetFormat(9204));
                }
                lbloitem += 4;
                // nextRowSlot is used here as a count with an exclusive bound. The other loops use
                // inclusive bounds over slot maps that hold -1 for unused entries.
                for (int li = 0; li < nextRowSlot; li++) {
                    long lsen = channelRecords[li].Number;
                    String lkind = channelRecords[li].Name;
                    double lbase = channelRecords[li].BaseValue;
                    double ladjust = channelRecords[li].Factor;
                    // Base and factor scale in opposite directions in phase 2: a base of 5000
                    // prints as 5 and a factor of 0.002 prints as 2. Phase 3 divides both by 1000.
                    // Phase 4 divides the base by 1,000,000 and leaves the factor as stored.
                    if (initialPhase == 1) {
                        LogWriter.WriteLine(lformat3, lsen, GeometryUtil.FitToWidth(lkind, 25), lbase, ladjust);
                    } else if (initialPhase == 2) {
                        LogWriter.WriteLine(lformat3, lsen, GeometryUtil.FitToWidth(lkind, 25), lbase / 1000.0, ladjust * 1000.0);
                    } else if (initialPhase == 3) {
                        LogWriter.WriteLine(lformat3, lsen, GeometryUtil.FitToWidth(lkind, 25), lbase / 1000.0, ladjust / 1000.0);
                    } else {
                        LogWriter.WriteLine(lformat3, lsen, GeometryUtil.FitToWidth(lkind, 25), lbase / 1000000.0, ladjust);
                    }
                    lbloitem++;
                    if (lbloitem > maxIterations) {
                        // This header is counted as 4 lines, so after a repeat the counter goes to
                        // 11 and then to 15.
                        lbloitem = 11;
                        if (initialPhase == 1) {
                            LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9091), ResourceText.GetFormat(9108));
                        } else if (initialPhase == 2) {
                            LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9123), ResourceText.GetFormat(9140));
                        } else if (initialPhase == 3) {
                            LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9155), ResourceText.GetFormat(9172));
                        } else {
                            LogWriter.WriteLine(lformat12, ResourceText.GetFormat(9187), ResourceText.GetFormat(9204));
                        }
                        lbloitem += 4;
                    }
                }
                LogWriter.WriteLine(lformat13);
                lbloitem++;
            }

            String lformat14 = ResourceText.GetFormat(9219);
            String lformat15 = ResourceText.GetFormat(9769);
            String lformat16 = ResourceText.GetFormat(9880);
            String lformat17 = ResourceText.GetFormat(10264);
            String lformat18 = ResourceText.GetFormat(10648);
            if (lbloitem + 6 > maxIterations) {
                lbloitem = 11;
            }
            LogWriter.WriteLine(ResourceText.GetFormat(10743));
            lbloitem += 2;
            lformat3 = ResourceText.GetFormat(10764);
            LogWriter.WriteLine(lformat14);
            lbloitem += 6;
            for (int li = 0; li < subsectionCount; li++) {
                long lsen = elementRecords[li].Number;
                String ltext = elementRecords[li].Name;
                double lmen = elementRecords[li].Dimension;
                String lmark = elementRecords[li].Symbol;
                // Unlike the other tables, the page check comes before the row here, so the header
                // is repeated only when another row follows.
                if (lbloitem > maxIterations) {
                    LogWriter.WriteLine(lformat14);
                    lbloitem = 17;
                }
                LogWriter.WriteLine(lformat3, lsen, GeometryUtil.FitToWidth(ltext, 12), GeometryUtil.FitToWidth(lmark, 10), lmen);
                lbloitem++;
            }
            LogWriter.WriteLine(lformat15);
            lbloitem++;

            // This reset to 11 does not use the +6 test applied elsewhere. The header is written
            // right after it in either case.
            if (lbloitem > maxIterations) {
                lbloitem = 11;
            }
            if (initialPhase == 1 || initialPhase == 3) {
                lformat3 = ResourceText.GetFormat(10855);
                LogWriter.WriteLine(lformat16);
            } else {
                lformat3 = ResourceText.GetFormat(10934);
                LogWriter.WriteLine(lformat17);
            }
            lbloitem += 6;
            for (int li = 0; li < subsectionCount; li++) {
                long lsen = elementRecords[li].Number;
                double le0 = elementRecords[li].InertiaX;
                double ln0 = elementRecords[li].InertiaY;
                double lhkd = elementRecords[li].SectionArea;
                if (lbloitem > maxIterations) {
                    lbloitem = 11;
                    if (initialPhase == 1 || initialPhase == 3) {
                        LogWriter.WriteLine(lformat16);
                    } else {
                        LogWriter.WriteLine(lformat17);
                    }
                    lbloitem = lbloitem + 6;
                }
                if (initialPhase == 1 || initialPhase == 3) {
                    LogWriter.WriteLine(lformat3, lsen, lhkd, le0, ln0);
                } else {
                    // The area is divided by 1000 squared and the moments of inertia by 1000 to
                    // the fourth power, matching a length scale of 1000. An area of 2,000,000
                    // prints as 2, and an inertia of 3e12 prints as 3.
                    LogWriter.WriteLine(lformat3, lsen, lhkd / 1000000.0, le0 / 1000000000000.0, ln0 / 1000000000000.0);
                }
                lbloitem++;
            }
            LogWriter.WriteLine(lformat18);
            lbloitem++;

            String lformat19 = ResourceText.GetFormat(11025);
            String lformat20 = ResourceText.GetFormat(11735);
            String lformat21 = ResourceText.GetFormat(12445);
            String lformat22 = ResourceText.GetFormat(12587);
            String lformat23 = ResourceText.GetFormat(12965);
            String lformat24 = ResourceText.GetFormat(13058);
            String lformat25 = ResourceText.GetFormat(12965);
            for (int li = 0; li <= branchCount; li++) {
                if (pageSlotByIndex[li] != -1) {
                    long lseno = labels[pageSlotByIndex[li]].Number;
                    String lkind = labels[pageSlotByIndex[li]].Name;
                    int lpfno = labels[pageSlotByIndex[li]].FirstSegment;
                    int len = labels[pageSlotByIndex[li]].FirstLoad;
                    if (lbloitem + 6 > maxIterations) {
                        lbloitem = 11;
                    }
                    LogWriter.WriteLine(ResourceText.GetFormat(13436), lseno, lkind);
                    lbloitem += 3;

                    int lcount;
                    if (lpfno != -1) {
                        LogWriter.WriteLine(ResourceText.GetFormat(13489));
                        lbloitem++;
                        if (initialPhase == 1 || initialPhase == 3) {
                            lformat3 = ResourceText.GetFormat(13524);
                            LogWriter.WriteLine(lformat19);
                        } else {
                            lformat3 = ResourceText.GetFormat(13670);
                            LogWriter.WriteLine(lformat20);
                        }
                        lbloitem = lbloitem + 6;
                        int ldcp = lpfno;
                        // This walks the segment chain from FirstSegment through Next. The chain
                        // must end with -1, or this loop never ends.
                        for (; ; ) {
                            int lcs = linkRecords[ldcp].SectionNo;
                            int lds = linkRecords[ldcp].Kind;
                            int lnext;
                            double lr1 = linkRecords[ldcp].Value1;
                            double lv1 = linkRecords[ldcp].Value2;
                            double lri = linkRecords[ldcp].Ratio;
                            double lr = linkRecords[ldcp].ForceR;
                            double lv = linkRecords[ldcp].ForceV;
                            lnext = linkRecords[ldcp].Next;
                            int lo5 = nodeRecords[nodeSlot[lcs]].Offsets[0];

                            String lcsno;
                            // The section number uses the same format as a whole station with no
                            // remainder.
                            lcsno = String.Format(ResourceText.GetFormat(8027), lcs);

                            // Forces are divided by 1000 in phases 2 and 4 only, independently of
                            // the Kind-specific scaling of Value1 and Value2 below.
                            if (initialPhase == 2 || initialPhase == 4) {
                                lr = lr / 1000.0;
                                lv = lv / 1000.0;
                            }
                            String lcoption = "";
                            String lestyle = "";
                            // Scaling of Value1 and Value2 depends on Kind and phase. Kind 1 keeps
                            // them in phases 1 and 2 and divides by 1000 otherwise. Kind 5 divides
                            // by 1000 in phases 2 and 3 and by 1,000,000 in phase 4. Other kinds
                            // multiply by 1000 in phase 2 and divide by 1000 in phase 3. Kinds
                            // outside 1 to 6 get an empty option text.
                            if (lds == 1) {
                                lcoption = ResourceText.GetFormat(13832);
                                if (initialPhase <= 2) {
                                    lestyle = ResourceText.GetFormat(13839);
                                } else {
                                    lr1 = lr1 / 1000.0;
                                    lv1 = lv1 / 1000.0;
                                    lestyle = ResourceText.GetFormat(13850);
                                }
                            } else if (lds == 5) {
                                lcoption = ResourceText.GetFormat(13861);
                                if (initialPhase == 1) {
                                    lestyle = ResourceText.GetFormat(13868);
                                } else if (initialPhase == 2) {
                                    lr1 = lr1 / 1000.0;
                                    lv1 = lv1 / 1000.0;
                                    lestyle = ResourceText.GetFormat(13879);
                                } else if (initialPhase == 3) {
                                    lr1 = lr1 / 1000.0;
                                    lv1 = lv1 / 1000.0;
                                    lestyle = ResourceText.GetFormat(13890);
                                } else if (initialPhase == 4) {
                                    lr1 = lr1 / 1000000.0;
                                    lv1 = lv1 / 1000000.0;
                                    lestyle = ResourceText.GetFormat(13901);
                                }
                            } else {
                                if (initialPhase == 1) {
                                    lestyle = ResourceText.GetFormat(13912);
                                } else if (initialPhase == 2) {
                                    lestyle = ResourceText.GetFormat(13923);
                                    lr1 = lr1 * 1000.0;
                                    lv1 = lv1 * 1000.0;
                                } else if (initialPhase == 3) {
                                    lestyle = ResourceText.GetFormat(13934);
                                    lr1 = lr1 / 1000.0;
                                    lv1 = lv1 / 1000.0;
                                } else if (initialPhase == 4) {
                                    lestyle = ResourceText.GetFormat(13945);
                                }

                                if (lds == 2) {
                                    lcoption = ResourceText.GetFormat(13956);
                                } else if (lds == 3) {
                                    lcoption = ResourceText.GetFormat(13963);
                                } else if (lds == 4) {
                                    lcoption = ResourceText.GetFormat(13970);
                                } else if (lds == 6) {
                                    lcoption = ResourceText.GetFormat(13977);
                                }
                            }

                            // Here the page check runs before the row is written. A Kind 6 pair is
                            // therefore never split by a repeated header, though it can run one
                            // line past maxIterations.
                            if (lbloitem > maxIterations) {
                                lbloitem = 11;
                                if (initialPhase == 1 || initialPhase == 3) {
                                    LogWriter.WriteLine(lformat19);
                                } else {
                                    LogWriter.WriteLine(lformat20);
                                }
                                lbloitem = lbloitem + 6;
                            }
                            // Kind 6 prints as two lines, the first carrying ForceR and the second
                            // ForceV, and both lines are counted.
                            if (lds == 6) {
                                LogWriter.WriteLine(lformat3, lcsno, lcoption, lr1, lestyle, lri, lo5, lr, 0);
                                LogWriter.WriteLine(lformat3, ' ', ' ', lv1, lestyle, lri, lo5, 0, lv);
                                lbloitem++;
                            } else {
                                LogWriter.WriteLine(lformat3, lcsno, lcoption, lr1, lestyle, lri, lo5, lr, lv);
                            }
                            lbloitem++;
                            if (lnext == -1) {
                                break;
                            }
                            ldcp = lnext;
                        }

                        LogWriter.WriteLine(lformat21);
                        lbloitem++;
                    }

                    // Phases 1 and 2 share the row format of this table.
                    if (initialPhase == 1) {
                        lformat3 = ResourceText.GetFormat(13984);
                    } else if (initialPhase == 2) {
                        lformat3 = ResourceText.GetFormat(13984);
                    } else if (initialPhase == 3) {
                        lformat3 = ResourceText.GetFormat(14069);
                    } else {
                        lformat3 = ResourceText.GetFormat(14170);
                    }

                    lcount = 1;
                    // The load chain is walked twice. This first pass prints only rows with Fixed
                    // equal to 1, and the second pass below prints the rest. lcount stays 1 until
                    // the first matching row, so the title and header are written only when
                    // needed. A label with no matching rows prints neither the table nor its
                    // closing line.
                    if (len != -1) {
                        int ldcp = len;
                        // Like the segment chain, this chain must end with -1 in Next, or the loop
                        // never ends.
                        for (; ; ) {
                            int lgpno = reachRecords[ldcp].PointNo;
                            int lcommit = reachRecords[ldcp].Fixed;
                            int lnext = reachRecords[ldcp].Next;
                            double lx0 = reachRecords[ldcp].X;
                            double ly0 = reachRecords[ldcp].Y;
                            double lh = reachRecords[ldcp].Height;
                            // PointNo is used as a key into cellIndexes. That slot must not be -1,
                            // because indexing entries with -1 throws.
                            int lplan = entries[cellIndexes[lgpno]].PlanFlag;
                            String lnoout = ResourceText.GetFormat(3571);
                            if (lplan == 1) {
                                lnoout = ResourceText.GetFormat(5114);
                            }
                            if (lcommit == 1) {
                                if (lbloitem > maxIterations || lcount == 1) {
                                    if (lbloitem > maxIterations) {
                                        lbloitem = 11;
                                    }
                                    LogWriter.WriteLine(ResourceText.GetFormat(14279));
                                    lbloitem++;
                                    if (initialPhase == 1) {
                                        LogWriter.WriteLine(lformat22, ResourceText.GetFormat(14302), ResourceText.GetFormat(14302), ResourceText.GetFormat(14311));
                                    } else if (initialPhase == 2) {
                                        LogWriter.WriteLine(lformat22, ResourceText.GetFormat(14302), ResourceText.GetFormat(14302), ResourceText.GetFormat(14324));
                                    } else if (initialPhase == 3) {
                                        LogWriter.WriteLine(lformat22, ResourceText.GetFormat(14337), ResourceText.GetFormat(14337), ResourceText.GetFormat(14346));
                                    } else {
                                        LogWriter.WriteLine(lformat22, ResourceText.GetFormat(14337), ResourceText.GetFormat(14337), ResourceText.GetFormat(14359));
                                    }

                                    lbloitem = lbloitem + 6;
                                    lcount = 0;
                                }
                                // Phase 2 scales only Height. Phase 3 divides X, Y and Height by
                                // 1000. Phase 4 divides X and Y by 1000 and Height by 1,000,000,
                                // so a Height of 3,000,000 prints as 3.
                                if (initialPhase == 2) {
                                    lh = lh / 1000.0;
                                } else if (initialPhase == 3) {
                                    lx0 = lx0 / 1000.0;
                                    ly0 = ly0 / 1000.0;
                                    lh = lh / 1000.0;
                                } else if (initialPhase == 4) {
                                    lx0 = lx0 / 1000.0;
                                    ly0 = ly0 / 1000.0;
                                    lh = lh / 1000000.0;
                                }
                                LogWriter.WriteLine(lformat3, lgpno, lnoout, lx0, ly0, lh);
                                lbloitem++;
                            }
                            if (lnext == -1) {
                                break;
                            }
                            ldcp = lnext;
                        }

                        if (lcount == 0) {
                            LogWriter.WriteLine(lformat23);
                            lbloitem++;
                        }
                    }

                    // The second pass prints the rows with Fixed other than 1. In phases 2 and 4
                    // it divides X and Y by 1000 but leaves Height as stored.
                    if (initialPhase == 1 || initialPhase == 3) {
                        lformat3 = ResourceText.GetFormat(13984);
                    } else if (initialPhase == 2 || initialPhase == 4) {
                        lformat3 = ResourceText.GetFormat(14170);
                    }

                    len = labels[pageSlotByIndex[li]].FirstLoad;
                    lcount = 1;
                    if (len != -1) {
                        int ldcp = len;
                        for (; ; ) {
                            int lcpno = reachRecords[ldcp].PointNo;
                            int lcommit = reachRecords[ldcp].Fixed;
                            int lnext = reachRecords[ldcp].Next;
                            double le0 = reachRecords[ldcp].X;
                            double ln0 = reachRecords[ldcp].Y;
                            double lhkd = reachRecords[ldcp].Height;
                            int lcplan = entries[cellIndexes[lcpno]].PlanFlag;
                            String lnoout = ResourceText.GetFormat(3571);
                            if (lcplan == 1) {
                                lnoout = ResourceText.GetFormat(5114);
                            }
                            if (lcommit != 1) {
                                // As in the first pass, the header is written at the first
                                // matching row or after the page limit, and lcount then drops to
                                // 0.
                                if (lbloitem > maxIterations || lcount == 1) {
                                    if (lbloitem > maxIterations) {
                                        lbloitem = 11;
                                    }
                                    LogWriter.WriteLine(ResourceText.GetFormat(14372));
                                    lbloitem++;
                                    if (initialPhase == 1 || initialPhase == 3) {
                                        LogWriter.WriteLine(lformat24, ResourceText.GetFormat(14411), ResourceText.GetFormat(14411), ResourceText.GetFormat(14422));
                                    } else {
                                        LogWriter.WriteLine(lformat22, ResourceText.GetFormat(14437), ResourceText.GetFormat(14437), ResourceText.GetFormat(14422));
                                    }

                                    lbloitem = lbloitem + 6;
                                    lcount = 0;
                                }
                                if (initialPhase == 2 || initialPhase == 4) {
                                    le0 = le0 / 1000.0;
                                    ln0 = ln0 / 1000.0;
                                }
                                LogWriter.WriteLine(lformat3, lcpno, lnoout, le0, ln0, lhkd);
                                lbloitem++;
                            }
                            if (lnext == -1) {
                                break;
                            }
                            ldcp = lnext;
                        }

                        // The closing line is written only when at least one row was printed.
                        if (lcount == 0) {
                            LogWriter.WriteLine(lformat25);
                            lbloitem++;
                        }
                    }
                }
            }
            LogWriter.Flush();
        }
    }
}
