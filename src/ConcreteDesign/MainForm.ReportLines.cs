using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using UtlLibrary;
using static UtlLibrary.Material;
using DevExpress.XtraPrinting;
using System.Drawing;

namespace ConcreteDesign
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		public void BuildReportPages(List<NamedKind> content)
		{
			// Pages break once the cursor passes this limit, which keeps two font heights free at
			// the foot of the client area. The check at the end of the loop uses it, and so does
			// the segment table, which repeats its header on each new page.
			float maxy = Builder.Graph.ClientPageSize.Height - 2*Builder.Graph.Font.GetHeight();
			int calc_count = 0;
			int kl_count = 0;
			for(int i=0 ; i<content.Count ; i++)
			{
				bool bskip = false;
				// An empty name only inserts a half-line gap.
				if (content[i].Name.Length > 0)
				{
					if (content[i].Kind == ResultInfo.Fail)
					{
						Builder.SetFont(boldFont);
						Builder.SetFontColor(accentColor);
					}
					else if (content[i].Kind == ResultInfo.Warning)
					{
						Builder.SetFont(warningFont);
						Builder.SetFontColor(warningColor);
					}
					string s = content[i].Name;
					// Keeps three lines together and adds a full line when near the top of the
					// page (curstepy < 50). bskip adds one more line before a page break at the
					// end of the loop.
					if (s.Contains(StringTable.GetFormat(796)) || s.Contains(StringTable.GetFormat(242230)) || s.Contains(StringTable.GetFormat(242241)))
					{
						Builder.EnsureLines(3);
						if (Builder.curstepy < 50)
							Builder.NewLine(1);
						else
							Builder.NewLine(0.5f);
						bskip = true;

					}
					bool bresetfont = false;
					// A two-character prefix selects the font and is stripped before output. The
					// font goes back to BodyFont after the text.
					if (s.Length >= 2 && s.Substring(0, 2) == StringTable.GetFormat(242250))
					{
						Builder.NewLine(0.5f);
						Builder.SetFont(HeadingFont);
						s = s.Substring(2);
						bresetfont = true;
					}
					else if (s.Length >= 2 && s.Substring(0, 2) == StringTable.GetFormat(114397))
					{
						Builder.SetFont(markedFont);
						s = s.Substring(2);
						bresetfont = true;
					}

					if (s.Length > 0)
					{
						// Text that starts with this marker is not printed, but the keyword checks
						// below still run on it.
						if (s.Substring(0, 1) != StringTable.GetFormat(20528))
							Builder.Output(s, false, "");
					}

					if (bresetfont)
						Builder.SetFont(BodyFont);

					// Restores font and colour after a Fail or Warning entry so the style does not
					// carry into the next entry.
					if ((content[i].Kind == ResultInfo.Fail) || (content[i].Kind == ResultInfo.Warning))
					{
						Builder.SetFont(BodyFont);
						Builder.SetFontColor(Color.Black);

					}

					/******************* start stress on throat ***************/
					if (s.Contains(StringTable.GetFormat(242255)))
					{
						float imgScale = 0.4f;
						Image image = StatusIcons.stress_on_throat;

						float startX = Builder.Graph.ClientPageSize.Width - image.Width * imgScale;

						Builder.LastImageBrick = Builder.Graph.DrawPageImage(image, new RectangleF(startX, Builder.PositionY, image.Width * imgScale, image.Height * imgScale), BorderSide.None, Color.Transparent);
						Builder.LastImageBrick.Alignment = BrickAlignment.Near;
						// Skips NewLine and the page-break check at the end of the loop, so the
						// next entry prints beside the image at the same height.
						continue;
					}
					/******************* end stress on throat ***************/

					Builder.NewLine(1.25f);

					// At most two segment tables are printed. Each matching entry takes the next
					// model, and entries beyond kl_models.Count print no table.
					if (s.Contains(StringTable.GetFormat(242266)) && kl_count < 2)
					{
						if (kl_count < kl_models.Count)
						{
							List<CalcEngine.cStoreBasetoBeadCenter> res = kl_models[kl_count].store_basetocenter;
							int rescount = kl_models[kl_count].count_storebasetocenter;
							kl_count++;
							Builder.EnsureLines(rescount+5);
							Builder.SetFont(AppConstants.MainForm.BodyFont);
							// Scales millimetres to hundredths of an inch (100 / 25.4 ≈ 3.937), so
							// 15 mm becomes about 59.06 and 75 mm about 295.3. These members are
							// overwritten here and used as column widths for the table below.
							float unit_conv = 100f / 25.4f;
							leftMargin = 15 * unit_conv;
							unitWidth = 75 * unit_conv;
							topMargin = 2 * unit_conv;
							footerTop = 15 * unit_conv;
							footerBottom = 15 * unit_conv;
							Builder.Graph.BorderColor = Color.DarkGray;
							Builder.Graph.BorderWidth = 1f;

							bool frst = true;
							DrawHeader(Builder);
							double sr = 0;
							double A = 0;
							for (int j = 0; j < rescount; j++)
							{
								CalcEngine.cStoreBasetoBeadCenter m = res[j];
								// After a page break the header is drawn again and the next row
								// gets a top border, so the table reopens as a closed box.
								if (Builder.curstepy > maxy)
								{
									Builder.NewPage();
									Builder.NewLine(1);
									DrawHeader(Builder);
									frst = true;
								}
								BorderSide bsborder = BorderSide.Left | BorderSide.Right;
								if (frst)
								{
									bsborder |= BorderSide.Top;
								}
								if (j == res.Count - 1)
								{
									bsborder |= BorderSide.Bottom;
								}
								frst = false;

								// sr adds up rr1out, and each segment area is rr1out × RingHeight.
								// For example, 20 × 500 = 10000, which prints as 0.01 after
								// dividing by 1,000,000.
								sr += m.rr1out;
								double area = m.rr1out * m.RingHeight;
								A += area;

								Builder.OutputCell(leftMargin, string.Format(StringTable.GetFormat(2693), j + 1), StringAlignment.Center, bsborder);
								Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), m.ringlength / 1000), StringAlignment.Far);
								Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), m.ringlength2 / 1000));
								Builder.OutputCell(topMargin, "", BorderSide.Left | BorderSide.Right);

								Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), m.ri1 / 1000), bsborder);
								Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), m.rr11 / 1000));
								Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), m.rr1out / 1000));

								Builder.OutputCell(footerTop, string.Format(StringTable.GetFormat(62100), m.RingHeight / 1000));

								Builder.OutputCell(footerBottom, string.Format(StringTable.GetFormat(62100), area / 1000000));
								Builder.NewLine(1);
							}
							// Empty borderless cells push the totals under their matching columns.
							Builder.OutputCell(leftMargin, "", BorderSide.None);
							Builder.OutputCell(unitWidth / 5, "", BorderSide.None);
							Builder.OutputCell(unitWidth / 5, "", BorderSide.None);
							Builder.OutputCell(unitWidth / 5, "", BorderSide.None);
							Builder.OutputCell(topMargin, "");
							Builder.OutputCell(unitWidth / 5, "", BorderSide.None);
							Builder.OutputCell(unitWidth / 5, string.Format(StringTable.GetFormat(221819), sr / 1000), BorderSide.All);
							Builder.OutputCell(footerTop, "");
							Builder.OutputCell(footerBottom, string.Format(StringTable.GetFormat(62100), A / 1000000));

							Builder.NewLine(1);
							Builder.PrintTableBorder(false);
						}
					}

					if (s.Contains(StringTable.GetFormat(242293)))
					{
						Builder.EnsureLines(5);

					}

					if (s.Contains(StringTable.GetFormat(242314)) || s.Contains(StringTable.GetFormat(242331)))
					{
						float paperwidth = 120;
						float paperheight = 80;

						// 120 × 80 mm gives about 472.4 × 315.0 units. The width is then clipped
						// to the page.
						float imagewidth = (float)(paperwidth * 100f / 25.4);
						float imageheight = (float)(paperheight * 100f / 25.4);
						imagewidth = Math.Min(Builder.Graph.ClientPageSize.Width, imagewidth);
						if (s.Contains(StringTable.GetFormat(242314)))
							listGridView.MemberIndex = 0;
						else
							listGridView.MemberIndex = 1;
						listGridView.RenderToMetafile(imagewidth, imageheight, ConnectionEditor.RenderMode.Descending);

						Builder.NewImage(AppConstants.MainForm.MetafilePath);
					}

					// Diagrams are emitted only when Builder.Graph differs from
					// PrintingSystem.Graph. calc_count moves forward even when the section solver is
					// null, so the nth matching entry always takes the nth section solver.
					if (s.Contains(StringTable.GetFormat(201921)) && Builder.Graph != Builder.PrintingSystem.Graph)
					{
						SectionSolver calc = sectionSolvers[calc_count];
						calc_count++;
						// A null section solver skips the rest of this entry, including the page-break
						// check at the end of the loop.
						if (calc == null)
							continue;
						for(int t=0 ; t<calc.Curves.Count ; t++)
						{
							calc.ActiveCurve = calc.Curves[t];
							// Curves with style Unused or None produce no output.
							if (calc.ActiveCurve.Style == CurveStyle.Unused || calc.ActiveCurve.Style == CurveStyle.None)
								continue;
							calc.set_result_SelectedOutput(calc.Curves[t].Style);
							calc.prepare_result();
							float mwidth = 150;
							float mheight = 60;
							// 150 × 60 mm gives about 590.6 × 236.2 units before the width is
							// clipped to the page.
							float imagewidth = (float)(mwidth * 100f / 25.4);
							float imageheight = (float)(mheight * 100f / 25.4);
							float pwidth = Builder.Graph.ClientPageSize.Width;
							imagewidth = Math.Min(pwidth, imagewidth);
							// Centres the diagram in the page width less 39.37008, which is 10 mm
							// at 100 / 25.4 units per mm.
							float startX = (pwidth - 39.37008f - imagewidth)/2f;
							Builder.StartXCoord(startX);
							Builder.EnsureLines(15);
							Builder.NewLine(0.5f);
							Builder.SetFont(HeadingFont);
							Builder.EnsureLines(18);
							Builder.Output(translator.Text(5387), false, "");
							Builder.SetFont(BodyFont);
							Builder.NewLine(2);
							calc.TightenStepBounds(imagewidth, imageheight, calc.ActiveCurve);
							for (int k = 0; k < calc.ActiveCurve.Sections.Count; k++)
							{
								ChartData ao = calc.ActiveCurve.Sections[k];

								if (ao.Material != null)
								{
									calc.SaveAsMetafile(imagewidth, imageheight, ao);
									Builder.NewImage(calc.FilePath);
									Builder.NewLine(1);
									string strout = string.Format(StringTable.GetFormat(242348), translator.Text(5388), ao.Angle);
									strout += string.Format(StringTable.GetFormat(242391), ao.stepno, ao.elementno);
									Builder.Output(strout, false, "");
									Builder.NewLine(1);
									double r_out = calc.CentroidY;
									double z = calc.CentroidX2;
									double sin = Math.Cos(ao.Angle * Math.PI / 180d);
									double cos = Math.Sin(ao.Angle * Math.PI / 180d);
									double x1 = r_out*sin - z*cos;
									double y1 = z*sin + r_out*cos;

									strout = string.Format(StringTable.GetFormat(242458), 
										translator.Text(5389),
										r_out, z,
										x1, y1);
									Builder.Output(strout, false, "");
									Builder.NewLine(1);
									// Sorts the section's own list in place, so the order by
									// stress component number stays in effect for both tables
									// below and for any later reader of SelPointStressVal.
									ao.SelPointStressVal.Sort((c1, c2) => c1.stresscomponentno.CompareTo(c2.stresscomponentno));
									BorderSide bstitle = BorderSide.Left | BorderSide.Top | BorderSide.Right;
									Builder.Graph.BorderColor = Color.DarkGray;
									// 1.1811024 equals 0.3 mm in these units.
									Builder.Graph.BorderWidth = 1.1811024f;
									Builder.EnsureLines(4 + ao.SelPointStressVal.Count);
									Builder.NewLine(1);

									// 66.92913 equals 17 mm, and every column uses this same
									// width.
									float stresscompwidth = 66.92913f;
									float posxwidth = stresscompwidth;
									float posywidth = stresscompwidth;
									float loadwidth = stresscompwidth;
									float noderes1width = stresscompwidth;
									float noderes2width = stresscompwidth;
									float noderes3width = stresscompwidth;
									float stresscomp1width = stresscompwidth;
									float stresscomp2width = stresscompwidth;
									// The prestress and limit columns, and the limits note after
									// the tables, appear only if at least one record has Prestress
									// > 0.
									bool nodescounter = false;
									for (int ni = 0; ni < ao.SelPointStressVal.Count; ni++)
									{
										if (ao.SelPointStressVal[ni].Prestress > 0)
										{
											nodescounter = true;
											break;
										}
									}
									Builder.SetBackColor(Color.LightGray);
									Builder.OutputCell(posxwidth, StringTable.GetFormat(242571), StringAlignment.Center, bstitle);
									Builder.OutputCell(posywidth, StringTable.GetFormat(242576));
									Builder.OutputCell(stresscompwidth, StringTable.GetFormat(242581));
									if (nodescounter)
									{
										Builder.OutputCell(noderes1width, StringTable.GetFormat(242590));
										Builder.OutputCell(noderes2width, StringTable.GetFormat(242605));
									}
									Builder.OutputCell(noderes3width, StringTable.GetFormat(242616));
									char cdeviator = '\u03c3';
									char cdelta = '\u0394';
									char celepson = '\u03B5';
									Builder.OutputCell(loadwidth, string.Format(StringTable.GetFormat(192315), cdelta.ToString(), celepson.ToString()));
									Builder.OutputCell(stresscomp1width, string.Format(StringTable.GetFormat(242621), cdeviator.ToString()));
									Builder.OutputCell(stresscomp2width, string.Format(StringTable.GetFormat(242630), cdelta.ToString(), cdeviator.ToString()));
									Builder.NewLine(1);

									bstitle = BorderSide.Left | BorderSide.Right;
									Builder.OutputCell(posxwidth, "", StringAlignment.Center, bstitle);
									Builder.OutputCell(posywidth, "");
									Builder.OutputCell(stresscompwidth, "");
									if (nodescounter)
									{
										Builder.OutputCell(noderes1width, "");
										Builder.OutputCell(noderes2width, "");
									}
									Builder.OutputCell(noderes3width, "");
									Builder.OutputCell(loadwidth, "");
									Builder.OutputCell(stresscomp1width, "");
									Builder.OutputCell(stresscomp2width, "");

									Builder.PrintTableBorder(false);
									// These labels are placed at absolute x positions built by
									// adding up the column widths, starting from -5. The sum has
									// to follow the exact column order of the header row,
									// including the optional prestress pair and the unlabelled
									// third column.
									float posx = -5;
									Builder.Output(posx + posxwidth / 4f, StringTable.GetFormat(5564));
									posx += posxwidth;
									Builder.Output(posx + posywidth / 4f, StringTable.GetFormat(5564));
									posx += posywidth;
									posx += stresscompwidth;
									if (nodescounter)
									{
										Builder.Output(posx + noderes1width / 4f, StringTable.GetFormat(242645));
										posx += noderes1width;
										Builder.Output(posx + noderes2width / 8f, StringTable.GetFormat(242658));
										posx += noderes2width;
									}
									Builder.Output(posx + noderes3width / 4f, StringTable.GetFormat(242677));
									posx += noderes3width;
									Builder.Output(posx + loadwidth / 6f, StringTable.GetFormat(242692));
									posx += loadwidth;
									Builder.Output(posx + stresscomp1width / 8f, StringTable.GetFormat(242658));
									posx += stresscomp1width;
									Builder.Output(posx + stresscomp2width / 8f, StringTable.GetFormat(242658));
									Builder.StartXCoord(0f);
									Builder.NewLine(1);
									Builder.SetBackColor(Color.White);
									for (int stress_i = 0; stress_i < ao.SelPointStressVal.Count; stress_i++)
									{
										BorderSide bsrow = BorderSide.Left | BorderSide.Right;
										if (stress_i == 0)
											bsrow |= BorderSide.Top;
										if (stress_i == ao.SelPointStressVal.Count - 1)
											bsrow |= BorderSide.Bottom;

										SortableRecord sv = ao.SelPointStressVal[stress_i];
										// The row for the bar matching the section's BarNo and
										// LayerNo is marked with markedFont.
										bool bselected = ao.BarNo == sv.BarNo && ao.LayerNo == sv.LayerNo;
										Builder.OutputCell(posxwidth, string.Format(StringTable.GetFormat(192397), sv.posx), StringAlignment.Far, bsrow);
										if (bselected)
											Builder.SetFont(markedFont);
										Builder.OutputCell(posywidth, string.Format(StringTable.GetFormat(192397), sv.BarNo), StringAlignment.Far);
										if (bselected)
											Builder.SetFont(BodyFont);
										if (sv.Material.materialtype == Material.MaterialType.Rolled)
										{
											Builder.OutputCell(stresscompwidth, "", StringAlignment.Far);
											if (nodescounter)
											{
												Builder.OutputCell(noderes1width, "");
												Builder.OutputCell(noderes2width, "");
											}
											Builder.OutputCell(noderes3width, "");
										}
										else
										{
											char cdiameter = '\u00D8';
											string bars = string.Format(StringTable.GetFormat(242705), sv.Count, cdiameter.ToString(), sv.Diameter);
											Builder.OutputCell(stresscompwidth, string.Format(StringTable.GetFormat(2693), bars), StringAlignment.Far);
											if (nodescounter)
											{
												Builder.OutputCell(noderes1width, string.Format(StringTable.GetFormat(242734), sv.Prestress), StringAlignment.Far);
												double limit;
												// Positive strain takes the grade's upper limit.
												// Zero or negative strain takes the lower one.
												if (sv.Strain > 0)
													DepthLookup.TryGetLimit(sv.SteelGrade, AngleUnit.UpperLimit, out limit);
												else
													DepthLookup.TryGetLimit(sv.SteelGrade, AngleUnit.LowerLimit, out limit);
												double depth;
												DepthLookup.TryGetValue(sv.SteelGrade, limit, out depth);
												Builder.OutputCell(noderes2width, string.Format(StringTable.GetFormat(242734), depth), StringAlignment.Far);
											}
											Builder.OutputCell(noderes3width, string.Format(StringTable.GetFormat(242734), sv.Stress), StringAlignment.Far);
										}
										if (bselected)
											Builder.SetFont(markedFont);
										// Strain is shown ×1000, so 0.0035 prints as 3.5.
										Builder.OutputCell(loadwidth, string.Format(StringTable.GetFormat(62100), sv.Strain * 1000d), StringAlignment.Far);
										// Rolled material puts its force in the first force
										// column, and everything else uses the second, so each row
										// fills exactly one of them.
										if (sv.Material.materialtype == Material.MaterialType.Rolled)
										{
											Builder.OutputCell(stresscomp1width, string.Format(StringTable.GetFormat(192397), sv.Force), StringAlignment.Far);
											Builder.OutputCell(stresscomp2width, "", StringAlignment.Far);
										}
										else
										{
											Builder.OutputCell(stresscomp1width, "", StringAlignment.Far);
											Builder.OutputCell(stresscomp2width, string.Format(StringTable.GetFormat(192397), sv.Force), StringAlignment.Far);
										}
										if (bselected)
											Builder.SetFont(BodyFont);
										Builder.NewLine(1);
										// Font is reset at the end of every row whatever was set
										// inside it.
										Builder.SetFont(BodyFont);
									}
									Builder.NewLine(1);
									Builder.EnsureLines(7 + ao.SelPointStressVal.Count);
									BorderSide bstitle1 = BorderSide.Left | BorderSide.Top | BorderSide.Right;
									Builder.SetBackColor(Color.LightGray);
									Builder.OutputCell(posxwidth, StringTable.GetFormat(242571), StringAlignment.Center, bstitle1);
									Builder.OutputCell(posywidth, StringTable.GetFormat(242576));
									Builder.OutputCell(stresscompwidth, StringTable.GetFormat(242747));
									Builder.OutputCell(noderes1width, StringTable.GetFormat(242752));
									Builder.OutputCell(noderes2width, StringTable.GetFormat(242757));
									Builder.OutputCell(noderes3width, StringTable.GetFormat(242764));
									Builder.OutputCell(loadwidth, StringTable.GetFormat(1966));
									Builder.OutputCell(stresscomp1width, StringTable.GetFormat(242771));
									Builder.OutputCell(stresscomp2width, StringTable.GetFormat(242782));
									Builder.NewLine(1);
									bstitle1 = BorderSide.Left | BorderSide.Right;
									Builder.OutputCell(posxwidth, StringTable.GetFormat(5564), StringAlignment.Center, bstitle1);
									Builder.OutputCell(posywidth, StringTable.GetFormat(5564));
									Builder.OutputCell(stresscompwidth, StringTable.GetFormat(14337));
									Builder.OutputCell(noderes1width, StringTable.GetFormat(14337));
									Builder.OutputCell(noderes2width, StringTable.GetFormat(5564));
									Builder.OutputCell(noderes3width, StringTable.GetFormat(5564));
									Builder.OutputCell(loadwidth, StringTable.GetFormat(14337));
									Builder.OutputCell(stresscomp1width, StringTable.GetFormat(192386));
									Builder.OutputCell(stresscomp2width, StringTable.GetFormat(192386));
									Builder.NewLine(1);
									Builder.SetBackColor(Color.White);

									BorderSide bsresults = BorderSide.Left | BorderSide.Right;
									double sumarea = 0;
									double sumx = 0;
									double sumy = 0;
									for (int res_i = 0; res_i < ao.SelPointStressVal.Count; res_i++)
									{
										bsresults = BorderSide.Left | BorderSide.Right;
										if (res_i == 0)
											bsresults |= BorderSide.Top;
										if (res_i == ao.SelPointStressVal.Count - 1)
											bsresults |= BorderSide.Bottom;
										SortableRecord rv = ao.SelPointStressVal[res_i];
										Builder.OutputCell(posxwidth, string.Format(StringTable.GetFormat(192397), rv.posx), StringAlignment.Far, bsresults);
										Builder.OutputCell(posywidth, string.Format(StringTable.GetFormat(192397), rv.posy), StringAlignment.Far);
										if (rv.Material.materialtype == Material.MaterialType.Rolled)
										{
											Builder.OutputCell(stresscompwidth, string.Format(StringTable.GetFormat(221819), rv.Area / 1000d), StringAlignment.Far);
											Builder.OutputCell(noderes1width, "", StringAlignment.Far);
										}
										else
										{
											Builder.OutputCell(stresscompwidth, "", StringAlignment.Far);
											Builder.OutputCell(noderes1width, string.Format(StringTable.GetFormat(221819), rv.Area / 1000d), StringAlignment.Far);
										}
										Builder.OutputCell(noderes2width, string.Format(StringTable.GetFormat(221819), rv.posx - calc.CentroidY), StringAlignment.Far);
										Builder.OutputCell(noderes3width, string.Format(StringTable.GetFormat(192397), rv.posy - calc.CentroidX2), StringAlignment.Far);
										sumarea += rv.Area;
										// Static moments about the centroid: offset times area.
										// For example, (300 − 250) × 500 = 25000, which prints as
										// 0.025. The sums go into the totals row.
										double momentx = (rv.posx - calc.CentroidY) * rv.Area;
										sumx += momentx;
										double momenty = (rv.posy - calc.CentroidX2) * rv.Area;
										sumy += momenty;
										Builder.OutputCell(loadwidth, string.Format(StringTable.GetFormat(221819), rv.Area / 1000d), StringAlignment.Far);
										Builder.OutputCell(stresscomp1width, string.Format(StringTable.GetFormat(221819), momentx / 1000000), StringAlignment.Far);
										Builder.OutputCell(stresscomp2width, string.Format(StringTable.GetFormat(221819), momenty / 1000000), StringAlignment.Far);
										Builder.NewLine(1);
									}
									Builder.OutputCell(posxwidth, "", BorderSide.None);
									Builder.OutputCell(posywidth, "");
									Builder.OutputCell(stresscompwidth, "");
									Builder.OutputCell(noderes1width, "");
									Builder.OutputCell(noderes2width, "");
									Builder.OutputCell(noderes3width, StringTable.GetFormat(242793));
									// Reuses the border of the last row, which includes Bottom.
									// With no records it stays Left | Right.
									Builder.OutputCell(loadwidth, string.Format(StringTable.GetFormat(221819), sumarea / 1000d), StringAlignment.Far, bsresults);
									Builder.OutputCell(stresscomp1width, string.Format(StringTable.GetFormat(221819), sumx / 1000000), StringAlignment.Far);
									Builder.OutputCell(stresscomp2width, string.Format(StringTable.GetFormat(221819), sumy / 1000000), StringAlignment.Far);
									Builder.NewLine(2);
									Builder.Graph.BorderWidth = 0f;
									Builder.PrintTableBorder(false);
									Builder.FinishTable(true);
									if (nodescounter)
									{
										CoefficientTable coefficients = new CoefficientTable(translator);
										string limits = StringTable.GetFormat(242808);
										Builder.Output(limits, false, "");
										Builder.NewLine(1);
										limits = StringTable.GetFormat(21760) + coefficients.Format(calc.LowerLimit);
										// The upper limit is appended only when it differs from
										// the lower one.
										if (calc.LowerLimit != calc.UpperLimit)
										{
											limits = limits + StringTable.GetFormat(202647) + coefficients.Format(calc.UpperLimit);
										}
										Builder.Output(limits, false, "");
										Builder.NewLine(2);
									}
								}
							}
						}
					}
				}
				else
				{
					Builder.NewLine(0.5f);				
				}

				// bskip adds a line before the new page for the entries handled above.
				if (Builder.curstepy > maxy)
				{
					if(bskip)
						Builder.NewLine(1);
					Builder.NewPage();
				}
			}
		}
	}
}
