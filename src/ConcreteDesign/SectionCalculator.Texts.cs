namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>Exposure classes of EN 1992-1-1 Table 4.1 in the order of Category2.</summary>
        private static readonly string[] ExposureClassCodes = { "X0", "XC1", "XC2", "XC3", "XC4", "XD1", "XD2", "XD3", "XS1", "XS2", "XS3", "XF1", "XF2", "XF3", "XF4", "XA1", "XA2", "XA3" };

        /// <summary>Code of an exposure class ("XC3").</summary>
        public string GetExposureClassText(Category2 category)
        {
            int index = (int)category;
            return index >= 0 && index < ExposureClassCodes.Length ? ExposureClassCodes[index] : category.ToString();
        }

        /// <summary>Line break used inside report texts.</summary>
        public string LineBreak => System.Environment.NewLine;

        /// <summary>Case of EN 1992-1-1 Figure 5.7 the buckling length is taken from: "5.7a", "5.7b" ...</summary>
        public string GetFigureName(Severity figure) => "5.7" + (char)('a' + (int)figure);

        /// <summary>Type of the joint of a precast column.</summary>
        public string GetJointTypeText(Rating type) => type.ToString();

        /// <summary>Kind of the joint of a precast column.</summary>
        public string GetJointKindText(ActionCategory kind) => kind.ToString();

        /// <summary>Separator between the list of exposure classes and the governing class.</summary>
        public string ExposureSeparator => LineBreak;

        /// <summary>Structural class S1 ... S6 (EN 1992-1-1 4.4.1.2).</summary>
        public string GetConstructionClassText(CrackMode structuralClass) => "S" + ((int)structuralClass + 1);

        /// <summary>Kind of surface finish of a face.</summary>
        public string GetFinishText(Support finish) => finish.ToString();

        /// <summary>Clears the report and sets recording (as Init).</summary>
        public void Refresh(bool record) => Init(record);
    }
}
