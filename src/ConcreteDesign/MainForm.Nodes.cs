using System;
using System.Drawing;
using System.Linq;

namespace ConcreteDesign {
	/// <summary>
	/// Представляет окно диалога для отображения расчетной схемы рамы
	/// </summary>
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm {
		/// <summary>
		/// Режим показа диалога
		/// </summary>
		public DrawMode Mode;
		/// <summary>
		/// Экземпляр класса для графического отображения расчетной схемы
		/// </summary>
		public ChartPainter Canvas;
		/// <summary>
		/// Коэффициент масштабирования графики
		/// </summary>
		public double Scale;
		/// <summary>
		/// Отступ по оси X
		/// </summary>
		public double OriginX;
		/// <summary>
		/// Отступ по оси Y
		/// </summary>
		public double OriginY;
		/// <summary>
		/// Координата X мыши относительно рабочей области
		/// </summary>
		public int MouseX;
		/// <summary>
		/// Координата Y мыши относительно рабочей области
		/// </summary>
		public int MouseY;
		/// <summary>
		/// Надпись, над которой находится курсор мыши
		/// </summary>
		public DragHandle HoveredLabel;
		/// <summary>
		/// Объект фрейма для графического отображения
		/// </summary>
		public GalveZo.IFrame2d Frame;
		/// <summary>
		/// Для отображения текста
		/// </summary>
		private System.Drawing.Graphics graphics;
		private float labelOffset;
		private float pinLength;
		private float gapSize;
		/// <summary>
		/// Рисует узловое закрепление
		/// </summary>
		/// <param name="nodeIndex">Индекс узла</param>		
		private void DrawNode(int nodeIndex) {	
			double x1 = this.Frame.INodes[nodeIndex].m_x;
			double z1 = this.Frame.INodes[nodeIndex].m_z;
			string kx = this.Frame.INodes[nodeIndex].m_xres;
			string kz = this.Frame.INodes[nodeIndex].m_zres;
			string kr = this.Frame.INodes[nodeIndex].m_rres;
			double angle = this.Frame.INodes[nodeIndex].m_angle;
			double d;
			// pinLength is divided by Scale to get drawing units, so the support keeps one size at
			// any zoom. With pinLength 12 and Scale 4, d is 3.
			d = (float)(this.pinLength / this.Scale);

			// Null or empty codes are treated as code 3571, so a missing restraint falls into the
			// same branches as that code.
			if(kx == null || kx.Length == 0) { kx = StringTable.GetFormat(3571); };
			if(kz == null || kz.Length == 0) { kz = StringTable.GetFormat(3571); };
			if(kr == null || kr.Length == 0) { kr = StringTable.GetFormat(3571); };

			//Перенос системы координат в точку рисования закрепления
			this.Canvas.Translate(x1, -z1);
			// Rotation is reset first because the node angle is applied only above 0.001. Without
			// this, a nearly unrotated node would inherit the previous node's rotation.
			this.Canvas.Rotate(0, ChartPainter.DrawMode.Absolute);

			if(Math.Abs(angle) > 0.001) {
				//Поворот системы координат на угол angle
				this.Canvas.Rotate(-angle, ChartPainter.DrawMode.Absolute);
			}

			// The angle is saved after the node rotation but before the type-specific ±90 turns
			// below. The X and Z springs return to it so those turns do not tilt them.
			double SavedAngle = this.Canvas.RotationAngle;

			Pen SavedPen = this.Canvas.Pen2;
			Color color = Color.DarkBlue;
			this.Canvas.SetPen(new Pen(color, 1));

			//Тип закрепления по умолчанию
			Phase type = Phase.Slot7;
			if((kx == StringTable.GetFormat(3441) || kx == StringTable.GetFormat(3447) || kx == StringTable.GetFormat(3450)) && (kz == StringTable.GetFormat(3441) || kz == StringTable.GetFormat(3447) || kz == StringTable.GetFormat(3450)) && (kr == StringTable.GetFormat(3571) || kr == StringTable.GetFormat(3444))) {
				type = Phase.Slot0;
			} else if((kx == StringTable.GetFormat(3571) || kx == StringTable.GetFormat(3444)) && (kz == StringTable.GetFormat(3441) || kz == StringTable.GetFormat(3447) || kz == StringTable.GetFormat(3450)) && (kr == StringTable.GetFormat(3571) || kr == StringTable.GetFormat(3444))) {
				type = Phase.Slot1;
			} else if((kx == StringTable.GetFormat(3441) || kx == StringTable.GetFormat(3447) || kx == StringTable.GetFormat(3450)) && (kz == StringTable.GetFormat(3571) || kz == StringTable.GetFormat(3444)) && (kr == StringTable.GetFormat(3571) || kr == StringTable.GetFormat(3444))) {
				// The start value only works while every node X is above -999999.
				double MaximalNodeCoordX = -999999;
				int i123 = 0;
				while (i123 < this.Frame.INodes.Count) {
					MaximalNodeCoordX = Math.Max(MaximalNodeCoordX, this.Frame.INodes[i123].m_x);
					i123++;
				}
				// Only the unrotated node with the largest X among all nodes is turned -90; every
				// other node of this type is turned +90. The exact comparison holds because the
				// maximum is copied from the same field.
				if(x1 == MaximalNodeCoordX && Math.Abs(angle) < 0.001) {
					this.Canvas.Rotate(-90, ChartPainter.DrawMode.Millimeter);
				}
				else{
					this.Canvas.Rotate(90, ChartPainter.DrawMode.Millimeter);
				}
				type = Phase.Slot2;
			} else if((kx == StringTable.GetFormat(3571) || kx == StringTable.GetFormat(3441) || kx == StringTable.GetFormat(3444) || kx == StringTable.GetFormat(3447) || kx == StringTable.GetFormat(3450)) && (kz == StringTable.GetFormat(3571) || kz == StringTable.GetFormat(3441) || kz == StringTable.GetFormat(3444) || kz == StringTable.GetFormat(3447) || kz == StringTable.GetFormat(3450)) && (kr == StringTable.GetFormat(3441) || kr == StringTable.GetFormat(3447) || kr == StringTable.GetFormat(3450))) {
				type = Phase.Slot3;
			}
			
			//Рисуем закрепление в зависимости от типа
			if(type == Phase.Slot0 || type == Phase.Slot1 || type == Phase.Slot2) {
				PointF[] pml = new PointF[4];
				pml[0].X = 0;
				pml[0].Y = 0;
				pml[1].X = (float)(d / 2);
				pml[1].Y = (float)d;
				pml[2].X = (float)(-d / 2);
				pml[2].Y = (float)d;
				pml[3].X = 0;
				pml[3].Y = 0;

				this.Canvas.SetHatch(Color.White, color, 45);

				this.Canvas.FillPolygon(pml, 4, ChartPainter.DrawMode.Millimeter);
				this.Canvas.DrawPolygon(pml, 4, ChartPainter.DrawMode.Millimeter);
				this.Canvas.SetPen(new Pen(color, 2));
				
				this.Canvas.DrawLine(-d, d, d, d, ChartPainter.DrawMode.Millimeter);

				if(type == Phase.Slot1 || type == Phase.Slot2) {
					double Step = this.gapSize / this.Scale;
					this.Canvas.DrawLine(-d, d + 2 * Step + 2 / this.Scale, d, d + 2 * Step + 2 / this.Scale, ChartPainter.DrawMode.Millimeter);
					this.Canvas.SetPen(new Pen(color, 0));
					this.Canvas.DrawRoller(-d / 2, d + Step + (1 / this.Scale), Step, ChartPainter.DrawMode.Millimeter);
					this.Canvas.DrawRoller(d / 2, d + Step + (1 / this.Scale), Step, ChartPainter.DrawMode.Millimeter);
				}
			}
			else if(type == Phase.Slot3) {
				this.Canvas.SetHatch(Color.White, color, 45);
				this.Canvas.FillCircle(0,0,d, ChartPainter.DrawMode.Millimeter);
                this.Canvas.DrawCircle(0, 0, d, ChartPainter.DrawMode.Millimeter);
                if (kx == StringTable.GetFormat(3571) || kz == StringTable.GetFormat(3571)) {
					// For code 3441 in X the roller group is turned 90 and turned back below, so
					// the later drawing keeps the node orientation.
					if (kx == StringTable.GetFormat(3441)) {
						this.Canvas.Rotate(90, ChartPainter.DrawMode.Millimeter);
					}
					double Step = this.gapSize / this.Scale;
					this.Canvas.SetPen(new Pen(color, 2));
					this.Canvas.DrawLine(-d, d / 2, d, d / 2, ChartPainter.DrawMode.Millimeter);
					this.Canvas.DrawLine(-d, d / 2 + 2 * Step + 2 / this.Scale, d, d / 2 + 2 * Step + 2 / this.Scale, ChartPainter.DrawMode.Millimeter);
					this.Canvas.SetPen(new Pen(color, 0));
					this.Canvas.DrawRoller(-d / 2, d / 2 + Step + (1 / this.Scale), Step, ChartPainter.DrawMode.Millimeter);
					this.Canvas.DrawRoller(d / 2, d / 2 + Step + (1 / this.Scale), Step, ChartPainter.DrawMode.Millimeter);
					if (kx == StringTable.GetFormat(3441)) {
						this.Canvas.Rotate(-90, ChartPainter.DrawMode.Millimeter);
					}
				}
			}

			if(kr == StringTable.GetFormat(3444)) {
				//Поворотная связь
				int startAngle = 180;
				int finishAngle = 360 + 360;
				int step = 20;
				int count = (finishAngle - startAngle) / step;
				int index = 0;
				double r = ((float)(this.pinLength / 3) / this.Scale);
				
				double k = 2 * r; 
				double rr = r;
				// The radius grows by r / 27 per point, so the spiral widens from r to about 2r.
				double dr = (k - r) / count;

				// count is (720 − 180) / 20 = 27. The two fixed points plus 29 loop angles from
				// 180 to 740 fill 31 of the 32 entries.
				PointF[] pml = new PointF[count + 5];
				pml[index].X = 0;
				pml[index].Y = 0;
				index++;
				pml[index].X = 0;
				pml[index].Y = (float)rr;
				index++;
                for (int i = startAngle; i <= finishAngle+step; i += step) {
					pml[index].X = (float)(Math.Sin(i * Math.PI / 180) * rr);
					pml[index].Y = (float)(Math.Cos(i * Math.PI / 180) * rr);
					index++;
					rr += dr;
				}

				this.Canvas.SetPen(new Pen(color, 2));
				this.Canvas.DrawPolyline(pml, index-1, ChartPainter.DrawMode.Millimeter);

			}
			if(kx == StringTable.GetFormat(3444)) {
				//Связь по X
				this.Canvas.Rotate(SavedAngle, ChartPainter.DrawMode.Absolute);
				PointF[] pml = new PointF[7];
				this.Canvas.SetPen(new Pen(color, 2));
				double l = 1.5 * (this.pinLength / 2) / this.Scale;
				pml[0].X = 0;
				pml[0].Y = 0;
				pml[1].X = (float)-l;
				pml[1].Y = 0;
				pml[2].X = (float)(-l - d * 1 / 8);
				pml[2].Y = (float)(-d / 2);
				pml[3].X = (float)(-l - d * 3 / 8);
				pml[3].Y = (float)(d / 2);
				pml[4].X = (float)(-l - d * 5 / 8);
				pml[4].Y = (float)(-d / 2);
				pml[5].X = (float)(-l - d * 7 / 8);
				pml[5].Y = (float)(d / 2);
				pml[6].X = (float)(-l - d * 8 / 8); ;
				pml[6].Y = 0;
				this.Canvas.DrawPolyline(pml, 7, ChartPainter.DrawMode.Millimeter);
			}
			if(kz == StringTable.GetFormat(3444)) {
				//Связь по Z
				this.Canvas.Rotate(SavedAngle, ChartPainter.DrawMode.Absolute);
				// The Z spring is the X spring shape turned -90 from the saved node angle.
				this.Canvas.Rotate(-90, ChartPainter.DrawMode.Millimeter);
				PointF[] pml = new PointF[7];
				this.Canvas.SetPen(new Pen(color, 2));
				double l = 1.5 * (this.pinLength / 2) / this.Scale;
				pml[0].X = 0;
				pml[0].Y = 0;
				pml[1].X = (float)-l;
				pml[1].Y = 0;
				pml[2].X = (float)(-l - d * 1 / 8);
				pml[2].Y = (float)(-d / 2);
				pml[3].X = (float)(-l - d * 3 / 8);
				pml[3].Y = (float)(d / 2);
				pml[4].X = (float)(-l - d * 5 / 8);
				pml[4].Y = (float)(-d / 2);
				pml[5].X = (float)(-l - d * 7 / 8);
				pml[5].Y = (float)(d / 2); ;
				pml[6].X = (float)(-l - d * 8 / 8);
				pml[6].Y = 0;
				this.Canvas.DrawPolyline(pml, 7, ChartPainter.DrawMode.Millimeter);
			}

			//Восстановливаем сохраненное перо
			this.Canvas.SetPen(SavedPen);
		}

		#region Отображение размерной линии
		/// <summary>
		/// Рисует размерную линию между двумя точками с надписью длины
		/// </summary>
		/// <param name="x1">Координата X первого конца</param>
		/// <param name="z1">Координата Z первого конца</param>
		/// <param name="x2">Координата X второго конца</param>
		/// <param name="z2">Координата Z второго конца</param>
		/// <param name="label">Идентификатор надписи</param>
		/// <param name="alignment">Тип выравнивания длины элемента</param>
		private void DrawDimension(double x1, double z1, double x2, double z2, DragHandle label, ConcreteDesign.ArrowKind alignment) {			
			double dx = x2 - x1;
			double dz = z2 - z1;
			double L = Math.Sqrt(dz * dz + dx * dx);
			double Angle;
			bool bHorozontalAlignment = true;
			Pen p;
            PointF p1, p2, p3; p1 = new PointF(); p2 = new PointF(); p3 = new PointF();
            string s = "";

            s += string.Format(StringTable.GetFormat(186334), L);
            Font TextFont = new Font(StringTable.GetFormat(62045), 8.0f, FontStyle.Regular);
            Font TextFontSelected = new Font(StringTable.GetFormat(62045), 9.0f, FontStyle.Bold);
            StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			SizeF TextSize = this.graphics.MeasureString(s, TextFont);
			// twf and twl are the label widths left and right of p3 for the hover test. They must
			// change together with sf.Alignment.
			float twf = TextSize.Width / 2;
			float twl = TextSize.Width / 2;
			p1.X = (float)(this.OriginX + x1 * this.Scale);
			// Screen Y grows downward, so model Z is subtracted from OriginY.
			p1.Y = (float)(this.OriginY - z1 * this.Scale);

			p2.X = (float)(this.OriginX + x2 * this.Scale);
			p2.Y = (float)(this.OriginY - z2 * this.Scale);
			// Asin gives only -90..90; for dx < 0 the angle is mirrored. With dx = -3 and dz = 4
			// it gives 180 − 53.13 = 126.87.
			Angle = Math.Asin(dz / L) * 180 / Math.PI;
			if(dx < 0) {
				Angle = 180 - Angle;
			}

			// A label wider than a horizontal span, or taller than a vertical span, is moved
			// outside the line.
			if(TextSize.Width > Math.Abs(dx) * this.Scale && dz == 0) {
				bHorozontalAlignment = false;
			}
			if(TextSize.Height > Math.Abs(dz) * this.Scale && dx == 0) {
				bHorozontalAlignment = false;
			}

			//Выровнено ли по вертикали?
			if(Math.Abs(dz) < 0.01) {
				if(bHorozontalAlignment) {
					//Центр между концами
					p3.X = (float)(this.OriginX + ((x1 + x2) / 2 * this.Scale));
					p3.Y = (float)(this.OriginY - z1 * this.Scale);
				} else {
					// The label is put beyond the x2 end by twice labelOffset. With Right2 it is
					// right-aligned and moved left by its full width.
					p3.X = (float)(this.OriginX + x2 * this.Scale + 2 * this.labelOffset);
					p3.Y = (float)(this.OriginY - z1 * this.Scale);
					if(alignment == ConcreteDesign.ArrowKind.Right2) {
						sf.Alignment = StringAlignment.Far;
						twf = TextSize.Width;
						twl = 0;
						p3.X -= twf;
					} else {
						sf.Alignment = StringAlignment.Near;
						twf = 0;
						twl = TextSize.Width;
					}
				}
				p3.Y -= TextFont.Height;
			} else {//Горизонтальное выравнивание текста размера
                p3.X = (float)(this.OriginX + ((x1 + x2) / 2 * this.Scale));
				p3.Y = (float)(this.OriginY - (z1 + z2) / 2 * this.Scale);
				// Left of X = 0 the label extends to the left of its anchor unless Left2 is asked
				// for.
				if(x1 < 0 && alignment != ConcreteDesign.ArrowKind.Left2) {
					sf.Alignment = StringAlignment.Far;
					twf = TextSize.Width;
					twl = 0;
				} else {
					sf.Alignment = StringAlignment.Near;
					twf = 0;
					twl = TextSize.Width;
				}				
				if(!bHorozontalAlignment) {
					// A label that does not fit is placed above the higher end.
					p3.Y = (float)(this.OriginY - Math.Max(z1, z2) * this.Scale - 2 * this.labelOffset);
				}
				p3.Y -= TextFont.Height / 2;
			}

			if(this.Mode == DrawMode.Active) {
				//Курсор мыши над надписями
				if(this.MouseX > p3.X - twf && this.MouseX < p3.X + twl && this.MouseY > p3.Y
				&& this.MouseY < p3.Y + TextSize.Height && label != DragHandle.None) {
					p = new Pen(Brushes.Black, 0);
					this.graphics.DrawString(s, TextFontSelected, Brushes.Black, p3, sf);
					// HoveredLabel is only set here, never cleared.
					this.HoveredLabel = label;
				} else {
					p = new Pen(Brushes.Gray, 0);
					this.graphics.DrawString(s, TextFont, Brushes.Gray, p3, sf);
				}
			} else {
				p = new Pen(Brushes.Black, 0);
				this.graphics.DrawString(s, TextFont, Brushes.Black, p3, sf);
			}
            this.DrawMarker(p, this.OriginX + x1 * this.Scale,
                                                        this.OriginY - z1 * this.Scale, Angle);
            this.graphics.DrawLine(p, p1, p2);
            this.DrawMarker(p, this.OriginX + x2 * this.Scale,
                                                        this.OriginY - z2 * this.Scale, Angle);
        }
		#endregion

	}
}
