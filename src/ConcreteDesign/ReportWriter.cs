using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace ConcreteDesign
{
	public partial class MainForm
	{
		/// <summary>
		/// Drawing flag passed to the section export; only Flag0 (0) draws.
		/// </summary>
		public enum Flag
		{
			Flag0 = 0,
		}

		/// <summary>
		/// Load category of the frame editor, stored as IBeamLoad.m_type: 0 point load,
		/// 1 distributed load, 2 moment, 3 projected (area) load.
		/// </summary>
		public enum Grade
		{
			Grade0 = 0,
			Grade1 = 1,
			Grade2 = 2,
			Grade3 = 3,
		}

		/// <summary>
		/// Drawing target kinds passed to SetDrawingTarget.
		/// </summary>
		public enum ItemKind
		{
			Item5 = 5,
			Item7 = 7,
			Item8 = 8,
			Item25 = 25,
		}

		/// <summary>
		/// Builds the reports on two printing systems: PrintingSystem (the embedded preview of
		/// the selected calculation) and LayoutSystem (= ReportSystem, the full report that is
		/// previewed, printed, exported, saved and e-mailed). Units are 1/100 inch. Text, cells
		/// and images are placed line by line; the page-relative position is curstepy and a
		/// page is ClientPageSize.Height high, so page n starts at n * height in the document.
		/// The other names of each operation are one-line members at the end.
		/// </summary>
		public class ReportWriter
		{
			/// <summary>One line of the table of contents.</summary>
			public class ContentsEntry
			{
				public string Title;
				public int PageNumber;
				public string Group;
			}

			readonly MainForm owner;
			readonly PrintingSystem printing;
			readonly PrintingSystem layout;
			BrickGraphics current;
			DrawMode mode;

			readonly List<float> tabs = new List<float>();
			public List<ContentsEntry> Contents = new List<ContentsEntry>();
			public PageImageBrick LastImageBrick;
			public bool IsComplete;

			int page;
			/// <summary>Whether anything has been drawn on the current page.</summary>
			bool pageWritten;
			float y;
			float x;
			float lineStart;
			float indent;
			float tabWidth;
			StringAlignment tabAlignment = StringAlignment.Near;
			StringAlignment cellAlignment = StringAlignment.Near;
			BorderSide cellBorders = BorderSide.None;
			Color backColor = Color.White;
			Color foreColor = Color.Black;
			Font font = SystemFonts.DefaultFont;
			bool lineFeed = true;
			bool wrap = true;

			public ReportWriter(MainForm owner, bool landscape)
			{
				this.owner = owner;
				printing = new PrintingSystem();
				layout = new PrintingSystem();
				current = printing.Graph;
			}

			/// <summary>Readies both printing systems; with clear set the position is reset too.</summary>
			public void Configure(bool clear)
			{
				printing.Graph.Font = font;
				layout.Graph.Font = font;
				if (clear) Reset();
			}

			public PrintingSystem PrintingSystem { get { return printing; } }
			public PrintingSystem LayoutSystem { get { return layout; } }

			/// <summary>The graph written to: PrintingSystem.Graph or LayoutSystem.Graph.</summary>
			public BrickGraphics Graph
			{
				get { return current; }
				set { current = value; current.Font = font; ShareWatermark(); }
			}

			/// <summary>
			/// The watermark set on LayoutSystem (the Draft edition's) is shown on the embedded
			/// preview too.
			/// </summary>
			void ShareWatermark()
			{
				printing.Watermark.Text = layout.Watermark.Text;
				printing.Watermark.ShowBehind = layout.Watermark.ShowBehind;
				printing.Watermark.TextTransparency = layout.Watermark.TextTransparency;
				printing.Watermark.ForeColor = layout.Watermark.ForeColor;
			}

			/// <summary>Back to the top of the first page with the default style.</summary>
			public void Reset()
			{
				page = 0;
				pageWritten = false;
				y = 0f;
				lineStart = 0f;
				x = 0f;
				indent = 0f;
				tabWidth = 0f;
				cellAlignment = StringAlignment.Near;
				cellBorders = BorderSide.None;
				backColor = Color.White;
				foreColor = Color.Black;
				lineFeed = true;
				wrap = true;
				LastImageBrick = null;
			}

			public void SetMode(DrawMode value) { mode = value; }

			#region Report run
			/// <summary>Marks the start of a full report run; called again before EndPages.</summary>
			public void BeginPrint()
			{
				IsComplete = false;
			}

			/// <summary>Starts one pass over the full report on an empty layout system.</summary>
			public void StartReport()
			{
				layout.ClearContent();
				layout.Begin();
				Graph = layout.Graph;
				Reset();
			}

			public void ClearTabs() { tabs.Clear(); }

			public void AddTab(float position) { tabs.Add(position); tabs.Sort(); }

			/// <summary>The contents page ends with a page break.</summary>
			public void EndContents() { NewPage(); }

			/// <summary>Lists every calculation heading with its page on a new page.</summary>
			public void PrintOverview()
			{
				NewPage();
				for (int i = 0; i < Contents.Count; i++)
				{
					WriteText(Contents[i].Title);
					SetTab(ClientWidth - x, StringAlignment.Far);
					WriteText(Contents[i].PageNumber.ToString());
					NewLine(1f);
				}
			}

			bool startPage;

			/// <summary>A start page with the window title and the date; written last, it is moved to the front by EndPages.</summary>
			public void PrintStartPage()
			{
				startPage = true;
				NewPage();
				NewLine(10f);
				SetTab(ClientWidth, StringAlignment.Center);
				WriteText(owner.Text);
				NewLine(2f);
				SetTab(ClientWidth, StringAlignment.Center);
				WriteText(DateTime.Today.ToShortDateString());
				NewLine(1f);
			}

			/// <summary>Closes the pass: the layout system lays out its pages.</summary>
			public void EndPages()
			{
				layout.End();
				if (startPage && layout.Pages.Count > 1)
				{
					Page start = layout.Pages[layout.Pages.Count - 1];
					layout.Pages.Remove(start);
					layout.Pages.Insert(0, start);
				}
				startPage = false;
				IsComplete = true;
			}

			public void CreateDocument()
			{
				if (!IsComplete) EndPages();
			}

			/// <summary>The preview window of the full report.</summary>
			public PrintPreviewFormEx PreviewForm { get { return layout.PreviewFormEx; } }

			public void ShowPreview()
			{
				PreviewForm.Text = owner.Text;
				layout.ShowPreviewDialog();
			}

			public void Print() { layout.Print(); }

			/// <summary>Exports the report as PDF; the pages of each PDF of the project's merge list follow, in the list's order.</summary>
			public bool ExportPdf(string path)
			{
				layout.ExportToPdf(path);
				if (owner.Project.m_PdfMerge.Count == 0) return File.Exists(path);
				using (PdfDocument report = PdfReader.Open(path, PdfDocumentOpenMode.Modify))
				{
					foreach (GalveZo.IPdfMerge merge in owner.Project.m_PdfMerge)
						using (PdfDocument appended = PdfReader.Open(merge.m_file, PdfDocumentOpenMode.Import))
							foreach (PdfPage page in appended.Pages) report.AddPage(page);
					report.Save(path);
				}
				return File.Exists(path);
			}

			public bool Save(string path)
			{
				layout.SaveDocument(path);
				return File.Exists(path);
			}

			/// <summary>
			/// Exports the report as PDF to path (a temporary file when empty) and hands it to the
			/// desktop's mail program as an attachment.
			/// </summary>
			public void Email(string path)
			{
				if (path.Length == 0) path = Path.GetTempFileName();
				layout.ExportToPdf(path);
				try
				{
					if (Environment.OSVersion.Platform == PlatformID.Unix)
						Process.Start(new ProcessStartInfo("xdg-email", "--attach \"" + path + "\"") { UseShellExecute = false });
					else
						Process.Start(new ProcessStartInfo("mailto:?attach=" + Uri.EscapeDataString(path)) { UseShellExecute = true });
				}
				catch (System.ComponentModel.Win32Exception)
				{
					// No mail program: the exported file stays at path.
				}
			}

			public void EndPrint()
			{
				Graph = layout.Graph;
			}
			#endregion

			#region Position
			SizeF PageSize { get { return current.ClientPageSize; } }
			float ClientWidth { get { return PageSize.Width; } }
			float LineHeight { get { return font.GetHeight(); } }
			float PageTop { get { return page * PageSize.Height; } }

			/// <summary>Page-relative y of the current line.</summary>
			public float curstepy { get { return y; } set { y = value; } }

			/// <summary>Y of the current line in the document, as the bricks use it.</summary>
			public float PositionY { get { return PageTop + y; } }

			/// <summary>The right edge of the printable width.</summary>
			public float MaxX { get { return ClientWidth; } }

			/// <summary>Moves down by count lines of the current font; a negative count moves up.</summary>
			public void NewLine(float count)
			{
				y = Math.Max(0f, y + count * LineHeight);
				x = lineStart;
				if (y + LineHeight > PageSize.Height) NewPage();
			}

			/// <summary>Starts a new page when count lines no longer fit on this one.</summary>
			public void EnsureLines(int count)
			{
				if (y > 0f && y + count * LineHeight > PageSize.Height) NewPage();
			}

			/// <summary>Goes on at the top of a new page; a page with nothing drawn on it yet is used as it is.</summary>
			public void NewPage()
			{
				y = 0f;
				x = lineStart;
				if (!pageWritten) return;
				page++;
				pageWritten = false;
				current.InsertPageBreak(PageTop);
			}

			/// <summary>Sets where every line starts (and the current x).</summary>
			public void StartXCoord(float value)
			{
				lineStart = value;
				x = value;
			}

			/// <summary>Sets the x of the next text or cell on this line.</summary>
			public void SetPositionX(float value) { x = value; }

			/// <summary>Indent of the next image, or of the text when no image follows.</summary>
			public void SetIndent(float value) { indent = value; }

			/// <summary>Width and alignment of the box the next text is written in.</summary>
			public void SetTab(float width, StringAlignment alignment)
			{
				tabWidth = width;
				tabAlignment = alignment;
			}

			/// <summary>Ends the current row: the next cell or text starts at the line start.</summary>
			public void FlushPage() { x = lineStart; }
			#endregion

			#region Style
			public void SetFont(Font value)
			{
				font = value;
				current.Font = value;
			}

			public void SetFontSize(float size) { SetFont(new Font(font.FontFamily, size, font.Style)); }

			public void SetBold(bool bold) { SetFont(new Font(font, bold ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold)); }

			public void SetFontColor(Color value) { foreColor = value; }

			public void SetBackColor(Color value) { backColor = value; }

			/// <summary>When off, an inserted image does not move the line down.</summary>
			public void SetLineFeed(bool value) { lineFeed = value; }

			/// <summary>When on, text longer than the line goes on over more lines.</summary>
			public void SetWrap(bool value) { wrap = value; }

			/// <summary>
			/// Turns the cell grid on or off. Off: the next cells have no borders and the text
			/// after them is free text on the same line. On: the next cells are fully bordered.
			/// </summary>
			public void EnableGrid(bool value)
			{
				cellBorders = value ? BorderSide.All : BorderSide.None;
				cellAlignment = StringAlignment.Near;
			}

			/// <summary>Centres (true) or left-aligns the last inserted image.</summary>
			public void AlignImage(bool centred)
			{
				if (LastImageBrick != null) LastImageBrick.Alignment = centred ? BrickAlignment.Center : BrickAlignment.Near;
			}
			#endregion

			#region Text and cells
			/// <summary>
			/// Writes text at the current x of the current line. A heading (heading true) is also
			/// entered in Contents with its page. Tabs in the text go to the next tab stop.
			/// </summary>
			public void WriteText(string text, bool heading = false, string group = "")
			{
				// The start page, written last, is moved in front of the pages counted here.
				if (heading) Contents.Add(new ContentsEntry { Title = text, PageNumber = page + (owner.OptionsForm.optionThreeCheck.Checked ? 2 : 1), Group = group });
				if (tabWidth > 0f)
				{
					DrawText(text, x, tabWidth, tabAlignment, BorderSide.None, Color.Transparent);
					x += tabWidth;
					tabWidth = 0f;
					return;
				}
				string[] parts = text.Split('\t');
				for (int i = 0; i < parts.Length; i++)
				{
					if (i > 0) x = NextTab(x);
					WriteRun(parts[i]);
				}
			}

			/// <summary>Writes text at x on the current line.</summary>
			public void WriteText(float position, string text)
			{
				x = position;
				WriteText(text);
			}

			float NextTab(float from)
			{
				foreach (float t in tabs)
					if (t > from + 0.5f) return t;
				return from + current.MeasureString(" ", font).Width;
			}

			static readonly System.Text.RegularExpressions.Regex MarkupTag = new System.Text.RegularExpressions.Regex(@"<(/?b|size=\d+|/size)>");

			void WriteRun(string text)
			{
				// Bold and size tags in a text (Module202 and Module304 write them) set the font of the pieces between them.
				if (text.IndexOf('<') >= 0 && MarkupTag.IsMatch(text))
				{
					Font before = font;
					string[] pieces = MarkupTag.Split(text);
					for (int i = 0; i < pieces.Length; i++)
					{
						if (i % 2 == 0) { if (pieces[i].Length > 0) WriteRun(pieces[i]); continue; }
						string tag = pieces[i];
						if (tag == "b" || tag == "/b") SetFont(new Font(font, tag == "b" ? font.Style | FontStyle.Bold : font.Style & ~FontStyle.Bold));
						else SetFontSize(tag == "/size" ? before.Size : float.Parse(tag.Substring(5)));
					}
					SetFont(before);
					return;
				}
				// A line break in the text goes on on the next line.
				int lineBreak = text.IndexOf('\n');
				if (lineBreak >= 0)
				{
					WriteRun(text.Substring(0, lineBreak).TrimEnd('\r'));
					NewLine(1f);
					WriteRun(text.Substring(lineBreak + 1));
					return;
				}
				float left = x + indent;
				float width = current.MeasureString(text, font).Width;
				if (wrap && left + width > ClientWidth && text.IndexOf(' ') > 0)
				{
					// Breaks at spaces; each full line moves the position one line down.
					string line = "";
					foreach (string word in text.Split(' '))
					{
						string next = line.Length == 0 ? word : line + " " + word;
						if (line.Length > 0 && left + current.MeasureString(next, font).Width > ClientWidth)
						{
							DrawText(line, x, ClientWidth - left, StringAlignment.Near, BorderSide.None, Color.Transparent, NoWrap);
							NewLine(1f);
							left = x + indent;
							line = word;
						}
						else line = next;
					}
					text = line;
					width = current.MeasureString(text, font).Width;
				}
				// The box runs to the right edge, so the text is never cut short by its own measure.
				DrawText(text, x, Math.Max(width, ClientWidth - left), StringAlignment.Near, BorderSide.None, Color.Transparent, NoWrap);
				x += width;
			}

			/// <summary>
			/// Writes a table cell of the given width on the current line. Alignment and borders
			/// carry over to the next cells until given again.
			/// </summary>
			public void OutputCell(float width, string text, StringAlignment alignment, BorderSide borders)
			{
				cellAlignment = alignment;
				cellBorders = borders;
				OutputCell(width, text);
			}

			public void OutputCell(float width, string text, StringAlignment alignment)
			{
				cellAlignment = alignment;
				OutputCell(width, text);
			}

			public void OutputCell(float width, string text, BorderSide borders)
			{
				cellBorders = borders;
				OutputCell(width, text);
			}

			public void OutputCell(float width, string text)
			{
				DrawText(text, x, width, cellAlignment, cellBorders, backColor);
				x += width;
			}

			/// <summary>A run already broken to the line is drawn on one line, even when drawn a little wider than measured.</summary>
			const StringFormatFlags NoWrap = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

			void DrawText(string text, float left, float width, StringAlignment alignment, BorderSide borders, Color back, StringFormatFlags flags = 0)
			{
				if (width <= 0f) return;
				pageWritten = true;
				current.Font = font;
				current.BackColor = back;
				current.StringFormat = new BrickStringFormat(alignment, StringAlignment.Center) { FormatFlags = flags };
				current.DrawString(text, foreColor, new RectangleF(left + indent, PageTop + y, width, LineHeight), borders);
			}

			/// <summary>A thin rule across the page at the current line.</summary>
			public void DrawRule(bool thick)
			{
				float top = PageTop + y + LineHeight / 2f;
				pageWritten = true;
				current.DrawLine(new PointF(lineStart, top), new PointF(ClientWidth, top), foreColor, thick ? 2f : 0.5f);
			}
			#endregion

			#region Images
			/// <summary>
			/// Places the image of the file at the current x (plus the indent), scaled down to the
			/// printable width, and moves below it unless line feed is off. A file that cannot be
			/// read (libgdiplus under Mono writes no EMF) is left out and the report goes on with
			/// its text.
			/// </summary>
			public void InsertImage(string path)
			{
				Image image = LoadImage(path);
				if (image == null) return;
				float width = image.Width * 100f / image.HorizontalResolution;
				float height = image.Height * 100f / image.VerticalResolution;
				float left = x + indent;
				if (width > ClientWidth - left)
				{
					height *= (ClientWidth - left) / width;
					width = ClientWidth - left;
				}
				if (y > 0f && y + height > PageSize.Height) NewPage();
				pageWritten = true;
				LastImageBrick = current.DrawPageImage(image, new RectangleF(left, PageTop + y, width, height), BorderSide.None, Color.Transparent);
				LastImageBrick.Alignment = BrickAlignment.Near;
				if (lineFeed)
				{
					y += height;
					x = lineStart;
				}
				else indent = 0f;
			}

			static Image LoadImage(string path)
			{
				if (string.IsNullOrEmpty(path) || !File.Exists(path) || new FileInfo(path).Length == 0) return null;
				try
				{
					// The stream stays open with the image, and the file is not held.
					return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
				}
				catch (Exception e) when (e is ArgumentException || e is OutOfMemoryException || e is ExternalException)
				{
					return null;
				}
			}
			#endregion

			#region Other names of the same operations
			public void Initialize(bool clear) { Configure(clear); }
			public PrintingSystem printingSystem { get { return PrintingSystem; } }
			public PrintingSystem ReportSystem { get { return LayoutSystem; } }
			public PrintingSystem report { get { return LayoutSystem; } }
			public BrickGraphics Graphics { get { return Graph; } set { Graph = value; } }
			public BrickGraphics CurrentGraph { get { return Graph; } set { Graph = value; } }
			public BrickGraphics Canvas { get { return Graph; } set { Graph = value; } }
			public BrickGraphics graph { get { return Graph; } }
			public BrickGraphics line { get { return Graph; } }
			public BrickGraphics ReportBox { get { return Graph; } }
			public BrickGraphics CellStyle { get { return Graph; } }
			public void ResetGraph() { FlushPage(); }
			public void ClearLineWidths() { ClearTabs(); }
			public void AddLineWidth(float position) { AddTab(position); }
			public float Y { get { return curstepy; } }
			public float CurrentY { get { return curstepy; } }

			public void WriteLine(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void WriteLine(float position, string text) { WriteText(position, text); }
			public void Output(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void Output(float position, string text) { WriteText(position, text); }
			public void PrintLine(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void AddHeading(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void AddTitle(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void PrintTitle(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void PrintTitle(float position, string text) { WriteText(position, text); }
			public void Line_with_2_txtAlg(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void Line_with_2_txtAlg(float position, string text) { WriteText(position, text); }
			public void Write(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void Write(float position, string text) { WriteText(position, text); }
			public void printLine(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void PrintAddUpperBand(string text, bool heading = false, string group = "") { WriteText(text, heading, group); }
			public void PrintAddUpperBand(float position, string text) { WriteText(position, text); }

			public void AddCell(float width, string text, StringAlignment alignment, BorderSide borders) { OutputCell(width, text, alignment, borders); }
			public void AddCell(float width, string text, StringAlignment alignment) { OutputCell(width, text, alignment); }
			public void AddCell(float width, string text, BorderSide borders) { OutputCell(width, text, borders); }
			public void AddCell(float width, string text) { OutputCell(width, text); }
			public void Print(float width, string text, StringAlignment alignment, BorderSide borders) { OutputCell(width, text, alignment, borders); }
			public void Print(float width, string text, StringAlignment alignment) { OutputCell(width, text, alignment); }
			public void Print(float width, string text, BorderSide borders) { OutputCell(width, text, borders); }
			public void Print(float width, string text) { OutputCell(width, text); }
			public void WriteCell(float width, string text, StringAlignment alignment, BorderSide borders) { OutputCell(width, text, alignment, borders); }
			public void WriteCell(float width, string text, StringAlignment alignment) { OutputCell(width, text, alignment); }
			public void WriteCell(float width, string text, BorderSide borders) { OutputCell(width, text, borders); }
			public void WriteCell(float width, string text) { OutputCell(width, text); }
			public void PrintCell(float width, string text, StringAlignment alignment, BorderSide borders) { OutputCell(width, text, alignment, borders); }
			public void PrintCell(float width, string text, StringAlignment alignment) { OutputCell(width, text, alignment); }
			public void PrintCell(float width, string text, BorderSide borders) { OutputCell(width, text, borders); }
			public void PrintCell(float width, string text) { OutputCell(width, text); }

			public void PrintTableBorder(bool value) { EnableGrid(value); }
			public void FinishTable(bool value) { EnableGrid(value); }
			public void EndTable(bool value) { EnableGrid(value); }
			public void ShowBorders(bool value) { EnableGrid(value); }
			public void PrintLineBreak(bool value) { EnableGrid(value); }
			public void NewTable(bool value) { EnableGrid(value); }

			public void SetColumn(float width, StringAlignment alignment) { SetTab(width, alignment); }
			public void SetNextColumn(float width, StringAlignment alignment) { SetTab(width, alignment); }
			public void SetBandLayout(float width, StringAlignment alignment) { SetTab(width, alignment); }
			public void Set_Start_Row_RightPerc(float width, StringAlignment alignment) { SetTab(width, alignment); }

			public void NewLine() { NewLine(1f); }
			public void LineFeed(float count) { NewLine(count); }
			public void AddSpace(float count) { NewLine(count); }
			public void NextRow(float count) { NewLine(count); }
			public void SetLineSize(float count) { NewLine(count); }
			public void PrintLineFeed(float count) { NewLine(count); }
			public void PrintAddMarginBand(float count) { NewLine(count); }
			public void Set_LabelFont(float count) { NewLine(count); }
			public void AddLines(float count) { NewLine(count); }
			public void jumpLines(int count) { NewLine(count); }
			public void AddEmptyLines(int count) { NewLine(count); }
			public void SetScale(int count) { NewLine(count); }

			public void AddLines(int count) { EnsureLines(count); }
			public void EnsureSpace(int count) { EnsureLines(count); }
			public void ReserveLines(int count) { EnsureLines(count); }
			public void KeepLines(int count) { EnsureLines(count); }
			public void Set_SheetRowNumber(int count) { EnsureLines(count); }
			public void PrintNewPageBand(int count) { EnsureLines(count); }
			public void AddSpacing(int count) { EnsureLines(count); }
			public void AddSpacing(bool space) { if (space) NewLine(1); }
			public void PrintHeader(int count) { EnsureLines(count); }
			public void setTabs(int count) { EnsureLines(count); }

			public void StartNewPage() { NewPage(); }
			public void insertPageBreak() { NewPage(); }

			public void SetPosition(float value) { SetPositionX(value); }

			public void Set_Font(Font value) { SetFont(value); }
			public void setFont(Font value) { SetFont(value); }
			public void NewRow(Font value) { SetFont(value); }
			public void SetEmphasis(bool bold) { SetBold(bold); }
			public void SetForeColor(Color value) { SetFontColor(value); }
			public void SetTextColor(Color value) { SetFontColor(value); }
			public void SetColor(Color value) { SetFontColor(value); }
			public void Set_FontColor(Color value) { SetFontColor(value); }
			public void setFontColour(Color value) { SetFontColor(value); }

			public void SetInline(bool value) { SetLineFeed(value); }
			public void setTextAlignmentLeft(bool value) { SetLineFeed(value); }
			public void CurveDiag_ShowDiagram(bool value) { SetLineFeed(value); }
			public void SetAutoWrap(bool value) { SetWrap(value); }
			public void SetAutoLayout(bool value) { SetWrap(value); }
			public void EnableFlow(bool value) { SetWrap(value); }
			public void setStyle(bool value) { SetWrap(value); }
			public void CurveDiag_ShowCaption_and_Legend(bool value) { SetWrap(value); }
			public void setSecondColWidth(float value) { SetIndent(value); }
			public void CurveDiag_SetWithRowInfo(float value) { SetIndent(value); }
			public void SetCentered(bool value) { AlignImage(value); }
			public void EndImage(bool value) { AlignImage(value); }
			public void Spacer_DrawLine(bool thick) { DrawRule(thick); }

			public void NewImage(string path) { InsertImage(path); }
			public void InsertMetafile(string path) { InsertImage(path); }
			public void PrintAddMetafile(string path) { InsertImage(path); }
			public void DrawMetafile(string path) { InsertImage(path); }
			public void AddImage(string path) { InsertImage(path); }
			public void printImage(string path) { InsertImage(path); }
			public void CurveDiag_AddDiagram(string path) { InsertImage(path); }
			#endregion
		}
	}
}
