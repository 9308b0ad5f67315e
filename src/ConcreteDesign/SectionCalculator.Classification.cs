namespace ConcreteDesign
{
    using System.Collections.Generic;

    public partial class SectionCalculator
    {
        /// <summary>
        /// Classifies Kind in four passes that each only move it forward. Every pass is a separate
        /// if-chain rather than an else branch, so one call can carry a kind through several
        /// passes. Within a chain the first test that holds wins, and all tests are strict, so a
        /// clearance equal to 2 * meanCenter changes nothing.
        /// </summary>
        private void ArrangeLabels(Section section)
        {
            List<LabelItem> lstHorizontal = CollectLayers(section.LeftItems);
            List<LabelItem> lstVertical = CollectLayers(section.RightItems);
            double horizontalDepth = SumLayerDepth(lstHorizontal);
            double verticalDepth = SumLayerDepth(lstVertical);
            double horizontalCenter = 0.0;
            double verticalCenter = 0.0;
            // Alignment 0 puts the horizontal stack against the edge with the vertical stack
            // inside it; any other value swaps them. Example: ClientRight 200, Margin 10, depths
            // 20 and 10, Alignment 0 gives centres 180 and 165, mean 172.5, threshold 345.
            if (section.Alignment == 0)
            {
                horizontalCenter = ((section.ClientRight - section.Margin) - (horizontalDepth / 2.0));
                verticalCenter = (((section.ClientRight - section.Margin) - horizontalDepth) - (verticalDepth / 2.0));
            }
            else
            {
                horizontalCenter = (((section.ClientRight - section.Margin) - verticalDepth) - (horizontalDepth / 2.0));
                verticalCenter = ((section.ClientRight - section.Margin) - (verticalDepth / 2.0));
            }
            double meanCenter = (horizontalCenter + verticalCenter) / 2.0;
            // First pass handles only the starting kinds. A kind not listed in any pass is left as
            // it is.
            if (section.Kind == OutlineKind.Auto)
            {
                if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.EmptyA;
                }
                else if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Corner;
                }
                else if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Edge;
                }
            }
            else if (section.Kind == OutlineKind.Bottom2)
            {
                if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.EmptyA;
                }
                else if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.LeftTop;
                }
                else if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Inner;
                }
            }
            else if (section.Kind == OutlineKind.Outer)
            {
                if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.EmptyB;
                }
                else if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Edge;
                }
                else if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Inner;
                }
            }
            else if (section.Kind == OutlineKind.Down)
            {
                if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.EmptyB;
                }
                else if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Corner;
                }
                else if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.LeftTop;
                }
            }
            // Second pass sees kinds set in the first. Its results skip the third pass but still
            // reach the fourth.
            if (section.Kind == OutlineKind.EmptyA)
            {
                if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomRightOpen;
                }
                else if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.End;
                }
            }
            else if (section.Kind == OutlineKind.EmptyB)
            {
                if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Double;
                }
                else if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomOpen;
                }
            }
            // Third pass takes the Edge, Corner, Inner and LeftTop results of the first pass. Its
            // outputs are the same four kinds the fourth pass tests.
            if (section.Kind == OutlineKind.Edge)
            {
                if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.End;
                }
                else if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Double;
                }
            }
            else if (section.Kind == OutlineKind.Corner)
            {
                if (section.SpaceTop > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomRightOpen;
                }
                else if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Double;
                }
            }
            else if (section.Kind == OutlineKind.Inner)
            {
                if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.End;
                }
                else if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomOpen;
                }
            }
            else if (section.Kind == OutlineKind.LeftTop)
            {
                if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomRightOpen;
                }
                else if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.BottomOpen;
                }
            }
            // Each kind here is promoted to Circular by the one clearance not yet tested on its
            // way through the passes.
            if (section.Kind == OutlineKind.End)
            {
                if (section.LeftExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Circular;
                    return;
                }
            }
            else if (section.Kind == OutlineKind.BottomRightOpen)
            {
                if (section.RightExtent > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Circular;
                    return;
                }
            }
            else if (section.Kind == OutlineKind.BottomOpen)
            {
                if (section.BottomStub > (2.0 * meanCenter))
                {
                    section.Kind = OutlineKind.Circular;
                    return;
                }
            }
            else if ((section.Kind == OutlineKind.Double) && (section.SpaceTop > (2.0 * meanCenter)))
            {
                section.Kind = OutlineKind.Circular;
            }
        }

        /// <summary>
        /// Maps the kind to an anchorage, so calling it before ArrangeLabels gives the anchor for
        /// the unclassified kind. Kinds not listed leave Anchor unchanged.
        /// </summary>
        private void ApplyAnchor(Section section)
        {
            switch (section.Kind)
            {
                case OutlineKind.Circular:
                    section.Anchor = Anchors.Top2;
                    return;

                case OutlineKind.End:
                case OutlineKind.Double:
                case OutlineKind.BottomRightOpen:
                case OutlineKind.BottomOpen:
                    section.Anchor = Anchors.Inside;
                    return;

                case OutlineKind.Edge:
                case OutlineKind.Corner:
                case OutlineKind.LeftTop:
                case OutlineKind.Inner:
                case OutlineKind.Outer:
                // Kinds still at a first-pass value get Outside, because no clearance exceeded the
                // threshold.
                case OutlineKind.Auto:
                case OutlineKind.Down:
                case OutlineKind.Bottom2:
                    section.Anchor = Anchors.Outside;
                    return;

                // EmptyA and EmptyB stay only when no second-pass test held. They share Inside
                // with the finished kinds.
                case OutlineKind.EmptyA:
                case OutlineKind.EmptyB:
                    section.Anchor = Anchors.Inside;
                    return;

                case OutlineKind.EmptyC:
                    section.Anchor = Anchors.Outside;
                    return;
            }
        }
    }
}
