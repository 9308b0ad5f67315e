using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Imaging;
namespace ConcreteDesign
{
    public partial class SectionCalculator
    {
        /// <summary>
        /// Returns the Mass of the first ShearChecks row whose Shape equals crackMode and whose
        /// Grade equals category after merging. If nothing matches it returns 0.0. None of the rows
        /// added here holds zero, so 0.0 only ever means "no row" when the list was filled by this
        /// method. For example, with Duration 0, Plate and Size15 become Plate and Size08, which
        /// gives 45.
        /// </summary>
        public double FindAmount(CrackMode crackMode, Category2 category)
        { 
            // Grades 11 to 17 have no rows of their own, so they are folded onto 08, 09 or 10
            // before the lookup. Without this step they would fall through to 0.0. Any grade not
            // named in this switch passes through unchanged and needs its own row.
            switch(category)
            {
                // Size11 and Size15 read the Size08 rows.
                case Category2.Size11:
                case Category2.Size15:
                    category=Category2.Size08;
                    break;
                // Size12 and Size16 read the Size09 rows.
                case Category2.Size12:
                case Category2.Size16:
                    category=Category2.Size09;
                    break;
                // Size13, Size14 and Size17 read the Size10 rows. For example, Tee with Size14
                // gives 45 under Duration 0 and 50 under the other branches.
                case Category2.Size13:
                case Category2.Size14:
                case Category2.Size17:
                    category=Category2.Size10;
                    break;
            }
            // The table is built only while ShearChecks is empty, so which branch fills it depends
            // on Duration at the first call that finds the list empty. A later change to Duration
            // does not switch tables here unless the list is emptied first. Any row added to the
            // list beforehand also stops this fill from running.
            if(ShearChecks.Count==0)
            {
                // This is the general table for Duration 0. It differs from the other two branches
                // only in the Size07 and Size10 rows, which are 5 lower for every shape. For
                // example, Solid Size07 is 25 here and 30 there.
                if(Duration==0)
                {
                    // Every branch adds eleven rows per shape, for grades 00 to 10, giving 66 rows
                    // in all. Grades 11 to 17 never appear because the switch above has already
                    // folded them onto these.
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size02,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size03,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size04,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size05,20));
                    // Within each shape the amounts never decrease in the order listed, which is
                    // why Size08 sits between Size05 and Size06 and Size09 between Size06 and
                    // Size07. The lookup below does not rely on this order, only on each shape and
                    // grade pair appearing once.
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size08,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size06,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size09,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size07,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size10,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size02,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size03,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size04,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size05,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size08,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size06,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size09,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size07,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size10,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size02,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size03,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size04,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size05,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size08,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size06,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size09,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size07,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size10,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size01,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size02,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size03,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size04,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size05,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size08,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size06,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size09,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size07,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size10,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size00,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size01,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size02,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size03,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size04,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size05,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size08,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size06,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size09,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size07,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size10,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size00,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size01,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size02,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size03,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size04,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size05,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size08,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size06,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size09,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size07,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size10,50));
                }
                else if(Duration==AnnexCode.Category3)
                {
                    // This table is used when Duration equals AnnexCode.Category3. Compared with
                    // the Duration 0 table, Size07 and Size10 are 5 higher for every shape. For
                    // example, Hollow Size07 is 35 here instead of 30, and Plate Size10 is 55
                    // instead of 50.
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size02,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size03,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size04,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size05,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size08,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size06,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size09,25));
                    // From here on, each shape's Size07 and Size10 rows carry the raised value.
                    // All other grades keep the same amounts as the Duration 0 table.
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size07,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size10,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size02,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size03,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size04,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size05,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size08,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size06,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size09,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size07,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size10,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size02,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size03,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size04,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size05,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size08,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size06,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size09,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size07,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size10,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size01,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size02,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size03,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size04,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size05,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size08,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size06,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size09,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size07,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size10,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size00,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size01,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size02,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size03,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size04,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size05,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size08,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size06,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size09,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size07,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size10,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size00,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size01,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size02,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size03,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size04,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size05,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size08,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size06,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size09,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size07,55));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size10,55));
                }
                else
                {
                    // Every Duration other than 0 and AnnexCode.Category3 takes this branch. Its
                    // rows match the Category3 branch value for value, so an edit made to only one
                    // of the two makes those Duration values return different amounts.
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size02,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size03,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size04,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size05,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size08,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size06,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size09,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size07,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Solid,Category2.Size10,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size02,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size03,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size04,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size05,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size08,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size06,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size09,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size07,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Hollow,Category2.Size10,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size01,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size02,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size03,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size04,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size05,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size08,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size06,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size09,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size07,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Angle,Category2.Size10,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size00,10));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size01,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size02,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size03,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size04,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size05,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size08,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size06,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size09,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size07,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Channel,Category2.Size10,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size00,15));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size01,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size02,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size03,30));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size04,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size05,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size08,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size06,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size09,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size07,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Tee,Category2.Size10,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size00,20));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size01,25));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size02,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size03,35));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size04,40));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size05,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size08,45));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size06,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size09,50));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size07,55));
                    ShearChecks.Add(new ElementRecord(CrackMode.Plate,Category2.Size10,55));
                }
            }
            // This is a linear scan in insertion order, so if a shape and grade pair were ever
            // present twice, the earlier row wins.
            int index=0;
            while(index<ShearChecks.Count)
            {
                // Shape and Grade must both match. A crackMode other than the six shapes added
                // above finds no row, whatever the grade.
                if(ShearChecks[index].Shape==crackMode)
                {
                    if(ShearChecks[index].Grade==category)
                    {
                        // The amount is returned exactly as it was stored; nothing is scaled or
                        // rounded on the way out.
                        return ShearChecks[index].Mass;
                    }
                }
                index++;
            }
            // Once the fill above has run, the list holds 66 rows, so this line is reached only
            // when no row matches both keys. Callers that need a nonzero amount must check for 0.0
            // themselves.
            return 0.0;
        }
    }
}
