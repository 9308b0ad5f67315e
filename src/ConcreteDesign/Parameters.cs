using System.Collections.Generic;

namespace ConcreteDesign
{
    public class ModelConfig
    {
        public string Label;
        public ProfileShape Options;
        public double Factor1;
        public double Factor2;
        public double Factor3;
        public double Factor4;
        public double Factor5;
        public double Factor6;
        public double Factor7;
        public double Factor8;
        public double Factor9;
        public double Factor10;
        public ContourPoint[] Segments;
        public int PrimaryIndex;
        public int SecondaryIndex;

        public double ScaleX;
        public double ScaleY;

        public Arc[] Elements;
        /// <summary>
        /// This class does not keep this count in step with Elements.
        /// </summary>
        public int ElementCount;
        public double Factor11;
        public double Factor12;
        public double Factor13;
        public double Factor14;
        public double Factor15;

        /// <summary>
        /// Both scales start at 1, not 0. Every other field keeps its default of zero or null.
        /// </summary>
        public ModelConfig()
        {
            ScaleX = 1;
            ScaleY = 1;
        }
    }

    public class ElementSet
    {
        public ClassLimit Template;
        public List<Arc> Elements;
        public List<Arc> PendingElements;

        /// <summary>
        /// Both lists start empty rather than null. Template stays null until assigned.
        /// </summary>
        public ElementSet()
        {
            Elements = new List<Arc>();
            PendingElements = new List<Arc>();
        }
    }
}
