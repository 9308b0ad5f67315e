using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace ConcreteDesign
{
    /// <summary>
    /// 短层覆盖法裂缝预测指数计算模型
    /// </summary>
    public class PipeSection
    {
        #region 模型参数

        /// <summary>
        /// 工况编号
        /// </summary>
        public string Designation = null;
        /// <summary>
        /// 工况名称
        /// </summary>
        public string Standard = null;
        /// <summary>
        /// 工况描述
        /// </summary>
        public string Finish = null;
        /// <summary>
        /// 路面厚度，cm
        /// </summary>
        public string Remarks = null;
        /// <summary>
        /// 泊松比μ
        /// </summary>
        public string Alias = null;
        /// <summary>
        /// 层1厚度，cm
        /// </summary>
        public double OuterDiameter = 0;
        /// <summary>
        /// 层2厚度，cm
        /// </summary>
        public double WallThickness = 0;
        /// <summary>
        /// 层3厚度，cm
        /// </summary>
        public double Elevation = 0;
        /// <summary>
        /// 变形模量Ei
        /// </summary>
        public double Length = 0;
        /// <summary>
        /// 变形模量E1
        /// </summary>
        public double Flow = 0;
        /// <summary>
        /// 变形模量E2
        /// </summary>
        public double Velocity = 0;
        /// <summary>
        /// 变形模量E3
        /// </summary>
        public double Density = 0;
        /// <summary>
        /// 变形模量E4
        /// </summary>
        public double Viscosity = 0;
        /// <summary>
        /// 变形模量E5
        /// </summary>
        public double Pressure = 0;
        /// <summary>
        /// 变形模量E0
        /// </summary>
        public double Temperature = 0;
        /// <summary>
        /// 厚度表格数据,Excel单元格列从左至右分别为L D S
        /// </summary>
        public int Passes = 0;
        /// <summary>
        /// （1）计算表格，1：CSSCJCED_，2：路面容许疲劳开裂寿命；（4）疲劳开裂预估结果表格，1：CSSJCED_，2：CSSBJCED_
        /// </summary>
        public int Ordinal = 0;
        /// <summary>
        /// 荷载半径
        /// </summary>
        public float Scale = 0;
        /// <summary>
        /// 荷载压力
        /// </summary>
        public float Offset = 0;
        #endregion

        #region 模型实例
        /// <summary>
        /// 基础数据源
        /// </summary>
        private PileChartRenderer chartRenderer = new PileChartRenderer();
        /// <summary>
        /// 工况数据
        /// </summary>
        public List<PipeSection> Sections = new List<PipeSection>();
        /// <summary>
        /// 三类厚度表格数据缓存
        /// </summary>
        public List<List<string>> Tables = new List<List<string>>();
        /// <summary>
        /// 第一类厚度表格数据缓存
        /// </summary>
        public List<string> Header = new List<string>();
        /// <summary>
        /// 第二类厚度表格数据缓存
        /// </summary>
        public List<string> Summary = new List<string>();
        /// <summary>
        /// 第三类厚度表格数据缓存
        /// </summary>
        public List<string> Units = new List<string>();

        /// <summary>
        /// 计算表格数据缓存
        /// </summary>
        public List<string> Ratios = new List<string>();

        /// <summary>
        /// 疲劳开裂预估结果表格缓存
        /// </summary>
        public List<string> Notes = new List<string>();
        #endregion

        #region 自定义默认数据
        /// <summary>
        /// 工况构造
        /// </summary>
        public PipeSection(int index, string nominalSize, string materialGrade, string scheduleCode,
            double innerDiameter, double roughness, double clearance, int stages)
        {
            // Only these eight fields are set. The list fields come from their initialisers and
            // stay empty until Populate is called.
            this.Ordinal = index;
            this.Designation = nominalSize;
            this.Standard = materialGrade;
            this.Finish = scheduleCode;
            this.OuterDiameter = innerDiameter;
            this.WallThickness = roughness;
            this.Elevation = clearance;
            this.Passes = stages;
        }

        /// <summary>
        /// 工况数据模拟
        /// </summary>
        public PipeSection()
        {
            // Each child section uses the parameterised constructor, which never adds sections or
            // calls Populate. This avoids recursion, and the children's lists stay empty.
            Sections.Add(new PipeSection(1, "22-3751-SSS", "22-3751-CTB",
                "22-3751-SSS", 0.7, 0.01, 0.007, 1));
            Sections.Add(new PipeSection(2, "22-3751-SSS", "24-G212-SSS",
                "24-G212-AC-16", 0.70, 0.014, 0.012, 1));
            Sections.Add(new PipeSection(3, "22-3751-SSS", "24-G212-SSS",
                "24-G212-AC-20", 0.70, 0.012, 0.01, 1));
            Sections.Add(new PipeSection(4, "22-3751-SSS", "24-G212-SSS",
                "24-G212-SAC-20", 0.63, 0.009, 0.009, 1));
            Sections.Add(new PipeSection(5, "22-3751-SSS", "5207207-AC-16",
                "5207207-ATB-25", 0.56, 0.006, 0.0045, 2));
            Sections.Add(new PipeSection(6, "22-3751-SSS", "5207207-ATB-25",
                "5207207-ATB-30", 0.35, 0.006, 0.0045, 3));
            Sections.Add(new PipeSection(7, "24-G212-AC-20", "22-3751-CTB",
                "22-3751-SSS", 0.7, 0.01, 0.007, 1));
            Sections.Add(new PipeSection(8, "24-G212-AC-20", "5207210-ATB-25",
                "22-3751-SSS", 0.7, 0.006, 0.007, 1));
            Sections.Add(new PipeSection(9, "24-G212-AC-20", "5207208-ATB-30",
                "22-3751-SSS", 0.7, 0.006, 0.004, 1));
            Sections.Add(new PipeSection(10, "24-G212-AC-20", "5207208-ATB-30",
                "24-G212-SSS", 0.7, 0.014, 0.012, 1));
            Sections.Add(new PipeSection(11, "24-G212-AC-20", "5207208-ATB-30",
                "5207207-ATB-25", 0.56, 0.006, 0.0045, 1));
            Sections.Add(new PipeSection(12, "24-G212-AC-20", "5207208-ATB-30",
                "25-S-C-9-ATB18", 0.63, 0.009, 0.009, 1));
            Sections.Add(new PipeSection(13, "24-G212-AC-20", "5207208-ATB-30",
                "25-S-C-9-ATB18-30-NG2", 0.35, 0.005, 0.005, 3));
            Sections.Add(new PipeSection(14, "25-S-C-9-ATB18", "5207210-ATB-25",
                "25-S-C-9-ATB18-25-U", 0.35, 0.008, 0.008, 2));
            Sections.Add(new PipeSection(15, "25-S-C-9-ATB18", "5207210-ATB-25",
                "25-S-C-9-ATB18-25-U-NG1", 0.35, 0.011, 0.011, 1));
            Sections.Add(new PipeSection(16, "25-S-C-9-ATB18", "25-S-C-9-ATB18-25-U",
                "25-S-C-9-ATB18-30-NG2", 0.35, 0.008, 0.008, 2));
            Sections.Add(new PipeSection(17, "25-S-C-9-ATB18", "25-S-C-9-ATB18-25-U",
                "25-S-C-9-ATB18-30", 0.35, 0.011, 0.011, 1));
            Sections.Add(new PipeSection(18, "25-S-C-9-ATB18", "25-S-C-9-ATB18-25-U",
                "25-S-C-9-ATB18-E", 0.35, 0.008, 0.008, 2));
            Sections.Add(new PipeSection(19, "25-S-C-9-ATB18", "25-S-C-9-ATB18-25-U",
                "25-S-C-9-ATB18-25-U-NG1", 0.35, 0.008, 0.008, 2));
            Sections.Add(new PipeSection(20, "25-S-C-9-ATB18", "25-S-C-9-ATB18-E",
                "25-S-C-9-ATB18-25-U", 0.35, 0.006, 0.006, 2));
            Sections.Add(new PipeSection(21, "25-S-C-9-ATB18-30-NG2", "22-3751-CTB",
                "22-3751-SSS", 0.70, 0.01, 0.007, 1));
            Sections.Add(new PipeSection(22, "25-S-C-9-ATB18-30-NG2", "5207207-ATB-25",
                "22-3751-SSS", 0.70, 0.01, 0.007, 1));

            // 默认数据
            Populate();
        }
        #endregion

        #region 基础属性
        /// <summary>
        /// 更新工况编号
        /// </summary>
        public int Index
        {
            get
            {
                return Ordinal;
            }
            set
            {
                this.Ordinal = value;
            }
        }

        /// <summary>
        /// These properties are aliases that read and write the fields of different names above.
        /// Setting either name changes the same storage, such as NominalSize with Designation, or
        /// Diameter with Length.
        /// </summary>
        public string NominalSize
        {
            get
            {
                return Designation;
            }

            set
            {
                this.Designation = value;
            }
        }
        public string MaterialGrade
        {
            get
            {
                return Standard;
            }

            set
            {
                Standard = value;
            }
        }
        public string ScheduleCode
        {
            get
            {
                return Finish;
            }

            set
            {
                Finish = value;
            }
        }
        public double InnerDiameter
        {
            get
            {
                return OuterDiameter;
            }

            set
            {
                OuterDiameter = value;
            }
        }
        public double Roughness
        {
            get
            {
                return WallThickness;
            }

            set
            {
                WallThickness = value;
            }
        }
        public double Clearance
        {
            get
            {
                return Elevation;
            }

            set
            {
                Elevation = value;
            }
        }
        public int Stages
        {
            get
            {
                return Passes;
            }

            set
            {
                Passes = value;
            }
        }
        public double Diameter
        {
            get
            {
                return Length;
            }

            set
            {
                Length = value;
            }
        }

        /// <summary>
        /// 荷载面积
        /// </summary>
        public double CrossSectionArea
        {
            get
            {
                // Diameter is divided by 1000 before use. For example, 300 gives an area of 0.3² ×
                // π / 4 ≈ 0.0707.
                return Math.Pow(Diameter / 1000, 2) * Math.PI / 4;
            }
        }

        /// <summary>
        /// 荷载周长
        /// </summary>
        public double Circumference
        {
            get
            {
                // This uses the same division by 1000 as the area. For example, 300 gives 0.3 × π
                // ≈ 0.9425.
                return Diameter * Math.PI / 1000;
            }
        }

        #endregion

        #region 基础方法
        public void Populate()
        {
            // Populate appends without clearing first, so a second call duplicates every heading
            // in every list.
            this.Header.Add("材料");
            this.Header.Add("标准名称");
            this.Header.Add("精细底边");
            this.Header.Add("细底边");
            this.Header.Add("中底边");
            this.Header.Add("半粗底边");
            this.Header.Add("粗底边");
            this.Header.Add("国际底边");
            this.Header.Add("全密级配上面层");
            this.Header.Add("全密级配中面层");
            this.Header.Add("全密级配下面层");
            this.Header.Add("粗底面_美工密级配上面层");
            this.Header.Add("粗底面_美工密级配中面层");
            // Tables holds references to the lists, in the order Header, Units, Ratios, Summary.
            // Later changes to those lists show through Tables. Notes is never added to Tables.
            this.Tables.Add(Header);

            this.Units.Add("SSS");
            this.Units.Add("SBC");
            this.Units.Add("CTB");
            this.Units.Add("SLC");
            this.Units.Add("ATB");
            this.Units.Add("SBM");
            this.Units.Add("LST");
            this.Units.Add("ROS");
            this.Units.Add("CSM");
            this.Units.Add("CAM");
            this.Tables.Add(Units);

            this.Ratios.Add("疲劳开裂等级");
            this.Ratios.Add("峰值对应特征值");
            this.Ratios.Add("应力-第1层层底");
            this.Ratios.Add("应力-第2层层底");
            this.Ratios.Add("应力-第3层层底");
            this.Ratios.Add("应力-第4层层底");
            this.Ratios.Add("应力-路面层层底");
            this.Ratios.Add("应变-第1层层底");
            this.Ratios.Add("应变-第2层层底");
            this.Ratios.Add("应变-第3层层底");
            this.Ratios.Add("应变-第4层层底");
            this.Ratios.Add("应变-路面层层底");
            this.Ratios.Add("剪应力-第1层层底");
            this.Ratios.Add("剪应力-第2层层底");
            this.Ratios.Add("CAM");
            this.Tables.Add(Ratios);

            this.Summary.Add("高温开裂等级");
            this.Summary.Add("峰值对应特征值");
            this.Summary.Add("剪应力-第1层层内");
            this.Summary.Add("剪应力-第2层层内");
            this.Summary.Add("剪应力-第3层层内");
            this.Summary.Add("剪应力-第4层层内");
            this.Summary.Add("剪应力-路面层层内");
            this.Summary.Add("拉应力-路表中心");
            this.Tables.Add(Summary);

            this.Notes.Add("结构");
            this.Notes.Add("疲劳开裂-感应后-水平应变底面-CT");
            this.Notes.Add("疲劳开裂-感应后-水平应变底面-L");
            this.Notes.Add("疲劳开裂-感应后-水平应变底面-C");
            this.Notes.Add("疲劳开裂-感应后-水平应变底面-R");
            this.Notes.Add("高温开裂-感应后-最大剪应力-中面-CT");

        }

        /// <summary>
        /// 确定路面层类型及厚度
        /// </summary>
        /// <param name="sizeText"></param>
        public void ParseSize(string sizeText, out string type, out double factor)
        {
            sizeText = sizeText.Trim();
            type = "ATB";
            // Texts containing SMA or ACL skip the size parsing entirely. They return the text
            // minus its first character as the type, with a factor of 1.
            if (sizeText.IndexOf("SMA") != -1 || sizeText.IndexOf("ACL") != -1)
            {
                type = sizeText.Substring(1);
                factor = 1;
                return;
            }
            double length;
            double width;
            double ratio;

            int index = sizeText.IndexOf("-");
            // The text must contain a hyphen at position 1 or later. Otherwise the Substring
            // length is negative and it throws. The character just before the hyphen is left out
            // of the length. A failed parse leaves length at 0.
            bool flag = double.TryParse(sizeText.Substring(0, index - 1), out length);

            // The width is read from at most 6 characters after the hyphen, or fewer if the text
            // ends sooner.
            int endindex = Math.Min(index + 1 + 6, sizeText.Length);
            string s = sizeText.Substring(index + 1, endindex - index - 1);
            double.TryParse(sizeText.Substring(index + 1, endindex - index - 1), out width);

            // The diameter of a circle with the same area as the length × width rectangle. For
            // example, "300A-200" gives sqrt(300 × 200 × 4 / π) ≈ 276.4, returned as text in type.
            type = Math.Pow(length * width * 4 / Math.PI, 0.5).ToString();

            // The ratio is always taken as at least 1, whichever side is longer.
            ratio = length / width > 1 ? length / width : width / length;

            // A square section gives 1. Longer sections fall toward 1 / (1 + sin 0.7) ≈ 0.608. For
            // example, ratio 1.5 gives (1 + 0.6442 / 1.5) / 1.6442 ≈ 0.869.
            factor = (1 + Math.Sin(0.7) / ratio) / (1 + Math.Sin(0.7));
        }


        /// <summary>
        /// 得到沥青路面厚度折合系数值
        /// </summary>
        /// <param name="cbr"></param>
        /// <param name="curveType"></param>
        /// <param name="point"></param>
        public void InterpolateCurve(int cbr, int curveType,
                                        out PointF point)
        {
            List<string> labels;
            List<int> CbrBzgj = new List<int> { 1, 2, 3, 4, 5, 7, 10 };
            List<PointF> pointData = new List<PointF>()
            {
                new PointF(1.39f, 1.39f),
                new PointF(1.32f, 1.32f),
                new PointF(1.30f, 1.30f),
                new PointF(1.28f, 1.03f),
                new PointF(1.28f, 1.03f),
                new PointF(1.27f, 1.01f),
                new PointF(1.25f, 1.00f)
            };
            List<PointF> pointData1 = new List<PointF>()
            {
                new PointF(1.26f, 1.26f),
                new PointF(1.20f, 0.96f),
                new PointF(1.18f, 0.94f),
                new PointF(1.17f, 0.93f),
                new PointF(1.17f, 0.93f),
                new PointF(1.15f, 0.92f),
                new PointF(1.14f, 0.91f)
            };
            List<PointF> pointData2 = new List<PointF>();
            // Assigned up front because an out parameter must be set on every path.
            point = new PointF(0, 0);
            // A curveType of 1 selects the first curve. Any other value selects the second.
            pointData2 = curveType == 1 ? pointData : pointData1;
            int i = 0;
            // Stops at the first breakpoint above cbr. When cbr is 10 or more, the cbr < 10 test
            // ends the loop at once, so i stays 0. The index therefore never passes 6, and the
            // list is never read past its end.
            for (; CbrBzgj[i] <= cbr && cbr < 10; i++) ;
            // i is 0 when cbr is below 1 or at least 10. Both cases take the last point, which is
            // the value for CBR 10.
            if (i == 0)
            {
                point = pointData2[6];
            }
            else
            {
                // Straight-line interpolation between breakpoints i-1 and i. For example, with cbr
                // 6 on curve 1, i stops at 5 (CBR 7), so X = 1.28 + (1.27 - 1.28) / 2 * 1 = 1.275.
                // A cbr that falls exactly on a breakpoint returns that point unchanged.
                point.X = pointData2[i - 1].X +
                                        (pointData2[i].X - pointData2[i - 1].X) / (CbrBzgj[i] - CbrBzgj[i - 1]) * (cbr - CbrBzgj[i - 1]);
                point.Y = pointData2[i - 1].Y +
                                        (pointData2[i].Y - pointData2[i - 1].Y) / (CbrBzgj[i] - CbrBzgj[i - 1]) * (cbr - CbrBzgj[i - 1]);
            }
            labels = new List<string>();
            labels.Add("点");
            labels.Add("图上CBR取值");
            labels.Add("图上CBR取值");
            labels.Add("图上CBR取值");
            labels.Add("新规当量厚度/旧规厚度");
            for (i = 0; i < 7; i++)
            {
                labels[1] += CbrBzgj[i].ToString("0.##") + "点";
                labels[2] += pointData2[i].X.ToString("#0.0#") + "点";
                labels[3] += pointData2[i].Y.ToString("#0.0#") + "点";
            }
            labels[4] = string.Concat(new string[] { labels[4], point.X.ToString("#0.0#"), "点", point.Y.ToString("#0.0#"), "点" });
            labels[0] += "点" + pointData2[3].Y.ToString("#0.0#").Length;
        }

        #endregion
    }
}
