namespace ConcreteDesign {
    public partial class SectionCalculator {
        /// <summary>
        /// Returns the localized title for a support type, or an empty string for any value not
        /// listed.
        /// </summary>
        public string GetTitle(Support support) {
            switch (support) {
                case Support.Fixed:
                    return this.Messages.GetText(1020014);
                case Support.Pinned:
                    return this.Messages.GetText(1020015);
                case Support.Free:
                    return this.Messages.GetText(1020016);
                default: {
                    return "";
                }
            }
        }
        /// <summary>
        /// Returns the localized display name for a category. Values outside Size00 to Size17 give
        /// an empty string, which ParseItemKind maps back to Size00.
        /// </summary>
        public string GetItemName(Category2 category) {
            switch (category) {
                case Category2.Size00:
                    return ResourceText.GetFormat(139461);
                case Category2.Size01:
                    return ResourceText.GetFormat(139466);
                case Category2.Size02:
                    return ResourceText.GetFormat(139473);
                case Category2.Size03:
                    return ResourceText.GetFormat(139480);
                case Category2.Size04:
                    return ResourceText.GetFormat(139487);
                case Category2.Size05:
                    return ResourceText.GetFormat(139494);
                case Category2.Size06:
                    return ResourceText.GetFormat(139501);
                case Category2.Size07:
                    return ResourceText.GetFormat(139508);
                case Category2.Size08:
                    return ResourceText.GetFormat(139515);
                case Category2.Size09:
                    return ResourceText.GetFormat(139522);
                case Category2.Size10:
                    return ResourceText.GetFormat(139529);
                case Category2.Size11:
                    return ResourceText.GetFormat(139536);
                case Category2.Size12:
                    return ResourceText.GetFormat(139543);
                case Category2.Size13:
                    return ResourceText.GetFormat(139550);
                case Category2.Size14:
                    return ResourceText.GetFormat(139557);
                case Category2.Size15:
                    return ResourceText.GetFormat(139564);
                case Category2.Size16:
                    return ResourceText.GetFormat(139571);
                case Category2.Size17:
                    return ResourceText.GetFormat(139578);
                default: {
                    return "";
                }
            }
        }
        /// <summary>
        /// Inverse of GetItemName: the name is compared with the same localized texts, so both
        /// methods must keep the same resource ids per category. Checks run in order and the first
        /// equal text wins.
        /// </summary>
        public Category2 ParseItemKind(string name) {
            if (name == ResourceText.GetFormat(139461)) {
                return Category2.Size00;
            }
            if (name == ResourceText.GetFormat(139466)) {
                return Category2.Size01;
            }
            if (name == ResourceText.GetFormat(139473)) {
                return Category2.Size02;
            }
            if (name == ResourceText.GetFormat(139480)) {
                return Category2.Size03;
            }
            if (name == ResourceText.GetFormat(139487)) {
                return Category2.Size04;
            }
            if (name == ResourceText.GetFormat(139494)) {
                return Category2.Size05;
            }
            if (name == ResourceText.GetFormat(139501)) {
                return Category2.Size06;
            }
            if (name == ResourceText.GetFormat(139508)) {
                return Category2.Size07;
            }
            if (name == ResourceText.GetFormat(139515)) {
                return Category2.Size08;
            }
            if (name == ResourceText.GetFormat(139522)) {
                return Category2.Size09;
            }
            if (name == ResourceText.GetFormat(139529)) {
                return Category2.Size10;
            }
            if (name == ResourceText.GetFormat(139536)) {
                return Category2.Size11;
            }
            if (name == ResourceText.GetFormat(139543)) {
                return Category2.Size12;
            }
            if (name == ResourceText.GetFormat(139550)) {
                return Category2.Size13;
            }
            if (name == ResourceText.GetFormat(139557)) {
                return Category2.Size14;
            }
            if (name == ResourceText.GetFormat(139564)) {
                return Category2.Size15;
            }
            if (name == ResourceText.GetFormat(139571)) {
                return Category2.Size16;
            }
            if (name == ResourceText.GetFormat(139578)) {
                return Category2.Size17;
            }
            // Any name that matches nothing, including null or text from another language, falls
            // back to Size00, so the caller cannot tell a real Size00 from a miss.
            return Category2.Size00;
        }
        /// <summary>
        /// Some categories share a description id: Size02 and Size06, Size03 and Size05, Size04 and
        /// Size07. Changing one of these ids changes the text for only one of the pair.
        /// </summary>
        public string GetItemDescription(Category2 category) {
            switch (category) {
                case Category2.Size00:
                    return ResourceText.GetFormat(139585);
                case Category2.Size01:
                    return ResourceText.GetFormat(139947);
                case Category2.Size02:
                    return ResourceText.GetFormat(139990);
                case Category2.Size03:
                    return ResourceText.GetFormat(140025);
                case Category2.Size04:
                    return ResourceText.GetFormat(140062);
                case Category2.Size05:
                    return ResourceText.GetFormat(140025);
                case Category2.Size06:
                    return ResourceText.GetFormat(139990);
                case Category2.Size07:
                    return ResourceText.GetFormat(140062);
                case Category2.Size08:
                    return ResourceText.GetFormat(140107);
                case Category2.Size09:
                    return ResourceText.GetFormat(140261);
                case Category2.Size10:
                    return ResourceText.GetFormat(140308);
                case Category2.Size11:
                    return ResourceText.GetFormat(140367);
                case Category2.Size12:
                    return ResourceText.GetFormat(140472);
                case Category2.Size13:
                    return ResourceText.GetFormat(140571);
                case Category2.Size14:
                    return ResourceText.GetFormat(140648);
                case Category2.Size15:
                    return ResourceText.GetFormat(140743);
                case Category2.Size16:
                    return ResourceText.GetFormat(140862);
                case Category2.Size17:
                    return ResourceText.GetFormat(140965);
                default: {
                    return "";
                }
            }
        }
        /// <summary>
        /// Scales baseValue by quadrant, then adds a flat 5 when size exceeds 32. With baseValue
        /// 10: Second gives 15, Fourth gives 25, any other quadrant keeps 10. With size 40, Fourth
        /// gives 30.
        /// </summary>
        public double ComputeWeightedValue(Mark mark, double baseValue, Quadrant quadrant, double size) {
            var sng = baseValue;
            switch (quadrant) {
                case Quadrant.Second:
                    sng = 1.5 * baseValue;
                    break;
                case Quadrant.Fourth:
                    sng = 2.5 * baseValue;
                    break;
                default: {
                }
                    break;
            }
            // The limit is strict, so size 32 itself gets no increase.
            if (size > 32) {
                // Added after the quadrant factor, so the 5 is never scaled.
                sng = sng + 5;
            }

            return sng;
        }
    }
}
