using System.Drawing;

namespace ConcreteDesign
{
	/// <summary>
	/// The status and report images. Their pictures are not in the source, so each is a blank
	/// placeholder bitmap of its size.
	/// </summary>
	public static class StatusIcons
	{
		static Bitmap ok, critical, information, throat;

		/// <summary>All checks pass.</summary>
		public static Bitmap bOk { get { return ok ?? (ok = new Bitmap(16, 16)); } }

		/// <summary>A check fails.</summary>
		public static Bitmap bCritical { get { return critical ?? (critical = new Bitmap(16, 16)); } }

		public static Bitmap bInformation { get { return information ?? (information = new Bitmap(16, 16)); } }

		/// <summary>Figure of the stresses on a weld throat, printed beside the weld checks.</summary>
		public static Bitmap stress_on_throat { get { return throat ?? (throat = new Bitmap(200, 200)); } }
	}
}
