using ConcreteDesign;

using System.Reflection;


[assembly: AssemblyVersion("2.0.*")]

namespace ConcreteDesign
{
    /// <summary>
    /// Pairs a label with a numeric value and the ResultInfo kind that goes with it.
    /// </summary>
    public class NamedValue
    { 
        public string Name;
        public double Value;
        public ResultInfo Kind;

        public NamedValue(string name,double value,ResultInfo kind)
        {
            this.Name = name;
            this.Value = value;
            this.Kind = kind;

        }
    }
    public class NamedKind
    {
        public string Name;
        public ResultInfo Kind;
        /// <summary>
        /// When no kind is given, ResultInfo.Default is used.
        /// </summary>
        public NamedKind(string name)
        {
            this.Name = name;
            this.Kind = ResultInfo.Default;
        }
        public NamedKind(string name,ResultInfo kind)
        {
            this.Name = name;
            this.Kind = kind;

        }
    }
}
