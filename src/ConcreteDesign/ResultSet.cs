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
	}
}
