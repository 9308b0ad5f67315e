using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;


using GalveZo;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Nodes;

namespace ConcreteDesign
{
	public partial class ConcreteDesignPanel : DevExpress.XtraEditors.XtraUserControl
	{
		#region Classmembers

		public Module106 CurrentModule;
		bool m_ValueChanged;

		List<ReinforcementBar> m_liWapX;
		List<ReinforcementBar> m_liWapZ;

		public ChartPainter Canvas;
		private DrawMode Mode;

		private Graphics m_DispGraph;
		double m_B;
		double m_Ym;
		double m_A = 1;
		public bool FirstTooltip = true;

		#endregion Classmembers

		public ConcreteDesignPanel()
		{
			InitializeComponent();
		}

		public void SyncView( bool invoer)
		{
			// When invoer is true, the control values are read into the module and validated. When
			// it is false, the module values are written into the controls. The sketch is
			// repainted in both cases.
			if( invoer)
				ReturnValue();
			else
				SetMemberValues();

			this.pbGraph.Invalidate();
		}

		public void RefreshCanvas()
		{
			this.pbGraph.Invalidate();
		}

		// The calls MainForm makes on every module panel.
		public void RefreshView() => RefreshCanvas();
		public void Render( Berekening_Module106 calc) => PrintModule( calc);
		public void Print( Berekening_Module106 calc) => PrintModule( calc);
		public void PrintForm() => PrintModule( AppConstants.MainForm.ProjectTree.FocusedNode?.Tag as Berekening_Module106);

		private void SetMemberValues()
		{
			Berekening_Module106 calc = AppConstants.MainForm.ProjectTree.FocusedNode.Tag as Berekening_Module106;
			if( calc == null)
				return;

			CurrentModule = calc.module;
			// This flag stays raised while the controls are being filled. During that time
			// PropertiesEditValueChanged and the description handler do not report a change or set
			// Modified. It must be lowered again at the end, or no later edit is reported.
			m_ValueChanged = true;

			this.DescriptionEdit.Text = calc.omschrijving;

			this.cbVormkolom.SelectedIndex = (int)CurrentModule.m_vormkolom;
			this.cbVormondersteuning.SelectedIndex = ( int)CurrentModule.m_vormondersteuning;

			this.tbBetonkwaliteit.Text = CurrentModule.m_betonkwaliteit;
			this.tbBetonstaalsoort.Text = CurrentModule.m_betonstaalsoort;

			this.tbWapy.Text = CurrentModule.m_wapy;
			this.tbWapz.Text = CurrentModule.ReinforcementZ;

			this.tbC.Text = string.Format( "{0:G}", CurrentModule.CoverDepth);
			this.tbAlpha.Text = string.Format( "{0:G}", CurrentModule.m_alpha);
			this.cbStaafsType.SelectedIndex = CurrentModule.m_laag;
			this.tbBeta.Text = string.Format( "{0:G}", CurrentModule.m_beta);
			this.cbBeta.Checked = CurrentModule.m_bbeta;
			this.tbBeta.Enabled = this.cbBeta.Checked;

			this.tbVEd.Text = string.Format( StringTable.GetFormat( 186615), CurrentModule.ShearForce);

			m_ValueChanged = false;
		}

		private void ReturnValue()
		{
			TreeListNode node = AppConstants.MainForm.ProjectTree.FocusedNode;
			Berekening calc = (Berekening)node.Tag;
			if( calc == null || calc.mod != CalcKind.Module106)
				return;

			Berekening_Module106 calc106 = (Berekening_Module106)node.Tag;
			if( calc106 == null)
				return;

			CurrentModule = calc106.module;

			MainForm form = AppConstants.MainForm;

			form.ClearErrors();
			form.CurrentProfile.ClearErrors();

			ErrorType ET = ErrorType.Critical;
			
			CurrentModule.m_vormkolom = (ColumnShape)this.cbVormkolom.SelectedIndex;
			CurrentModule.m_vormondersteuning = (ColumnShape)this.cbVormondersteuning.SelectedIndex;

			CurrentModule.m_betonkwaliteit = this.tbBetonkwaliteit.Text;
			CurrentModule.m_betonstaalsoort = this.tbBetonstaalsoort.Text;

			// The validated cover is truncated to a whole number, so 25.9 is stored as 25.
			CurrentModule.CoverDepth = (int)form.ValidateRange( this.tbC, form.translator.Get( 296), 0, form.UpperBound, true, ET);
			CurrentModule.m_laag = this.cbStaafsType.SelectedIndex;
		
			CurrentModule.ShearForce = form.ValidateRange( this.tbVEd, StringTable.GetFormat( 203366), 0, form.UpperBound, false, ET);
			CurrentModule.m_alpha = form.ValidateRange( this.tbAlpha, StringTable.GetFormat( 203373), 0, 90, false, ET);
			CurrentModule.m_bbeta = this.cbBeta.Checked;
			this.tbBeta.Enabled = this.cbBeta.Checked;
			// Beta is validated and stored only while its checkbox is ticked. Otherwise the module
			// keeps its previous beta.
			if( cbBeta.Checked)
			{
				CurrentModule.m_beta = form.ValidateRange( tbBeta, StringTable.GetFormat( 203376), 1, form.UpperBound, false, ET);
			}
			CurrentModule.m_wapy = this.tbWapy.Text;
			CurrentModule.ReinforcementZ = this.tbWapz.Text;

			// Staafposities nagaan
			form.CurrentProfile.CheckBarPositions( this.tbWapy, true);
			form.CurrentProfile.CheckBarPositions( this.tbWapz, true);

			m_liWapX = form.CurrentProfile.ParseReinforcementBars( CurrentModule.m_wapy);
			m_liWapZ = form.CurrentProfile.ParseReinforcementBars( CurrentModule.ReinforcementZ);

			// Doorsnede-afmetingen
			if( CurrentModule.m_Doorsnedevorm == ColumnShape.Ellipse)
			{
				CurrentModule.ColumnSizeZ = CurrentModule.ColumnSizeY;
				CurrentModule.EdgeLengthZ = CurrentModule.EdgeLengthY;
			}

			// An undo step is recorded only for user-driven changes, not during a bulk update.
			if( !form.IsUpdating)
				form.SaveFocusedNodeAsUndo();
		}

		public void PrintModule( Berekening_Module106 calc)
		{
			if( calc == null || AppConstants.MainForm.IsUpdating)
				return;

			calc.module.Calculate();
			DrawReport( calc);
		}

		private void DrawReport( Berekening_Module106 calc)
		{
			CurrentModule = calc.module;

			MainForm form = AppConstants.MainForm;
			MainForm.ReportWriter prn = form.Builder;
			LanguageStrings lang = form.translator;

			prn.SetFont( form.BodyFont);
			prn.SetScale( 1);

			// The picture and the input summary are written only when the writer's Graph differs
			// from the printing system's graph. The result section below is always written.
			if( prn.Graph != prn.PrintingSystem.Graph)
			{
				if( form.OptionsForm.GraphPercentageMaxCheck.Checked)
					form.ApplyGraphPercentageMax();
				else
					prn.AddLines( 12);
				
				float scx = 150;
				float scy = 120;

				// This converts the 150 × 120 mm picture to hundredths of an inch: 150 × 100 /
				// 25.4 ≈ 590.6 and 120 × 100 / 25.4 ≈ 472.4.
				float fWidth = (float)(scx * 100 / 25.4);
				float fHeight = (float)(scy * 100 / 25.4);

				// This reserves enough body lines to cover the picture height, plus 3 lines of
				// margin.
				int regno = (int)(fHeight / prn.Graph.Font.GetHeight() + 3);
				prn.AddLines( regno + 10);
				prn.SetScale( 1);

				prn.SetFont( form.HeadingFont);
				prn.WriteText( string.Format( "{0}: {1}", lang.Get( 1555).ToUpper(), calc.omschrijving), true, "");
				prn.SetScale( 2);
				prn.WriteText( lang.Get( 208).ToUpper(), false, "");
				prn.SetFont( form.BodyFont);
				prn.SetScale( 2);
				SetGraphPos( fWidth, fHeight);
				prn.InsertMetafile( form.MetafilePath);
				prn.SetFont( form.BodyFont);
				prn.SetScale( 2);
				prn.AddLines( 5);
				prn.WriteText( string.Format( "{0} \t\t\t{1}", lang.Get( 382), CurrentModule.m_betonkwaliteit), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "{0} \t\t\t{1}", lang.Get( 373), CurrentModule.m_betonstaalsoort), false, "");
				prn.SetScale( 1);

				prn.WriteText( string.Format( "{0} \t\t\t{1}", lang.Get( 435) + StringTable.GetFormat( 203404), CurrentModule.m_wapy), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "{0} \t\t\t{1}", lang.Get( 435) + StringTable.GetFormat( 203409), CurrentModule.ReinforcementZ), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "{0} \t\t\t{1}", lang.Get( 1432), (CurrentModule.m_laag == 0 ? lang.Get( 435) + StringTable.GetFormat( 203404) : lang.Get( 435) + StringTable.GetFormat( 203409))), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "{0} ={1,2:d}mm", lang.Get( 296), CurrentModule.CoverDepth), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( StringTable.GetFormat( 203445), lang.Get( 1427), CurrentModule.m_alpha, lang.Get( 213)), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( StringTable.GetFormat( 203478), StringTable.GetFormat( 203509), CurrentModule.ShearForce), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "{0}={1,6:F1} x {2,6:F1} ", lang.Get( 345), CurrentModule.EccentricityY, CurrentModule.EccentricityZ), false, "");
				prn.SetScale( 1);
				prn.WriteText( string.Format( "q{0}:={1,6:F1} kN/m ", StringTable.GetFormat( 203644), CurrentModule.DistributedLoad), false, "");
				prn.SetScale( 1);
			}

			prn.ResetGraph();

			prn.AddLines( 15);
			prn.SetFont( form.HeadingFont);
			prn.SetScale( 1);
			prn.WriteText( lang.Get( 180).ToUpper() + ":" + lang.Get( 693), false, "");
			prn.AddLines( 12);
			prn.SetScale( 1);
			prn.SetFont( form.BodyFont);
			prn.SetScale( 1);

			form.LogThirdDetail();
			form.BuildReportPages( CurrentModule.Res.ReportLines);
			if( CurrentModule.Res.Items.Count > 0)
			{
				// The sort is descending, so Items[0] is the item with the highest value. The
				// status text, icon and verdict all use that item. A value of 99999 is shown
				// without a percentage.
				CurrentModule.Res.Items.Sort( ( X, Y) => Y.Value.CompareTo( X.Value));
				string s = "";
				if( CurrentModule.Res.Items[0].Value != 99999d)
					s = string.Format( " ({0,0:p1})", CurrentModule.Res.Items[0].Value);
				form.infoLabel.Text = string.Format( StringTable.GetFormat( 192315), s,
												CurrentModule.Res.Items[0].Name.Replace( StringTable.GetFormat( 102423), "").Replace( StringTable.GetFormat( 192328), ""));

				form.placeholderImage.Image = CurrentModule.Res.Items[0].Kind == 0 ? StatusIcons.bOk : StatusIcons.bCritical;
			
				prn.SetFont( form.HeadingFont);

				// A value up to and including 1 writes the first verdict. Anything above 1 writes
				// the second verdict in bold accent colour, then restores the body font and black.
				if( CurrentModule.Res.Items[0].Value <= 1)
				{
					prn.WriteText( string.Format( StringTable.GetFormat( 192331), lang.Get( 5100), lang.Get( 1030052), lang.Get( 4505)), false, "");
				}
				else
				{
					prn.SetFont( form.boldFont);
					prn.SetColor( form.accentColor);
					prn.WriteText( string.Format( StringTable.GetFormat( 192356), lang.Get( 5100), lang.Get( 1030052), lang.Get( 4506)), false, "");
					prn.SetFont( form.BodyFont);
					prn.SetColor( Color.Black);
				}
				prn.SetScale( 1);
			}
			else
			{
				form.infoLabel.Text = "";
				form.placeholderImage.Image = null;
			}

			prn.SetScale( 1);
		}

		private void SetGraphPos( float scx, float scy)
		{
			Metafile mf = null;

			// The metafile is created against this control's device context. The hdc must be
			// released and the Graphics disposed on both the failure path and the normal path.
			Graphics mfGraph = base.CreateGraphics();
			IntPtr hdc = mfGraph.GetHdc();

			AppConstants.MainForm.InitMetafile();
			try
			{
				mf = new Metafile( AppConstants.MainForm.MetafilePath, hdc);
			}
			catch ( System.Exception ex)
			{
				MessageBox.Show( ex.Message);
				mfGraph.ReleaseHdc( hdc);
				mfGraph.Dispose();
				return;
			}

			Graphics mfgr = Graphics.FromImage( mf);
			
			Draw( mfgr, 1, 1, scx, scy, DrawMode.Save);
			
			mfgr.Dispose();
			mf.Dispose();
			mfGraph.ReleaseHdc( hdc);
			mfGraph.Dispose();
		}

		private void tbOmschrijving_TextChanged( object sender, EventArgs e)
		{
			AppConstants.MainForm.UpdateFocusedNodeText( "", this.DescriptionEdit.Text);
			AppConstants.MainForm.detailsGroup.Text = this.DescriptionEdit.Text;
			if( !m_ValueChanged)
				AppConstants.MainForm.Modified = true;
		}

		public void ApplyTranslations()
		{
			LanguageStrings lang = AppConstants.MainForm.translator;

			this.grpSpec.Text = lang.Get( 44);
			this.lblVorm.Text = lang.Get( 368);
			this.cbVormkolom.Properties.Items[0].Description = lang.Get( 335);
			this.cbVormkolom.Properties.Items[1].Description = lang.Get( 336);
			this.grpDetails.Text = lang.Get( 1430);
			this.lblBetonkwaliteit.Text = lang.Get( 285);
			this.lblBetonstaalsoort.Text = lang.Get( 295);
			this.lblWapy.Text = lang.Get( 435) + StringTable.GetFormat( 203404);
			this.lblWapz.Text = lang.Get( 435) + StringTable.GetFormat( 203409);
			this.lblLaag.Text = lang.Get( 1432);

			// Replacing the items resets the selection, so the index is saved first and restored
			// afterwards. Index 0 stands for the Y layer and 1 for the Z layer, matching m_laag.
			int index = this.cbStaafsType.SelectedIndex;
			this.cbStaafsType.Properties.Items.Clear();
			this.cbStaafsType.Properties.Items.Add( this.lblWapy.Text);
			this.cbStaafsType.Properties.Items.Add( this.lblWapz.Text);
			this.cbStaafsType.SelectedIndex = index;

			this.lblC.Text = lang.Get( 296);
			this.lblAlpha.Text = lang.Get( 1427);
			this.lblAlphaUnit.Text = StringTable.GetFormat( 44472) + lang.Get( 213) + StringTable.GetFormat( 44475);

			this.tbAlpha.SuperTip.Items.Clear();
			this.tbAlpha.SuperTip.Items.AddTitle( lang.Get( 1427));
			this.tbAlpha.SuperTip.Items.Add( lang.Get( 1428));

			this.grpBelasting.Text = lang.Get( 1440);
		}

		private void ConcreteDesignPanel_Load( object sender, EventArgs e)
		{
			ApplyTranslations();
			this.Dock = DockStyle.Fill;
		}

		private void pbGraph_Paint( object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			float scx = this.pbGraph.Size.Width;
			float scy = this.pbGraph.Size.Height;

			Draw( g, 1, 1, scx, scy, DrawMode.Active);
		}

		private void pbGraph_MouseMove( object sender, MouseEventArgs e)
		{
			MainForm form = AppConstants.MainForm;
			form.MouseX = e.X;
			form.MouseY = e.Y;
			this.pbGraph.Invalidate();
		}

		private void pbGraph_MouseDown( object sender, MouseEventArgs e)
		{
			// The screen position, not e.X/e.Y, is used because the input dialog is placed in
			// screen coordinates.
			int x, y;
			Point p = Control.MousePosition;
			x = p.X;
			y = p.Y;

			MainForm form = AppConstants.MainForm;
			Module106 mod = CurrentModule;

			// HoveredLabel is reset to None at the start of every Draw, so it reflects the label
			// under the mouse during the last paint. All entered values are truncated to int. Only
			// the eccentricities may be negative.
			if( form.HoveredLabel != DragHandle.None)
			{
				form.PromptLocation = new InputDialog( x, y);

				if( form.HoveredLabel == DragHandle.ColumnLength)
					mod.m_Lkolom = (int)form.PromptPositiveDouble( mod.m_Lkolom);
				else if( form.HoveredLabel == DragHandle.ColumnWidth)
					mod.m_Bkolom = (int)form.PromptPositiveDouble( mod.m_Bkolom);
				else if( form.HoveredLabel == DragHandle.SupportWidth)
					mod.m_Bpaal = (int)form.PromptPositiveDouble( mod.m_Bpaal);
				else if( form.HoveredLabel == DragHandle.SupportLength)
					mod.m_Lpaal = (int)form.PromptPositiveDouble( mod.m_Lpaal);
				else if( form.HoveredLabel == DragHandle.DistanceZ1)
					mod.DistanceZ1 = (int)form.PromptPositiveDouble( mod.DistanceZ1);
				else if( form.HoveredLabel == DragHandle.DistanceZ2)
					mod.DistanceZ2 = (int)form.PromptPositiveDouble( mod.DistanceZ2);
				else if( form.HoveredLabel == DragHandle.SlabDepth)
					mod.SlabDepth = (int)form.PromptPositiveDouble( mod.SlabDepth);
				else if( form.HoveredLabel == DragHandle.SecondaryDepth)
					mod.SecondaryDepth = (int)form.PromptPositiveDouble( mod.SecondaryDepth);
				else if( form.HoveredLabel == DragHandle.EdgeLengthY)
					mod.EdgeLengthY = (int)form.PromptPositiveDouble( mod.EdgeLengthY);
				else if( form.HoveredLabel == DragHandle.EdgeLengthZ)
					mod.EdgeLengthZ = (int)form.PromptPositiveDouble( mod.EdgeLengthZ);
				else if( form.HoveredLabel == DragHandle.ShearForce)
					mod.ShearForce = (int)form.PromptPositiveDouble( mod.ShearForce);
				else if( form.HoveredLabel == DragHandle.EccentricityY)
					mod.EccentricityY = (int)form.PromptDouble( mod.EccentricityY);
				else if( form.HoveredLabel == DragHandle.EccentricityZ)
					mod.EccentricityZ = (int)form.PromptDouble( mod.EccentricityZ);

				SetMemberValues();
				AppConstants.MainForm.OnValuesChanged();
			}

			SetMemberValues();
			this.pbGraph.Invalidate();
		}

		private void Draw( Graphics aGr, double af, double pf, double scx, double scy, DrawMode aMode)
		{
			MainForm form = AppConstants.MainForm;
			Module106 mod = CurrentModule;
			ChartPainter.DrawMode MM = ChartPainter.DrawMode.Millimeter;

			Canvas = new ChartPainter( aGr);
			form.Canvas = Canvas;
			Mode = form.Mode = aMode;

			Pen gradenPen = new Pen( Brushes.DarkBlue, 1);

			m_DispGraph = form.Canvas2 = aGr;
			// Clearing this before drawing means a click acts only on a label that the current
			// paint found under the mouse.
			form.HoveredLabel = DragHandle.None;

			// The column stub above the slab and the support stub below it are drawn at least 100
			// units long. Each is otherwise half the plate height.
			double wkc = 0.5 * mod.PlateHeight;
			wkc = Math.Max( wkc, 100);
			double ds2 = 0.5 * mod.PlateHeight;
			ds2 = Math.Max( ds2, 100);

			double H = mod.SlabDepth;
			double e = mod.EdgeDistance;
			double a1 = mod.SupportDistanceA1;
			double a2 = mod.SupportDistanceA2;
			double pb = mod.PlateWidth;

			double top000 = 10;
			double top001 = top000;
			double top010 = top000;
			double top011 = 10;
			double BeT1H2 = 0.2 * top000;
			double DiT1H2 = 0.2 * top000;

			double mx1 = a2 + e;
			double mx2 = -a1 - e;
			double minusd2 = pb / 2;
			double d2 = -pb / 2;
			double y3 = wkc;
			// y0 is the lowest point of the section view: half the smaller of the plate width and
			// the plan length, limited to the slab depth, plus the support stub below.
			double y0 = -Math.Min( H, Math.Min( minusd2 - d2, mx1 - mx2) / 2) - ds2;
			// The top 40% of the box is used for the plan. The remaining 60% (hmax) is used for
			// the section.
			double h = 0.4 * scy;
			double hmax = scy - h;

			// The scale is the largest that fits all three limits: the plan length across the
			// width, the plate width in the plan band, and the section height in the lower band.
			// For example, a 600 px box with mx1 − mx2 = 2000 gives (600 − 20) / 2000 = 0.29 px
			// per unit, unless a height limit is smaller.
			m_A = (scx - top001 - top010) / (mx1 - mx2);
			m_A = Math.Min( m_A, (h - top011 - BeT1H2) / (minusd2 - d2));
			m_A = Math.Min( m_A, (hmax - top011 - DiT1H2) / (y3 - y0));
			// m_B centres the plan horizontally, and m_Ym centres it vertically in the plan band.
			// Both are screen pixels.
			m_B = top001 - mx2 * m_A + ( scx - top001 - top010 - (mx1 - mx2) * m_A) / 2;	// linkerrand
			m_Ym = top011 + y3 * m_A + (hmax - top011 - DiT1H2 - (y3 - y0) * m_A) / 2;

			form.Scale = m_A;
			form.OriginX = m_B;
			form.OriginY = m_Ym;
			Canvas.SetOrigin( m_B, m_Ym);
			Canvas.SetScale( m_A);

			//****beton en wapening in de doorsnede*****

			PointF[] pt = new PointF[ 5];
			int nI = 0;

			pt[ nI].X = (float)mx2; pt[ nI].Y = (float)(-minusd2); nI++; 
			pt[ nI].X = (float)mx1; pt[ nI].Y = (float)(-minusd2); nI++;
			pt[ nI].X = (float)mx1; pt[ nI].Y = (float)(-d2); nI++;
			pt[ nI].X = (float)mx2; pt[ nI].Y = (float)(-d2); nI++;
			pt[ nI].X = (float)mx2; pt[ nI].Y = (float)(-minusd2); nI++;

			Pen BbC = new Pen( Brushes.DimGray, 2);
			Pen LD = new Pen( Color.Black, 0);
			float[] dashPattern = { 30, 5, 10, 5};
			LD.DashStyle = DashStyle.Dash;
			LD.DashPattern = dashPattern;

			Canvas.SetPen( BbC);
			Canvas.DrawPolygon( pt, nI, MM);

			int nn = 5;
			PointF[] aPoints = new PointF[nn];
			int nPoint = 0;

			if( mod.m_vormkolom == ColumnShape.Rectangle)
			{
				nPoint = 0;
				float dx = (float)(mod.m_Lkolom * m_A / 2.0);
				float dy = (float)(mod.m_Bkolom * m_A / 2.0);
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = -dy; nPoint++;
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = dy; nPoint++;
				aPoints[nPoint].X = -dx; aPoints[nPoint].Y = dy; nPoint++;
				aPoints[nPoint].X = -dx; aPoints[nPoint].Y = -dy; nPoint++;
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = -dy; 
				
				for (int i = 0; i < nn; i++)
				{
					aPoints[i].X += (float)m_B;
					aPoints[i].Y = (float)m_Ym - aPoints[i].Y;
				}

				RectangleF rctTemp = new RectangleF();
				rctTemp.X = aPoints[2].X;
				rctTemp.Y = aPoints[2].Y;
				rctTemp.Width = aPoints[1].X - aPoints[2].X;
				rctTemp.Height = aPoints[0].Y - aPoints[1].Y;
				// LinearGradientBrush throws for an empty rectangle. This return therefore ends
				// the whole sketch, including dimensions and the section, when the column is under
				// 1 px.
				if( rctTemp.Width < 1 || rctTemp.Height < 1)
					return;
				LinearGradientBrush gbrush = new LinearGradientBrush( rctTemp, 
												   Color.White,
												   Color.Gray,
												   45);
				aGr.FillPolygon( gbrush, aPoints);
				aGr.DrawPolygon( gradenPen, aPoints);
			}
			else 
			{
				int steps = 0;
				ContourPoint[] ellipsePoints = null;

				int md = 0;
				Arc[] arcs = null;

				form.Profiles.CreateEllipse( SectionShape.Ellipse, mod.m_Lkolom * m_A, 0, 0, 0, 0, 0, 0, 0, 0, 360,
											ref ellipsePoints, ref steps, ref arcs, ref md);

				// The ellipse replaces aPoints with an array of steps points. The support outline
				// below then reuses this array.
				aPoints = new PointF[steps];
				for( int i = 0; i < steps; i++)
				{
					aPoints[i].X = (float)(ellipsePoints[i].Y);
					aPoints[i].Y = (float)(ellipsePoints[i].Z);
				}
				for( int i = 0; i < steps; i++)
				{
					aPoints[i].X += (float)m_B;
					aPoints[i].Y = (float)m_Ym - aPoints[i].Y;
				}

				RectangleF dr = new RectangleF();
				float dx = (float)(mod.m_Bkolom * m_A / 2.0);
				float dy = (float)(mod.m_Bkolom * m_A / 2.0);
				dr.X = (float)(-dx + m_B);
				dr.Y = (float)(m_Ym - dy);
				dr.Height = dr.Width = (float)(mod.m_Bkolom * m_A);

				LinearGradientBrush gbrush = new LinearGradientBrush( dr, 
					Color.White,
					Color.Gray,
					45);
				aGr.FillPolygon( gbrush, aPoints);
				aGr.DrawPolygon( gradenPen, aPoints);
			}

			// Teken constructie 
			Pen ConstrBp = new Pen(Brushes.DarkGray, 1);
			float[] dashPbasis = { 7, 5, 7, 5 };
			ConstrBp.DashStyle = DashStyle.Dash;
			ConstrBp.DashPattern = dashPbasis;

			if( mod.m_vormondersteuning == ColumnShape.Rectangle)
			{
				aPoints = new PointF[nn];
				nPoint = 0;
				float dx = (float)(mod.m_Lpaal * m_A / 2.0);
				float dy = (float)(mod.m_Bpaal * m_A / 2.0);
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = -dy; nPoint++;
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = dy; nPoint++;
				aPoints[nPoint].X = -dx; aPoints[nPoint].Y = dy; nPoint++;
				aPoints[nPoint].X = -dx; aPoints[nPoint].Y = -dy; nPoint++;
				aPoints[nPoint].X = dx; aPoints[nPoint].Y = -dy; 
				
				for (int i = 0; i < nn; i++)
				{
					// The support is drawn shifted left by SupportDistanceA1 from the column
					// centre.
					aPoints[i].X += (float)(m_B - mod.SupportDistanceA1 * m_A);
					aPoints[i].Y = (float)m_Ym - aPoints[i].Y;
				}
				aGr.DrawPolygon( ConstrBp, aPoints);
			}
			else 
			{
				int steps = 0;
				ContourPoint[] ellipsePoints = null;

				int md = 0;
				Arc[] arcs = null;

				form.Profiles.CreateEllipse( SectionShape.Ellipse, mod.m_Lpaal * m_A, 0, 0, 0, 0, 0, 0, 0, 0, 360,
											ref ellipsePoints, ref steps, ref arcs, ref md);

				aPoints = new PointF[steps];
				for( int i = 0; i < steps; i++)
				{
					aPoints[i].X = (float)(ellipsePoints[i].Y);
					aPoints[i].Y = (float)(ellipsePoints[i].Z);
				}
				for( int i = 0; i < steps; i++)
				{
					aPoints[i].X += (float)(m_B - mod.SupportDistanceA1 * m_A);
					aPoints[i].Y = (float)m_Ym - aPoints[i].Y;
				}

				aGr.DrawPolygon( ConstrBp, aPoints);
	 		}
			
			// Maatvoering

			Font fsmall = new Font( StringTable.GetFormat( 186319), 8, FontStyle.Regular);
			Font fsmallBold = new Font( StringTable.GetFormat( 186319), 8, FontStyle.Bold);
			SizeF s = m_DispGraph.MeasureString( "x", fsmall);
			// maal is the x position for the vertical dimension lines. It is pulled left when
			// needed so the label text still fits inside the right margin.
			double maal = mx1 + top010 / m_A;
			maal = Math.Min( maal, ((scx - m_B - top010 - s.Width) / m_A + mx1) / 2);

			double afstrND = d2 - BeT1H2 / 2 / m_A;

			/////////
			// Maat lengte kolom
			form.DrawLabel( -mod.m_Lkolom / 2, afstrND, mod.m_Lkolom / 2, afstrND,
				DragHandle.ColumnLength, String.Format( "{0:G}", mod.m_Lkolom));
			if( mod.m_vormkolom == ColumnShape.Rectangle)
			{
				// Breedte kolom		
				form.DrawLabel( maal, -mod.m_Bkolom / 2, maal, mod.m_Bkolom / 2,
					DragHandle.ColumnWidth, String.Format( "{0:G}", mod.m_Bkolom));
			}

			/////////
			// Maat lengte stuiter
			form.DrawLabel( (double)(-mod.m_Lpaal / 2 - mod.SupportDistanceA1), afstrND, (double)(mod.m_Lpaal / 2 - mod.SupportDistanceA1), afstrND,
				DragHandle.SupportLength, String.Format( "{0:G}", mod.m_Lpaal));
			if( mod.m_vormondersteuning == ColumnShape.Rectangle)
			{
				// Breedte stuiter
				form.DrawLabel( maal - mod.SupportDistanceA1, -mod.m_Bpaal / 2, maal - mod.SupportDistanceA1, mod.m_Bpaal / 2,
					DragHandle.SupportWidth, String.Format( "{0:G}", mod.m_Bpaal));
			}

			Pen Lin = new Pen( Color.Black, 0);
			Canvas.SetPen( Lin);

			/// tak-symbool
			double al = 10 / m_A;
			Canvas.DrawLine( -al, 0, al, 0, MM);

			/// streep-symbool
			Canvas.DrawLine( 0, -al, 0, al, MM);

			//****gradenteken*****
			double ax = 0;
			double mnd2 = 0;
			Canvas.DrawLine( ax - al, -mnd2, ax + al, -mnd2, MM);
			Canvas.DrawLine( ax, -mnd2 - al, ax, -mnd2 + al, MM);
			Canvas.SetColor( Color.Red);
			Canvas.DrawCircle( ax, -mnd2, al / 3, MM);
			Canvas.FillCircle( ax, -mnd2, al / 3, MM);

			// The draft watermark is drawn only on saved or printed output in draft mode, never on
			// the interactive view.
			if( Mode != DrawMode.Active && form.Mode2 == CheckMode.Draft)
			{
				PointF pDraft = new PointF();
				SolidBrush draftBrush = new SolidBrush( Color.FromArgb( 75, Color.DarkBlue));
				Font draftFont = new Font( StringTable.GetFormat( 186355), 15, FontStyle.Bold);
				StringFormat draftFormat = new StringFormat();
				draftFormat.Alignment = StringAlignment.Center;
				string draftText = form.translator.Get( 317);
				pDraft.X = (float)(m_B + (mx1 + mx2) / 2 * m_A);
				pDraft.Y = (float)(m_Ym - (minusd2 + d2) / 2 * m_A);
				aGr.DrawString( draftText, draftFont, draftBrush, pDraft, draftFormat);
			}

			// The origin moves down into the lower band. All drawing after this point is the
			// section, with y measured downward from the slab top.
			m_Ym = hmax + top011 + minusd2 * m_A + (h - top011 - BeT1H2 - (minusd2 - d2) * m_A) / 2;
			form.OriginY = m_Ym;
			Canvas.SetOrigin( m_B, m_Ym);
			Canvas.SetFont( fsmall);
			Canvas.SetAlignment( StringAlignment.Near);
			Canvas.SetLineAlignment( StringAlignment.Center);

			List<PlotPoint> contour = new List<PlotPoint>();
			contour.Add( new PlotPoint( mx2, 0));
			contour.Add( new PlotPoint( mx1, 0));
			contour.Add( new PlotPoint( mx1, -mod.PlateHeight));
			contour.Add( new PlotPoint( mx2, -mod.PlateHeight));

			pt = new PointF[ contour.Count];
			for( int i = 0; i < contour.Count; i++)
			{
				pt[ i].X = (float)contour[ i].X;
				pt[ i].Y = (float)(-contour[ i].Y);
			}
			Canvas.FillPolygon( pt, contour.Count, MM);
			Canvas.SetPen( BbC);
			for( int i = 0; i < contour.Count - 1; i++)
			{
				float x1 = (float)contour[ i].X;
				float y1 = (float)(-contour[ i].Y);
				float x2 = (float)contour[ i + 1].X;
				float y2 = (float)(-contour[ i + 1].Y);
				Canvas.DrawLine( x1, y1, x2, y2, MM);
			}

			form.DrawLabel( maal, 0, maal, -mod.PlateHeight, DragHandle.SlabDepth, string.Format( StringTable.GetFormat( 203662), mod.PlateHeight));

			Canvas.DrawLine( -mod.m_Lkolom / 2, 0, -mod.m_Lkolom / 2, wkc, MM);
			Canvas.DrawLine( mod.m_Lkolom / 2, 0, mod.m_Lkolom / 2, wkc, MM);
			Canvas.SetPen( LD);
			Canvas.DrawLine( -mod.m_Lkolom / 2 - 50, wkc, mod.m_Lkolom / 2 + 50, wkc, MM);

			double co = -mod.SupportDistanceA1;
			double cp = -mod.PlateHeight;
			Canvas.DrawLine( co - mod.m_Lpaal / 2, cp, co - mod.m_Lpaal / 2, cp - ds2, MM);
			Canvas.DrawLine( co + mod.m_Lpaal / 2, cp, co + mod.m_Lpaal / 2, cp - ds2, MM);
			Canvas.SetPen( LD);
			Canvas.DrawLine( co - mod.m_Lpaal / 2 - 50, wkc, co + mod.m_Lpaal / 2 + 50, wkc, MM);

			double dsY = 10;
			double dsZ = 10;
			double yStaaf = 0;
			double xs;

			m_liWapX = form.CurrentProfile.ParseReinforcementBars( mod.m_wapy);
			m_liWapZ = form.CurrentProfile.ParseReinforcementBars( mod.ReinforcementZ);

			if( m_liWapX != null)
			{
				if( m_liWapX.Count > 0)
				{
					for( int i = 0; i < m_liWapX.Count; i++)
						dsY = Math.Max( dsY, (double)m_liWapX[i].Diameter);
					Canvas.SetPen( new Pen( Brushes.Black, (float)(dsY * m_A)));

					if( m_liWapZ != null)
						for( int i = 0; i < m_liWapZ.Count; i++)
							dsZ = Math.Max( dsZ, (double)m_liWapZ[i].Diameter);

					if( mod.m_laag == 0)
						yStaaf = mod.CoverDepth + dsY / 2;
					else
						yStaaf = mod.CoverDepth + dsZ + dsY / 2;
					Canvas.DrawLine( mx2, yStaaf, mx1, yStaaf, MM);
				}
			}

			List<Rebar> staven = new List<Rebar>();
			if( m_liWapZ != null)
			{
				if( m_liWapZ.Count > 0)
				{
					List<ReinforcementBar> wap = m_liWapZ;
					double ruimte, xPos;
					double xLinks = mx2;
					double xRechts = mx1;
					List<double> posities = new List<double>();
					staven.Clear();
					Canvas.SetColor( Color.Black);

					for( int i = 0; i < wap.Count; i++)
					{
						if( wap[i].Kind == LoadType.Area)
						{
							if( wap[i].Diameter > 0)
							{
								wap[i].Kind = LoadType.Spacing;
								// An area per metre is turned into a spacing: 1000 × π·d²/4 /
								// area. For example, d = 10 with area 393 gives 78.54 / 393 × 1000
								// ≈ 200. The list entry is changed in place, but the lists are
								// parsed again from text on every draw.
								wap[i].Spacing = 1000d / wap[i].Area * 1d / 4d * Math.Pow( wap[i].Diameter, 2) * Math.PI;
							}
						}
						if( wap[i].Kind == LoadType.Count)
						{
							ruimte = 10000 / wap[i].Count;
							for( int n = 1; n <= wap[i].Count; n++)
							{
								double pos = (n - 1) * ruimte + ruimte / 2 + wap[i].Diameter;
								if( n == 1)
									pos = i;
								else if( n == wap[i].Count)
									pos = 10000 - i;
								staven.Add( new Rebar( 1, wap[i].Diameter, wap[i].Spacing, wap[i].Label, pos));
							}
						}
						else if( wap[i].Kind == LoadType.Spacing)
						{
							ruimte = xRechts - xLinks;
							// The 0.001 tolerance keeps an exact multiple from losing a bar to
							// rounding. The group is then centred: a width of 2000 with spacing
							// 200 gives 10 bars, and rest = (2000 − 9 × 200) / 2 = 100.
							int aantal = (int)(ruimte / wap[i].Spacing + 0.001);
							double rest = (xRechts - xLinks - (aantal - 1) * wap[i].Spacing) / 2;
							xPos = xLinks + rest;
							int nBestaand = posities.Count;
							for( int n = 1; n <= aantal; n++)
							{
								xs = xPos;
								// Once more than two bars exist, a new bar that falls between two
								// earlier bars is moved to their midpoint, so the groups
								// interleave instead of overlapping.
								if( nBestaand > 2)
								{
									for( int k = 0; k < nBestaand - 1; k++)
									{
										if( Geometry.IsBetween( xs, posities[k], posities[k + 1]))
											xs = (posities[k] + posities[k + 1]) / 2;
									}
								}
								if( mod.m_laag == 0)
									yStaaf = mod.CoverDepth + dsY + wap[i].Diameter / 2;
								else
									yStaaf = mod.CoverDepth + wap[i].Diameter / 2;
								Canvas.DrawCircle( xs, yStaaf, wap[i].Diameter / 2, MM);
								posities.Add( xs);
								xPos += wap[i].Spacing;
								staven.Add( new Rebar( 1, wap[i].Diameter, wap[i].Spacing, wap[i].Label, xPos));
							}
							// Later groups rely on posities being sorted for the neighbour test.
							posities.Sort();
						}
					}

					// Bars are ordered by Start before the bars without a spacing are laid out.
					staven.Sort( ( X, Y) => X.Start.CompareTo( Y.Start));

					ruimte = xRechts - xLinks;
					int nLos = 0;
					for( int i = 0; i < staven.Count; i++)
					{
						// Bars with spacing 0 share the width left over after their own diameters.
						// With more than two such bars, that width is split into equal gaps
						// between them.
						if( staven[i].Spacing == 0)
						{
							ruimte -= staven[i].Diameter;
							nLos++;
						}
					}
					if( nLos > 2)
						ruimte /= nLos - 1;

					xPos = xLinks;
					for( int i = 0; i < staven.Count; i++)
					{
						if( !(staven[i].Spacing > 0))
						{
							xPos += staven[i].Diameter / 2;
							// When exactly one bar without a spacing remains, it is centred
							// instead of being placed at the left edge.
							if( staven.Count - (posities.Count - 2) == 1)
								xs = (xRechts + xLinks) / 2;
							else
								xs = xPos;
							if( posities.Count > 2)
							{
								for( int k = 0; k < posities.Count - 1; k++)
								{
									if( Geometry.IsBetween( xs, posities[k], posities[k + 1]))
										xs = (posities[k] + posities[k + 1]) / 2;
								}
							}
							if( mod.m_laag == 0)
								yStaaf = mod.CoverDepth + dsY + staven[i].Diameter / 2;
							else
								yStaaf = mod.CoverDepth + staven[i].Diameter / 2;
							Canvas.DrawCircle( xs, yStaaf, staven[i].Diameter / 2, MM);
							xPos += staven[i].Diameter / 2;
							xPos += ruimte;
						}
					}
				}
			}

			// The shear label is always shown in the interactive view, so it can be clicked even
			// at zero. On saved output it is shown only when the shear force is nonzero.
			if( Math.Abs( mod.ShearForce) > 0 || Mode == DrawMode.Active)
			{
				Canvas.SetColor( Color.Black);
				String s110 = string.Format( StringTable.GetFormat( 203673), Math.Abs( mod.ShearForce));
				double xLabel = mod.EccentricityY + form.LabelOffsetX / m_A;
				double yLabel = -y0 + form.LabelOffsetY / 2f / m_A;
				PointF pnt = Canvas.ToScreen( xLabel, yLabel, ChartPainter.DrawMode.Pixel);

				SizeF sMeting = aGr.MeasureString( s110.Replace( StringTable.GetFormat( 102423), ""), fsmall);
				float pfLeft = 0;
				float pfRight = sMeting.Width;

				// The hit box starts at the anchor point, spans the measured text width, and is
				// centred vertically. Only the interactive view can mark the label as hovered.
				if( form.MouseX > pnt.X - pfLeft && form.MouseX < pnt.X + pfRight
					&& form.MouseY > pnt.Y - sMeting.Height / 2 && form.MouseY < pnt.Y + sMeting.Height / 2
					&& Mode == DrawMode.Active)
				{
					Canvas.SetFont( fsmallBold);
					form.HoveredLabel = DragHandle.ShearForce;
				}
				else
				{
					Canvas.SetFont( fsmall);
				}

				Canvas.DrawText( xLabel, yLabel, ChartPainter.DrawMode.Pixel, s110, 0);
				form.DrawSymbol( mod.EccentricityY, -y0, 90);
			}

			if( Mode != DrawMode.Active && form.Mode2 == CheckMode.Draft)
			{
				PointF pDraft = new PointF();
				SolidBrush draftBrush = new SolidBrush( Color.FromArgb( 75, Color.DarkBlue));
				Font draftFont = new Font( StringTable.GetFormat( 186355), 15, FontStyle.Bold);
				StringFormat draftFormat = new StringFormat();
				draftFormat.Alignment = StringAlignment.Center;
				string draftText = form.translator.Get( 317);
				pDraft.X = (float)(m_B + (mx1 + mx2) / 2 * m_A);
				pDraft.Y = (float)(m_Ym - (y3 + y0) / 2 * m_A);
				aGr.DrawString( draftText, draftFont, draftBrush, pDraft, draftFormat);
			}
		}

		private void PropertiesEditValueChanged( object sender, EventArgs e)
		{
			if( !m_ValueChanged)
				AppConstants.MainForm.OnValuesChanged();
		}

		private void tbWapy_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ShowValuePicker( this.tbWapy);
		}

		private void tbWapz_ButtonClick( object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			ShowValuePicker( this.tbWapz);
		}

		private void ShowValuePicker( ButtonEdit edit)
		{
			TextEntryDialog dlg = new TextEntryDialog( edit.Text);
			Point p = Control.MousePosition;
			// The dialog is centred above the cursor and kept at least 5 px inside the virtual
			// screen horizontally. The vertical position is not clamped.
			p.X = p.X - dlg.Width / 2;
			p.X = Math.Max( p.X, SystemInformation.VirtualScreen.X + 5);
			p.X = Math.Min( p.X, SystemInformation.VirtualScreen.X + SystemInformation.VirtualScreen.Width - 5 - dlg.Width);
			p.Y = p.Y - dlg.Height;
			dlg.Location = p;
			if( dlg.ShowDialog() == DialogResult.OK)
				edit.Text = dlg.Value;
		}

		private void PhysicalModel_BeforeShow( object sender, ToolTipControllerShowEventArgs e)
		{
			LanguageStrings lang = AppConstants.MainForm.translator;

			if( this.toolTip.ToolTipType == ToolTipType.Standard)
				e.IconType = ToolTipIconType.Hand;

			if( this.toolTip.ToolTipType == ToolTipType.SuperTip)
			{
				SuperToolTip tip = new SuperToolTip();
				SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
				args.Title.Text = lang.Get( 4904);
				args.Contents.Text = lang.Get( 4905);
				tip.Setup( args);
				// Title and contents are shown only on the first tooltip. Later tooltips receive
				// an empty SuperToolTip.
				if( !FirstTooltip)
					tip.Items.Clear();
				e.SuperTip = tip;
			}
			FirstTooltip = false;
		}

		private class PlotPoint
		{
			public double X;
			public double Y;

			public PlotPoint( double X, double Y)
			{
				this.X = X;
				this.Y = Y;
			}
		}
	}
}
