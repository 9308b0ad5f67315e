using System;

namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>
        /// Returns the stored value for a shape and size category, building the lookup table on the
        /// first call. Sizes 11 to 17 are folded onto Size08, Size09 or Size10 first, because the
        /// table has rows only for Size00 to Size10. A combination with no row returns 0. Every
        /// stored value is at least 10, so 0 can only mean that no row matched. Example: under
        /// Category1, (Solid, Size15) maps to Size08 and returns 25; under Category3 or any other
        /// annex it returns 30.
        /// </summary>
        public Double GetRate(CrackMode shape, Category2 size)
        {
            // The reassignment changes only the local copy of the enum argument. Sizes not listed
            // here, including Size00 to Size10, pass through unchanged and are looked up directly.
            switch (size)
            {
                // Size11 and Size15 share the Size08 row. In every table that row carries the same
                // value as Size05 for the same shape, so these sizes effectively return the Size05
                // figure.
                case Category2.Size11:
                case Category2.Size15:
                    size = Category2.Size08; break;
                // Size12 and Size16 share the Size09 row, which in every table equals Size06 for
                // the same shape.
                case Category2.Size12:
                case Category2.Size16:
                    size = Category2.Size09; break;

                // Size13, Size14 and Size17 share the Size10 row, which in every table equals
                // Size07 for the same shape.
                case Category2.Size13:
                case Category2.Size14:
                case Category2.Size17:
                    size = Category2.Size10; break;
            }

            // The table is filled only while it is empty, so it reflects the value of Duration at
            // the first call. Changing Duration afterwards has no effect on results until
            // TorsionChecks is emptied again. If any entries are already in the list when the
            // first call arrives, nothing is added and lookups see only those entries.
            if (TorsionChecks.Count == 0)
            {

                // Category1 holds the lower set. Compared with the other tables, values from
                // Size02 to Size06, Size08 and Size09 are 5 lower. Size07 and Size10 are 10 lower,
                // because here they equal Size06 instead of rising one more step. For example,
                // Solid at Size07 is 30 here against 40 elsewhere. From Angle onward, Size01 is
                // also 5 lower.
                if (Duration == AnnexCode.Category1)
                {
                    // Each table has 11 rows for each of six shapes, 66 in all. Within a shape,
                    // rows are listed in non-decreasing value order, and at each size the values
                    // do not decrease from Solid through Plate. Size02 and Size03 always share a
                    // value. The pairs Size05/Size08, Size06/Size09 and Size07/Size10 also share
                    // values. Keeping those pairs equal preserves what the remapped sizes return.
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size02, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size03, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size04, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size05, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size08, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size06, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size09, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size07, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size10, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size02, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size03, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size04, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size05, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size08, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size06, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size09, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size07, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size10, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size02, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size03, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size04, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size05, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size08, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size06, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size09, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size07, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size10, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size01, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size02, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size03, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size04, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size05, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size08, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size06, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size09, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size07, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size10, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size00, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size01, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size02, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size03, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size04, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size05, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size08, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size06, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size09, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size07, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size10, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size00, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size01, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size02, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size03, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size04, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size05, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size08, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size06, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size09, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size07, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size10, 55));
                }
                else if (Duration == AnnexCode.Category3)
                {
                    // The Category3 rows and the fallback rows hold identical values, so any annex
                    // other than Category1 and Category3 gets the Category3 figures. The two
                    // blocks only stay alike while an edit to one is repeated in the other.
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size02, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size03, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size04, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size05, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size08, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size06, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size09, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size07, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size10, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size02, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size03, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size04, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size05, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size08, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size06, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size09, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size07, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size10, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size01, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size02, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size03, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size04, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size05, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size08, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size06, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size09, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size07, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size10, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size01, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size02, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size03, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size04, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size05, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size08, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size06, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size09, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size07, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size10, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size00, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size01, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size02, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size03, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size04, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size05, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size08, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size06, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size09, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size07, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size10, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size00, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size01, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size02, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size03, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size04, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size05, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size08, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size06, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size09, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size07, 65));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size10, 65));
                }
                else
                {
                    // Fallback for every other Duration value, including values not named in the
                    // annex enumeration.
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size02, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size03, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size04, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size05, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size08, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size06, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size09, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size07, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Solid, Category2.Size10, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size01, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size02, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size03, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size04, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size05, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size08, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size06, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size09, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size07, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Hollow, Category2.Size10, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size01, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size02, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size03, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size04, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size05, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size08, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size06, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size09, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size07, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Angle, Category2.Size10, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size00, 10));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size01, 25));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size02, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size03, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size04, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size05, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size08, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size06, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size09, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size07, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Channel, Category2.Size10, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size00, 15));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size01, 30));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size02, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size03, 40));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size04, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size05, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size08, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size06, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size09, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size07, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Tee, Category2.Size10, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size00, 20));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size01, 35));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size02, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size03, 45));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size04, 50));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size05, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size08, 55));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size06, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size09, 60));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size07, 65));
                    TorsionChecks.Add(new ElementRecord(CrackMode.Plate, Category2.Size10, 65));
                }
            }
            // Linear scan in insertion order. The first row matching both shape and the remapped
            // size wins, so a duplicated pair returns its earlier value. With 66 rows per table
            // the scan cost is fixed and small.
            for (int i = 0; i < TorsionChecks.Count; i++)
            {
                if (TorsionChecks[i].Shape == shape)
                {
                    if (TorsionChecks[i].Grade == size)
                    {
                        // The stored table value is returned as a Double.
                        return TorsionChecks[i].Mass;
                    }
                }
            }
            // Reached when no row matches. Examples are a CrackMode other than the six stored, or
            // a size outside Size00 to Size17.
            return 0;
        }
    }
}
