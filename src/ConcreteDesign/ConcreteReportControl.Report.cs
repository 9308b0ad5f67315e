using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using EN1992Library;
using GalveZo;
using DevExpress.XtraPrinting;
using System.Drawing;
using System.Drawing.Imaging;

namespace ConcreteDesign
{
	public partial class ConcreteReportControl : DevExpress.XtraEditors.XtraUserControl
	{
		#region Rapport
		private void PrintSectionReport(Berekening_Module101 section)
		{
			CurrentModule = section.module;
			IProfile prof = CurrentModule.m_prof;
			IProfileConcrete concrete = prof.m_concrete;
			ConcreteCoverForm coverForm = AppConstants.MainForm.CurrentProfile;
			MainForm.ReportWriter ReportForm = AppConstants.MainForm.Builder;
			LanguageStrings lang = AppConstants.MainForm.translator;

			// The header block (materials, drawing, loads) is written only when ReportForm.Graph
			// differs from the printing system's own Graph. Otherwise the report goes straight to
			// the checks page.
			if (ReportForm.Graph != ReportForm.PrintingSystem.Graph)
			{
				if (AppConstants.MainForm.OptionsForm.PageBreakCheck.Checked)
				{
					AppConstants.MainForm.NewPage();
				}
				else
				{
					ReportForm.ReserveLines(15);
				}

				Single PW = 150;
				Single PH = 75;

				// Millimetres to hundredths of an inch: 150 mm gives 150 × 100 / 25.4 ≈ 590.6, and
				// 75 mm gives about 295.3.
				Single PW_ = (Single)(PW * 100.0/25.4);
				Single PH_ = (Single)(PH * 100.0/25.4);

				Int32 lineCount = (int)(PH_ / ReportForm.Graph.Font.GetHeight() + 3);

				ReportForm.ReserveLines(lineCount + 10);
				
				ReportForm.LineFeed(1f);
				
				ReportForm.SetFont(AppConstants.MainForm.HeadingFont);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(33599), lang.GetText(1550).ToUpper(), section.omschrijving), true, "");
				ReportForm.LineFeed(2f);
				
				ReportForm.WriteText(lang.GetText(208).ToUpper(), false, "");
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);
				ReportForm.LineFeed(2f);
				ReportForm.SetFont(AppConstants.MainForm.DescriptionFont);
				ReportForm.WriteText(prof.m_desc, false, "");
				ReportForm.LineFeed(1f);

				Metafile tf = null;
				Graphics grfx = CreateGraphics();
				IntPtr hdc = grfx.GetHdc();
				AppConstants.MainForm.PrepareMetafile();
				try
				{
					tf = new Metafile(AppConstants.MainForm.MetafilePath, hdc);
				}
				catch (Exception ex)
				{
					DialogResult dres = System.Windows.Forms.MessageBox.Show(ex.Message);
					grfx.ReleaseHdc(hdc);
					grfx.Dispose();
					return;
				}
				Graphics tfg = System.Drawing.Graphics.FromImage(tf);
				tfg.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

				if (coverForm.ActiveTab != MaterialType.Section)
				{
					coverForm.DrawProfileOutline(tfg, PW_, PH_, DrawMode.Refresh, true);
				}
				else
				{
					coverForm.DrawSection(tfg, PW_, PH_, DrawMode.Refresh, true, true);
				}

				// The metafile is only written out in full once tfg and tf are disposed, so both
				// must be disposed before InsertImage reads the file; the DC borrowed from grfx is
				// released only after the metafile that used it is gone.
				tfg.Dispose();
				tf.Dispose();
				grfx.ReleaseHdc(hdc);
				grfx.Dispose();
				ReportForm.InsertImage(AppConstants.MainForm.MetafilePath);
				ReportForm.LineFeed(1f);
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);
				ReportForm.LineFeed(2f);

				ReportForm.ReserveLines(5);

				ReportForm.WriteText(string.Format(StringTable.GetFormat(369453), lang.GetText(449), concrete.m_element == CoverMode.Channel ? lang.GetText(450) : lang.GetText(452), lang.GetText(400),
				AppConstants.MainForm.Context.GetConstructionClassText(concrete.m_ConstructieKlasse)), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(203379), lang.GetText(370), concrete.m_bPrefab ? lang.GetText(383) : lang.GetText(384)), false, "");

				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369504), lang.GetText(382), concrete.m_betonkwaliteit, lang.GetText(371), concrete.m_kruip), false, "");
				ReportForm.LineFeed(1f);
				if (concrete.m_bDruklaag)
				{
					ReportForm.WriteText(string.Format(StringTable.GetFormat(203379), lang.GetText(394), concrete.m_betonkwaliteitDruklaag), false, "");
					ReportForm.LineFeed(1f);
				}

				ReportForm.WriteText(string.Format(StringTable.GetFormat(203379), lang.GetText(373), concrete.m_betonstaalsoort), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369567), lang.GetText(372), concrete.m_korrel), false, "");
				ReportForm.LineFeed(1f);

				ReportForm.ReserveLines(6);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369606), lang.GetText(385), lang.GetText(386)), false, "");
				ReportForm.LineFeed(1f);

				string atm = AppConstants.MainForm.Context.GetExposureClassText(concrete.m_milieuklasse_boven);
				// When the class list is longer than 3 characters, the full list, the separator
				// and the governing class are all printed.
				if (concrete.m_milieuklassen_boven.Length > 3)
				{
					atm = string.Format(StringTable.GetFormat(191670), concrete.m_milieuklassen_boven, AppConstants.MainForm.Context.ExposureSeparator, AppConstants.MainForm.Context.GetExposureClassText(concrete.m_milieuklasse_boven));
				}

				string aom = AppConstants.MainForm.Context.GetExposureClassText(concrete.m_milieuklasse_onder);
				if (concrete.m_milieuklassen_onder.Length > 3)
				{
					aom = string.Format(StringTable.GetFormat(191670), concrete.m_milieuklassen_onder, AppConstants.MainForm.Context.ExposureSeparator, AppConstants.MainForm.Context.GetExposureClassText(concrete.m_milieuklasse_onder));
				}

				ReportForm.WriteText(string.Format(StringTable.GetFormat(369643), lang.GetText(369), atm, aom), false, "");
				ReportForm.LineFeed(1f);

				ReportForm.WriteText(string.Format(StringTable.GetFormat(369643), lang.GetText(388), AppConstants.MainForm.Context.GetFinishText(concrete.m_afwerking_boven), AppConstants.MainForm.Context.GetFinishText(concrete.m_afwerking_onder)), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369686), concrete.m_cdev), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369729), lang.GetText(374), concrete.m_c_boven, concrete.m_c_onder), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369792), lang.GetText(387), concrete.m_c_boven_min, concrete.m_c_onder_min), false, "");
				ReportForm.LineFeed(2f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369893), lang.GetText(458), concrete.m_bgl_nsneden, lang.GetText(462), concrete.m_theta), false, "");

				ReportForm.LineFeed(1f);
				ReportForm.LineFeed(1f);

				ReportForm.WriteText(string.Format(StringTable.GetFormat(366890), CurrentModule.m_NEd), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369950), CurrentModule.m_MEd), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(366925), CurrentModule.m_VEd), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(369987), CurrentModule.m_TEd), false, "");
				ReportForm.LineFeed(2f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(370024), CurrentModule.m_Nk), false, "");
				ReportForm.LineFeed(1f);
				ReportForm.WriteText(string.Format(StringTable.GetFormat(370057), CurrentModule.m_Mk), false, "");
				ReportForm.LineFeed(2f);
			}

			ReportForm.NewPage();

			Single PW2 = 150;
			Single PH2 = 60;

			// The chart box is 150 × 60 mm, or about 590.6 × 236.2 units. It is capped at the page
			// width less 100 / 2.54 ≈ 39.4 units, which is one centimetre.
			Single z_PW_ = (Single)(PW2 * 100.0 / 25.4);
			Single z_PH_ = (Single)(PH2 * 100.0 / 25.4);
			Single z_cpagewidth = ReportForm.Graph.ClientPageSize.Width;
			z_cpagewidth -= 100f / 2.54f;

			z_PW_ = Math.Min(z_cpagewidth, z_PW_);

			// Drops checks left from an earlier section before this section adds its own.
			CurrentModule.m_en1992_1_1.ClearChecks();

			ReportForm.ReserveLines(15);
			ReportForm.SetFont(AppConstants.MainForm.HeadingFont);
			ReportForm.LineFeed(1f);

			ReportForm.WriteText(lang.GetText(180).ToUpper() + StringTable.GetFormat(3571) + lang.GetText(693), false, "");
			ReportForm.ReserveLines(12);
			ReportForm.LineFeed(1f);

			ReportForm.SetFont(AppConstants.MainForm.BodyFont);
			ReportForm.LineFeed(1f);
			AppConstants.MainForm.LogThirdDetail();
			ReportForm.SetFont(AppConstants.MainForm.SubheadingFont);
			ReportForm.WriteText(lang.GetText(1020110), false, "");
			ReportForm.LineFeed(2f);
			
			// Loads are scaled by 1e6 for moments and 1e3 for forces before they go to the
			// calculator. Every printed value divides the same factor back out.
			double MEd = CurrentModule.m_MEd * 1e6;
			double NEd = CurrentModule.m_NEd * 1e3;
			double VEd = CurrentModule.m_VEd * 1e3;
			double TEd = CurrentModule.m_TEd * 1e6;

			double fUC_ULS_VM = 0;

			SectionSolver calc = coverForm.TopLoads;
			Boolean bQuickSelect = AppConstants.MainForm.OptionCheckItem.Checked;

			calc.SetAxialForce(NEd);
			double[] capacities = calc.CalculateMomentCapacities(MEd >= 0 ? SectionSolver.BendingDirection.Positive : SectionSolver.BendingDirection.Negative);
			// Moments of 10 or less (after scaling) skip the bending check altogether. The same
			// threshold applies to Mk below, and shear and torsion use 1.
			if (Math.Abs(MEd) > 10)
			{
				ReportForm.WriteText(lang.GetText(1020109).Replace(StringTable.GetFormat(208484), StringTable.GetFormat(62441)), false, "");
				ReportForm.LineFeed(2f);
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);

				calc.SetAxialForce(NEd);
				calc.TightenStepBounds(z_PW_, z_PH_, calc.ActiveCurve);

				double MRd;
				// MEd is never 0 here because of the threshold above. Index 0 holds the positive
				// capacity and index 1 the negative one.
				if (MEd > 0)
				{
					MRd = capacities[0];
				}
				else
				{
					MRd = capacities[1];
				}

				string summary = string.Format(StringTable.GetFormat(370092), MEd / 1e6);
				// A zero capacity gives a ratio of 999, so the check always fails rather than
				// dividing by zero. For example, MEd 120e6 against MRd 150e6 gives 0.8.
				if (Math.Abs(MRd) > 0)
				{
					fUC_ULS_VM = MEd / MRd;
				}
				else
				{
					fUC_ULS_VM = 999;
				}
				summary += string.Format(StringTable.GetFormat(370133), fUC_ULS_VM > 1 ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), MRd / 1e6, fUC_ULS_VM > 1 ? StringTable.GetFormat(370236) : "", fUC_ULS_VM);

				string message = string.Format(StringTable.GetFormat(370263), MEd / 1e6);
				message += string.Format(StringTable.GetFormat(370300), fUC_ULS_VM > 1 ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), MRd / 1e6, fUC_ULS_VM > 1 ? StringTable.GetFormat(370236) : "");

				EN1992_CalcCheck bendingCheck = new EN1992_CalcCheck(true);
				bendingCheck.m_uc = fUC_ULS_VM;
				bendingCheck.m_msg = message;
				bendingCheck.m_info = fUC_ULS_VM > 1 ? ChartErrorKind.Warning : ChartErrorKind.None;
				bendingCheck.AddLine(summary, fUC_ULS_VM > 1 ? ChartErrorKind.Warning : ChartErrorKind.None);
				// Inserted at the front so the bending verdict is printed before any other check
				// already in the list.
				CurrentModule.m_en1992_1_1.Checks.Insert(0, bendingCheck);

				// The checks are printed, then collected, then cleared, so the next block starts
				// from an empty list.
				for (int c = 0; c < CurrentModule.m_en1992_1_1.Checks.Count; c++)
					AppConstants.MainForm.BuildReportPages(CurrentModule.m_en1992_1_1.Checks[c].m_stresult);
				CurrentModule.CollectResults(bQuickSelect);
				CurrentModule.m_en1992_1_1.ClearChecks();

				for (int c = 0; c < calc.Curves.Count; c++)
				{
					calc.ActiveCurve = calc.Curves[c];
					if (calc.ActiveCurve.Style == CurveStyle.Ultimate)
					{
						calc.SelectStyle(calc.Curves[c].Style);
						calc.Recalculate();
						// In M–N–κ mode every point gets its own traverse table below, so only the
						// first point is drawn here.
						if (calc.ActiveCurve.Points.Count > 0 && !CurrentModule.m_bMNkappa)
						{
							ChartData firstPoint = calc.ActiveCurve.Points[0];
							DrawTraverseTable(calc, firstPoint, z_PW_, z_PH_);
						}
					}
				}
			}

			#region Mkappa
			if (CurrentModule.m_bMNkappa)
			{
				calc.BuildMomentCurvatureLine(CurveStyle.Ultimate);
				// These are class fields, so they are reset on every call. Otherwise values from
				// an earlier section could be printed.
				savedValueTwo = 0;
				savedValueOne = MEd;
				savedValueThree = 0;

				List<ChartData> points = calc.ActiveCurve.Points;
				// Finds the segment whose end moments strictly enclose MEd and interpolates the
				// curvature there. The secant stiffness is then MEd / κ. For example, points
				// (100e6, 2e-6) and (200e6, 6e-6) with MEd = 150e6 give κ = 4e-6 and a stiffness
				// of 3.75e13. If no segment encloses MEd, including when it equals a point's
				// moment exactly, both values stay 0 and the stiffness line below is skipped.
				for (int c = 0; c < points.Count - 1; c++)
				{
					if (points[c].Moment < MEd && MEd < points[c + 1].Moment)
					{
						savedValueTwo = Geometry.Interpolate(points[c].Moment, points[c].Curvature, points[c + 1].Moment, points[c + 1].Curvature, MEd);
						savedValueThree = MEd / savedValueTwo;
						break;
					}
				}

				// The M–κ chart is exported at twice the normal chart height.
				calc.ExportMetafile(z_PW_, 2f * z_PH_, calc.ActiveCurve, savedValueTwo, MEd);
				float chartHeight = 0f;
				// The image is disposed straight after its height is read, because Image.FromFile
				// keeps the file locked until disposal and InsertImage reads the same file. Under
				// Mono the file is empty: the chart is left out and the report goes on with its text.
				if (new System.IO.FileInfo(calc.FilePath).Length > 0)
				using (Image chart = Image.FromFile(calc.FilePath))
				{
					chartHeight = chart.Height;
				}
				int extraLines = 7;
				// Starts a new page when the chart plus 7 lines would run into the last 6 lines of
				// the page.
				float bottom = ReportForm.CurrentY + extraLines * ReportForm.Graph.Font.GetHeight() + chartHeight;
				if (bottom > ReportForm.Graph.ClientPageSize.Height - 6f * ReportForm.Graph.Font.GetHeight())
				{
					ReportForm.NewPage();
				}

				ReportForm.LineFeed(0.5f);
				ReportForm.SetFont(AppConstants.MainForm.HeadingFont);
				ReportForm.WriteText(lang.GetText(1020017) + StringTable.GetFormat(262922) + lang.GetText(1020018 + (int)calc.Curves[0].Style), false, "");
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);
				ReportForm.LineFeed(2f);
				ReportForm.InsertImage(calc.FilePath);

				BorderSide borders = BorderSide.Left | BorderSide.Top | BorderSide.Right;
				ReportForm.Graph.BorderColor = Color.DarkGray;
				// 0.3 mm in hundredths of an inch (0.3 × 100 / 25.4 ≈ 1.181). The column widths
				// below use the same scale: 133.858 is 34 mm and 66.929 is 17 mm.
				ReportForm.Graph.BorderWidth = 1.1811024f;
				ReportForm.ReserveLines(4 + points.Count);
				ReportForm.LineFeed(1f);

				float col0 = 133.85826f;
				float col1 = 66.92913f;
				float col2 = 66.92913f;
				float col3 = 66.92913f;
				float col4 = 66.92913f;
				float col5 = 66.92913f;
				float col6 = 66.92913f;
				float col7 = 66.92913f;
				char sigma = 'σ';
				char delta = 'Δ';
				char epsilon = 'ε';
				char kappa = 'κ';
				char alpha = 'α';

				ReportForm.SetBackColor(Color.LightGray);
				ReportForm.WriteCell(col0, lang.GetText(466), StringAlignment.Center, borders);
				ReportForm.WriteCell(col1, StringTable.GetFormat(242576));
				ReportForm.WriteCell(col2, string.Format(StringTable.GetFormat(192315), delta.ToString(), epsilon.ToString()));
				ReportForm.WriteCell(col3, string.Format(StringTable.GetFormat(242630), delta.ToString(), sigma.ToString()));
				ReportForm.WriteCell(col4, StringTable.GetFormat(1373));
				ReportForm.WriteCell(col5, string.Format(StringTable.GetFormat(192315), epsilon.ToString(), lang.GetText(4704)));
				ReportForm.WriteCell(col6, string.Format(StringTable.GetFormat(192315), epsilon.ToString(), lang.GetText(4705)));
				ReportForm.LineFeed(1f);

				// A second header row of empty bordered cells, with borders then switched off so
				// the unit texts can be placed over it by x offset.
				borders = BorderSide.Left | BorderSide.Right;
				ReportForm.WriteCell(col0, "", StringAlignment.Center, borders);
				ReportForm.WriteCell(col1, "");
				ReportForm.WriteCell(col2, "");
				ReportForm.WriteCell(col3, "");
				ReportForm.WriteCell(col4, "");
				ReportForm.WriteCell(col5, "");
				ReportForm.WriteCell(col6, "");
				ReportForm.ShowBorders(false);

				// Units sit a quarter of the column width in, from a start 5 units left. Column 3
				// uses an eighth, which puts its unit further left.
				float unitX = -5f;
				ReportForm.WriteText(unitX + col0 / 4f, StringTable.GetFormat(5564));
				unitX += col0;
				ReportForm.WriteText(unitX + col1 / 4f, StringTable.GetFormat(5564));
				unitX += col1;
				ReportForm.WriteText(unitX + col2 / 4f, StringTable.GetFormat(242692));
				unitX += col2;
				ReportForm.WriteText(unitX + col3 / 8f, StringTable.GetFormat(242658));
				unitX += col3;
				ReportForm.WriteText(unitX + col4 / 4f, StringTable.GetFormat(5564));
				unitX += col4;
				ReportForm.WriteText(unitX + col5 / 4f, StringTable.GetFormat(242692));
				unitX += col5;
				ReportForm.WriteText(unitX + col6 / 4f, StringTable.GetFormat(242692));
				ReportForm.SetIndent(0f);
				ReportForm.LineFeed(1f);
				ReportForm.SetBackColor(Color.White);

				for (int row = 0; row < points.Count; row++)
				{
					// The first row adds a top border and the last row a bottom border. A single
					// row gets both.
					borders = BorderSide.Left | BorderSide.Right;
					if (row == 0)
						borders |= BorderSide.Top;
					if (row == points.Count - 1)
						borders |= BorderSide.Bottom;

					ChartData point = points[row];
					string label = DepthLookup.GetLabel(point.DepthKind, point.DepthIndex);
					ReportForm.WriteCell(col0, string.Format(StringTable.GetFormat(370355), row + 1, label), StringAlignment.Near, borders);
					ReportForm.WriteCell(col1, string.Format(StringTable.GetFormat(221819), point.ConcreteStress), StringAlignment.Far);
					// Strains are printed multiplied by 1000, so 0.0035 shows as 3.5.
					ReportForm.WriteCell(col2, string.Format(StringTable.GetFormat(62100), point.StrainStep * 1000));
					ReportForm.WriteCell(col3, string.Format(StringTable.GetFormat(221819), point.StressStep));
					ReportForm.WriteCell(col4, string.Format(StringTable.GetFormat(221819), point.SteelStress));
					ReportForm.WriteCell(col5, string.Format(StringTable.GetFormat(62100), point.TopStrain * 1000));
					ReportForm.WriteCell(col6, string.Format(StringTable.GetFormat(62100), point.BottomStrain * 1000));
					ReportForm.LineFeed(1f);
				}

				ReportForm.LineFeed(2f);
				borders = BorderSide.Left | BorderSide.Top | BorderSide.Right;
				ReportForm.Graph.BorderColor = Color.DarkGray;
				ReportForm.Graph.BorderWidth = 1.1811024f;
				ReportForm.ReserveLines(4 + points.Count);
				ReportForm.LineFeed(1f);

				ReportForm.SetBackColor(Color.LightGray);
				ReportForm.WriteCell(col0, lang.GetText(466), StringAlignment.Center, borders);
				ReportForm.WriteCell(col1, StringTable.GetFormat(213914));
				ReportForm.WriteCell(col2, StringTable.GetFormat(370374));
				ReportForm.WriteCell(col3, string.Format(StringTable.GetFormat(2693), alpha.ToString()));
				ReportForm.WriteCell(col4, string.Format(StringTable.GetFormat(2693), kappa.ToString()));
				ReportForm.WriteCell(col5, StringTable.GetFormat(370379));
				ReportForm.WriteCell(col6, StringTable.GetFormat(62156));
				ReportForm.WriteCell(col7, StringTable.GetFormat(81157));
				ReportForm.LineFeed(1f);

				borders = BorderSide.Left | BorderSide.Right;
				ReportForm.WriteCell(col0, "", StringAlignment.Center, borders);
				ReportForm.WriteCell(col1, "");
				ReportForm.WriteCell(col2, "");
				ReportForm.WriteCell(col3, "");
				ReportForm.WriteCell(col4, "");
				ReportForm.WriteCell(col5, "");
				ReportForm.WriteCell(col6, "");
				ReportForm.WriteCell(col7, "");
				ReportForm.ShowBorders(false);

				// The first column has no unit in this table, so placement starts past col0.
				unitX = -5f;
				unitX += col0;
				ReportForm.WriteText(unitX + col1 / 4f, StringTable.GetFormat(192386));
				unitX += col1;
				ReportForm.WriteText(unitX + col2 / 4f, StringTable.GetFormat(192386));
				unitX += col2;
				ReportForm.WriteText(unitX + col3 / 4f, StringTable.GetFormat(370386));
				unitX += col3;
				ReportForm.WriteText(unitX + col4 / 4f, StringTable.GetFormat(370397));
				unitX += col4;
				ReportForm.WriteText(unitX + col5 / 4f, StringTable.GetFormat(370408));
				unitX += col5;
				ReportForm.WriteText(unitX + col6 / 8f, StringTable.GetFormat(242658));
				unitX += col6;
				ReportForm.WriteText(unitX + col7 / 4f, StringTable.GetFormat(5564));
				ReportForm.SetIndent(0f);
				ReportForm.LineFeed(1f);
				ReportForm.SetBackColor(Color.White);

				for (int row = 0; row < points.Count; row++)
				{
					borders = BorderSide.Left | BorderSide.Right;
					if (row == 0)
						borders |= BorderSide.Top;
					if (row == points.Count - 1)
						borders |= BorderSide.Bottom;

					ChartData point = points[row];
					string label = DepthLookup.GetLabel(point.DepthKind, point.DepthIndex);
					ReportForm.WriteCell(col0, string.Format(StringTable.GetFormat(370355), row + 1, label), StringAlignment.Near, borders);
					ReportForm.WriteCell(col1, string.Format(StringTable.GetFormat(62100), point.Moment / 1e6), StringAlignment.Far);
					ReportForm.WriteCell(col2, string.Format(StringTable.GetFormat(62100), point.ResistingMoment / 1e6));
					ReportForm.WriteCell(col3, string.Format(StringTable.GetFormat(221819), point.Alpha));
					ReportForm.WriteCell(col4, string.Format(StringTable.GetFormat(221819), point.Curvature * 1e6));
					ReportForm.WriteCell(col5, string.Format(StringTable.GetFormat(173927), point.Stiffness / 1e6));
					double stiffnessRatio = point.Stiffness / calc.Inertia;
					ReportForm.WriteCell(col6, string.Format(StringTable.GetFormat(173927), stiffnessRatio));
					ReportForm.WriteCell(col7, string.Format(StringTable.GetFormat(221819), point.CrackRatio));
					ReportForm.LineFeed(1f);
				}

				ReportForm.LineFeed(2f);
				// Border width is reset to 0 so later text is not drawn with borders.
				ReportForm.Graph.BorderWidth = 0f;
				ReportForm.ShowBorders(false);
				ReportForm.EndTable(true);

				if (savedValueThree > 0)
				{
					double ratio = savedValueThree / calc.Inertia;
					ReportForm.ReserveLines(5);
					ReportForm.LineFeed(1f);
					string stiffnessText = string.Format(StringTable.GetFormat(370423), kappa.ToString(), MEd / 1e6, savedValueTwo * 1e6, savedValueThree / 1e6, ratio);
					ReportForm.WriteText(stiffnessText, false, "");
					ReportForm.LineFeed(2f);
				}

				calc.TightenStepBounds(z_PW_, z_PH_, calc.ActiveCurve);
				for (int c = 0; c < points.Count; c++)
				{
					ChartData point = points[c];
					DrawTraverseTable(calc, point, z_PW_, z_PH_);
				}
			}
			#endregion

			if (Math.Abs(VEd) > 1 || Math.Abs(TEd) > 1)
			{
				ReportForm.ReserveLines(10);
				ReportForm.SetFont(AppConstants.MainForm.SubheadingFont);
				ReportForm.LineFeed(2f);
				ReportForm.WriteText(lang.GetText(1020113).Replace(StringTable.GetFormat(208484), StringTable.GetFormat(62441)), false, "");
				ReportForm.LineFeed(2f);
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);

				Double hulpdiameter = 0;
				Double stirrupSpacing;
				String stirrupText = concrete.m_wap;
				int stirrupLegs = concrete.m_bgl_nsneden;
				// If the stirrup text does not parse, hulpdiameter stays 0. It then adds nothing
				// to the cover distances below, and the stirrup statement further down is skipped.
				if (coverForm.TryParseRange(stirrupText, out hulpdiameter, out stirrupSpacing))
				{
					string stirrupLine = string.Format(StringTable.GetFormat(186429), 'Ø', stirrupText, stirrupLegs, lang.GetText(459));
					ReportForm.WriteText(stirrupLine, false, "");
					ReportForm.LineFeed(2f);
				}

				double b_equiv = concrete.m_b_equiv;
				// An equivalent width below 1 is replaced by the contour width at −h/2.
				if (b_equiv < 1)
					b_equiv = coverForm.GetContourLimit(-concrete.m_h / 2);

				double Teta = concrete.m_theta;

				Boolean bMinDwarskracht = concrete.m_bMinDwarskrachtwap;

				Double b = concrete.m_b;
				Double h = concrete.m_h;
				// These test the stored equivalent sizes, not the local b_equiv replaced above.
				if (concrete.m_b_equiv > 0) b = concrete.m_b_equiv;
				if (concrete.m_h_equiv > 0) h = concrete.m_h_equiv;
				double Ap = 0;

				List<ReinforcementBar> wap6 = coverForm.ParseBarGroups(concrete.m_wap_boven);

				double maxd = 0;
				for (int c = 0; c < wap6.Count; c++)
					maxd = Math.Max(maxd, wap6[c].Diameter);

				wap6 = coverForm.ParseBarGroups(concrete.m_wap_onder);

				double maxd_onder = 0;
				for (int c = 0; c < wap6.Count; c++)
					maxd_onder = Math.Max(maxd_onder, wap6[c].Diameter);

				// Distance to the bar axis is cover plus stirrup diameter plus half the largest
				// bar. For example, 30 + 8 + 16 / 2 = 46.
				Double cmin = (concrete.m_c_boven + hulpdiameter + maxd / 2.0);
				Double cmin_onder = (concrete.m_c_onder + hulpdiameter + maxd_onder / 2.0);

				Double cmin_side = (concrete.m_c_zijkant + hulpdiameter + Math.Max(maxd, maxd_onder) / 2.0);

				Double cmax = (concrete.m_c_zijkant + hulpdiameter + Math.Max(maxd, maxd_onder) / 2.0);
				List<ReinforcementBar> wap5 = coverForm.ParseBarGroups(concrete.m_wap_boven);
				double wap_areaboven = 0;
				for (int c = 0; c < wap5.Count; c++)
				{
					// A group with spacing 0 counts BarCount bars. Otherwise bars are spread over
					// b_equiv at the given spacing. For example, Ø12 at 150 over 1000 gives 6.67 ×
					// 113.1 ≈ 754.
					double d = Math.PI * wap5[c].Diameter * wap5[c].Diameter / 4.0;
					if (wap5[c].Spacing == 0)
						wap_areaboven += wap5[c].BarCount * d;
					else
						wap_areaboven += b_equiv / wap5[c].Spacing * d;
				}

				List<ReinforcementBar> wap4 = coverForm.ParseBarGroups(concrete.m_wap_onder);
				double wap_areaonder = 0;
				for (int c = 0; c < wap4.Count; c++)
				{
					double d = Math.PI * wap4[c].Diameter * wap4[c].Diameter / 4.0;
					if (wap4[c].Spacing == 0)
						wap_areaonder += wap4[c].BarCount * d;
					else
						wap_areaonder += b_equiv / wap4[c].Spacing * d;
				}

				Double wap_area = Math.Min(wap_areaonder, wap_areaboven);

				SectionSolver.BendingDirection kind = SectionSolver.BendingDirection.None;
				// The tension side follows the sign of MEd. Zero or positive uses the bottom bars,
				// negative uses the top bars.
				if (MEd >= 0)
				{
					kind = SectionSolver.BendingDirection.Positive;
					wap_area = wap_areaonder;
				}
				else
				{
					kind = SectionSolver.BendingDirection.Negative;
					wap_area = wap_areaboven;
				}

				double shearResistance = calc.Evaluate(kind, b_equiv, NEd, wap_area);
				double torsionResistance = calc.ComputeTorsionResistance(b, h, cmin, cmin_onder, cmin_side, cmax);
				double ucShearTorsion = CurrentModule.m_en1992_1_1.CheckShearTorsion(VEd, TEd, shearResistance, torsionResistance);
				fUC_ULS_VM = Math.Max(fUC_ULS_VM, ucShearTorsion);

				double ucReinforced = 0;
				// The reinforced check runs only when the section fails without shear
				// reinforcement.
				if (ucShearTorsion > 1)
				{
					double maxShearResistance = calc.ComputeMaxShearResistance(kind, b_equiv, Teta);
					double maxTorsionResistance = calc.ComputeMaxTorsionResistance(kind, b, h, Teta);
					ucReinforced = CurrentModule.m_en1992_1_1.CheckShearTorsionReinforced(VEd, TEd, maxShearResistance, maxTorsionResistance);
					fUC_ULS_VM = Math.Max(fUC_ULS_VM, ucReinforced);
				}

				string stirrupLog = "";
				double requiredArea = 0;
				if (ucShearTorsion > 1 && ucReinforced < 1)
				{
					double shearArea = calc.ComputeRequiredShearArea(kind, VEd, Teta, Ap);
					if (bMinDwarskracht)
					{
						double minimumArea = calc.EvaluateAt(b_equiv);
						shearArea = Math.Max(shearArea, minimumArea);
					}

					double torsionArea = 0;
					int torsionSteps = 0;
					calc.EstimateSteps(b, h, TEd, Teta, Ap, out torsionArea, out torsionSteps);
					calc.ComputeGap(b, h, TEd, Teta, Ap);
					// Shear area is shared over the stirrup legs, and torsion area is added per
					// leg.
					requiredArea = shearArea / concrete.m_bgl_nsneden + torsionArea;
					stirrupLog = string.Format(StringTable.GetFormat(370611), shearArea / concrete.m_bgl_nsneden, torsionArea, requiredArea);
				}
				else if (bMinDwarskracht)
				{
					// When only minimum shear reinforcement applies, the required area is the
					// minimum, again per leg.
					requiredArea = calc.EvaluateAt(b_equiv) / concrete.m_bgl_nsneden;
				}

				String sVEd = string.Format(StringTable.GetFormat(370763), VEd / 1e3, TEd / 1e6);
				EN1992_CalcCheck ConstructionStatement = new EN1992_CalcCheck(true);
				ConstructionStatement.AddLine(sVEd);
				// The load line goes first and the stirrup statement is appended last, so the
				// printed order is loads, checks, stirrups.
				CurrentModule.m_en1992_1_1.Checks.Insert(0, ConstructionStatement);
				if ((ucShearTorsion > 1 || bMinDwarskracht) && ucReinforced < 1 && hulpdiameter > 0 && stirrupSpacing > 0)
				{
					ConstructionStatement = new EN1992_CalcCheck(true);
					// Provided area per unit length is one stirrup leg's area over its spacing.
					// For example, Ø8 at 200 gives 50.27 / 200 ≈ 0.251; a required 0.30 then gives
					// a ratio of about 1.19.
					Double Asl = hulpdiameter * hulpdiameter * Math.PI / 4.0 / stirrupSpacing;
					Double Psl = 999;

					if (Asl > 0) Psl = requiredArea / Asl;
					// The breakdown line is added before stirrupLog is overwritten with the
					// verdict line.
					ConstructionStatement.AddLine(stirrupLog);

					stirrupLog = string.Format(StringTable.GetFormat(370848), requiredArea, requiredArea > Asl ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), Asl, Psl);
					fUC_ULS_VM = Math.Max(fUC_ULS_VM, Psl);

					ConstructionStatement.m_uc = Psl;
					ConstructionStatement.m_msg = string.Format(StringTable.GetFormat(371008), requiredArea, requiredArea > Asl ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), Asl);
					ConstructionStatement.m_info = Psl > 1 ? ChartErrorKind.Warning : ChartErrorKind.None;
					ConstructionStatement.AddLine(stirrupLog, Psl > 1 ? ChartErrorKind.Warning : ChartErrorKind.None);
					CurrentModule.m_en1992_1_1.Checks.Add(ConstructionStatement);
				}

				for (int c = 0; c < CurrentModule.m_en1992_1_1.Checks.Count; c++)
					AppConstants.MainForm.BuildReportPages(CurrentModule.m_en1992_1_1.Checks[c].m_stresult);
				CurrentModule.CollectResults(bQuickSelect);
				CurrentModule.m_en1992_1_1.ClearChecks();
			}

			Double Nk = CurrentModule.m_Nk * 1e3;
			Double Mk = CurrentModule.m_Mk * 1e6;

			if (Math.Abs(Mk) > 10)
			{
				ReportForm.SetFont(AppConstants.MainForm.SubheadingFont);
				ReportForm.LineFeed(3f);
				ReportForm.WriteText(lang.GetText(1020111).Replace(StringTable.GetFormat(208484), StringTable.GetFormat(62441)), false, "");
				ReportForm.LineFeed(2f);
				ReportForm.WriteText(lang.GetText(1020112).Replace(StringTable.GetFormat(208484), StringTable.GetFormat(62441)), false, "");
				ReportForm.SetFont(AppConstants.MainForm.BodyFont);
				ReportForm.LineFeed(2f);

				// The calculator still holds NEd from the ultimate part, so the service axial
				// force must be set before the boundary is computed.
				calc.SetAxialForce(Nk);

				double MRk;
				if (Mk > 0)
				{
					// Positive Mk uses the bottom cover and exposure, negative Mk uses the top
					// ones.
					MRk = calc.ComputeBoundary(SectionSolver.BendingDirection.Positive, concrete.m_c_onder, concrete.m_c_onder_min, concrete.m_milieuklasse_onder);
				}
				else
				{
					MRk = calc.ComputeBoundary(SectionSolver.BendingDirection.Negative, concrete.m_c_boven, concrete.m_c_boven_min, concrete.m_milieuklasse_boven);
				}

				string summary = string.Format(StringTable.GetFormat(371125), Mk / 1e6);
				if (Math.Abs(MRk) > 0)
				{
					// From here the variable holds only the service ratio. The status line below
					// takes its value from Res, not from this variable.
					fUC_ULS_VM = Mk / MRk;
				}
				else
				{
					fUC_ULS_VM = 999;
				}
				summary += string.Format(StringTable.GetFormat(371164), fUC_ULS_VM > 1 ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), MRk / 1e6, fUC_ULS_VM > 1 ? StringTable.GetFormat(370236) : "", fUC_ULS_VM);

				string message = string.Format(StringTable.GetFormat(371267), Mk / 1e6);
				message += string.Format(StringTable.GetFormat(371302), fUC_ULS_VM > 1 ? StringTable.GetFormat(20531) : StringTable.GetFormat(20528), MRk / 1e6, fUC_ULS_VM > 1 ? StringTable.GetFormat(370236) : "");

				EN1992_CalcCheck serviceCheck = new EN1992_CalcCheck(true);
				serviceCheck.m_uc = fUC_ULS_VM;
				serviceCheck.m_msg = message;
				serviceCheck.m_info = fUC_ULS_VM > 1 ? ChartErrorKind.Warning : ChartErrorKind.None;
				serviceCheck.AddLine(summary, fUC_ULS_VM > 1 ? ChartErrorKind.Warning : ChartErrorKind.None);
				CurrentModule.m_en1992_1_1.Checks.Insert(0, serviceCheck);

				for (int c = 0; c < CurrentModule.m_en1992_1_1.Checks.Count; c++)
					AppConstants.MainForm.BuildReportPages(CurrentModule.m_en1992_1_1.Checks[c].m_stresult);
				CurrentModule.CollectResults(bQuickSelect);
				CurrentModule.m_en1992_1_1.ClearChecks();

				for (int c = 0; c < calc.Curves.Count; c++)
				{
					calc.ActiveCurve = calc.Curves[c];
					if (calc.ActiveCurve.Style == CurveStyle.Serviceability)
					{
						calc.SelectStyle(calc.Curves[c].Style);
						calc.Recalculate();
						if (calc.ActiveCurve.Points.Count > 0)
						{
							ChartData firstPoint = calc.ActiveCurve.Points[0];
							DrawTraverseTable(calc, firstPoint, z_PW_, z_PH_);
						}
					}
				}
			}

			// Curves are cleared so the next section starts without these.
			calc.Curves.Clear();

			CurrentModule.CollectResults(bQuickSelect);
			if (CurrentModule.Res.Items.Count > 0)
			{
				// Sorted descending, so item 0 is the one shown in the status bar and judged below.
				CurrentModule.Res.Items.Sort((left, right) => right.Value.CompareTo(left.Value));

				String ucd = "";
				// An entry valued 99999.0 shows only its name, with no ratio.
				if (CurrentModule.Res.Items[0].Value != 99999.0)
				{
					ucd = string.Format(StringTable.GetFormat(192270), CurrentModule.Res.Items[0].Value);
				}

				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), ucd, CurrentModule.Res.Items[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
				AppConstants.MainForm.placeholderImage.Image = CurrentModule.Res.Items[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;

				ReportForm.SetFont(AppConstants.MainForm.HeadingFont);

				// A ratio of exactly 1 still passes.
				if (CurrentModule.Res.Items[0].Value <= 1)
				{
					ReportForm.WriteText(string.Format(StringTable.GetFormat(192331), lang.GetText(5100), lang.GetText(1030051), lang.GetText(4505)), false, "");
				}
				else
				{
					// Bold accent text is used only for the failing verdict. Font and colour are
					// reset at once so the following text is not highlighted.
					ReportForm.SetFont(AppConstants.MainForm.boldFont);
					ReportForm.SetForeColor(AppConstants.MainForm.accentColor);
					ReportForm.WriteText(string.Format(StringTable.GetFormat(192356), lang.GetText(5100), lang.GetText(1030051), lang.GetText(4506)), false, "");
					ReportForm.SetFont(AppConstants.MainForm.BodyFont);
					ReportForm.SetForeColor(Color.Black);
				}

				ReportForm.LineFeed(1f);
			}
			else
			{
				// With no results the status shows the OK icon.
				AppConstants.MainForm.infoLabel.Text = "";
				AppConstants.MainForm.placeholderImage.Image = null;
				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
				AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
			}
			
			ReportForm.LineFeed(1f);
		}
		#endregion
	}
}
