using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ConcreteDesign.Tests")]
