using DevExpress.XtraEditors;

namespace ConcreteDesign
{
    public partial class ConnectionEditor : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The members map to 0 and 1, so reordering them changes any value stored as a number.
        /// </summary>
        public enum RenderMode : int
        {
            Ascending,
            Descending
        }
    }
}
