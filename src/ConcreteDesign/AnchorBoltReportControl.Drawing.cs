using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using UtlLibrary;
using GalveZo;

namespace ConcreteDesign
{
public partial class AnchorBoltReportControl : XtraUserControl
{

	/// <summary>
	/// Paints the report sketch into a width by height area, with the side section in the upper
	/// half and the plan in the lower half at one shared scale. Besides drawing, it stores Canvas,
	/// Mode, Scale and the origins on the main form. It also writes BearingLimit and the four edge
	/// distances into the module.
	/// </summary>
	private void DrawAnchorPlate(Graphics graphics, double offsetX, double offsetY, double width, double height, DrawMode mode)
	{
		MainForm mainForm = AppConstants.MainForm;
		Module211 module = Module;
		Canvas = new ChartPainter(graphics);
		mainForm.Canvas = Canvas;
		Mode = (mainForm.Mode = mode);
		Pen linePen = new Pen(Brushes.Black, 1f);
		Pen outlinePen = new Pen(Brushes.DarkBlue, 1f);
		mainForm.Canvas2 = graphics;
		// Reset on every paint; only a hovered force label in Active mode sets it again below.
		mainForm.HoveredLabel = DragHandle.None;
		string profile = module.m_profile;
		CProf cProf = new CProf(AppConstants.MainForm.Profiles);
		double profileHeight = 0.0;
		double flangeThickness = 0.0;
		double columnLength = 0.0;
		if (profile.Length > 0)
		{
			cProf.profname = profile;
			cProf.angle = 90.0;
			cProf.LoadProfile(cProf.profname);
			cProf.BuildContour();
			profileHeight = cProf.prof.h;
			flangeThickness = cProf.prof.tf;
			columnLength = 0.8 * cProf.prof.b;
		}
		// The column stub is drawn 0.8 times the profile width b, and at least 100. Example: b 150
		// gives 120; b 100 gives 80, raised to 100.
		columnLength = Math.Max(columnLength, 100.0);
		double anchorSpacing = module.AnchorSpacing;
		// Example: AnchorSpacing 200 and DistanceToSecondRow 50 give a plate width of 300.
		double plateWidth = anchorSpacing + 2.0 * module.DistanceToSecondRow;
		double plateDepth = module.PlateDepth;
		double plateDepth2 = module.PlateDepth;
		// These assignments also write into the module. The edge dimensions below use these
		// module-based distances, while the switch further down may draw the block with other edge
		// values. On the sides that get a dimension, the two agree.
		double bearingWidth = module.BearingLimit = plateWidth;
		double rightEdge = module.RightEdgeDistance = module.EdgeDistance12 - module.DistanceToFirstRow;
		double leftEdge = module.LeftEdgeDistance = module.EdgeDistance11 - module.DistanceToFirstRow;
		double bottomEdge = module.BearingEdge1 = module.EdgeDistance21 - module.DistanceToSecondRow;
		double topEdge = module.BearingEdge2 = module.EdgeDistance22 - module.DistanceToSecondRow;
		double edge11 = module.EdgeDistance11;
		double edge12 = module.EdgeDistance12;
		double edge21 = module.EdgeDistance21;
		double edge22 = module.EdgeDistance22;
		double reduction = 0.7;
		double hh = 0.15;
		// These are stub widths for sides drawn as cuts. Example: plateDepth 400 and
		// DistanceToFirstRow 50 give minEdge1 = 0.15 × 400 + 50 = 110 and maxEdge1 = 0.7 × 110 =
		// 77.
		double minEdge1 = hh * plateDepth + module.DistanceToFirstRow;
		double maxEdge1 = reduction * minEdge1;
		double minEdge2 = hh * plateWidth + module.DistanceToSecondRow;
		double maxEdge2 = reduction * minEdge2;
		// Decides which plan sides are real concrete edges. A side that keeps its module edge
		// distance is drawn thick and gets a dimension below. A side whose distance is replaced by
		// minEdge or a reduced value is drawn dashed as a cut through continuing concrete. edge11
		// is the left side, edge12 the right, edge21 the bottom and edge22 the top; Grade15 keeps
		// all four.
		switch (module.BetonRand)
		{
		case Module211.ConcreteClass.Grade0:
			edge11 = (edge12 = minEdge1);
			edge21 = (edge22 = minEdge2);
			break;
		case Module211.ConcreteClass.Grade1:
			edge21 = (edge22 = minEdge2);
			edge12 = Math.Min(Math.Max(reduction * edge11, minEdge1), maxEdge1);
			break;
		case Module211.ConcreteClass.Grade2:
			edge11 = (edge12 = minEdge1);
			edge21 = Math.Min(Math.Max(reduction * edge22, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade3:
			edge21 = (edge22 = minEdge2);
			edge11 = Math.Min(Math.Max(reduction * edge12, minEdge1), maxEdge1);
			break;
		case Module211.ConcreteClass.Grade4:
			edge11 = (edge12 = minEdge1);
			edge22 = Math.Min(Math.Max(reduction * edge21, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade5:
			edge12 = Math.Min(Math.Max(reduction * edge11, minEdge1), maxEdge1);
			edge21 = Math.Min(Math.Max(reduction * edge22, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade6:
			edge11 = Math.Min(Math.Max(reduction * edge12, minEdge1), maxEdge1);
			edge21 = Math.Min(Math.Max(reduction * edge22, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade7:
			edge11 = Math.Min(Math.Max(reduction * edge12, minEdge1), maxEdge1);
			edge22 = Math.Min(Math.Max(reduction * edge21, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade9:
			edge12 = Math.Min(Math.Max(reduction * edge11, minEdge1), maxEdge1);
			break;
		case Module211.ConcreteClass.Grade10:
			edge21 = Math.Min(Math.Max(reduction * edge22, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade11:
			edge11 = Math.Min(Math.Max(reduction * edge12, minEdge1), maxEdge1);
			break;
		case Module211.ConcreteClass.Grade12:
			edge22 = Math.Min(Math.Max(reduction * edge21, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade8:
			edge12 = Math.Min(Math.Max(reduction * edge11, minEdge1), maxEdge1);
			edge22 = Math.Min(Math.Max(reduction * edge21, minEdge2), maxEdge2);
			break;
		case Module211.ConcreteClass.Grade13:
			edge21 = (edge22 = minEdge2);
			break;
		case Module211.ConcreteClass.Grade14:
			edge11 = (edge12 = minEdge1);
			break;
		case Module211.ConcreteClass.Grade15:
			break;
		}
		double spacing = 20.0;
		double marginLeft = spacing;
		double marginRight = spacing;
		double marginTop = 25.0;
		double marginBottom = 1.0 * spacing;
		double planRight = plateDepth / 2.0 - module.DistanceToFirstRow + edge12;
		double planLeft = 0.0 - plateDepth / 2.0 + module.DistanceToFirstRow - edge11;
		double planTop = plateWidth / 2.0 - module.DistanceToSecondRow + edge22;
		double planBottom = 0.0 - plateWidth / 2.0 + module.DistanceToSecondRow - edge21;
		double sideTop = module.GripLength + module.PlateThickness + columnLength;
		// Limits the drawn block depth to half the smaller plan size, so a thick block does not
		// squeeze the side section. Example: a plan of 600 by 500 with ConcreteThickness 800 is
		// drawn 250 deep. When this cap applies, the anchor is drawn shorter and a break band is
		// added further down.
		double concreteDepth = Math.Min(module.ConcreteThickness, Math.Min(planTop - planBottom, planRight - planLeft) / 2.0);
		double sideBottom = 0.0 - concreteDepth;
		double planHeight = 0.5 * height;
		double sideHeight = height - planHeight;
		// Both views share one scale: the smallest of the plan fit across the width, the plan fit
		// in the lower half and the section fit in the upper half. Example: width 600 and a plan
		// 800 wide give (600 - 40) / 800 = 0.7 pixels per unit.
		Scale = (width - marginLeft - marginRight) / (planRight - planLeft);
		Scale = Math.Min(Scale, (planHeight - marginTop - marginBottom) / (planTop - planBottom));
		Scale = Math.Min(Scale, (sideHeight - marginTop - marginBottom) / (sideTop - sideBottom));
		OriginX = marginLeft - planLeft * Scale + (width - marginLeft - marginRight - (planRight - planLeft) * Scale) / 2.0;
		// The plan occupies the lower half: the section height is skipped first, then the plan is
		// centred in what is left. Points drawn in Millimeter mode are given with model y negated
		// to match this origin.
		OriginY = sideHeight + marginTop + planTop * Scale + (planHeight - marginTop - marginBottom - (planTop - planBottom) * Scale) / 2.0;
		// Kept for the watermark, because OriginY is moved to the side section further down.
		double planOriginY = OriginY;
		Canvas.SetOrigin(OriginX, OriginY);
		Canvas.SetScale(Scale);
		mainForm.Scale = Scale;
		mainForm.OriginX = OriginX;
		mainForm.OriginY = OriginY;
		// This array is reused for the section block. The edge drawing reads it by index:
		// outline[0]-[1] is the top side, [1]-[2] the right, [2]-[3] the bottom and [3]-[4] the
		// left.
		PointF[] outline = new PointF[5];
		int outlineCount = 0;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = (float)(0.0 - planTop);
		outlineCount++;
		outline[outlineCount].X = (float)planRight;
		outline[outlineCount].Y = (float)(0.0 - planTop);
		outlineCount++;
		outline[outlineCount].X = (float)planRight;
		outline[outlineCount].Y = (float)(0.0 - planBottom);
		outlineCount++;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = (float)(0.0 - planBottom);
		outlineCount++;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = (float)(0.0 - planTop);
		outlineCount++;
		Canvas.SetGradient(Color.WhiteSmoke, Color.Gray, 45f);
		Canvas.FillPolygon(outline, outlineCount, ChartPainter.DrawMode.Millimeter);
		Pen edgePen = new Pen(Brushes.DimGray, 3f);
		Pen dashPen = new Pen(Color.Black, 0f);
		float[] dashPattern = new float[4]
		{
			30f,
			5f,
			10f,
			5f
		};
		dashPen.DashStyle = DashStyle.Dash;
		dashPen.DashPattern = dashPattern;
		// Ten pixels by which dashed cut lines run past the block. It is divided by Scale wherever
		// it is added to model coordinates.
		float overhang = (float)(spacing / 2.0);
		int edgePointCount = 6;
		PointF[] edgePoints = new PointF[edgePointCount];
		int edgeCount = 0;
		switch (module.BetonRand)
		{
		case Module211.ConcreteClass.Grade0:
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade1:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[0].X - overhang / Scale, outline[0].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X - overhang / Scale, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade2:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade3:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X + overhang / Scale, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[2].X + overhang / Scale, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade4:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y + overhang / Scale, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y + overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade5:
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X - overhang / Scale, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade6:
			edgePoints[edgeCount] = outline[0];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[2].X + overhang / Scale, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade7:
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[3].X, outline[3].Y + overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X + overhang / Scale, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade8:
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y + overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[0].X - overhang / Scale, outline[0].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade9:
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[2].X, outline[2].Y + overhang / Scale, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade10:
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X - overhang / Scale, outline[3].Y, outline[2].X + overhang / Scale, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade11:
			edgePoints[edgeCount] = outline[0];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y + overhang / Scale, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade12:
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[0].X - overhang / Scale, outline[0].Y, outline[1].X + overhang / Scale, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade13:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[3].X, outline[3].Y, outline[4].X, outline[4].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[1].X, outline[1].Y, outline[2].X, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[0].X - overhang / Scale, outline[0].Y, outline[1].X + overhang / Scale, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[3].X - overhang / Scale, outline[3].Y, outline[2].X + overhang / Scale, outline[2].Y, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade14:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y + overhang / Scale, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y + overhang / Scale, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade15:
			edgePoints[edgeCount] = outline[0];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			break;
		}
		// DrawLines always receives all six points, because unused slots repeat the last point and
		// only add zero-length segments. With one point or none, the case drew only the single
		// lines above.
		if (edgeCount > 1)
		{
			for (int i = edgeCount; i < edgePointCount; i++)
			{
				edgePoints[i] = edgePoints[edgeCount - 1];
			}
			Canvas.SetPen(edgePen);
			Canvas.DrawLines(edgePoints, edgePointCount, ChartPainter.DrawMode.Millimeter);
		}
		int plateCount = 5;
		PointF[] platePoints = new PointF[plateCount];
		int plateIndex = 0;
		// The plate is drawn straight onto graphics in pixels: the half sizes are scaled here,
		// then shifted to the origin with y flipped in the loop below. plateDepth runs along x and
		// plateWidth along y.
		float px = (float)(plateDepth * Scale / 2.0);
		float py = (float)(plateWidth * Scale / 2.0);
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = 0f - py;
		plateIndex++;
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = py;
		plateIndex++;
		platePoints[plateIndex].X = 0f - px;
		platePoints[plateIndex].Y = py;
		plateIndex++;
		platePoints[plateIndex].X = 0f - px;
		platePoints[plateIndex].Y = 0f - py;
		plateIndex++;
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = 0f - py;
		for (int j = 0; j < plateCount; j++)
		{
			platePoints[j].X += (float)OriginX;
			platePoints[j].Y = (float)OriginY - platePoints[j].Y;
		}
		RectangleF plateRect = default(RectangleF);
		// After the flip, platePoints[2] is the top-left corner on screen and platePoints[1] the
		// top-right, giving a width of 2 × px and a height of 2 × py.
		plateRect.X = platePoints[2].X;
		plateRect.Y = platePoints[2].Y;
		plateRect.Width = platePoints[1].X - platePoints[2].X;
		plateRect.Height = platePoints[0].Y - platePoints[1].Y;
		// Stops when the plate would be under one pixel wide or high, because a
		// LinearGradientBrush cannot be built on an empty rectangle. Everything after this point
		// is then skipped: bolts, dimensions, side section and watermark. The scale and origin
		// already stored on mainForm stay as set above.
		if (plateRect.Width < 1f || plateRect.Height < 1f)
		{
			return;
		}
		LinearGradientBrush plateBrush = new LinearGradientBrush(plateRect, Color.White, Color.LightSteelBlue, 45f);
		graphics.FillPolygon(plateBrush, platePoints);
		graphics.DrawPolygon(outlinePen, platePoints);
		// Each prents entry is filled as a translucent gray rectangle, alpha 100, over the plate.
		for (int k = 0; k < module.prents.Count; k++)
		{
			PointF[] points = new PointF[5]
			{
				new PointF((float)module.prents[k].X1, (float)module.prents[k].Y1),
				new PointF((float)module.prents[k].X2, (float)module.prents[k].Y1),
				new PointF((float)module.prents[k].X2, (float)module.prents[k].Y2),
				new PointF((float)module.prents[k].X1, (float)module.prents[k].Y2),
				new PointF((float)module.prents[k].X1, (float)module.prents[k].Y1)
			};
			Canvas.SetBrush(Color.FromArgb(100, Color.Gray));
			Canvas.FillPolygon(points, 5, ChartPainter.DrawMode.Millimeter);
		}
		// Level0 places two bolts on the centre line, Level1 and Level5 four in two columns, and
		// Level2 to Level4 six in three columns. Any other value leaves anchorIndex at 0, so no
		// bolt is drawn. anchorPoints holds pixel offsets from the origin with y up.
		int anchorCount = 6;
		PointF[] anchorPoints = new PointF[anchorCount];
		int anchorIndex = 0;
		switch (module.ConfigType)
		{
		case Module211.ConfigurationType.Level0:
			px = 0f;
			py = (float)(anchorSpacing * Scale / 2.0);
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			break;
		case Module211.ConfigurationType.Level1:
		case Module211.ConfigurationType.Level5:
			px = (float)(module.LeftRowSpacing * Scale / 2.0);
			py = (float)(anchorSpacing * Scale / 2.0);
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = 0f - px;
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = 0f - px;
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			break;
		case Module211.ConfigurationType.Level2:
		case Module211.ConfigurationType.Level3:
		case Module211.ConfigurationType.Level4:
		{
			// The outer columns sit at plus and minus half of LeftRowSpacing + RightRowSpacing,
			// and the middle one sits LeftRowSpacing from the left. Example: 200 and 150 give
			// columns at -175, 25 and 175.
			px = (float)((module.LeftRowSpacing + module.RightRowSpacing) * Scale / 2.0);
			py = (float)(anchorSpacing * Scale / 2.0);
			anchorPoints[anchorIndex].X = 0f - px;
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = 0f - px;
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = (float)(0.0 - px + module.LeftRowSpacing * Scale);
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = (float)(0.0 - px + module.LeftRowSpacing * Scale);
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = py;
			anchorIndex++;
			anchorPoints[anchorIndex].X = px;
			anchorPoints[anchorIndex].Y = 0f - py;
			anchorIndex++;
			break;
		}
		}
		// Same bolts as anchorPoints, in the same order, but in model units and unscaled. The bolt
		// loop pairs the two arrays by index, so both switches must list the bolts identically.
		PointF[] anchorPositions = new PointF[anchorCount];
		int positionIndex = 0;
		switch (module.ConfigType)
		{
		case Module211.ConfigurationType.Level0:
			px = 0f;
			py = (float)(anchorSpacing / 2.0);
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			break;
		case Module211.ConfigurationType.Level1:
		case Module211.ConfigurationType.Level5:
			px = (float)(module.LeftRowSpacing / 2.0);
			py = (float)(anchorSpacing / 2.0);
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = 0f - px;
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			anchorPositions[positionIndex].X = 0f - px;
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			break;
		case Module211.ConfigurationType.Level2:
		case Module211.ConfigurationType.Level3:
		case Module211.ConfigurationType.Level4:
		{
			px = (float)((module.LeftRowSpacing + module.RightRowSpacing) / 2.0);
			py = (float)(anchorSpacing / 2.0);
			anchorPositions[positionIndex].X = 0f - px;
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = 0f - px;
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			anchorPositions[positionIndex].X = (float)(0.0 - px + module.LeftRowSpacing);
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = (float)(0.0 - px + module.LeftRowSpacing);
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = py;
			positionIndex++;
			anchorPositions[positionIndex].X = px;
			anchorPositions[positionIndex].Y = 0f - py;
			positionIndex++;
			break;
		}
		}
		RectangleF boltRect = default(RectangleF);
		// The drawn bolt circle is boltRadius × Scale across and is centred by the half offset
		// below. The crosshair reaches boltRadius × Scale each way, twice the circle's radius.
		boltRect.Height = (boltRect.Width = (float)(boltRadius * Scale));
		PointF[] contour = null;
		if (profile.Length > 0 && cProf.nCon > 0)
		{
			contour = new PointF[cProf.nCon];
			for (int l = 0; l < cProf.nCon; l++)
			{
				contour[l].X = (float)cProf.TCon[l].x;
				// Contour y is negated like the other Millimeter-mode points. The same array
				// serves the collision test and the profile drawing.
				contour[l].Y = (float)(0.0 - cProf.TCon[l].y);
			}
		}
		Pen hitPen = new Pen(Brushes.DarkBlue, 2f);
		for (int m = 0; m < anchorIndex; m++)
		{
			boltRect.X = (float)((double)anchorPoints[m].X + OriginX - boltRadius * Scale / 2.0);
			boltRect.Y = (float)(OriginY - (double)anchorPoints[m].Y - boltRadius * Scale / 2.0);
			double step = 10.0;
			double startAngle = 0.0;
			double endAngle = 360.0;
			double centerX = anchorPositions[m].X;
			double centerY = anchorPositions[m].Y;
			// The collision circle is the bolt radius grown by 0.8 × WeldSize × √2. Example:
			// boltRadius 10 and WeldSize 5 give 10 + 5.66 = 15.66.
			double weldRadius = boltRadius + 0.8 * module.WeldSize * Math.Sqrt(2.0);
			// 360 / 10 gives 36 segments and 37 points. step is recomputed so the last point lands
			// on 360 degrees and closes the circle.
			int segments = (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / step);
			PointF[] circle = new PointF[segments + 1];
			step = (endAngle - startAngle) / (double)segments;
			for (int n = 0; n < segments + 1; n++)
			{
				double angle = startAngle + (double)n * step;
				double cos = Math.Cos(angle * Math.PI / 180.0);
				double sin = Math.Sin(angle * Math.PI / 180.0);
				circle[n].X = (float)(centerX + weldRadius * cos);
				circle[n].Y = (float)(centerY + weldRadius * sin);
			}
			// A bolt whose enlarged circle meets the profile contour is filled red with a heavier
			// outline.
			if (Geometry.PolygonsIntersect(contour, cProf.nCon, circle, segments + 1))
			{
				graphics.FillEllipse(Brushes.Red, boltRect);
				graphics.DrawEllipse(hitPen, boltRect);
			}
			else
			{
				graphics.FillEllipse(Brushes.LightSlateGray, boltRect);
				graphics.DrawEllipse(outlinePen, boltRect);
			}
			px = (float)((double)anchorPoints[m].X + OriginX);
			py = (float)(OriginY - (double)anchorPoints[m].Y);
			linePen.Width = 0.1f;
			graphics.DrawLine(linePen, (float)((double)px - boltRadius * Scale), py, (float)((double)px + boltRadius * Scale), py);
			graphics.DrawLine(linePen, px, (float)((double)py - boltRadius * Scale), px, (float)((double)py + boltRadius * Scale));
		}
		// The profile is filled after the bolts, so it covers any bolt drawn underneath it.
		if (profile.Length > 0)
		{
			SolidBrush profileBrush = new SolidBrush(Color.SteelBlue);
			if (cProf.nCon > 0)
			{
				Canvas.SetBrush(profileBrush);
				Canvas.FillPolygon(contour, cProf.nCon, ChartPainter.DrawMode.Millimeter);
				linePen.Width = 1f;
				Canvas.SetPen(linePen);
				Canvas.DrawPolygon(contour, cProf.nCon, ChartPainter.DrawMode.Millimeter);
			}
		}
		Font font = new Font(StringTable.GetFormat(186319), 8f, FontStyle.Regular);
		Font boldFont = new Font(StringTable.GetFormat(186319), 8f, FontStyle.Bold);
		// Width of a sample label, reserved when placing the vertical dimension lines so their
		// text stays inside the control.
		SizeF textSize = mainForm.Canvas2.MeasureString(StringTable.GetFormat(203655), font);
		double dimX = planRight + marginRight / Scale;
		// If the concrete right of the plate is wider in pixels than the room right of the block,
		// the line goes inside the concrete, halfway across that strip. Otherwise it stays
		// outside, pulled in to the midpoint between the block edge and the last x where the label
		// still fits.
		if ((edge12 - module.DistanceToFirstRow) * Scale > width - OriginX - planRight * Scale)
		{
			dimX = plateDepth / 2.0 + (edge12 - module.DistanceToFirstRow) / 2.0;
		}
		else
		{
			dimX = Math.Min(dimX, ((width - OriginX - marginRight - (double)textSize.Width) / Scale + planRight) / 2.0);
		}
		double dimLeftX = planLeft - marginLeft / Scale;
		// Mirrors the right-hand placement for the left side.
		if ((edge11 - module.DistanceToFirstRow) * Scale > OriginX + planLeft * Scale)
		{
			dimLeftX = 0.0 - plateDepth / 2.0 - (edge11 - module.DistanceToFirstRow) / 2.0;
		}
		else
		{
			dimLeftX = Math.Max(dimLeftX, ((0.0 - OriginX + marginLeft + (double)textSize.Width) / Scale + planLeft) / 2.0);
		}
		// Placed below the block by half the bottom margin, and moved inside the bottom concrete
		// strip when the space below the plan is too small.
		double dimY = 0.0 - plateWidth / 2.0 - (edge21 - module.DistanceToSecondRow) - marginBottom / 2.0 / Scale;
		if ((edge22 - module.DistanceToSecondRow) * Scale / 2.0 > height - OriginY + planBottom * Scale)
		{
			dimY = 0.0 - plateWidth / 2.0 - (edge21 - module.DistanceToSecondRow) / 2.0;
		}
		// Row dimensions go above the block, one top margin out.
		double spacingY = plateWidth / 2.0 + (edge22 - module.DistanceToSecondRow) + marginTop / Scale;
		double quarterSpacing = module.AnchorSpacing / 4.0;
		// Only real edges, those drawn thick in the plan, get an edge-distance dimension, so
		// Grade0 gets none. Each dimension carries the DragHandle of the value it shows.
		switch (module.BetonRand)
		{
		case Module211.ConcreteClass.Grade1:
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			break;
		case Module211.ConcreteClass.Grade2:
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			break;
		case Module211.ConcreteClass.Grade3:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			break;
		case Module211.ConcreteClass.Grade4:
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade5:
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			break;
		case Module211.ConcreteClass.Grade6:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			break;
		case Module211.ConcreteClass.Grade7:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade8:
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade9:
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade10:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			break;
		case Module211.ConcreteClass.Grade11:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade12:
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			break;
		case Module211.ConcreteClass.Grade13:
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			break;
		case Module211.ConcreteClass.Grade14:
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			break;
		case Module211.ConcreteClass.Grade15:
			mainForm.DrawDimension(dimX, bearingWidth / 2.0, dimX, bearingWidth / 2.0 + topEdge, DragHandle.TopEdge);
			mainForm.DrawDimension(dimX, 0.0 - bearingWidth / 2.0 - bottomEdge, dimX, 0.0 - bearingWidth / 2.0, DragHandle.BottomEdge);
			mainForm.DrawDimension2(0.0 - plateDepth2 / 2.0 - leftEdge, dimY, 0.0 - plateDepth2 / 2.0, dimY, DragHandle.LeftEdge, ArrowKind.Right2);
			mainForm.DrawDimension(plateDepth2 / 2.0, dimY, plateDepth2 / 2.0 + rightEdge, dimY, DragHandle.RightEdge);
			break;
		case Module211.ConcreteClass.Grade0:
			break;
		}
		mainForm.DrawLabel(0.0 - plateDepth2 / 2.0, dimY, plateDepth2 / 2.0, dimY, DragHandle.PlateDepth, string.Format(StringTable.GetFormat(279555), Module.PlateDepth));
		mainForm.DrawDimension(0.0 - plateDepth2 / 2.0 + module.DistanceToFirstRow, quarterSpacing, (0.0 - module.ProfileHeight) / 2.0, quarterSpacing, DragHandle.None);
		mainForm.DrawLabel(dimX, (0.0 - bearingWidth) / 2.0, dimX, bearingWidth / 2.0, DragHandle.PlateWidth, string.Format(StringTable.GetFormat(279576), Module.BearingLimit));
		if (module.ConfigType == Module211.ConfigurationType.Level1 || module.ConfigType == Module211.ConfigurationType.Level5)
		{
			mainForm.DrawDimension2((0.0 - module.LeftRowSpacing) / 2.0 - module.DistanceToFirstRow, spacingY, (0.0 - module.LeftRowSpacing) / 2.0, spacingY, DragHandle.RowDistance, ArrowKind.Right2);
			mainForm.DrawDimension(module.LeftRowSpacing / 2.0, spacingY, module.LeftRowSpacing / 2.0 + module.DistanceToFirstRow, spacingY, DragHandle.RowDistance);
		}
		else if (module.ConfigType == Module211.ConfigurationType.Level2 || module.ConfigType == Module211.ConfigurationType.Level3 || module.ConfigType == Module211.ConfigurationType.Level4)
		{
			px = (float)(module.LeftRowSpacing + module.RightRowSpacing) / 2f;
			mainForm.DrawDimension2(0f - px - module.DistanceToFirstRow, spacingY, 0.0 - px, spacingY, DragHandle.RowDistance, ArrowKind.Right2);
			mainForm.DrawDimension(0f - px + module.LeftRowSpacing + module.RightRowSpacing, spacingY, 0f - px + module.LeftRowSpacing + module.RightRowSpacing + module.DistanceToFirstRow, spacingY, DragHandle.RowDistance);
		}
		mainForm.DrawDimension(dimLeftX, (0.0 - anchorSpacing) / 2.0 - module.DistanceToSecondRow, dimLeftX, (0.0 - anchorSpacing) / 2.0, DragHandle.ColumnDistance);
		mainForm.DrawDimension(dimLeftX, anchorSpacing / 2.0, dimLeftX, anchorSpacing / 2.0 + module.DistanceToSecondRow, DragHandle.ColumnDistance);
		if (module.ConfigType == Module211.ConfigurationType.Level1 || module.ConfigType == Module211.ConfigurationType.Level5)
		{
			mainForm.DrawDimension((0.0 - module.LeftRowSpacing) / 2.0, spacingY, module.LeftRowSpacing / 2.0, spacingY, DragHandle.LeftSpacing);
		}
		else if (module.ConfigType == Module211.ConfigurationType.Level2 || module.ConfigType == Module211.ConfigurationType.Level3 || module.ConfigType == Module211.ConfigurationType.Level4)
		{
			px = (float)(module.LeftRowSpacing + module.RightRowSpacing) / 2f;
			mainForm.DrawDimension(0.0 - px, spacingY, 0f - px + module.LeftRowSpacing, spacingY, DragHandle.LeftSpacing);
			mainForm.DrawDimension(0f - px + module.LeftRowSpacing, spacingY, 0f - px + module.LeftRowSpacing + module.RightRowSpacing, spacingY, DragHandle.RightSpacing);
		}
		mainForm.DrawDimension(dimLeftX, 0.0 - anchorSpacing / 2.0, dimLeftX, anchorSpacing / 2.0, DragHandle.AnchorSpacing);
		// Switches to the side section in the upper half. Scale and OriginX are kept, so plan and
		// section line up horizontally. y = 0 is now the concrete top, and grout, plate and column
		// lie at negative y above it.
		OriginY = marginTop + sideTop * Scale + (sideHeight - marginTop - marginBottom - (sideTop - sideBottom) * Scale) / 2.0;
		double sideOriginY = OriginY;
		Canvas.SetOrigin(OriginX, OriginY);
		mainForm.OriginY = OriginY;
		Canvas.SetFont(font);
		Canvas.SetAlignment(StringAlignment.Near);
		Canvas.SetLineAlignment(StringAlignment.Center);
		// The section block reuses outline, from the top at 0 down to concreteDepth, so the edge
		// switch below can reach its sides by the same indices.
		outlineCount = 0;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = 0f;
		outlineCount++;
		outline[outlineCount].X = (float)planRight;
		outline[outlineCount].Y = 0f;
		outlineCount++;
		outline[outlineCount].X = (float)planRight;
		outline[outlineCount].Y = (float)(0.0 - sideBottom);
		outlineCount++;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = (float)(0.0 - sideBottom);
		outlineCount++;
		outline[outlineCount].X = (float)planLeft;
		outline[outlineCount].Y = 0f;
		outlineCount++;
		Canvas.SetGradient(Color.WhiteSmoke, Color.Gray, 45f);
		Canvas.FillPolygon(outline, outlineCount, ChartPainter.DrawMode.Millimeter);
		plateIndex = 0;
		PointF[] groutPoints = new PointF[5];
		px = (float)(plateDepth / 2.0);
		// The grout is a trapezoid with half-width (plateDepth + GripLength) / 2 at the concrete
		// top, narrowing to the plate half-depth at the plate underside. Example: plateDepth 400
		// and GripLength 30 give 215 and 200. Here bottomY is the higher of the two lines on
		// screen.
		float groutLeft = (float)((plateDepth + module.GripLength) / 2.0);
		float groutRight = (float)((plateDepth + module.GripLength) / 2.0);
		float topY = 0f;
		float bottomY = (float)(0.0 - module.GripLength);
		groutPoints[plateIndex].X = px;
		groutPoints[plateIndex].Y = bottomY;
		plateIndex++;
		groutPoints[plateIndex].X = groutRight;
		groutPoints[plateIndex].Y = topY;
		plateIndex++;
		groutPoints[plateIndex].X = 0f - groutLeft;
		groutPoints[plateIndex].Y = topY;
		plateIndex++;
		groutPoints[plateIndex].X = 0f - px;
		groutPoints[plateIndex].Y = bottomY;
		plateIndex++;
		groutPoints[plateIndex].X = px;
		groutPoints[plateIndex].Y = bottomY;
		// A zero or negative grip length draws no grout.
		if (module.GripLength > 0.0)
		{
			Canvas.SetGradient(Color.WhiteSmoke, Color.LightGray, 45f);
			Canvas.FillPolygon(groutPoints, plateIndex, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawPolygon(groutPoints, plateIndex, ChartPainter.DrawMode.Millimeter);
		}
		edgeCount = 0;
		// The section shows only the left and right state of the plan, while its top and bottom
		// are always solid. Grades that replace both the left and right distances get two dashed
		// sides; grades that keep one or both get those sides thick.
		switch (module.BetonRand)
		{
		case Module211.ConcreteClass.Grade0:
		case Module211.ConcreteClass.Grade2:
		case Module211.ConcreteClass.Grade4:
		case Module211.ConcreteClass.Grade14:
			Canvas.SetPen(edgePen);
			Canvas.DrawLine(outline[0].X, outline[0].Y, outline[1].X, outline[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y, outline[3].X, outline[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y + overhang / Scale, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(outline[2].X, outline[2].Y + overhang / Scale, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade1:
		case Module211.ConcreteClass.Grade5:
		case Module211.ConcreteClass.Grade8:
		case Module211.ConcreteClass.Grade9:
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[2].X, outline[2].Y + overhang / Scale, outline[1].X, outline[1].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade3:
		case Module211.ConcreteClass.Grade6:
		case Module211.ConcreteClass.Grade7:
		case Module211.ConcreteClass.Grade11:
			edgePoints[edgeCount] = outline[0];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(outline[3].X, outline[3].Y + overhang / Scale, outline[4].X, outline[4].Y - overhang / Scale, ChartPainter.DrawMode.Millimeter);
			break;
		case Module211.ConcreteClass.Grade10:
		case Module211.ConcreteClass.Grade12:
		case Module211.ConcreteClass.Grade13:
		case Module211.ConcreteClass.Grade15:
			edgePoints[edgeCount] = outline[0];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			edgePoints[edgeCount] = outline[2];
			edgeCount++;
			edgePoints[edgeCount] = outline[3];
			edgeCount++;
			edgePoints[edgeCount] = outline[4];
			edgeCount++;
			edgePoints[edgeCount] = outline[1];
			edgeCount++;
			break;
		}
		if (edgeCount > 1)
		{
			for (int i = edgeCount; i < edgePointCount; i++)
			{
				edgePoints[i] = edgePoints[edgeCount - 1];
			}
			Canvas.SetPen(edgePen);
			Canvas.DrawLines(edgePoints, edgePointCount, ChartPainter.DrawMode.Millimeter);
		}
		plateIndex = 0;
		px = (float)(plateDepth / 2.0);
		topY = (float)(0.0 - module.GripLength);
		bottomY = (float)(0.0 - module.GripLength - module.PlateThickness);
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = topY;
		plateIndex++;
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = bottomY;
		plateIndex++;
		platePoints[plateIndex].X = 0f - px;
		platePoints[plateIndex].Y = bottomY;
		plateIndex++;
		platePoints[plateIndex].X = 0f - px;
		platePoints[plateIndex].Y = topY;
		plateIndex++;
		platePoints[plateIndex].X = px;
		platePoints[plateIndex].Y = topY;
		Canvas.SetGradient(Color.White, Color.LightSteelBlue, 45f);
		Canvas.FillPolygon(platePoints, plateIndex, ChartPainter.DrawMode.Millimeter);
		Canvas.SetPen(outlinePen);
		Canvas.DrawPolygon(platePoints, plateIndex, ChartPainter.DrawMode.Millimeter);
		// No column is drawn when no profile was loaded, because profileHeight then stays 0.
		if (profileHeight > 0.0)
		{
			px = (float)(profileHeight / 2.0);
			topY = (float)(0.0 - module.GripLength - module.PlateThickness);
			bottomY = topY - (float)columnLength;
			plateIndex = 0;
			platePoints[plateIndex].X = px;
			platePoints[plateIndex].Y = topY;
			plateIndex++;
			platePoints[plateIndex].X = px;
			platePoints[plateIndex].Y = bottomY;
			plateIndex++;
			platePoints[plateIndex].X = 0f - px;
			platePoints[plateIndex].Y = bottomY;
			plateIndex++;
			platePoints[plateIndex].X = 0f - px;
			platePoints[plateIndex].Y = topY;
			plateIndex++;
			platePoints[plateIndex].X = px;
			platePoints[plateIndex].Y = topY;
			Canvas.SetGradient(Color.White, Color.LightSteelBlue, 45f);
			Canvas.FillPolygon(platePoints, plateIndex, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(outlinePen);
			// The sides and the edge on the plate are outlined solid; the free end gets only the
			// dashed line further down.
			Canvas.DrawLine(platePoints[0].X, platePoints[0].Y, platePoints[1].X, platePoints[1].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(platePoints[2].X, platePoints[2].Y, platePoints[3].X, platePoints[3].Y, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(platePoints[3].X, platePoints[3].Y, platePoints[4].X, platePoints[4].Y, ChartPainter.DrawMode.Millimeter);
			// The inner flange faces sit at ±(h/2 - tf). Example: h 200 and tf 10 give lines at
			// ±90.
			px = (float)(0.0 - profileHeight / 2.0 + flangeThickness);
			Canvas.DrawLine(0f - px, topY, 0f - px, bottomY, ChartPainter.DrawMode.Millimeter);
			Canvas.DrawLine(px, topY, px, bottomY, ChartPainter.DrawMode.Millimeter);
			Canvas.SetPen(dashPen);
			Canvas.DrawLine(platePoints[2].X - overhang, platePoints[2].Y, platePoints[1].X + overhang, platePoints[1].Y, ChartPainter.DrawMode.Millimeter);
		}
		// A force label appears when its value is non-zero, and always in Active mode so a zero
		// force can still be picked. Hover counts only in Active mode. When several labels are
		// hit, the last one in the order axial, shear, moment ends up in HoveredLabel.
		if (Math.Abs(module.AxialForce2) > 0.0 || Mode == DrawMode.Active)
		{
			Canvas.SetBrush(Color.Black);
			string text = string.Format(StringTable.GetFormat(279597), Math.Abs(module.AxialForce2));
			double x = mainForm.SymbolSize / Scale;
			double y2 = 0.0 - module.GripLength - module.PlateThickness - columnLength - mainForm.ArrowLength / 2f / Scale;
			PointF labelPoint = Canvas.ToScreen(x, y2, ChartPainter.DrawMode.Absolute);
			textSize = graphics.MeasureString(text.Replace(StringTable.GetFormat(102423), ""), font);
			float offsetLeft = 0f;
			float textWidth = textSize.Width;
			// Alignment is still Near here, so the hit box starts at the label point. Shear and
			// moment switch to Center and use boxes centred on their points.
			if (mainForm.MouseX > labelPoint.X - offsetLeft && mainForm.MouseX < labelPoint.X + textWidth && mainForm.MouseY > labelPoint.Y - textSize.Height / 2f && mainForm.MouseY < labelPoint.Y + textSize.Height / 2f && Mode == DrawMode.Active)
			{
				Canvas.SetFont(boldFont);
				mainForm.HoveredLabel = DragHandle.AxialForce;
			}
			else
			{
				Canvas.SetFont(font);
			}
			Canvas.DrawString(x, y2, ChartPainter.DrawMode.Absolute, text, 0.0);
			// The sign only changes the symbol. A negative force places it one arrow length beyond
			// the column end at 90 degrees; otherwise it sits at the end at -90.
			if (module.AxialForce2 < 0.0)
			{
				mainForm.DrawSymbol(0.0, 0.0 - module.GripLength - module.PlateThickness - columnLength - mainForm.ArrowLength / Scale, 90.0);
			}
			else
			{
				mainForm.DrawSymbol(0.0, 0.0 - module.GripLength - module.PlateThickness - columnLength, -90.0);
			}
		}
		if (Math.Abs(module.ShearForce) > 0.0 || Mode == DrawMode.Active)
		{
			Canvas.SetBrush(Color.Black);
			string text2 = string.Format(StringTable.GetFormat(279597), Math.Abs(module.ShearForce));
			double x2 = 0.0 - module.PlateDepth / 2.0 - mainForm.ArrowLength / 2f / Scale;
			double y3 = 0.0 - module.GripLength - module.PlateThickness - mainForm.SymbolSize / Scale;
			PointF labelPoint2 = Canvas.ToScreen(x2, y3, ChartPainter.DrawMode.Absolute);
			textSize = graphics.MeasureString(text2.Replace(StringTable.GetFormat(102423), ""), font);
			float halfWidthLeft = textSize.Width / 2f;
			float halfWidthRight = textSize.Width / 2f;
			if (mainForm.MouseX > labelPoint2.X - halfWidthLeft && mainForm.MouseX < labelPoint2.X + halfWidthRight && mainForm.MouseY > labelPoint2.Y - textSize.Height / 2f && mainForm.MouseY < labelPoint2.Y + textSize.Height / 2f && Mode == DrawMode.Active)
			{
				Canvas.SetFont(boldFont);
				mainForm.HoveredLabel = DragHandle.ShearForce;
			}
			else
			{
				Canvas.SetFont(font);
			}
			// Center alignment stays set for the moment label and for all text after it.
			Canvas.SetAlignment(StringAlignment.Center);
			Canvas.DrawString(x2, y3, ChartPainter.DrawMode.Absolute, text2, 0.0);
			if (module.ShearForce < 0.0)
			{
				// The shear symbol sits 5 units left of the plate at mid plate thickness. A
				// negative force moves it one arrow length further left and draws it at angle 0
				// instead of 180.
				mainForm.DrawSymbol(0.0 - module.PlateDepth / 2.0 - 5.0 - mainForm.ArrowLength / Scale, 0.0 - module.GripLength - module.PlateThickness / 2.0, 0.0);
			}
			else
			{
				mainForm.DrawSymbol(0.0 - module.PlateDepth / 2.0 - 5.0, 0.0 - module.GripLength - module.PlateThickness / 2.0, 180.0);
			}
		}
		if (Math.Abs(module.BendingMoment) > 0.0 || Mode == DrawMode.Active)
		{
			// Holds the arrow head and both arcs. That is 5 head points plus 16 inner and 16 outer
			// arc points (75 degrees in 5 degree steps), 37 in all. A 2.5 degree step would need 5
			// + 31 + 31 = 67 points and would run past this array.
			PointF[] momentPoints = new PointF[50];
			// Pixel sizes are divided by Scale, so the moment arrow keeps the same screen size at
			// any scale.
			double radius = mainForm.MomentRadius / Scale;
			double innerRadius = (mainForm.MomentRadius - mainForm.MomentWidth) / Scale;
			double outerRadius = (mainForm.MomentRadius + mainForm.MomentWidth) / Scale;
			double headInner = radius - mainForm.SymbolSize / Scale;
			double headOuter = radius + mainForm.SymbolSize / Scale;
			// Shifts the moment arrow to the plate underside level; the offset is undone at the
			// end of this block.
			Canvas.SetOffset(0.0, 0.0 - module.GripLength);
			Canvas.SetBrush(Color.Black);
			string text3 = string.Format(StringTable.GetFormat(279620), Math.Abs(module.BendingMoment));
			double labelX = 0.0;
			double labelY = (0.0 - (mainForm.MomentRadius + mainForm.MomentWidth + mainForm.SymbolSize)) / Scale;
			PointF labelPoint3 = Canvas.ToScreen(labelX, labelY, ChartPainter.DrawMode.Absolute);
			textSize = graphics.MeasureString(text3.Replace(StringTable.GetFormat(102423), ""), font);
			float halfWidthLeft2 = textSize.Width / 2f;
			float halfWidthRight2 = textSize.Width / 2f;
			if (mainForm.MouseX > labelPoint3.X - halfWidthLeft2 && mainForm.MouseX < labelPoint3.X + halfWidthRight2 && mainForm.MouseY > labelPoint3.Y - textSize.Height / 2f && mainForm.MouseY < labelPoint3.Y + textSize.Height / 2f && Mode == DrawMode.Active)
			{
				Canvas.SetFont(boldFont);
				mainForm.HoveredLabel = DragHandle.BendingMoment;
			}
			else
			{
				Canvas.SetFont(font);
			}
			Canvas.SetAlignment(StringAlignment.Center);
			Canvas.DrawString(labelX, labelY, ChartPainter.DrawMode.Absolute, text3, 0.0);
			// The sign picks which end of the 75 degree arc carries the head. A negative moment
			// puts the head at -120, tipping to -135; otherwise it sits at -60, tipping to -45.
			if (module.BendingMoment < 0.0)
			{
				double value = Math.Cos(-120.0 * Math.PI / 180.0);
				double value2 = Math.Sin(-120.0 * Math.PI / 180.0);
				double value3 = Math.Cos(-135.0 * Math.PI / 180.0);
				double value4 = Math.Sin(-135.0 * Math.PI / 180.0);
				int pointCount = 0;
				momentPoints[pointCount].X = (float)(outerRadius * value);
				momentPoints[pointCount].Y = (float)(outerRadius * value2);
				pointCount++;
				momentPoints[pointCount].X = (float)(headOuter * value);
				momentPoints[pointCount].Y = (float)(headOuter * value2);
				pointCount++;
				momentPoints[pointCount].X = (float)(radius * value3);
				momentPoints[pointCount].Y = (float)(radius * value4);
				pointCount++;
				momentPoints[pointCount].X = (float)(headInner * value);
				momentPoints[pointCount].Y = (float)(headInner * value2);
				pointCount++;
				momentPoints[pointCount].X = (float)(innerRadius * value);
				momentPoints[pointCount].Y = (float)(innerRadius * value2);
				pointCount++;
				for (double angle = -120.0; angle <= -45.0; angle += 5.0)
				{
					momentPoints[pointCount].X = (float)(innerRadius * Math.Cos(angle * Math.PI / 180.0));
					momentPoints[pointCount].Y = (float)(innerRadius * Math.Sin(angle * Math.PI / 180.0));
					pointCount++;
				}
				for (double angle2 = -45.0; angle2 >= -120.0; angle2 -= 5.0)
				{
					momentPoints[pointCount].X = (float)(outerRadius * Math.Cos(angle2 * Math.PI / 180.0));
					momentPoints[pointCount].Y = (float)(outerRadius * Math.Sin(angle2 * Math.PI / 180.0));
					pointCount++;
				}
				Canvas.SetBrush(Color.Red);
				Canvas.FillPolygon(momentPoints, pointCount, ChartPainter.DrawMode.Millimeter);
				Canvas.SetPen(new Pen(Color.Black, 0.5f));
				Canvas.DrawPolygon(momentPoints, pointCount, ChartPainter.DrawMode.Millimeter);
			}
			else
			{
				double value5 = Math.Cos(-60.0 * Math.PI / 180.0);
				double value6 = Math.Sin(-60.0 * Math.PI / 180.0);
				double value7 = Math.Cos(-45.0 * Math.PI / 180.0);
				double value8 = Math.Sin(-45.0 * Math.PI / 180.0);
				int pointCount2 = 0;
				momentPoints[pointCount2].X = (float)(outerRadius * value5);
				momentPoints[pointCount2].Y = (float)(outerRadius * value6);
				pointCount2++;
				momentPoints[pointCount2].X = (float)(headOuter * value5);
				momentPoints[pointCount2].Y = (float)(headOuter * value6);
				pointCount2++;
				momentPoints[pointCount2].X = (float)(radius * value7);
				momentPoints[pointCount2].Y = (float)(radius * value8);
				pointCount2++;
				momentPoints[pointCount2].X = (float)(headInner * value5);
				momentPoints[pointCount2].Y = (float)(headInner * value6);
				pointCount2++;
				momentPoints[pointCount2].X = (float)(innerRadius * value5);
				momentPoints[pointCount2].Y = (float)(innerRadius * value6);
				pointCount2++;
				for (double angle3 = -60.0; angle3 >= -135.0; angle3 -= 5.0)
				{
					momentPoints[pointCount2].X = (float)(innerRadius * Math.Cos(angle3 * Math.PI / 180.0));
					momentPoints[pointCount2].Y = (float)(innerRadius * Math.Sin(angle3 * Math.PI / 180.0));
					pointCount2++;
				}
				for (double angle4 = -135.0; angle4 <= -60.0; angle4 += 5.0)
				{
					momentPoints[pointCount2].X = (float)(outerRadius * Math.Cos(angle4 * Math.PI / 180.0));
					momentPoints[pointCount2].Y = (float)(outerRadius * Math.Sin(angle4 * Math.PI / 180.0));
					pointCount2++;
				}
				Canvas.SetBrush(Color.Red);
				Canvas.FillPolygon(momentPoints, pointCount2, ChartPainter.DrawMode.Millimeter);
				Canvas.SetPen(new Pen(Color.Black, 0.5f));
				Canvas.DrawPolygon(momentPoints, pointCount2, ChartPainter.DrawMode.Millimeter);
			}
			// Clears the offset set before the moment arrow. Without this, every Millimeter-mode
			// drawing after this block would be shifted by the grip length.
			Canvas.SetOffset(0.0, 0.0);
		}
		Canvas.SetBrush(Color.Black);
		float anchorLength = (float)module.Ankerlengte;
		// True only when the Min above chose half the plan size instead of ConcreteThickness.
		if (concreteDepth != module.ConcreteThickness)
		{
			// The drawn anchor is shortened by the thickness left out, but kept at least
			// concreteDepth - cmin and at most Ankerlengte. Example: Ankerlengte 500,
			// ConcreteThickness 800, concreteDepth 250 and cmin 50 give 500 - 550 = -50, raised to
			// 200.
			anchorLength = (float)(module.Ankerlengte - (module.ConcreteThickness - concreteDepth));
			anchorLength = (float)Math.Max((double)anchorLength, concreteDepth - module.cmin);
			anchorLength = (float)Math.Min((double)anchorLength, module.Ankerlengte);
			if (module.AnkerType == Module211.AnchorType.Hooked)
			{
				Module.UpdateGeometry();
				double headSize, nutHeight, nutWidth, nutDiameter, headWidth, headDiameter;
				Module.Code.GetHeadSize(Module.Anker, out headSize, out headWidth, out headDiameter);
				Module.Code.GetNutSize(Module.Anker, out nutHeight, out nutWidth, out nutDiameter);
				// Hooked anchors also lose tplaat plus two nut heights. Of the two size lookups,
				// only nutHeight is used.
				anchorLength -= (float)(module.tplaat + 2.0 * nutHeight);
			}
		}
		// One anchor elevation per bolt column, at the same x as in the plan. Only the first
		// column passes verschiebeText true.
		if (module.ConfigType == Module211.ConfigurationType.Level0)
		{
			DrawDimensions(0f, anchorLength, verschiebeText: true);
		}
		else if (module.ConfigType == Module211.ConfigurationType.Level1 || module.ConfigType == Module211.ConfigurationType.Level5)
		{
			DrawDimensions((float)(0.0 - module.LeftRowSpacing) / 2f, anchorLength, verschiebeText: true);
			DrawDimensions((float)module.LeftRowSpacing / 2f, anchorLength, verschiebeText: false);
		}
		else if (module.ConfigType == Module211.ConfigurationType.Level2 || module.ConfigType == Module211.ConfigurationType.Level3 || module.ConfigType == Module211.ConfigurationType.Level4)
		{
			px = (float)(module.LeftRowSpacing + module.RightRowSpacing) / 2f;
			DrawDimensions(0f - px, anchorLength, verschiebeText: true);
			DrawDimensions((float)(0f - px + module.LeftRowSpacing), anchorLength, verschiebeText: false);
			DrawDimensions((float)(0f - px + module.LeftRowSpacing + module.RightRowSpacing), anchorLength, verschiebeText: false);
		}
		if (concreteDepth != module.ConcreteThickness)
		{
			float[] dashPattern2 = new float[4]
			{
				20f,
				5f,
				10f,
				5f
			};
			Canvas.Pen2.DashStyle = DashStyle.Dash;
			Canvas.Pen2.DashPattern = dashPattern2;
			double breakLeft = planLeft - overhang / Scale;
			double breakRight = planRight + overhang / Scale;
			// In Active mode the band is filled with the control's background, otherwise with
			// white, so it reads as a gap in the block.
			Canvas.SetBrush(Mode == DrawMode.Active ? BackColor : Color.White);
			double breakTop;
			double breakBottom;
			// The 6-pixel band sits at three quarters of a shortened anchor, otherwise halfway
			// between the anchor end and the bottom of the drawn block. Example: an anchor drawn
			// at 200 puts the band at 150. An unshortened 100 in a 250 block puts it at 175.
			if (anchorLength < module.Ankerlengte)
			{
				breakTop = 3f * anchorLength / 4f - 3.0 / Scale;
				breakBottom = 3f * anchorLength / 4f + 3.0 / Scale;
			}
			else
			{
				breakTop = anchorLength + (concreteDepth - anchorLength) / 2.0 - 3.0 / Scale;
				breakBottom = anchorLength + (concreteDepth - anchorLength) / 2.0 + 3.0 / Scale;
			}
			Canvas.FillRectangle((breakLeft + breakRight) / 2.0, (breakTop + breakBottom) / 2.0, breakRight - breakLeft, breakBottom - breakTop, ChartPainter.DrawMode.Absolute);
			Canvas.DrawLine(breakLeft, breakTop, breakRight, breakTop, ChartPainter.DrawMode.Absolute);
			Canvas.DrawLine(breakLeft, breakBottom, breakRight, breakBottom, ChartPainter.DrawMode.Absolute);
			// Pen2 belongs to the canvas, so its dash style is set back for the drawing that
			// follows.
			Canvas.Pen2.DashStyle = DashStyle.Solid;
		}
		mainForm.DrawLabel(dimX, 0.0, dimX, module.GripLength, DragHandle.GripLength, string.Format(StringTable.GetFormat(279645), Module.GripLength));
		if (Math.Abs(module.ShearForce) > 0.0)
		{
			// With a shear force, the left dimensions move past the shear arrow, at least 10 plus
			// the arrow length beyond the plate edge.
			dimLeftX = Math.Min(dimLeftX, (0.0 - plateDepth2) / 2.0 - 10.0 - ArrowLength / Scale);
		}
		margin = dimLeftX;
		mainForm.DrawLabel(dimLeftX, module.GripLength, dimLeftX, module.GripLength + module.PlateThickness, DragHandle.PlateThickness, string.Format(StringTable.GetFormat(279666), Module.PlateThickness));
		// The label shows ConcreteThickness even when the line spans only the shortened
		// concreteDepth.
		mainForm.DrawLabel(dimX, 0.0, dimX, 0.0 - concreteDepth, DragHandle.ConcreteThickness, ArrowKind.Text2, string.Format(StringTable.GetFormat(279687), Module.ConcreteThickness));
		// Draft marking is added only to non-Active output, once at the centre of each view, using
		// the origins saved for plan and section.
		if (Mode != DrawMode.Active && mainForm.Mode2 == CheckMode.Draft)
		{
			PointF location = default(PointF);
			int alpha = 75;
			SolidBrush watermarkBrush = new SolidBrush(Color.FromArgb(alpha, Color.DarkBlue));
			Font watermarkFont = new Font(StringTable.GetFormat(186355), 15f, FontStyle.Bold);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			string watermark = AppConstants.MainForm.translator.GetText(317);
			location.X = (float)OriginX;
			location.Y = (float)(planOriginY - (planTop + planBottom) / 2.0 * Scale);
			graphics.DrawString(watermark, watermarkFont, watermarkBrush, location, stringFormat);
			location.Y = (float)(sideOriginY - (sideTop + sideBottom) / 2.0 * Scale);
			graphics.DrawString(watermark, watermarkFont, watermarkBrush, location, stringFormat);
		}
	}
}
}
