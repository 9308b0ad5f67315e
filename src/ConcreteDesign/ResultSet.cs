using System.Collections.Generic;

namespace ConcreteDesign
{
    /// <summary>
    /// Output of one check; Calculate clears these lists before refilling them.
    /// </summary>
    public class ResultSet
    {
		public List<NamedValue> Warnings = new List<NamedValue>();
		public List<NamedKind> Messages = new List<NamedKind>();
		public List<NamedKind> Notes = new List<NamedKind>();
		public double Ratio;
		/// <summary>Other names the panels and modules use for the unity checks (Warnings).</summary>
		public List<NamedValue> Items => Warnings;
		public List<NamedValue> Checks => Warnings;
		public List<NamedValue> Results => Warnings;
		public List<NamedValue> Factors => Warnings;
		/// <summary>Other names the panels use for the report lines (Messages).</summary>
		public List<NamedKind> ReportLines => Messages;
		public List<NamedKind> ReportItems => Messages;
		public List<NamedKind> Lines => Messages;
		public List<NamedKind> Parameters => Messages;
		public List<NamedKind> Details => Messages;
	}
}
