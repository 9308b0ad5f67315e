using System;
using GalveZo;
using UtlLibrary;

namespace ConcreteDesign
{
	/// <summary>
	/// One part of a built-up section: its profile iprof, its contour cprof, and where it is
	/// placed (y, z, mm) and turned (angle, degrees).
	/// </summary>
	[Serializable]
	public class CIProf
	{
		public IProfile iprof = new IProfile();
		public CProf cprof;
		public double y;
		public double z;
		public double angle;

		public object Clone()
		{
			CIProf copy = (CIProf)MemberwiseClone();
			copy.iprof = (IProfile)iprof.DeepCopy();
			return copy;
		}
	}
}
