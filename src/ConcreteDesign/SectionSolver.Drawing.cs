using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace ConcreteDesign {
public partial class SectionSolver
{
	public void DrawProfile(
		Graphics graphics, double offsetX, 
		double offsetY, double width, 
		double height, ChartData state, 
		RenderMode mode)
	{
		
		Pen penDL=new Pen(Brushes.Black);
		penDL.Width=1;
		Pen penMM=new Pen(Brushes.DarkBlue);
		penMM.Width=1;



		// Bounds start from sentinels so the first point always replaces them. Both Points and
		// Outline are included so neither one is clipped.
		MinX = 999999.0;
        MaxX = -999999.0;
        MinY = 999999.0;
        MaxY = -999999.0;
		Layout = mode;
		// A huge start value lets Math.Min keep whichever fitted scale is smaller. An axis with
		// almost no extent leaves the scale to the other axis.
		Scale = 9.0E10;
		SetAngle(state.Angle);
		Transform();
    	ComputeProperties();
	
		ComputeLimits();
		double momentX, momentY, curvature, maxStress;
		int h=0;
		while (h < Segments.Count)
		{
			
			int pointIndex ,outlineIndex ;
			for ( pointIndex  = 0;
			pointIndex  < Segments[h].PointCount;
			pointIndex++)
			{
				MinX = Math.Min(MinX, Segments[h].Points[pointIndex].X);
                MaxX = Math.Max(MaxX, Segments[h].Points[pointIndex].X);
                MinY = Math.Min(MinY, Segments[h].Points[pointIndex].Y);
                MaxY = Math.Max(MaxY, Segments[h].Points[pointIndex].Y);



			}
			

			for ( outlineIndex  = 0;
			outlineIndex  < Segments[h].OutlineCount;
			outlineIndex++)
			{
				
				
				MinX = Math.Min(	
				MinX, 
				Segments[h].Outline[outlineIndex].X);

                MaxX = Math.Max(	
				MaxX, 
				Segments[h].Outline[outlineIndex].X);
				

                MinY = Math.Min(	
				MinY, 
				Segments[h].Outline[outlineIndex].Y);
				

                MaxY = Math.Max(	
				MaxY, 
				Segments[h].Outline[outlineIndex].Y);


			}
			

			h++;
		}
		
		// A section with no extent on either axis draws nothing.
		if (Math.Abs(MaxX - MinX) < 0.01 &&
		Math.Abs(MaxY- MinY) < 0.01)
		{
			return; 
		}
		


		if (Math.Abs(MaxX - MinX) > 0.01)
		{
			// The width is split between the section and the stress diagram drawn beside it, so
			// the section gets half of the free width. For example, width 600, margins 20 and 20,
			// ExtraMargin 40 and an extent of 100 give 520 / 200 = 2.6.
			Scale = Math.Min(((width - 
			MarginLeft - MarginRight - 
			ExtraMargin) / (2.0 * (MaxX- MinX))), 
			Scale);
		}

		if (Math.Abs(MaxY - MinY) > 0.01)
		{
			Scale = Math.Min(((height - 
			MarginTop - MarginBottom) / 
			(MaxY - MinY)), 
			Scale);
		}

		// Margins larger than the drawing area give a scale of zero or less, and nothing is drawn.
		if (Scale <= 0)
		{
			
			return ;
		}
		
	    // When isValid is set, fixedScale replaces the fitted scale, and the origin below is
	    // centred for that scale.
	    if(isValid)
		{
			Scale = fixedScale;
		}


		// Centres the doubled width in the free space. With the numbers above the slack is 520 -
		// 520 = 0, so OriginX = 20 - MinX * 2.6.
		OriginX = (MarginLeft - 
		MinX * Scale + 
		(width - MarginLeft - 
		MarginRight - ExtraMargin -
		2.0 * (MaxX - MinX)
		* Scale)/2.0);
		// MaxY is used because every Y is negated when drawn, so the top of the section lands at
		// MarginTop plus half the vertical slack.
		OriginY = MarginTop + 
		 MaxY * Scale + 
		(height - MarginTop- 
		MarginBottom - 
		(MaxY - MinY) * 
		Scale)/2.0;
		Canvas = 
			new Canvas(graphics);
		this.graphics = graphics;
		if (Layout == RenderMode.Background)
		{
			Canvas.SetGradient(Color.LightBlue, Color.WhiteSmoke, -90.0f);
			Canvas.FillRectangle(width / 2.0 - 1.0, height / 2.0 - 1.0,
			width, height, Canvas.CanvasColors.Pixel);
		}

		
		Canvas.SetOffset(OriginX, OriginY);
		//пересунули початок
		Canvas.SetScale(Scale);

		// масштаби
		Canvas.SetFont(new Font(ResourceText.GetFormat(47624), 8, FontStyle.Regular));
		Canvas.SetTextAlignment(StringAlignment.Near);
		Canvas.SetLineAlignment(StringAlignment.Center);
	
		int segmentIndex;
		PointF[] outlinePoints;
		
		float[] dashPattern;
		Pen dashPen;
		int k;
		for ( segmentIndex = 0; segmentIndex < Segments.Count; segmentIndex++)
		{
		    if (Segments[segmentIndex].OutlineCount > 0)
		    {
		       outlinePoints=new PointF [Segments[segmentIndex].OutlineCount];
               for (k=0; k<Segments[segmentIndex].OutlineCount;k++)
	           {
		        outlinePoints[k].X = (float)Segments[segmentIndex].Outline[k].X; 
		        // Y is negated here and below because screen Y grows downward.
		        outlinePoints[k].Y =  (float)-Segments[segmentIndex].Outline[k].Y; 
               }
	           dashPattern=new float[4]{10, 3, 10,3};
	           dashPen = new Pen(Color.Gray, 1);
	           dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
	           dashPen.DashPattern = dashPattern;
		       Canvas.SetPen(dashPen);
               Canvas.DrawPolygon(outlinePoints, 
						Segments[segmentIndex].OutlineCount,
						Canvas.CanvasColors.Millimeter);
		    }
        }
		
		int contourIndex = 0;
		PointF[] contour;
		
		ContourPoint[] upperPoints, lowerPoints;
		int  upperCount, lowerCount;
		PointF[] zonePoints;
		
		while (contourIndex < Segments.Count)
		{
			contour = new PointF[Segments[contourIndex].PointCount];
			for (int n = 0; n < Segments[contourIndex].PointCount; n++)
			{
				
				contour[n].X = (float)Segments[contourIndex].Points[n].X;
                contour[n].Y = (float)-Segments[contourIndex].Points[n].Y;
			}
			Canvas.SetGradient(Color.WhiteSmoke, Color.LightGray, 45.0f);
             Canvas.FillPolygon(	
					contour, 
					Segments[contourIndex].PointCount, 
					Canvas.CanvasColors.Millimeter);
			Analyzer  analyzer;
			double splitLevel;
			analyzer = new Analyzer();
		
			
			// EndX is paired with StrainTop and LowerBound with StrainBottom. The split lies
			// CompressionDepth in from whichever edge has the lower strain.
			if (state.StrainTop <
				state.StrainBottom)
			{
				splitLevel = EndX - state.CompressionDepth;
			}
			else
			{
				splitLevel = LowerBound + state.CompressionDepth;
			}
			
			analyzer.Split(	Segments[contourIndex].Points, 
													Segments[contourIndex].PointCount, 
													splitLevel, 
													out upperPoints, 
													out upperCount, 
													out lowerPoints, 
													out lowerCount
												);
			
			// When StrainTop exceeds StrainBottom, or both are equal and negative, the part below
			// the split is shaded instead.
			if ((state.StrainTop >	state.StrainBottom) ||
				((state.StrainTop < 0.0) && 
				(Math.Abs(state.StrainTop -
				state.StrainBottom) < 0.00001)))
			{
				
				
				upperPoints = lowerPoints;
				upperCount = lowerCount;
			}
			


			// If the split yields no polygon, the whole segment is refilled with the light
			// gradient, so no darker zone shows.
			if (upperCount == 0)
			{
				upperPoints = Segments[contourIndex].Points;
				upperCount = Segments[contourIndex].PointCount;
			}
			else
			{
			    Canvas.	SetGradient(Color.Gray, Color.DarkGray, 45.0f);
			}	
			

			zonePoints = new PointF[upperCount];
			for (int n = 0; n < upperCount; n++)
			{
				zonePoints[n].X = (float)upperPoints[n].X;
				zonePoints[n].Y = (float)-upperPoints[n].Y;
			}
			
			
			Canvas.FillPolygon(
					zonePoints, 
					upperCount, 
					Canvas.CanvasColors.Millimeter);
		    Canvas.SetPen(new Pen(Color.Black, 1));
			Canvas.DrawPolygon(contour, Segments[contourIndex].PointCount,
				Canvas.CanvasColors.Millimeter);
		    contourIndex++;
		}

		Canvas.SetGradient(Color.DarkGray, Color.Black, 45.0f);
		for (int sampleIndex = 0; sampleIndex < Samples.Count; sampleIndex++)
		{
			Canvas.FillCircle(
				Samples[sampleIndex].X,
                -Samples[sampleIndex].Y,
				Samples[sampleIndex].Diameter / 2.0,
				Canvas.CanvasColors.Millimeter);
		}

		// Moments are projected onto the rotated axes. The rotation must be undone before the
		// centre is reset.
		Canvas.SetCenter(CentroidY, -CentroidX2);
		Canvas.Rotate(-state.Angle,
			Canvas.CanvasColors.Millimeter);
		momentX = state.MomentX * WidthFactor +
		state.MomentY * DepthFactor;
		
		momentY = state.MomentY * WidthFactor -
				state.MomentX * DepthFactor;
				
				
		// Labels appear only above 100 and show the value divided by 1,000,000.
		if (Math.Abs(momentX) > 100)
		{
			DrawAxisLabel(0, 0, momentX, 
				string.Format(ResourceText.GetFormat(61824), 
				Math.Abs(momentX/1000000)),
				0);
		}
		if (Math.Abs(momentY) > 100)
		{
			DrawAxisLabel(0, 0, momentY, 
				string.Format(ResourceText.GetFormat(61824),
				Math.Abs(momentY/1000000)), 90);
		}

		Canvas.Rotate(state.Angle,
		Canvas.CanvasColors.Millimeter);
		Canvas.SetCenter(0, 0);
		
		// The vector is drawn only when both components pass the threshold.
		if (Math.Abs(momentX) > 100)
		{
	    if(Math.Abs(momentY) > 100)
		{

		Canvas.SetPen(new Pen(Color.Red, 0.5f));
		Canvas.DrawMarker(
			state.VectorStartX, 
			-state.VectorStartY, 
			2.5,
			Canvas.CanvasColors.Millimeter);
		
		Canvas.DrawMarker(
			state.VectorEndX, 
			-state.VectorEndY, 
			2.5,
			Canvas.CanvasColors.Millimeter);
			
			
			
       Canvas.DrawLine(
			state.VectorStartX, 
			-state.VectorStartY,
			state.VectorEndX, 
			-state.VectorEndY,
			Canvas.CanvasColors.Millimeter);
			
            }
			}
			 
		    // Moves the origin into the right half, where the diagram axis sits at x = 0.
		    OriginX = OriginX + ExtraMargin + MaxX * Scale + (MaxX - MinX) / 2.0 * Scale;
            OriginX = OriginX + (width - MarginLeft - MarginRight - ExtraMargin - 2.0 * (MaxX - MinX) * Scale) / 4.0;
		
		
		Canvas.SetOffset(OriginX, OriginY);
		Canvas.SetPen(new Pen(Color.Black, 0.5f));
		curvature = (state.StrainTop - state.StrainBottom) / (EndX - LowerBound);
		
		// Starts below any absolute value, so the first sample always replaces it.
		maxStress = -9999.0;
		for (int segment = 0; segment < Segments.Count; segment++)
		{
			// The small offsets sample just inside each segment's top and bottom edges.
			double level = Segments[segment].TopLevel - 0.0001;
			double strain = GeometryUtil.Interpolate(EndX, 			
					state.StrainTop, LowerBound,
					state.StrainBottom,
					level);
			double stress;
			
			bool fw = DepthLookup.TryGetStress(
				Segments[segment].Material, 
				strain, 
				out stress);
			maxStress = Math.Max(maxStress,Math.Abs(stress));
			level = Segments[segment].BottomLevel + 0.0001;
			strain = GeometryUtil.Interpolate(EndX, 
					state.StrainTop, LowerBound,
					state.StrainBottom,
					level);
			
			bool gd = DepthLookup.TryGetStress(
				Segments[segment].Material, 
				strain, 
				out stress);
			maxStress = Math.Max(maxStress,Math.Abs(stress));
		}



		if (maxStress > 0.001) 
		{
		Canvas.SetGradient(Color.WhiteSmoke, Color.LightGray, 45.0f);

			// The peak stress is drawn at a quarter of the section width. For example, 20 over a
			// width of 100 gives 0.8 per unit, so the peak is 25 units long.
			double stressScale = maxStress/((MaxX- MinX) / 4.0);

	double step = 1.0;
		// Holds one point per step over the depth, plus the leading axis point and two closing
		// points.
		PointF[] rgel = new PointF[(int)((EndX - LowerBound)/step)+10];
		for (int segment = 0; segment < Segments.Count; segment++)
		{
			int count = 0;
			bool first = true;
			
			double topLevel = -99999.0;
			double bottomLevel=  99999.0;
			int p;
			for (p  = 0;
			p  < Segments[segment].PointCount;
			p++)
			{
				topLevel = Math.Max(topLevel, Segments[segment].Points[p].Y);
				bottomLevel = Math.Min(bottomLevel, Segments[segment].Points[p].Y);
			}
			double level;
			for ( level  = topLevel;
			level  >= bottomLevel;
			level  -= step)
			{
			
				double strain = GeometryUtil.Interpolate(EndX,
					state.StrainTop, LowerBound,
					state.StrainBottom,
					level);

			double stress;
			if ( DepthLookup.TryGetStress(Segments[segment].Material,
					strain, out stress))
			{
				// Starts each diagram on the axis at the top level.
				if (first)
				{
					rgel[count].X = 0;
					rgel[count++].Y = (float)-level;
					first = false;
				}
				rgel[count].X = -(float)(stress/stressScale);
				rgel[count++].Y = (float)-level;
			}
			}
			
			if (count > 0)
			{
				// Closes back to the axis at the last level and then at the first.
				rgel[count].X = rgel[0].X;
				rgel[count].Y = rgel[count-1].Y;
				count++;
				rgel[count].X = rgel[0].X;
				rgel[count++].Y = rgel[0].Y;
				
				
			 Canvas.FillPolygon(
			 rgel,
			 count, 
			 Canvas.CanvasColors.Millimeter);
								
			
			 Canvas.DrawPolygon(	
			 		rgel , 
			 		count, 
			 		Canvas.CanvasColors.Millimeter);
			}
		}
			
		
		}


		Canvas.SetPen(new Pen(Color.Black, 2));
		Canvas.DrawLine(	
				0, 
				-MaxY, 
				0, 
				-MinY,
				Canvas.CanvasColors.Millimeter);

		
		PlaceLabels(state);

	}

}
}
