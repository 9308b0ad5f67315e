using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Menu;


namespace ConcreteDesign {
	public partial class WallDesignPanel : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Reassigned from the focused tree node by LoadControls and StoreControls, and from the
		/// argument by ShowModule and WriteReport; DrawWall reads whatever was set last.
		/// </summary>
		public GalveZo.Module402 CurrentModule;
		/// <summary>
		/// True only while LoadControls copies module values into the editors, so their change
		/// events are not reported as user input.
		/// </summary>
		bool updating = false;		// guard for doUpdate
		public ChartPainter Renderer;
		DrawMode mode;
		Graphics graphics;


		/// <summary>
		/// Pixel position of the model origin and pixels per model unit. DrawWall sets them and
		/// DrawSymbol reads them to turn pixel sizes into model units.
		/// </summary>
		double originX;
		double originY;
		double scale = 1;
		/// <summary>
		/// Arrow symbol sizes in pixels. DrawWall resets them on every call before it may shrink
		/// them.
		/// </summary>
		float symbolLength = 55;
		float symbolHalfWidth = 2;
		float headLength = 12;
		float headHalfWidth = 8;
		float symbolSpan = 40;

		/// <summary>
		/// Cleared after the first tooltip of any type; later SuperTips are shown with their items
		/// removed.
		/// </summary>
		public bool firstTooltipShow = true;      // logisch true => initialisatie

		public WallDesignPanel() {
			InitializeComponent();
		}

		public ErrorType ErrorTypeError = ErrorType.Critical;
		public ErrorType ErrorTypeWarning = ErrorType.Warning;
		
		// Generieke event-handlers
		void OnInputChanged(object sender, EventArgs e) {
			// Editors fire this when LoadControls sets them; the guard keeps that from counting as
			// an edit.
			if (updating) return;
            AppConstants.MainForm.InputChanged();
		}
		
		// module-algemeen
		public void SetEditMode(bool store) {
			// True copies the editors into the module, false copies the module into the editors.
			if (store) {
				StoreControls();
			} else {
				LoadControls();
			}
		
		}
		
		/// <summary>
		/// Redraws the wall picture (MainForm's RefreshView calls this on the active panel).
		/// </summary>
		public void RefreshView() {
			pictureBoxSecInnerLiner.Invalidate();
        }

		public void Render(GalveZo.Berekening_Module402 calculation) { ShowModule(calculation); }
		public void Print(GalveZo.Berekening_Module402 calculation) { ShowModule(calculation); }
		public void PrintForm() { Print(AppConstants.MainForm.ProjectTree.FocusedNode.Tag as GalveZo.Berekening_Module402); }
		
		/// <summary>
		/// Fills the editors from the calculation on the focused project-tree node. The Tag must be
		/// a Berekening_Module402 or null. Null leaves everything untouched; any other type makes
		/// the cast throw.
		/// </summary>
		void LoadControls() {   
            TreeListNode treeListNodeSelected = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening_Module402 berekeningselected = (GalveZo.Berekening_Module402) treeListNodeSelected.Tag;
            if (berekeningselected == null) return;
		
			CurrentModule = berekeningselected.module;

			// Must run before the SelectedIndex assignments. It clears and refills every combo,
			// which would drop an index set earlier.
			LocalizeAndFillLists();

			updating = true;
			

            textEditOmschrijving.Text = berekeningselected.omschrijving;
            textEditQed.Text = string.Format(StringTable.GetFormat(2693), CurrentModule.VariableLoad);
            textEditNed.Text = string.Format(StringTable.GetFormat(2693), CurrentModule.AxialLoad);
            comboBoxEditStenen.SelectedIndex = CurrentModule.m_categorie_stenen;
            comboBoxEditBlok.SelectedIndex = CurrentModule.m_type_steen;
            comboBoxEditVoeg.SelectedIndex = CurrentModule.m_type_voeg;
            comboBoxEditBlokTypePerforatie.SelectedIndex = CurrentModule.m_type_perforatie;
            // The combo order must match the numeric values of OverspanType, because StoreControls
            // casts the index back.
            comboBoxEditOversp.SelectedIndex = (int)CurrentModule.m_oversp;
            
            updating = false;
		}
		
		/// <summary>
		/// Copies editor values into the module and triggers a recalculation. Returns without
		/// action when the focused node is not a Module402 calculation.
		/// </summary>
		void StoreControls() {

            TreeListNode treeListNodeSelected = AppConstants.MainForm.ProjectTree.FocusedNode;
            GalveZo.Berekening berekening = (GalveZo.Berekening) treeListNodeSelected.Tag;
            // Checking mod before the narrower cast below keeps other calculation kinds from
            // throwing.
            if (berekening == null || berekening.mod != CalcKind.Module402) return;
            GalveZo.Berekening_Module402 berekeningselected = (GalveZo.Berekening_Module402) treeListNodeSelected.Tag;

            if (berekeningselected == null) return;
		
			CurrentModule = berekeningselected.module;
			
			// Both loads are validated against the range 0..UpperBound.
			ErrorType errorType = ErrorType.Critical;
			CurrentModule.VariableLoad = AppConstants.MainForm.ValidateRange(textEditQed,
				StringTable.GetFormat(238410), 0, AppConstants.MainForm.UpperBound, true, errorType);
			CurrentModule.AxialLoad = AppConstants.MainForm.ValidateRange(textEditNed,
				StringTable.GetFormat(238421), 0, AppConstants.MainForm.UpperBound, false, errorType);

			CurrentModule.m_categorie_stenen = comboBoxEditStenen.SelectedIndex ;
			CurrentModule.m_type_steen = comboBoxEditBlok.SelectedIndex;
			CurrentModule.m_type_voeg = comboBoxEditVoeg.SelectedIndex;
			CurrentModule.m_type_perforatie = comboBoxEditBlokTypePerforatie.SelectedIndex;
            CurrentModule.m_oversp = (OverspanType)comboBoxEditOversp.SelectedIndex;

            // Repaint so the diagram shows the stored values even when no recalculation runs.
            pictureBoxSecInnerLiner.Invalidate();


			// No recalculation while the main form reports IsLoading.
			if (!AppConstants.MainForm.IsLoading) {
				AppConstants.MainForm.Recalculate();  
			}
		}

		public void ShowModule(GalveZo.Berekening_Module402 berekeningselected) {
			// Does nothing for a null calculation or while loading. The calculation and the check
			// run before WriteReport, which reads their results.
			if (berekeningselected == null ||  AppConstants.MainForm.IsLoading)  return;
			CurrentModule = berekeningselected.module;
			CurrentModule.EnsureCalculation();
			CurrentModule.RunCheck();
			WriteReport(berekeningselected);
		
		}
		
		/// <summary>
		/// Appends this calculation to the report. The input section with the wall picture is
		/// written only when the writer's graph is not the printing system's own graph. The results
		/// and the verdict line follow, and the info label and status image are updated.
		/// </summary>
		void WriteReport(GalveZo.Berekening_Module402 berekeningselected) {
			CurrentModule = berekeningselected.module;
			MainForm.ReportWriter writer = AppConstants.MainForm.Builder;
			LanguageStrings lang = AppConstants.MainForm.translator;
		
        	writer.SetFont(AppConstants.MainForm.BodyFont);
			writer.AddLines(1f);

			if (writer.Graph != writer.PrintingSystem.Graph) {
				if (AppConstants.MainForm.OptionsForm.NewPageCheck.Checked ) {
					AppConstants.MainForm.NewReportPage();
				} else {
					writer.EnsureSpace(25);
				}
				writer.AddLines(1f);
		
				writer.SetFont(AppConstants.MainForm.HeadingFont);
				writer.WriteLine(String.Format(StringTable.GetFormat(33599), 
					AppConstants.MainForm.moduleLoader.GetModuleName(402).ToUpper(),
					berekeningselected.omschrijving), true, "");
		
				writer.AddLines(2f);
		
				// size van de tabel en alles
				float Tbreed = 165;
				float Tstraal = 165;
				// Multiplying by 100 / 25.4 turns millimetres into hundredths of an inch: 165
				// gives about 649.6.
				float w_mm = (float)(Tbreed * 100f / 25.4);
				float h_mm = (float)(Tstraal * 100f / 25.4);
		
				// Only the width is limited; DrawWall fits its scale to whichever side is tighter.
				w_mm = Math.Min(writer.Graph.ClientPageSize.Width, w_mm);  // breder dan orientation papier
				writer.SetIndent(0f);
				// Writes the picture to MetafilePath; this must finish before the file is inserted
				// on the next line.
				CreateMetafile(w_mm, h_mm);
		
				writer.InsertMetafile(AppConstants.MainForm.MetafilePath);
				writer.SetFont(AppConstants.MainForm.BodyFont);
				MasonryFormulas classString = new MasonryFormulas();
				string ct_steen = classString.StoneTypeName(CurrentModule.m_type_steen);
				string ct_voeg = classString.JointTypeName(CurrentModule.m_type_voeg);
				string ct_perf = classString.PerforationName(CurrentModule.m_type_perforatie);
				string ct_oversp = classString.JointDetail(CurrentModule.m_type_voeg);
		
				string Designation = lang.GetText(1035074);
				// Category 0 gets one suffix; every other index gets the second.
				if (CurrentModule.m_categorie_stenen == 0) {
					Designation += StringTable.GetFormat(223663);
				} else {
					Designation += StringTable.GetFormat(223668);
				}
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(2693), Designation), false, "");
				writer.AddLines(2f);
				writer.WriteLine(String.Format(StringTable.GetFormat(223675), lang.GetText(1035002), ct_perf), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(223675), lang.GetText(1035003), ct_steen), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(223706), lang.GetText(1035004), ct_voeg, ct_oversp), false, "");
		
				// randvoorwaarden
				writer.AddLines(2f);
				writer.WriteLine(String.Format(StringTable.GetFormat(223749), lang.GetText(5246), CurrentModule.m_h_wand), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238432), lang.GetText(1035010), CurrentModule.m_h_keep), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238493), lang.GetText(1035011), CurrentModule.LoadWidth), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238554), lang.GetText(1035012), CurrentModule.WallThickness), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(223859), lang.GetText(5236), CurrentModule.m_d_wand), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238615), lang.GetText(1035013), CurrentModule.VariableLoad), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238690), lang.GetText(1035014), CurrentModule.AxialLoad), false, "");
				writer.AddLines(1f);
				writer.WriteLine(String.Format(StringTable.GetFormat(238761), lang.GetText(345), CurrentModule.Eccentricity), false, "");
				writer.AddLines(1f);
			}
			bool prd = AppConstants.MainForm.OptionCheckItem.Checked;   // bij true wordt de berekening tm de deelwaarden uitgevoerd
			
			writer.EnsureSpace(20);
			writer.SetFont(AppConstants.MainForm.HeadingFont);
			writer.AddLines(1f);
			writer.WriteLine(lang.GetText(180).ToUpper() + StringTable.GetFormat(224615), false, "");
			writer.SetFont(AppConstants.MainForm.BodyFont);
			writer.AddLines(2f);
			AppConstants.MainForm.LogFifthDetail();
			writer.AddLines(1f);

			// Fills Res. BuildReportPages and the check summary below both read it, so this call
			// must come first.
			CurrentModule.FillResults(prd);        				// doorrekenen berekening
			
			AppConstants.MainForm.BuildReportPages(CurrentModule.Res.Lines);

			
			if (CurrentModule.Res.Checks.Count > 0) {
				
				// Highest Value first, so index 0 decides the info label, the icon and the verdict
				// line.
				CurrentModule.Res.Checks.Sort((x, y) => y.Value.CompareTo(x.Value));
				
				string suffix = "";
				// A Value of 99999 is shown without a numeric suffix.
				if (CurrentModule.Res.Checks[0].Value != 99999) { suffix = string.Format(StringTable.GetFormat(192270), CurrentModule.Res.Checks[0].Value); }
				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), suffix, CurrentModule.Res.Checks[0].Name.Replace(StringTable.GetFormat(102423), "").Replace(StringTable.GetFormat(192328), ""));
				// The icon depends only on Kind; the verdict line below depends only on Value.
				AppConstants.MainForm.placeholderImage.Image =
					(CurrentModule.Res.Checks[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical);
                writer.SetFont(AppConstants.MainForm.HeadingFont);

                // A Value up to and including 1 writes the pass text. Above 1 writes the fail text
                // in bold accent colour, then restores the body font and black for later lines.
                if (CurrentModule.Res.Checks[0].Value <= 1) {
				    writer.WriteLine(string.Format(StringTable.GetFormat(32972), berekeningselected.omschrijving, lang.GetText(4505)), false, "");
                } else {
                    writer.SetFont(AppConstants.MainForm.boldFont);
                    writer.SetColor(AppConstants.MainForm.accentColor);
				    writer.WriteLine(string.Format(StringTable.GetFormat(32972), berekeningselected.omschrijving, lang.GetText(4506)), false, "");
                    writer.SetFont(AppConstants.MainForm.BodyFont);
                    writer.SetColor(Color.Black);
                }
				writer.AddLines(1f);
				
			} else {
				AppConstants.MainForm.infoLabel.Text = "";
				AppConstants.MainForm.placeholderImage.Image = null;
				// Without any checks, the label shows fixed arguments and the OK icon.
				AppConstants.MainForm.infoLabel.Text = string.Format(StringTable.GetFormat(192315), 0, 99, StringTable.GetFormat(207549));
			    AppConstants.MainForm.placeholderImage.Image = StatusIcons.bOk;
			}
			
			writer.AddLines(1f);
			
		}
		
		/// <summary>
		/// Rebuilds all combo lists in the current language. Item order equals the MasonryFormulas
		/// index order, which SelectedIndex in LoadControls and StoreControls depends on.
		/// </summary>
		public void LocalizeAndFillLists() {
            LanguageStrings lang = AppConstants.MainForm.translator;
            MasonryFormulas classString = new MasonryFormulas(); 

			groupControl10.Text = lang.GetText(44);
			groupControlMaterial.Text = lang.GetText(353);
			groupControl1.Text = lang.GetText(819);

			labelControlStenen.Text = lang.GetText(1035001);
			labelControl10.Text = lang.GetText(1035002);
			labelControl11.Text = lang.GetText(1035003);
			labelControl6.Text = lang.GetText(1035004);
			labelControl1.Text = lang.GetText(1035005);

            comboBoxEditOversp.Properties.Items.Clear();
            comboBoxEditOversp.Properties.Items.Add(lang.GetText(1035006));
            comboBoxEditOversp.Properties.Items.Add(lang.GetText(1035007));

            comboBoxEditStenen.Properties.Items.Clear();
            comboBoxEditStenen.Properties.Items.Add(StringTable.GetFormat(170357));
            comboBoxEditStenen.Properties.Items.Add(StringTable.GetFormat(170360));

            comboBoxEditBlok.Properties.Items.Clear();
            for (int index = 0; index < classString.StoneTypes.Length; index++) {
                string type_steen = classString.StoneTypeName(index);
                comboBoxEditBlok.Properties.Items.Add(type_steen);
            }

            comboBoxEditVoeg.Properties.Items.Clear();
            for (int index = 0; index < classString.JointTypes.Length; index++) {
                string type = classString.JointTypeName(index);
                comboBoxEditVoeg.Properties.Items.Add(type);
            }

            comboBoxEditBlokTypePerforatie.Properties.Items.Clear();
            for (int index = 0; index < classString.Perforations.Length; index++) {
                string type = classString.PerforationName(index);
                comboBoxEditBlokTypePerforatie.Properties.Items.Add(type);
            }
		}

		
		
		/// <summary>
		/// Renames the tree node and the group caption even during LoadControls; only the modified
		/// flag is held back then.
		/// </summary>
		private void OnDescriptionChanged(object sender, EventArgs e) {            // omschrijving
			AppConstants.MainForm.RenameSelectedNode("", textEditOmschrijving.Text);
            AppConstants.MainForm.detailsGroup.Text = textEditOmschrijving.Text;
			if (!updating) {
				AppConstants.MainForm.Modified = true;  // isdirty = true;
			}
		}
		
		// algemene methodes
		void DrawWall(Graphics g, double zoomX, double zoomY, double width, double height, DrawMode drawMode) {
            // Draws two views at one scale: the elevation in the left 70 % of the width and the
            // cross-section in the rest. Model coordinates are centred on the wall, and pixel
            // sizes are divided by scale to become model units. Also publishes renderer, mode,
            // scale and origin on the main form before its DrawLabel and DrawDimension2 are called
            // with model coordinates.
            MainForm mainForm = AppConstants.MainForm;
			Renderer = new ChartPainter(g);
			mainForm.Canvas = Renderer;
			mode = mainForm.Mode = drawMode;

            Pen casingpen = new Pen(Brushes.DarkBlue, mode == DrawMode.Active ?  1.5f : 1.1f);
            Pen outlinepen = new Pen(Brushes.DarkBlue, 1f);
			Pen OptPen = new Pen(Color.DarkGray, 0f);

			OptPen.DashStyle = DashStyle.Dash;
			float[] OptDashValues = { 10, 5, 10, 5 };
			OptPen.DashPattern = OptDashValues;

			Pen ErrPen = new Pen(Color.Red, 0f);
			ErrPen.DashStyle = DashStyle.Dash;
			float[] ErrorDashValues = { 15, 5, 15, 5 };
			ErrPen.DashPattern = ErrorDashValues;

			graphics = mainForm.Canvas2 = g;
			// Cleared on every draw; OnPictureBoxMouseDown reads it to pick the value to edit.
			mainForm.HoveredLabel = DragHandle.None;

            Font smallFont = new Font(StringTable.GetFormat(186319), 8, FontStyle.Regular);
			SizeF sizeText = graphics.MeasureString(StringTable.GetFormat(203655), smallFont);
			

			double h_wand = CurrentModule.m_h_wand;
			double h_keep = CurrentModule.m_h_keep;
			double a1 = CurrentModule.Bearing1Length;
			double aL = CurrentModule.LoadWidth;
			double a2 = CurrentModule.Bearing2Length;
			// Total length. For example, a1 = 500, aL = 200 and a2 = 300 give Sb = 1000, with x
			// running from -500 to 500.
			double Sb = a1 + aL + a2;
			double d_wand = CurrentModule.m_d_wand;
			double marge = 75;
			double marge2 = 50;
			double marge3 = 75;
			double marge4 = 5;
			double margeLines = 100;
			double margeHulp = 10;

			double min_x_plot = -Sb / 2;
			double max_x_plot = Sb / 2;

			double min_y_plot = -h_wand / 2;
			double max_y_plot = h_wand / 2;

			double Hoogte_tes = 0.7 * width; // 70%
			double Hoogte_lucht = width - Hoogte_tes;

			double min_Hoogte_Vensters = -d_wand / 2;
			double max_Hoogte_Vensters = d_wand / 2;

			// Takes the smallest of three fits: elevation length, section depth and wall height.
			// With width 595, height 545, Sb = 1000, d_wand = 100 and h_wand = 1000, the terms are
			// 291.5/1000 = 0.2915, 98.5/100 = 0.985 and 435/1000 = 0.435, so scale = 0.2915. A
			// zero extent with a positive margin difference makes its term +Infinity, which
			// Math.Min passes over.
			scale = (Hoogte_tes - marge - marge2) / (max_x_plot - min_x_plot);
			scale = Math.Min(scale, ((Hoogte_lucht - marge3 - marge4) / (max_Hoogte_Vensters - min_Hoogte_Vensters)));
			scale = Math.Min(scale, ((height - margeLines - margeHulp) / (max_y_plot - min_y_plot)));

			// Centres the elevation in its band. With the numbers above, originX = 75 + 500·0.2915
			// + 0 = 220.75 and originY = 100 + 145.75 + (435 − 291.5)/2 = 317.5.
			originX = marge - min_x_plot * scale +
				((Hoogte_tes - marge - marge2 - (max_x_plot - min_x_plot) * scale) / 2);
			originY = margeLines + max_y_plot * scale +
				((height - margeLines - margeHulp - (max_y_plot - min_y_plot) * scale) / 2);

            
			// Reset on each call; without this, every Save draw would shrink the sizes by another
			// 0.75.
			symbolLength = 45;
			symbolHalfWidth = 2;
			headLength = 12;
			headHalfWidth = 8;
			symbolSpan = 40;
			
			if (mode != DrawMode.Active) {     // dan kleiner
				symbolLength *= 0.75f;
				symbolHalfWidth *= 0.75f;
				headLength *= 0.75f;
				headHalfWidth *= 0.75f;
				symbolSpan *= 0.75f;
			}

			// Symbol length in model units, for example 45 / 0.2915 ≈ 154.4. The default hatch
			// height below is 1.05 times this.
			double schaal = symbolLength / scale;
			
			// Published before any main-form label or dimension is drawn.
			mainForm.Scale = scale;
			mainForm.OriginX = originX;
			mainForm.OriginY = originY;

			Renderer.SetOrigin(originX, originY);
			Renderer.SetScale(scale);

			Renderer.SetBrushColor(Color.Black);
			Renderer.SetFont(smallFont);
            Renderer.SetAlignment(StringAlignment.Far);
            Renderer.SetLineAlignment(StringAlignment.Near);

			Renderer.SetPen(casingpen);

			StringFormat strFormat = new StringFormat();
			strFormat.Alignment = StringAlignment.Center;

			// Always true in Active mode. In the report picture, a variable load below 0.01 in
			// magnitude leaves out the red band and its label.
			bool hoogte_niet_bereikbaar = true;
			if (mode != DrawMode.Active) {
				if (Math.Abs(CurrentModule.VariableLoad) < 1e-2) {
					hoogte_niet_bereikbaar = false;
				}
			}

			string free_text;
			double min_height_margin = 30;
			// 30 pixels in model units; this is the depth of the band beyond the wall edge.
			double y_mrg = min_height_margin / scale;

			if (hoogte_niet_bereikbaar) {
				PointF[] section = new PointF[5] { new PointF(), new PointF(), new PointF(), new PointF(), new PointF() };
				section[0].X = (float)(-Sb / 2);
				section[0].Y = (float)(-h_wand / 2);
				section[1].X = (float)(-Sb / 2);
				section[1].Y = (float)(-h_wand / 2 - y_mrg);
				section[2].X = (float)(Sb / 2);
				section[2].Y = (float)(-h_wand / 2 - y_mrg);
				section[3].X = (float)(Sb / 2);
				section[3].Y = (float)(-h_wand / 2);
				section[4].X = (float)(-Sb / 2);
				section[4].Y = (float)(-h_wand / 2);

				Renderer.SetBrushColor(Color.FromArgb(35, Color.Red));
				Renderer.FillPolygon(section, 5, ChartPainter.DrawMode.Millimeter);

				double bd_wand = 100;
				// Arcs per side: Sb / 200 truncated, then capped at 2. Sb = 1000 gives 2, and Sb
				// below 200 gives none.
				int number_of_vertices = (int)(Sb / bd_wand / 2);
				number_of_vertices = Math.Min(2, number_of_vertices);

				double angle = 0;
				double length = bd_wand;
				double x = -h_wand / 2;

				Renderer.SetBrushColor(Color.Red);
				Pen zigzag = new Pen(Color.Red, 0.5f);
				// The outline pen is restored after the arcs.
				Pen casingpen_tmp = Renderer.CurrentPen;
				Renderer.SetPen(zigzag);

				// Side 0 starts half a step in from the left end and steps right; side 1 mirrors
				// it from the right end.
				for (int wv = 0 /*WandVak*/ ; wv < 2; wv++) {
					if (wv == 0) {
						length = -Sb / 2 + bd_wand / 2;
					} else {
						length = Sb / 2 - bd_wand / 2;
					}

					for (int pnt = 0; pnt < number_of_vertices; pnt++) {
						float dist_x = (float)(min_height_margin * 0.5);
						Renderer.DrawArc(dist_x / scale, dist_x / scale, length, x, 90 - angle, true, ChartPainter.DrawMode.Millimeter);

						if (wv == 0) {
							length += bd_wand;
						} else {
							length -= bd_wand;
						}
					}
				}
				Renderer.SetPen(casingpen_tmp);
				strFormat.Alignment = StringAlignment.Center;
				free_text = string.Format(StringTable.GetFormat(238816), Math.Abs(CurrentModule.VariableLoad));
				double free_Y = (h_wand / 2 + 10 / scale);
				double free_X;
				// The label sits over the longer bearing; equal lengths put it on the right.
				if (CurrentModule.Bearing1Length > CurrentModule.Bearing2Length) {
					free_X = (-Sb / 2 + CurrentModule.Bearing1Length / 2);
				} else {
					free_X = (Sb / 2 - CurrentModule.Bearing2Length / 2);
				}
				mainForm.DrawLabel(free_X, free_Y, DragHandle.VariableLoad, free_text, strFormat);			
			}
			
			double marge_anker_boven = 40;
			// With a recess height, the hatch spans m_h_keep − 40, so 300 gives 260. Otherwise it
			// spans 1.05 symbol lengths.
			double max_hoogte_bin_wand_bekl = 1.05 * schaal;
			if (CurrentModule.m_h_keep > 0) {
				max_hoogte_bin_wand_bekl = CurrentModule.m_h_keep - marge_anker_boven;
			}

			Pen RegelPenDGray = new Pen(Brushes.DarkGray, 0.1f);
			Renderer.SetPen(RegelPenDGray);

			double x1, y1, x2, y2, x3, y3, x4, y4;
			// Compression fills a rectangle LoadWidth wide. Otherwise three solid sides and a
			// dashed fourth run from the load edge across the shorter bearing to 10 pixels past
			// the wall end.
			if (CurrentModule.m_oversp == OverspanType.Compression) {		// opdruk
				double overspp_a_  = CurrentModule.LoadWidth;
				x1 = -Sb / 2 + a1;
				y1 = -h_wand / 2 + h_keep - marge_anker_boven;
				x2 = x1;
				y2 = y1 - max_hoogte_bin_wand_bekl;
				x3 = x1 + overspp_a_;
				y3 = y2;
				x4 = x3;
				y4 = y1;
				int count_ = 5;
				PointF[] polygon_ = new PointF[count_];
				int i = 0;
				polygon_[i].X = (float)x1;
				polygon_[i].Y = (float)y1;
				i += 1;
                polygon_[i].X = (float)x2;
				polygon_[i].Y = (float)y2;
				i += 1;
				polygon_[i].X = (float)x3;
				polygon_[i].Y = (float)y3;
				i += 1;
				polygon_[i].X = (float)x4;
				polygon_[i].Y = (float)y4;
				i += 1;
				polygon_[i].X = (float)x1;
				polygon_[i].Y = (float)y1;
				i += 1;

				Renderer.SetBrushColor(Color.LightGray);
				Renderer.FillPolygon(polygon_, count_, ChartPainter.DrawMode.Millimeter);

				Renderer.DrawPolygon(polygon_, count_, ChartPainter.DrawMode.Millimeter);
			} else {		// krimpkant
				if (CurrentModule.Bearing1Length > CurrentModule.Bearing2Length) {
					// dan staan aan linker wand
					x1 = -Sb / 2 + a1;
					y1 = -h_wand / 2 + h_keep - marge_anker_boven;
					x2 = x1;
					y2 = y1 - max_hoogte_bin_wand_bekl;
					x3 = Sb / 2 + 10 / scale;
					y3 = y2;
					x4 = x3;
					y4 = y1;
				} else {
					// dan staan aan rechter wand
					x1 = -Sb / 2 + a1 + aL;
					y1 = -h_wand / 2 + h_keep - marge_anker_boven;
					x2 = x1;
					y2 = y1 - max_hoogte_bin_wand_bekl;
					x3 = -Sb / 2 - 10 / scale;
					y3 = y2;
					x4 = x3;
					y4 = y1;
				}
				Renderer.DrawLine(x1, y1, x2, y2, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(x2, y2, x3, y3, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(x4, y4, x1, y1, ChartPainter.DrawMode.Pixel);

				Renderer.SetPen(OptPen);
				Renderer.DrawLine(x3, y3, x4, y4, ChartPainter.DrawMode.Pixel);
			}
			//
			Renderer.SetPen(casingpen);
			// Nine slots cover the longest outline: three points per bearing side, two top corners
			// and the final write.
			PointF[] plot = new PointF[9];
			int count = 0;

			// Only in Compression: the shorter bearing side (left when a1 < a2, else right) keeps
			// its outline at recess level instead of going to -h_wand/2.
			bool sumError_a1 = false;
			bool sumError_aL = false;
			if (CurrentModule.m_oversp == OverspanType.Compression) {	// opdruk
				if (a1 < a2) {
					sumError_a1 = true;
				} else {
					sumError_aL = true;
				}
			}
						
			// A zero or negative bearing contributes a single point at the load edge.
			if (a1 <= 0) {
				plot[count].X = (float)(-Sb / 2 + a1);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
			} else if (sumError_a1) {
				plot[count].X = (float)(-Sb / 2);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
				plot[count].X = (float)(-Sb / 2 + a1);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
			} else {		// staat gewoon
				plot[count].X = (float)(-Sb / 2);
				plot[count].Y = (float)(-h_wand / 2);
				count += 1;
				plot[count].X = (float)(-Sb / 2 + a1);
				plot[count].Y = (float)(-h_wand / 2);
				count += 1;
				plot[count].X = (float)(-Sb / 2 + a1);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
			}
			
			if (a2 <= 0) {
				plot[count].X = (float)(-Sb / 2 + a1 + aL);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
			} else if (sumError_aL) {
				plot[count].X = (float)(-Sb / 2 + a1 + aL);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
				plot[count].X = (float)(Sb / 2);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
			} else {
				plot[count].X = (float)(-Sb / 2 + a1 + aL);
				plot[count].Y = (float)(-h_wand / 2 + h_keep);
				count += 1;
				plot[count].X = (float)(-Sb / 2 + a1 + aL);
				plot[count].Y = (float)(-h_wand / 2);
				count += 1;
				plot[count].X = (float)(Sb / 2);
				plot[count].Y = (float)(-h_wand / 2);
				count += 1;
			}
			plot[count].X = (float)(Sb / 2);
			plot[count].Y = (float)(h_wand / 2);
			count += 1;
			plot[count].X = (float)(-Sb / 2);
			plot[count].Y = (float)(h_wand / 2);
			count += 1;
			plot[count].X = (float)(-Sb / 2);
			plot[count].Y = (float)(h_wand / 2);

			Renderer.DrawPolygon(plot, count, ChartPainter.DrawMode.Millimeter);

			// materiaal
			plot = new PointF[5];
			count = 0;

			plot[count].X = (float)(-Sb / 2 + a1);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;
			plot[count].X = (float)(-Sb / 2 + a1);
			plot[count].Y = (float)(-h_wand / 2 + h_keep - marge_anker_boven);
			count += 1;
			plot[count].X = (float)(-Sb / 2 + a1 + aL);
			plot[count].Y = (float)(-h_wand / 2 + h_keep - marge_anker_boven);
			count += 1;
			plot[count].X = (float)(-Sb / 2 + a1 + aL);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;
			plot[count].X = (float)(-Sb / 2 + a1);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;

			Renderer.DrawPolygon(plot, count, ChartPainter.DrawMode.Millimeter);

			// Filled after the first outline, then outlined again so the edge stays visible over
			// the fill.
			Renderer.SetBrushColor(Color.Red);
			Renderer.FillPolygon(plot, count, ChartPainter.DrawMode.Millimeter);

			Renderer.DrawPolygon(plot, count, ChartPainter.DrawMode.Millimeter);

			//
			double anker_span = h_wand - h_keep;
			double plot_x1 = -Sb / 2 + a1;
			double plot_y1 = -h_wand / 2 + h_keep;
			double plot_x2, plot_y2, plot_x3, plot_y3;
			// Cross arm: 5 pixels each way.
			double anker_lengte = 5 / scale;
			if (a1 > 0.5 * anker_span / Math.Tan(Math.PI / 3)) {
				plot_x2 = plot_x1 - 0.5 * anker_span / Math.Tan(Math.PI / 3);
				plot_y2 = plot_y1 + anker_span / 2;
				Renderer.SetPen(outlinepen);
				Renderer.DrawLine(plot_x2 - anker_lengte, plot_y2, plot_x2 + anker_lengte, plot_y2, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(plot_x2, plot_y2 - anker_lengte, plot_x2, plot_y2 + anker_lengte, ChartPainter.DrawMode.Pixel);
			} else {
				plot_x2 = plot_x1 - a1;
				plot_y2 = plot_y1 + a1 * Math.Tan(Math.PI / 3);
			}
			Renderer.SetPen(ErrPen);
			Renderer.DrawLine(plot_x1, plot_y1, plot_x2, plot_y2, ChartPainter.DrawMode.Millimeter);

			plot_x1 = -Sb / 2 + a1 + aL ;
			plot_y1 = -h_wand / 2 + h_keep ;
			if (a2 > 0.5 * anker_span / Math.Tan(Math.PI / 3)) {
				plot_x3 = plot_x1 + 0.5 * anker_span / Math.Tan(Math.PI / 3);
				plot_y3 = plot_y1 + anker_span / 2;
				Renderer.SetPen(outlinepen);
				Renderer.DrawLine(plot_x3 - anker_lengte, plot_y3, plot_x3 + anker_lengte, plot_y3, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(plot_x3, plot_y3 - anker_lengte, plot_x3, plot_y3 + anker_lengte, ChartPainter.DrawMode.Pixel);
			} else {
				plot_x3 = plot_x1 + a2;
				plot_y3 = plot_y1 + a2 * Math.Tan(Math.PI / 3);
			}
			Renderer.SetPen(ErrPen);
			Renderer.DrawLine(plot_x1, plot_y1, plot_x3, plot_y3, ChartPainter.DrawMode.Millimeter);

			// maatvoering
			double max_x_dim_Op_Aanzicht = Math.Min(plot_x3 + marge2 / 2 / scale, Sb / 2 + marge / 4 / scale);

			
			double dim_y_min = Math.Min(plot_y2, plot_y3);
			double dim_y_max = Math.Max(plot_y2, plot_y3);

			// Zero-length dimensions are skipped.
			if (plot_y1 != dim_y_min) {
				mainForm.DrawDimension2(max_x_dim_Op_Aanzicht, -plot_y1, max_x_dim_Op_Aanzicht, -dim_y_min, DragHandle.None, ArrowKind.Normal);
			}
			if (dim_y_min != dim_y_max) {
				mainForm.DrawDimension2(max_x_dim_Op_Aanzicht, -dim_y_min, max_x_dim_Op_Aanzicht, -dim_y_max, DragHandle.None, ArrowKind.Normal);
			}

			double hoogte_bin_p2 = Math.Min(plot_y2, plot_y3) - margeLines / 4 / scale;
			// Width at the spread ends: aL plus both horizontal spreads, for example 200 + 2·202.1
			// = 604.2.
			mainForm.DrawLabel(plot_x2, hoogte_bin_p2, plot_x3, hoogte_bin_p2, DragHandle.None, ArrowKind.Normal, String.Format(StringTable.GetFormat(238859), plot_x3 - plot_x2));
			
			Renderer.SetPen(casingpen);

			// linker wand
			x1 = -Sb / 2 - marge / 4 / scale;
			y1 = h_wand / 2;
			x2 = x1;
			y2 = -h_wand / 2;
			double min_t = 1;
			if (h_wand < min_t) {
				mainForm.SetNote(string.Format(StringTable.GetFormat(224662), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.WallHeight, ArrowKind.Normal, String.Format(StringTable.GetFormat(207611), CurrentModule.m_h_wand));

			// rechter wand
			x1 = Sb / 2 + marge / 4 / scale;
			y1 = h_wand / 2;
			x2 = x1;
			y2 = h_wand / 2 - h_keep;
			min_t = 1;
			if (h_wand < min_t) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(224662), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.RecessHeight, ArrowKind.Normal, string.Format(StringTable.GetFormat(238884), CurrentModule.m_h_keep));

			// anker horizontaal
			x1 = -Sb / 2 + a1 + aL / 2 ;
			y1 = -h_wand / 2 + h_keep - marge_anker_boven;

			if (a1 <= a2) {
				strFormat.Alignment = StringAlignment.Near;
			} else {
				strFormat.Alignment = StringAlignment.Far;
			}

			Renderer.SetBrushColor(Color.Black);
			free_text = string.Format(StringTable.GetFormat(238905), Math.Abs(CurrentModule.AxialLoad));
			double free_Y2 = h_wand / 2 - h_keep - sizeText.Height / scale;			
			mainForm.DrawLabel(x1, free_Y2, DragHandle.AxialLoad, free_text, strFormat);
			DrawSymbol(x1, y1, -90);
			//
			// a1
			x1 = -Sb / 2;
			y1 = h_wand / 2 + 0.7 * margeLines / scale;
			x2 = -Sb / 2 + a1;
			y2 = y1;
			min_t = 0;
			if (Sb < min_t) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(207560), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.Bearing1, ArrowKind.Right2, String.Format(StringTable.GetFormat(173927), CurrentModule.Bearing1Length));

			// aL
			x1 = -Sb / 2 + a1;
			x2 = -Sb / 2 + a1 + aL;
			y2 = y1;
			min_t = 1;
			if (Sb < min_t) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(207560), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.LoadWidth, ArrowKind.Above, String.Format(StringTable.GetFormat(238944), CurrentModule.LoadWidth));

			// a2
			x1 = -Sb / 2 + a1 + aL;
			x2 = -Sb / 2 + Sb;
			y2 = y1;
			min_t = 0;
			if (Sb < min_t) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(224662), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.Bearing2, ArrowKind.Normal, String.Format(StringTable.GetFormat(173927), CurrentModule.Bearing2Length));

			Renderer.SetBrushColor(Color.Black);

			// The section sits right of the elevation at the same scale, past its right end by
			// marge3 plus one wall depth. For example, 220.75 + 145.75 + 75 + 29.15 = 470.65.
			originX = originX + max_x_plot * scale + marge3 + d_wand * scale;
			mainForm.Scale = scale;
			mainForm.OriginX = originX;
			mainForm.OriginY = originY;
			Renderer.SetOrigin(originX, originY);
			double M_centrum = CurrentModule.Eccentricity;
			double hoogte_configuratie = CurrentModule.WallThickness;

			Renderer.SetPen(RegelPenDGray);
			// Same hatch rules as the elevation. Compression fills 1.1 × WallThickness centred on
			// the eccentricity. Otherwise an open bracket runs from the right face of the load to
			// 10 pixels past its left face, dashed on that end.
			if (CurrentModule.m_oversp == OverspanType.Compression) {
				double hoogte_tes = 1.1 * hoogte_configuratie;
				x1 = -hoogte_tes / 2 + M_centrum;
				y1 = -h_wand / 2 + h_keep - marge_anker_boven;
				x2 = x1;
				y2 = y1 - max_hoogte_bin_wand_bekl;
				x3 = x1 + hoogte_tes;
				y3 = y2;
				x4 = x3;
				y4 = y1;
				int count_ = 5;
				PointF[] polygon_ = new PointF[count_];
				int i = 0;
				polygon_[i].X = (float)x1;
				polygon_[i].Y = (float)y1;
				i += 1;
				polygon_[i].X = (float)x2;
				polygon_[i].Y = (float)y2;
				i += 1;
				polygon_[i].X = (float)x3;
				polygon_[i].Y = (float)y3;
				i += 1;
				polygon_[i].X = (float)x4;
				polygon_[i].Y = (float)y4;
				i += 1;
				polygon_[i].X = (float)x1;
				polygon_[i].Y = (float)y1;
				i += 1;

				Renderer.SetBrushColor(Color.LightGray);
				Renderer.FillPolygon(polygon_, count_, ChartPainter.DrawMode.Millimeter);
				Renderer.DrawPolygon(polygon_, count_, ChartPainter.DrawMode.Millimeter);
			} else {
				x1 = hoogte_configuratie / 2 + M_centrum;
				y1 = -h_wand / 2 + h_keep - marge_anker_boven;
				x2 = x1;
				y2 = y1 - max_hoogte_bin_wand_bekl;
				x3 = -hoogte_configuratie / 2 + M_centrum - 10 / scale;
				y3 = y2;
				x4 = x3;
				y4 = y1;
				Renderer.DrawLine(x1, y1, x2, y2, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(x2, y2, x3, y3, ChartPainter.DrawMode.Pixel);
				Renderer.DrawLine(x4, y4, x1, y1, ChartPainter.DrawMode.Pixel);
				Renderer.SetPen(OptPen);
				Renderer.DrawLine(x3, y3, x4, y4, ChartPainter.DrawMode.Pixel);
			}
			Renderer.SetPen(casingpen);

			// materiaal kout kist
			int count_55 = 5;
			PointF[] polygon_55 = new PointF[count_55];
			int i_ = 0;
			polygon_55[i_].X = (float)(-d_wand / 2);
			polygon_55[i_].Y = (float)(-h_wand / 2 + h_keep);
			i_ += 1;
			polygon_55[i_].X = (float)(d_wand / 2);
			polygon_55[i_].Y = (float)(-h_wand / 2 + h_keep);
			i_ += 1;
			polygon_55[i_].X = (float)(d_wand / 2);
			polygon_55[i_].Y = (float)(h_wand / 2);
			i_ += 1;
			polygon_55[i_].X = (float)(-d_wand / 2);
			polygon_55[i_].Y = (float)(h_wand / 2);
			i_ += 1;
			polygon_55[i_].X = (float)(-d_wand / 2);
			polygon_55[i_].Y = (float)(-h_wand / 2 + h_keep);
			i_ += 1;
			Renderer.SetBrushColor(CurrentModule.m_type_perforatie < 2 ? Color.Tan : Color.Gainsboro);
			Renderer.FillPolygon(polygon_55, count_55, ChartPainter.DrawMode.Millimeter);
			Renderer.DrawPolygon(polygon_55, count_55, ChartPainter.DrawMode.Millimeter);

			// The remaining part, down to -h_wand/2, is outlined only.
			int count55 = 5;
			PointF[] polygon_551 = new PointF[count55];
			int i151 = 0;
			polygon_551[i151].X = (float)(-d_wand / 2);
			polygon_551[i151].Y = (float)(-h_wand / 2);
			i151 += 1;
			polygon_551[i151].X = (float)(d_wand / 2);
			polygon_551[i151].Y = (float)(-h_wand / 2);
			i151 += 1;
			polygon_551[i151].X = (float)(d_wand / 2);
			polygon_551[i151].Y = (float)(-h_wand / 2 + h_keep);
			i151 += 1;
			polygon_551[i151].X = (float)(-d_wand / 2);
			polygon_551[i151].Y = (float)(-h_wand / 2 + h_keep);
			i151 += 1;
			polygon_551[i151].X = (float)(-d_wand / 2);
			polygon_551[i151].Y = (float)(-h_wand / 2);
			i151 += 1;
			Renderer.DrawPolygon(polygon_551, count55, ChartPainter.DrawMode.Millimeter);

			// Reuses the five-slot array from the elevation's load block.
			count = 0;
			plot[count].X = (float)(-hoogte_configuratie / 2 + M_centrum);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;
			plot[count].X = (float)(-hoogte_configuratie / 2 + M_centrum);
			plot[count].Y = (float)(-h_wand / 2 + h_keep - marge_anker_boven);
			count += 1;
			plot[count].X = (float)(hoogte_configuratie / 2 + M_centrum);
			plot[count].Y = (float)(-h_wand / 2 + h_keep - marge_anker_boven);
			count += 1;
			plot[count].X = (float)(hoogte_configuratie / 2 + M_centrum);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;
			plot[count].X = (float)(-hoogte_configuratie / 2 + M_centrum);
			plot[count].Y = (float)(-h_wand / 2 + h_keep);
			count += 1;
			Renderer.DrawPolygon(plot, count, ChartPainter.DrawMode.Millimeter);

			Renderer.SetBrushColor(Color.Red);
			Renderer.FillPolygon(plot, count, ChartPainter.DrawMode.Millimeter);
			Renderer.DrawPolygon(plot, count, ChartPainter.DrawMode.Millimeter);
			//
			x1 = M_centrum;
			y1 = -h_wand / 2 + h_keep - marge_anker_boven;

			Renderer.SetBrushColor(Color.Black);
			DrawSymbol(x1, y1, -90);
			//
			// d_wand
			x1 = -d_wand / 2;
			y1 = 0;
			x2 = d_wand / 2;
			y2 = y1;
			min_t = 10;
			if (CurrentModule.m_d_wand < min_t) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(207560), min_t));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.WallDepth, ArrowKind.Left2, String.Format(StringTable.GetFormat(224909), CurrentModule.m_d_wand));

			// at
			x1 = -hoogte_configuratie / 2 + M_centrum;
			y1 = h_wand / 2 + 0.7 * margeLines / scale;
			x2 = hoogte_configuratie / 2 + M_centrum;
			y2 = y1;
			double min_ = 0;
			double max_ = d_wand;
			// WallThickness outside 0..d_wand only raises a note; drawing goes on.
			if (CurrentModule.WallThickness < min_) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(207560), min_));
			}
			if (CurrentModule.WallThickness > max_) {
				mainForm.SetNote(String.Format(StringTable.GetFormat(238965), max_));
			}
			mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.Thickness, ArrowKind.Above, String.Format(StringTable.GetFormat(238982), CurrentModule.WallThickness));

			// hoogte configuratie
			x1 = 0;
			y1 = h_wand / 2 - h_keep - 25 / scale;
			x2 = M_centrum;
			y2 = y1;

			// In the report picture, the eccentricity dimension appears only for a positive value.
			// The allowed range is ±min(d_wand/4, (d_wand − WallThickness)/2); d_wand = 100 with
			// WallThickness = 60 gives ±20.
			if (mode == DrawMode.Active || CurrentModule.Eccentricity > 0) {
				double max_x = Math.Min(d_wand / 4, (d_wand - hoogte_configuratie) / 2);
				double min_x = -max_x;
				if (CurrentModule.Eccentricity < min_x) {
					mainForm.SetNote(String.Format(StringTable.GetFormat(207560), min_x));
				}
				if (CurrentModule.Eccentricity > max_x) {
					mainForm.SetNote(String.Format(StringTable.GetFormat(238965), max_x));
				}
				mainForm.DrawLabel(x1, y1, x2, y2, DragHandle.X, ArrowKind.Left2, String.Format(StringTable.GetFormat(239003), CurrentModule.Eccentricity));
			}
		}

		/// <summary>
		/// Draws the filled arrow with its tip at (x, y), rotated by angle_deg. Sizes come from the
		/// pixel fields that DrawWall sets and are divided by scale, so this must run only after
		/// DrawWall has set them. In Active mode the arrow is 45 pixels long with a 12 by 16 head;
		/// in Save mode everything is 0.75 of that.
		/// </summary>
		private void DrawSymbol(double x, double y, double angle_deg) {
			// Closed outline: tip, head corners, shaft end, and back to the tip.
			PointF[] x_inKruis = new PointF[8];
			int count = 0;
			x_inKruis[count].X = 0;
			x_inKruis[count].Y = 0;
			count += 1;
			x_inKruis[count].X = (float)(headLength / scale);
			x_inKruis[count].Y = (float)(headHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = (float)(headLength / scale);
			x_inKruis[count].Y = (float)(symbolHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = (float)(symbolLength / scale);
			x_inKruis[count].Y = (float)(symbolHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = (float)(symbolLength / scale);
			x_inKruis[count].Y = (float)(-symbolHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = (float)(headLength / scale);
			x_inKruis[count].Y = (float)(-symbolHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = (float)(headLength / scale);
			x_inKruis[count].Y = (float)(-headHalfWidth / scale);
			count += 1;
			x_inKruis[count].X = 0;
			x_inKruis[count].Y = 0;
			count += 1;
			Renderer.SetPen(new Pen(Color.Black, 0));
			Renderer.Translate(x, y);
			Renderer.Rotate(angle_deg, ChartPainter.DrawMode.Millimeter);
			Renderer.SetBrushColor(Color.Red);
			Renderer.FillPolygon(x_inKruis, count, ChartPainter.DrawMode.Millimeter);
			Renderer.SetPen(new Pen(Color.Black, 0.5f));
			Renderer.DrawPolygon(x_inKruis, count, ChartPainter.DrawMode.Millimeter);
			// The rotation is undone so later drawing is not turned.
			Renderer.Rotate(-angle_deg, ChartPainter.DrawMode.Millimeter);
			Renderer.Translate(0, 0);

		}
		
		/// <summary>
		/// Records the diagram into the file at MetafilePath, using this control's device context
		/// as reference. On failure it shows the message, releases the context and returns.
		/// </summary>
		void CreateMetafile(float width, float height) {
            Metafile memoryImage = null;
            Graphics controlgraphics = CreateGraphics();
            IntPtr controlHdc =  controlgraphics.GetHdc();

			AppConstants.MainForm.ClearMetafile();
			
			
			try {
				
				memoryImage = new Metafile(AppConstants.MainForm.MetafilePath, controlHdc);
			} catch (Exception ex) {
				
				MessageBox.Show(ex.Message);
				controlgraphics.ReleaseHdc( controlHdc );
				controlgraphics.Dispose();
				
				return ;
			}
			
			Graphics memoryGraphics = Graphics.FromImage(memoryImage);

			// Save mode draws smaller symbols and no band for a near-zero variable load.
			DrawWall(memoryGraphics, 1, 1, width, height,
                DrawMode.Save); 

			// The Graphics is disposed before the Metafile so the recording is complete, and both
			// are disposed before the report inserts the file.
			memoryGraphics.Dispose();
			memoryImage.Dispose();
			controlgraphics.ReleaseHdc( controlHdc );
			controlgraphics.Dispose();

		}

		// events
		void OnBeforeShowToolTip(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e) {
            // Only the first SuperTip shows title and text; later ones have their items cleared.
            LanguageStrings lang = AppConstants.MainForm.translator;
			
			if ( toolTipController1.ToolTipType == DevExpress.Utils.ToolTipType.Standard  ) {
				e.IconType = DevExpress.Utils.ToolTipIconType.Hand;
			}

			if ( toolTipController1.ToolTipType == DevExpress.Utils.ToolTipType.SuperTip ) {
				DevExpress.Utils.SuperToolTip superToolTip = new DevExpress.Utils.SuperToolTip();
				DevExpress.Utils.SuperToolTipSetupArgs args = new DevExpress.Utils.SuperToolTipSetupArgs();

				args.Title.Text = lang.GetText(4904);
				args.Contents.Text = lang.GetText(4905);

    			superToolTip.Setup(args);
    
    			if (!firstTooltipShow) {
    				superToolTip.Items.Clear();
    			}
    			e.SuperTip = superToolTip;		
			}

			firstTooltipShow = false;

        }
		
		void OnPanelResize(object sender, EventArgs e) {
			pictureBoxSecInnerLiner.Invalidate();
		}
		
		#region paint
		
		void OnPictureBoxPaint(object sender, PaintEventArgs e) {
			Graphics gd = e.Graphics;
			float pic_width = pictureBoxSecInnerLiner.Size.Width;
			float pic_height = pictureBoxSecInnerLiner.Size.Height;
			
			// Redrawn from the module on every paint, at the picture box size.
			DrawWall(gd, 1.0, 1.0, pic_width, pic_height, DrawMode.Active);
		}
		
		#endregion


		void OnPictureBoxMouseMove(object sender, MouseEventArgs e) {

			MainForm mainForm = AppConstants.MainForm;
			mainForm.MouseX = e.X;
			mainForm.MouseY = e.Y;
			// Repaint on every move so the drawing uses the new pointer position.
			pictureBoxSecInnerLiner.Invalidate();
		}
		
		/// <summary>
		/// When a label is hovered, prompts at the screen pointer position for that value and
		/// writes it straight into the module. Wall height, depth and recess are cast to int, so
		/// 250.7 becomes 250.
		/// </summary>
		void OnPictureBoxMouseDown(object sender, MouseEventArgs e) {

			int MouseX, MouseY;
			// Control.MousePosition is in screen coordinates, unlike e.X and e.Y.
			System.Drawing.Point cursor = MousePosition;
			MouseX = cursor.X;
			MouseY = cursor.Y;

			MainForm mainForm = AppConstants.MainForm;
			if ((int)mainForm.HoveredLabel != 0) {
				mainForm.PromptDialog = new InputDialog(MouseX, MouseY);

				if (mainForm.HoveredLabel == DragHandle.WallHeight) {
					CurrentModule.m_h_wand = (int)mainForm.PromptPositiveDouble(CurrentModule.m_h_wand);
				} else if (mainForm.HoveredLabel == DragHandle.WallDepth) {
					CurrentModule.m_d_wand = (int)mainForm.PromptPositiveDouble(CurrentModule.m_d_wand);
				} else if (mainForm.HoveredLabel == DragHandle.RecessHeight) {
					CurrentModule.m_h_keep = (int)mainForm.PromptPositiveDouble(CurrentModule.m_h_keep);
				} else if (mainForm.HoveredLabel == DragHandle.Bearing1) {
					CurrentModule.Bearing1Length = (double)mainForm.PromptDouble(CurrentModule.Bearing1Length);
				} else if (mainForm.HoveredLabel == DragHandle.LoadWidth) {
					CurrentModule.LoadWidth = (double)mainForm.PromptDouble(CurrentModule.LoadWidth);
				} else if (mainForm.HoveredLabel == DragHandle.Thickness) {
					CurrentModule.WallThickness = (double)mainForm.PromptDouble(CurrentModule.WallThickness);
				} else if (mainForm.HoveredLabel == DragHandle.X) {
					CurrentModule.Eccentricity = (double)mainForm.PromptDouble(CurrentModule.Eccentricity);
				} else if (mainForm.HoveredLabel == DragHandle.Bearing2) {
					CurrentModule.Bearing2Length = (double)mainForm.PromptDouble(CurrentModule.Bearing2Length);
				} else if (mainForm.HoveredLabel == DragHandle.AxialLoad) {
					CurrentModule.AxialLoad = (double)mainForm.PromptDouble(CurrentModule.AxialLoad);
				} else if (mainForm.HoveredLabel == DragHandle.VariableLoad) {
					CurrentModule.VariableLoad = (double)mainForm.PromptDouble(CurrentModule.VariableLoad);
				}
				// Refreshes the editors from the changed module before reporting the change.
				LoadControls();
                AppConstants.MainForm.InputChanged();
			}
			LoadControls();
			pictureBoxSecInnerLiner.Invalidate();
		}


		void OnLabelControl8Click(object sender, EventArgs e) {
		}
		
		void OnLabelControl4Click(object sender, EventArgs e) {
		}

		void OnLabelControl9Click(object sender, EventArgs e) {
		}

		void OnLabelControlStenenClick(object sender, EventArgs e) {
		}

		void OnLabelControl11Click(object sender, EventArgs e) {
		}

		void OnPanel1Paint(object sender, PaintEventArgs e) {}

		void OnPictureBoxClick(object sender, EventArgs e) {
		}
		
		protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControlMaterial;
		private System.Windows.Forms.PictureBox pictureBoxSecInnerLiner;
		private System.Windows.Forms.SplitContainer splitContainerMain;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.TextEdit textEditQed;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit textEditNed;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlokTypePerforatie;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVoeg;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlok;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStenen;
		private DevExpress.XtraEditors.LabelControl labelControlStenen;
		private DevExpress.XtraEditors.TextEdit textEditOmschrijving;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOversp;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl10;
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
            components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.textEditOmschrijving = new DevExpress.XtraEditors.TextEdit();
            this.groupControlMaterial = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditBlokTypePerforatie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditVoeg = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlok = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditStenen = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlStenen = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.textEditNed = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEditQed = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.pictureBoxSecInnerLiner = new System.Windows.Forms.PictureBox();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.comboBoxEditOversp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.groupControl10 = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditOmschrijving.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMaterial)).BeginInit();
            this.groupControlMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlokTypePerforatie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoeg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlok.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStenen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecInnerLiner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOversp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).BeginInit();
            this.groupControl10.SuspendLayout();
            this.SuspendLayout();
            // 
            // textEditOmschrijving
            // 
            this.textEditOmschrijving.Location = new System.Drawing.Point(9, 8);
            this.textEditOmschrijving.Name = StringTable.GetFormat(194082);
            this.textEditOmschrijving.Size = new System.Drawing.Size(215, 20);
            this.textEditOmschrijving.TabIndex = 61;
            this.textEditOmschrijving.EditValueChanged += new System.EventHandler(this.OnDescriptionChanged);
            // 
            // groupControlMaterial
            // 
            this.groupControlMaterial.Controls.Add(this.comboBoxEditBlokTypePerforatie);
            this.groupControlMaterial.Controls.Add(this.labelControl10);
            this.groupControlMaterial.Controls.Add(this.comboBoxEditVoeg);
            this.groupControlMaterial.Controls.Add(this.labelControl6);
            this.groupControlMaterial.Controls.Add(this.comboBoxEditBlok);
            this.groupControlMaterial.Controls.Add(this.labelControl11);
            this.groupControlMaterial.Controls.Add(this.comboBoxEditStenen);
            this.groupControlMaterial.Controls.Add(this.labelControlStenen);
            this.groupControlMaterial.Location = new System.Drawing.Point(9, 109);
            this.groupControlMaterial.Margin = new System.Windows.Forms.Padding(2);
            this.groupControlMaterial.Name = StringTable.GetFormat(226926);
            this.groupControlMaterial.Size = new System.Drawing.Size(215, 147);
            this.groupControlMaterial.TabIndex = 188;
            this.groupControlMaterial.Text = StringTable.GetFormat(226973);
            // 
            // comboBoxEditBlokTypePerforatie
            // 
            this.comboBoxEditBlokTypePerforatie.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditBlokTypePerforatie.EditValue = StringTable.GetFormat(177932);
            this.comboBoxEditBlokTypePerforatie.Location = new System.Drawing.Point(109, 59);
            this.comboBoxEditBlokTypePerforatie.Name = StringTable.GetFormat(226994);
            this.comboBoxEditBlokTypePerforatie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlokTypePerforatie.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat(177932),
            StringTable.GetFormat(177945),
            StringTable.GetFormat(173938),
            StringTable.GetFormat(173951),
            StringTable.GetFormat(204483),
            StringTable.GetFormat(173964),
            StringTable.GetFormat(173977),
            StringTable.GetFormat(173990),
            StringTable.GetFormat(174003),
            StringTable.GetFormat(174016),
            StringTable.GetFormat(174029),
            StringTable.GetFormat(177958),
            StringTable.GetFormat(158762),
            StringTable.GetFormat(177971),
            StringTable.GetFormat(177984),
            StringTable.GetFormat(177997)});
            this.comboBoxEditBlokTypePerforatie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditBlokTypePerforatie.ShowToolTips = false;
            this.comboBoxEditBlokTypePerforatie.Size = new System.Drawing.Size(101, 20);
            this.comboBoxEditBlokTypePerforatie.TabIndex = 268;
            this.comboBoxEditBlokTypePerforatie.TabStop = false;
            this.comboBoxEditBlokTypePerforatie.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(5, 62);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl10.Name = StringTable.GetFormat(227041);
            this.labelControl10.Size = new System.Drawing.Size(53, 13);
            this.labelControl10.TabIndex = 269;
            this.labelControl10.Text = StringTable.GetFormat(227098);
            // 
            // comboBoxEditVoeg
            // 
            this.comboBoxEditVoeg.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditVoeg.EditValue = StringTable.GetFormat(177932);
            this.comboBoxEditVoeg.Location = new System.Drawing.Point(109, 111);
            this.comboBoxEditVoeg.Name = StringTable.GetFormat(227119);
            this.comboBoxEditVoeg.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVoeg.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat(177932),
            StringTable.GetFormat(177945),
            StringTable.GetFormat(173938),
            StringTable.GetFormat(173951),
            StringTable.GetFormat(204483),
            StringTable.GetFormat(173964),
            StringTable.GetFormat(173977),
            StringTable.GetFormat(173990),
            StringTable.GetFormat(174003),
            StringTable.GetFormat(174016),
            StringTable.GetFormat(174029),
            StringTable.GetFormat(177958),
            StringTable.GetFormat(158762),
            StringTable.GetFormat(177971),
            StringTable.GetFormat(177984),
            StringTable.GetFormat(177997)});
            this.comboBoxEditVoeg.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditVoeg.ShowToolTips = false;
            this.comboBoxEditVoeg.Size = new System.Drawing.Size(101, 20);
            this.comboBoxEditVoeg.TabIndex = 266;
            this.comboBoxEditVoeg.TabStop = false;
            this.comboBoxEditVoeg.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 114);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = StringTable.GetFormat(227174);
            this.labelControl6.Size = new System.Drawing.Size(67, 13);
            this.labelControl6.TabIndex = 267;
            this.labelControl6.Text = StringTable.GetFormat(227219);
            // 
            // comboBoxEditBlok
            // 
            this.comboBoxEditBlok.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditBlok.EditValue = StringTable.GetFormat(177932);
            this.comboBoxEditBlok.Location = new System.Drawing.Point(109, 85);
            this.comboBoxEditBlok.Name = StringTable.GetFormat(227248);
            this.comboBoxEditBlok.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlok.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat(177932),
            StringTable.GetFormat(177945),
            StringTable.GetFormat(173938),
            StringTable.GetFormat(173951),
            StringTable.GetFormat(204483),
            StringTable.GetFormat(173964),
            StringTable.GetFormat(173977),
            StringTable.GetFormat(173990),
            StringTable.GetFormat(174003),
            StringTable.GetFormat(174016),
            StringTable.GetFormat(174029),
            StringTable.GetFormat(177958),
            StringTable.GetFormat(158762),
            StringTable.GetFormat(177971),
            StringTable.GetFormat(177984),
            StringTable.GetFormat(177997)});
            this.comboBoxEditBlok.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditBlok.ShowToolTips = false;
            this.comboBoxEditBlok.Size = new System.Drawing.Size(101, 20);
            this.comboBoxEditBlok.TabIndex = 264;
            this.comboBoxEditBlok.TabStop = false;
            this.comboBoxEditBlok.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(5, 88);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl11.Name = StringTable.GetFormat(227305);
            this.labelControl11.Size = new System.Drawing.Size(70, 13);
            this.labelControl11.TabIndex = 265;
            this.labelControl11.Text = StringTable.GetFormat(227352);
            this.labelControl11.Click += new System.EventHandler(this.OnLabelControl11Click);
            // 
            // comboBoxEditStenen
            // 
            this.comboBoxEditStenen.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditStenen.EditValue = StringTable.GetFormat(177932);
            this.comboBoxEditStenen.Location = new System.Drawing.Point(109, 33);
            this.comboBoxEditStenen.Name = StringTable.GetFormat(227383);
            this.comboBoxEditStenen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStenen.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat(177932),
            StringTable.GetFormat(177945),
            StringTable.GetFormat(173938),
            StringTable.GetFormat(173951),
            StringTable.GetFormat(204483),
            StringTable.GetFormat(173964),
            StringTable.GetFormat(173977),
            StringTable.GetFormat(173990),
            StringTable.GetFormat(174003),
            StringTable.GetFormat(174016),
            StringTable.GetFormat(174029),
            StringTable.GetFormat(177958),
            StringTable.GetFormat(158762),
            StringTable.GetFormat(177971),
            StringTable.GetFormat(177984),
            StringTable.GetFormat(177997)});
            this.comboBoxEditStenen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditStenen.ShowToolTips = false;
            this.comboBoxEditStenen.Size = new System.Drawing.Size(101, 20);
            this.comboBoxEditStenen.TabIndex = 262;
            this.comboBoxEditStenen.TabStop = false;
            this.comboBoxEditStenen.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControlStenen
            // 
            this.labelControlStenen.Location = new System.Drawing.Point(5, 36);
            this.labelControlStenen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControlStenen.Name = StringTable.GetFormat(227442);
            this.labelControlStenen.Size = new System.Drawing.Size(77, 13);
            this.labelControlStenen.TabIndex = 263;
            this.labelControlStenen.Text = StringTable.GetFormat(227501);
            this.labelControlStenen.Click += new System.EventHandler(this.OnLabelControlStenenClick);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(161, 35);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = StringTable.GetFormat(239018);
            this.labelControl4.Size = new System.Drawing.Size(20, 13);
            this.labelControl4.TabIndex = 259;
            this.labelControl4.Text = StringTable.GetFormat(14337);
            this.labelControl4.Click += new System.EventHandler(this.OnLabelControl4Click);
            // 
            // textEditNed
            // 
            this.textEditNed.Location = new System.Drawing.Point(109, 32);
            this.textEditNed.Name = StringTable.GetFormat(239069);
            this.textEditNed.Size = new System.Drawing.Size(46, 20);
            this.textEditNed.TabIndex = 258;
            this.textEditNed.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 35);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl9.Name = StringTable.GetFormat(239096);
            this.labelControl9.Size = new System.Drawing.Size(24, 13);
            this.labelControl9.TabIndex = 257;
            this.labelControl9.Text = StringTable.GetFormat(239131);
            this.labelControl9.Click += new System.EventHandler(this.OnLabelControl9Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(161, 62);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl8.Name = StringTable.GetFormat(239140);
            this.labelControl8.Size = new System.Drawing.Size(32, 13);
            this.labelControl8.TabIndex = 256;
            this.labelControl8.Text = StringTable.GetFormat(239191);
            this.labelControl8.Click += new System.EventHandler(this.OnLabelControl8Click);
            // 
            // textEditQed
            // 
            this.textEditQed.Location = new System.Drawing.Point(109, 58);
            this.textEditQed.Name = StringTable.GetFormat(239204);
            this.textEditQed.Size = new System.Drawing.Size(46, 20);
            this.textEditQed.TabIndex = 255;
            this.textEditQed.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 61);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl7.Name = StringTable.GetFormat(239231);
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 254;
            this.labelControl7.Text = StringTable.GetFormat(239266);
            // 
            // pictureBoxSecInnerLiner
            // 
            this.pictureBoxSecInnerLiner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxSecInnerLiner.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxSecInnerLiner.Name = StringTable.GetFormat(208307);
            this.pictureBoxSecInnerLiner.Size = new System.Drawing.Size(595, 545);
            toolTipTitleItem1.Text = StringTable.GetFormat(205277);
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = StringTable.GetFormat(205346);
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.toolTipController1.SetSuperTip(this.pictureBoxSecInnerLiner, superToolTip1);
            this.pictureBoxSecInnerLiner.TabIndex = 239;
            this.pictureBoxSecInnerLiner.TabStop = false;
            this.pictureBoxSecInnerLiner.Click += new System.EventHandler(this.OnPictureBoxClick);
            this.pictureBoxSecInnerLiner.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPictureBoxPaint);
            this.pictureBoxSecInnerLiner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnPictureBoxMouseDown);
            this.pictureBoxSecInnerLiner.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPictureBoxMouseMove);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.IsSplitterFixed = true;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = StringTable.GetFormat(176058);
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.groupControl10);
            this.splitContainerMain.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerMain.Panel1.Controls.Add(this.textEditOmschrijving);
            this.splitContainerMain.Panel1.Controls.Add(this.groupControlMaterial);
            this.splitContainerMain.Panel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.splitContainerMain.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPanel1Paint);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.pictureBoxSecInnerLiner);
            this.splitContainerMain.Size = new System.Drawing.Size(839, 545);
            this.splitContainerMain.SplitterDistance = 240;
            this.splitContainerMain.TabIndex = 240;
            // 
            // comboBoxEditOversp
            // 
            this.comboBoxEditOversp.AllowHtmlTextInToolTip = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditOversp.EditValue = StringTable.GetFormat(239285);
            this.comboBoxEditOversp.Location = new System.Drawing.Point(116, 33);
            this.comboBoxEditOversp.Name = StringTable.GetFormat(239304);
            this.comboBoxEditOversp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOversp.Properties.Items.AddRange(new object[] {
            StringTable.GetFormat(239285),
            StringTable.GetFormat(239355)});
            this.comboBoxEditOversp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditOversp.ShowToolTips = false;
            this.comboBoxEditOversp.Size = new System.Drawing.Size(94, 20);
            this.comboBoxEditOversp.TabIndex = 271;
            this.comboBoxEditOversp.TabStop = false;
            this.comboBoxEditOversp.EditValueChanged += new System.EventHandler(this.OnInputChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 36);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = StringTable.GetFormat(239376);
            this.labelControl1.Size = new System.Drawing.Size(102, 13);
            this.labelControl1.TabIndex = 260;
            this.labelControl1.Text = StringTable.GetFormat(239427);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.textEditNed);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.textEditQed);
            this.groupControl1.Location = new System.Drawing.Point(9, 261);
            this.groupControl1.Name = StringTable.GetFormat(224924);
            this.groupControl1.Size = new System.Drawing.Size(215, 91);
            this.groupControl1.TabIndex = 270;
            this.groupControl1.Text = StringTable.GetFormat(196629);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 20000;
            this.toolTipController1.InitialDelay = 1000;
            this.toolTipController1.ReshowDelay = 50;
            this.toolTipController1.Rounded = true;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.OnBeforeShowToolTip);
            // 
            // groupControl10
            // 
            this.groupControl10.Controls.Add(this.comboBoxEditOversp);
            this.groupControl10.Controls.Add(this.labelControl1);
            this.groupControl10.Location = new System.Drawing.Point(9, 34);
            this.groupControl10.Name = StringTable.GetFormat(194184);
            this.groupControl10.Size = new System.Drawing.Size(215, 70);
            this.groupControl10.TabIndex = 272;
            this.groupControl10.Text = StringTable.GetFormat(194150);
            // 
            // WallDesignPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerMain);
            this.Name = StringTable.GetFormat(239468);
            this.Size = new System.Drawing.Size(839, 545);
            this.Resize += new System.EventHandler(this.OnPanelResize);
            ((System.ComponentModel.ISupportInitialize)(this.textEditOmschrijving.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMaterial)).EndInit();
            this.groupControlMaterial.ResumeLayout(false);
            this.groupControlMaterial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlokTypePerforatie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoeg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlok.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStenen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecInnerLiner)).EndInit();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOversp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl10)).EndInit();
            this.groupControl10.ResumeLayout(false);
            this.groupControl10.PerformLayout();
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
