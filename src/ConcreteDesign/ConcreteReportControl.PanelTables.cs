using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using UtlLibrary;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraVerticalGrid.Rows;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using DevExpress.XtraVerticalGrid;

namespace ConcreteDesign
{
	public partial class ConcreteReportControl : XtraUserControl
	{
		/// <summary>
		/// Writes the section drawing, the centroid lines and two tables for Design.PressedPanels,
		/// plus an angle note when any record is inclined. Nothing is printed when Design.Material
		/// is null.
		/// </summary>
		private void DrawTraverseTable(   SectionSolver Struct, ChartData Design, float StX, float StY )
		{
			if ( Design.Material == null ){
				return;
			}
			MainForm.ReportWriter C1 = AppConstants.MainForm.Builder;
			LanguageStrings L1 = AppConstants.MainForm.translator;
			C1.ReserveLines( 15 );
			C1.LineFeed( 0.5f );
			C1.SetFont( AppConstants.MainForm.BodyFont );
			C1.WriteText( L1.GetString( 467 ), false, "" );
			C1.LineFeed( 2 );
			C1.WriteText( DepthLookup.FormatHeading(Design.Max_X,Design.Max_Y), false, "" );
			Struct.SaveAsMetafile( StX, StY , Design);
			C1.DrawMetafile( Struct.FilePath );
			C1.LineFeed( 1 );
			string line2;
			line2 = string.Format( StringTable.GetFormat(242348), L1.GetString( 464 ), Design.PlatenAngle );
			line2 += string.Format( StringTable.GetFormat(242391), Design.LayoutCols, Design.LayoutRows );
			C1.WriteText( line2, false, "" );
			C1.LineFeed( 1 );
			// PlatenAngle is in degrees and is converted to radians here. PosX pairs with
			// CentroidY and PosY with CentroidX2, and the lever arms in the second table use the
			// same pairing.
			double PosX = Struct.CentroidY, PosY = Struct.CentroidX2, deg = System.Math.Cos(Design.PlatenAngle*3.141592653589793/180.0), rad = System.Math.Sin(Design.PlatenAngle*3.141592653589793/180.0);
			// With PlatenAngle 90, cos is 0 and sin is 1, so tmp1 becomes -PosY.
			double tmp1 = PosX * deg - PosY * rad, tmp2 = PosX * rad + PosY * deg;
			line2 = string.Format( StringTable.GetFormat(242458), L1.GetString( 465 ), PosX,PosY,tmp1,tmp2 );
			C1.WriteText( line2, false, "" );
			C1.LineFeed( 1 );
			// Sorts the shared list in place, so both tables and any later user of PressedPanels
			// see this order. Records with Max_X == 0 come first, by descending Position, and the
			// rest follow by ascending Max_X. Math.Sign turns the double difference into -1, 0 or
			// 1. List.Sort is unstable, so records with equal keys may swap.
			Design.PressedPanels.Sort( ( SortableRecord Panel1, SortableRecord Panel2 ) =>
				{
					double tmp =	(Panel1.Max_X == 0	&& Panel2.Max_X == 0)? Panel2.Position-Panel1.Position	:	Panel1.Max_X == 0? -1	:	Panel2.Max_X == 0? 1	:	Panel1.Max_X - Panel2.Max_X;
					return System.Math.Sign( tmp );
				} );
			BorderSide OuterSide = BorderSide.Left | BorderSide.Top | BorderSide.Right;
			C1.CellStyle.BorderColor = System.Drawing.Color.DarkGray;
			C1.CellStyle.BorderWidth = 1.1811024f;
			C1.ReserveLines( 4 + Design.PressedPanels.Count );
			C1.LineFeed( 1 );
			// Each column's constant is used by the header, the unit labels and the body rows of
			// both tables, so a width change applies to all of them.
			const float W0 = 66.92913f, W1 = 66.92913f, W2 = 66.92913f, W3 = 66.92913f, W4 = 66.92913f, W5 = 66.92913f, W6 = 66.92913f, W7 = 66.92913f, W8 = 66.92913f;
			// If any record has Inclination > 0, the first table gets the W3 and W4 columns for
			// every row. The header, the unit row and each body row must test bWider the same way,
			// or the cells shift out of their columns.
			bool bWider = false;
			for ( int i = 0; i < Design.PressedPanels.Count; i++ ){
				if ( Design.PressedPanels[ i ].Inclination > 0 ){
					bWider = true;
					break;
				}
			}
			C1.SetBackColor( System.Drawing.Color.LightGray );	
			C1.WriteCell( W0, StringTable.GetFormat(242571), System.Drawing.StringAlignment.Center, OuterSide  );
			C1.WriteCell( W1, StringTable.GetFormat(242576)  );
			C1.WriteCell( W2, StringTable.GetFormat(242581)  );
			if ( bWider == true  ){
				C1.WriteCell( W3, StringTable.GetFormat(242590)  );
				C1.WriteCell( W4, StringTable.GetFormat(371388)  );
			}
			C1.WriteCell( W5, StringTable.GetFormat(242616)  );
			char sigma = 'σ', delta = 'Δ', epsilon = 'ε';
			C1.WriteCell( W6, string.Format( StringTable.GetFormat(192315), delta.ToString(), epsilon.ToString() )  );
			C1.WriteCell( W7, string.Format( StringTable.GetFormat(242621), sigma.ToString() ) );
			C1.WriteCell( W8, string.Format( StringTable.GetFormat(242630), delta.ToString(), sigma.ToString() ) );
			C1.LineFeed( 1 );
			OuterSide = BorderSide.Left | BorderSide.Right;
			C1.WriteCell( W0, "", System.Drawing.StringAlignment.Center, OuterSide );
			C1.WriteCell( W1, "" );
			C1.WriteCell( W2, "" );
			if (  bWider == true  ){
				C1.WriteCell( W3, ""  );
				C1.WriteCell( W4, ""  );
			}
			C1.WriteCell( W5, ""  );
			C1.WriteCell( W6, ""  );
			C1.WriteCell( W7, ""  );
			C1.WriteCell( W8, ""  );
			// The grid is turned off so the unit labels below are written as free text over the
			// blank row of cells just written.
			C1.EnableGrid( false );
			// The x offset starts at -5 and moves across by each column width. W2 has no label,
			// but its width is still added. W3 and W4 are added only when those columns are shown.
			float PosX1 = -5.0f;
			C1.WriteText( PosX1 + W0/4, StringTable.GetFormat(5564)  );
			PosX1 += W0;
			C1.WriteText( PosX1 + W1/4, StringTable.GetFormat(5564)  );
			PosX1 += W1;
			PosX1 += W2;
			if ( bWider == true  ){
				C1.WriteText( PosX1 + W3/4, StringTable.GetFormat(242645)  );
				PosX1 += W3;
				C1.WriteText( PosX1 + W4/8, StringTable.GetFormat(242658)  );
				PosX1 += W4;
			}
			C1.WriteText( PosX1 + W5/4, StringTable.GetFormat(242677)  );
			PosX1 += W5;
			C1.WriteText( PosX1 + W6/6, StringTable.GetFormat(242692)  );
			PosX1 += W6;
			C1.WriteText( PosX1 + W7/8, StringTable.GetFormat(242658)  );
			PosX1 += W7;
			C1.WriteText( PosX1 + W8/8, StringTable.GetFormat(242658)  );
			C1.SetIndent( 0.0f );
			C1.LineFeed( 1 );
			C1.SetBackColor( System.Drawing.Color.White );
			for ( int i = 0; i < Design.PressedPanels.Count; i++ ){
				OuterSide = BorderSide.Left | BorderSide.Right;
				if ( i == 0 ){
					OuterSide = OuterSide | BorderSide.Top;
				}
				// A list with one record gets both the top and the bottom border on that row.
				if ( i == Design.PressedPanels.Count - 1 ){
					OuterSide = OuterSide | BorderSide.Bottom;
				}
				SortableRecord P = Design.PressedPanels[ i ];
				bool bSymmetric = false;
				// Rows that match the design's PlatenSizeX and Max_Y are shown in bold in W1 and
				// W6 to W8. The font is reset after each of those cells and again at the end of
				// the row.
				if ( Design.PlatenSizeX == P.PlatenSizeX && Design.Max_Y == P.Max_Y ){
					bSymmetric = true;
				}
				C1.WriteCell( W0, string.Format( StringTable.GetFormat(192397), P.PosX ), System.Drawing.StringAlignment.Far, OuterSide );
				if ( bSymmetric == true  ){
					C1.SetFont( AppConstants.MainForm.BoldFont );
				}
				C1.WriteCell( W1, string.Format( StringTable.GetFormat(192397), P.PlatenSizeX ), System.Drawing.StringAlignment.Far );
				if ( bSymmetric == true  ){
					C1.SetFont( AppConstants.MainForm.BodyFont );
				}
				// Rolled material has no bar data, so its bar cells stay blank. Its stress goes in
				// W7, while other materials use W8.
				if ( P.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled ){
					C1.WriteCell( W2, ""  , System.Drawing.StringAlignment.Far );
					if ( bWider == true  ){
						C1.WriteCell( W3, ""  );
						C1.WriteCell( W4, ""  );
					}
					C1.WriteCell( W5, ""  );
				}
				else {
					char phi = 'Ø';
					string Mat = string.Format( StringTable.GetFormat(242705), P.BarCount, phi.ToString(), P.BarDiameter  );
					C1.WriteCell( W2, string.Format( StringTable.GetFormat(2693), Mat), System.Drawing.StringAlignment.Far );
					if ( bWider == true  ){
						C1.WriteCell( W3, string.Format( StringTable.GetFormat(242734), P.Inclination ), System.Drawing.StringAlignment.Far );
						double converted; bool bConverted = DepthLookup.TryConvert(P.Material, AngleUnit.UpperLimit, out converted);
						double depth; bool bFound = DepthLookup.TryGetDepth(P.Material, converted, out depth);
						C1.WriteCell( W4, string.Format( StringTable.GetFormat(242734), depth ), System.Drawing.StringAlignment.Far );
					}
					C1.WriteCell( W5, string.Format( StringTable.GetFormat(242734), P.Area ), System.Drawing.StringAlignment.Far );
				}
				if ( bSymmetric == true  ){
					C1.SetFont( AppConstants.MainForm.BoldFont );
				}
				// Strain is scaled by 1000, so 0.0035 is shown as 3.5.
				C1.WriteCell( W6, string.Format( StringTable.GetFormat(62100), P.Strain * 1000 ), System.Drawing.StringAlignment.Far );
				if ( P.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled ){
					C1.WriteCell( W7, string.Format( StringTable.GetFormat(192397), P.Stress ), System.Drawing.StringAlignment.Far );
					C1.WriteCell( W8, ""  , System.Drawing.StringAlignment.Far );
				}
				else {
					C1.WriteCell( W7, ""  , System.Drawing.StringAlignment.Far );
					C1.WriteCell( W8, string.Format( StringTable.GetFormat(192397), P.Stress ), System.Drawing.StringAlignment.Far );
				}
				if ( bSymmetric == true  ){
					C1.SetFont( AppConstants.MainForm.BodyFont );
				}
				C1.LineFeed( 1 );
				C1.SetFont( AppConstants.MainForm.BodyFont );
			}
			C1.LineFeed( 1 );
			C1.ReserveLines( 7 + 	Design.PressedPanels.Count );
			OuterSide = BorderSide.Left | BorderSide.Top | BorderSide.Right;
			C1.SetBackColor( System.Drawing.Color.LightGray );	
			C1.WriteCell( W0, StringTable.GetFormat(242571), System.Drawing.StringAlignment.Center, OuterSide );
			C1.WriteCell( W1, StringTable.GetFormat(242576)  );
			C1.WriteCell( W2, StringTable.GetFormat(242747)  );
			// The second table always has W3 and W4, whatever bWider is.
			C1.WriteCell( W3, StringTable.GetFormat(242752)  );
			C1.WriteCell( W4, StringTable.GetFormat(242757)  );
			C1.WriteCell( W5, StringTable.GetFormat(242764)  );
			C1.WriteCell( W6, StringTable.GetFormat(1966)  );
			C1.WriteCell( W7, StringTable.GetFormat(242771)  );
			C1.WriteCell( W8, StringTable.GetFormat(242782)  );
			C1.LineFeed( 1 );
			OuterSide = BorderSide.Left | BorderSide.Right;
			C1.WriteCell( W0, StringTable.GetFormat(5564), System.Drawing.StringAlignment.Center, OuterSide );
			C1.WriteCell( W1, StringTable.GetFormat(5564)  );
			C1.WriteCell( W2, StringTable.GetFormat(14337)  );
			C1.WriteCell( W3, StringTable.GetFormat(14337)  );
			C1.WriteCell( W4, StringTable.GetFormat(5564)  );
			C1.WriteCell( W5, StringTable.GetFormat(5564)  );
			C1.WriteCell( W6, StringTable.GetFormat(14337)  );
			C1.WriteCell( W7, StringTable.GetFormat(192386)  );
			C1.WriteCell( W8, StringTable.GetFormat(192386)  );
			C1.LineFeed( 1 );
			C1.SetBackColor( System.Drawing.Color.White );
			double x6 = 0.0;
			double x7 = 0.0, x8 = 0.0;
			for ( int i = 0; i < Design.PressedPanels.Count; i++ ){
				OuterSide = BorderSide.Left | BorderSide.Right;
				if ( i == 0 ){
					OuterSide = OuterSide | BorderSide.Top;
				}
				if ( i == Design.PressedPanels.Count - 1 ){
					OuterSide = OuterSide | BorderSide.Bottom;
				}
				SortableRecord P = Design.PressedPanels[ i ];
				C1.WriteCell( W0, string.Format( StringTable.GetFormat(192397), P.PosX ), System.Drawing.StringAlignment.Far, OuterSide );
				C1.WriteCell( W1, string.Format( StringTable.GetFormat(192397), P.PosY ), System.Drawing.StringAlignment.Far );
				// A Rolled force goes in W2, and any other force goes in W3.
				if ( P.Material.materialtype == UtlLibrary.Material.MaterialType.Rolled ){
					// The force is divided by 1000 for display, so 250000 is shown as 250.
					C1.WriteCell( W2, string.Format( StringTable.GetFormat(221819), P.Force / 1000.0 ), System.Drawing.StringAlignment.Far );
					C1.WriteCell( W3, ""  , System.Drawing.StringAlignment.Far );
				}
				else {
					C1.WriteCell( W2, ""  , System.Drawing.StringAlignment.Far );
					C1.WriteCell( W3, string.Format( StringTable.GetFormat(221819), P.Force / 1000.0 ), System.Drawing.StringAlignment.Far );
				}
				C1.WriteCell( W4, string.Format( StringTable.GetFormat(221819), P.PosX - Struct.CentroidY ), System.Drawing.StringAlignment.Far );
				C1.WriteCell( W5, string.Format( StringTable.GetFormat(192397), P.PosY -Struct.CentroidX2), System.Drawing.StringAlignment.Far );
				// The totals add up unscaled values and are scaled only when printed, so they can
				// differ from the sum of the rounded cells. An empty list gives totals of 0.
				x6 += P.Force;
				// The moment is the lever arm times the force. An arm of 100 and a force of 250000
				// give 25000000, which is shown as 25.
				double m7 = ( P.PosX - Struct.CentroidY ) * P.Force;
				x7 += m7;
				double m8 = ( P.PosY - Struct.CentroidX2 ) * P.Force;
				x8 += m8;
				C1.WriteCell( W6, string.Format( StringTable.GetFormat(221819), P.Force / 1000.0 ), System.Drawing.StringAlignment.Far );
				C1.WriteCell( W7, string.Format( StringTable.GetFormat(221819), m7 / 1e6 ), System.Drawing.StringAlignment.Far );
				C1.WriteCell( W8, string.Format( StringTable.GetFormat(221819), m8 / 1e6 ), System.Drawing.StringAlignment.Far );
				C1.LineFeed( 1 );
			}
			C1.WriteCell( W0, "", BorderSide.None );
			C1.WriteCell( W1, "" );
			C1.WriteCell( W2, "" );
			C1.WriteCell( W3, "" );
			C1.WriteCell( W4, "" );
			C1.WriteCell( W5, StringTable.GetFormat(242793)  );
			// OuterSide still holds the value from the last row, which includes Bottom. With no
			// rows it is Left | Right, from the unit row.
			C1.WriteCell( W6, string.Format( StringTable.GetFormat(221819), x6 / 1000.0 ), System.Drawing.StringAlignment.Far, OuterSide );
			C1.WriteCell( W7, string.Format( StringTable.GetFormat(221819), x7 / 1e6 ), System.Drawing.StringAlignment.Far );
			C1.WriteCell( W8, string.Format( StringTable.GetFormat(221819), x8 / 1e6 ), System.Drawing.StringAlignment.Far );
			C1.LineFeed( 2 );
			C1.CellStyle.BorderWidth = 0.0f;
			C1.EnableGrid( false );
			C1.EnableFlow( true );
			if ( bWider == true  ){
				CoefficientTable FS = new CoefficientTable( null );
				string Line = StringTable.GetFormat(371393);
				C1.WriteText( Line, false, "" );
				C1.LineFeed( 1 );
				Line = StringTable.GetFormat(21760) + FS.FormatAngle( Struct.LowerLimit );

				// The upper limit is appended only when it differs from the lower limit.
				if ( Struct.LowerLimit != Struct.UpperLimit)
					Line += StringTable.GetFormat(202647) + FS.FormatAngle(Struct.UpperLimit);

				C1.WriteText( Line, false, "" );
				C1.LineFeed( 2 );
			}
		}
	}
}
