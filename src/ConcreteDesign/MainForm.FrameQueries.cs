using System;
using System.Text;
using Newtonsoft.Json;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace ConcreteDesign
{
	public partial class MainForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		private bool IsBetweenNodes(int node1, int node2, int node, out double cantSpan)
		{
			double x1 = Frame.INodes[node1].m_x;
			double z1 = Frame.INodes[node1].m_z;
			double x2 = Frame.INodes[node2].m_x;
			double z2 = Frame.INodes[node2].m_z;
			double x3 = Frame.INodes[node].m_x;
			double z3 = Frame.INodes[node].m_z;

			double d12 = Math.Sqrt(Math.Pow(x1 - x2, 2) + Math.Pow(z1 - z2, 2));
			double d13 = Math.Sqrt(Math.Pow(x1 - x3, 2) + Math.Pow(z1 - z3, 2));
			double d23 = Math.Sqrt(Math.Pow(x2 - x3, 2) + Math.Pow(z2 - z3, 2));
			
			cantSpan = 0;

			// The node lies on the segment when d13 + d23 equals d12 within 0.1 coordinate units.
			// Example: ends (0,0) and (10,0) with node (4,0) give 10-4-6 = 0, so cantSpan = 4.
			// Node (4,3) gives 10-5-6.71 = -1.71, so it is rejected.
			if(Math.Abs(d12-d13-d23)<0.1)
			{
				cantSpan = d13;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Linear search that returns the first match, or -1.
		/// </summary>
		public int FindNodeIndex(int nr)
		{
			for (int i = 0; i < Frame.INodes.Count; i++)
				if (nr == Frame.INodes[i].m_nr)
					return i;

			return -1;
		}

		public int FindCaseIndex(int nr)
		{
			for (int i = 0; i < Frame.ICase.Count; i++)
				if (nr == Frame.ICase[i].m_nr)
					return i;

			return -1;
		}

		public int FindBeamIndex(int nr)
		{
			for (int i = 0; i < Frame.IBeam.Count; i++)
				if (nr == Frame.IBeam[i].m_nr)
					return i;

			return -1;
		}

		public int FindProfileIndex(int nr)
		{
			for (int i = 0; i < Frame.IProfile.Count; i++)
				if (nr == Frame.IProfile[i].m_nr)
					return i;

			return -1;
		}

		private bool HasRestraint(int nr)
		{
			// An unknown node number gives -1, which is used without a check.
			int ii = FindNodeIndex(nr);

			// False only when all three restraints are null or "--".
			if (Frame.INodes[ii].m_xres == null || Frame.INodes[ii].m_xres == "--")
			{
				if (Frame.INodes[ii].m_zres == null || Frame.INodes[ii].m_zres == "--")
				{
					if (Frame.INodes[ii].m_rres == null || Frame.INodes[ii].m_rres == "--")
					{
						return false;
					}
				}
			}

			return true;
		}

		private bool IsNodeConnected(int nr)
		{
			for (int i = 0; i < Frame.IBeam.Count; i++)
			{
				GalveZo.IBeam ibeam = Frame.IBeam[i];

				if (ibeam.m_from == nr || ibeam.m_to == nr)
					return true;
			}

			return false;
		}

		public int FindReinforcementIndex(int reinfid)  // return index in frame reinf long list
		{
			for (int i = 0; i < Frame.IReinforcementLong.Count; i++)
				if (reinfid == Frame.IReinforcementLong[i].m_id)
					return i;

			return -1;
		}

		private bool IsBeamChainNode(int nr)
		{
			bool bStart = false;
			bool bEnd = false;
			int nNr = 0;

			for (int i = 0; i < Frame.IBeam.Count; i++)
			{
				GalveZo.IBeam ibeam = Frame.IBeam[i];

				if (ibeam.m_to == nr)
				{
					nNr++;

					if (ibeam.m_type == 2 || ibeam.m_type == 3 || ibeam.m_type == 12 || ibeam.m_type == 22)
						bEnd = true;
				}
				else if (ibeam.m_from == nr)
				{
					nNr++;

					if (ibeam.m_type == -2 || ibeam.m_type == 3 || ibeam.m_type == -12 || ibeam.m_type == -22)
						bStart = true;
				}

			}



			// Exactly two beams must touch the node, one ending there with an end type and one
			// starting there with a start type. Type 3 qualifies at either end.
			if (bStart && bEnd && nNr == 2)
				return true;

			return false;
		}

		/// <summary>
		/// Expects exactly two beams on nr, with the one ending there listed first. A third beam
		/// overflows nIbeam and throws.
		/// </summary>
		private void MergeBeamsAtNode(int nr)
		{
			int nNr = 0;
			int[] nIbeam = new int[2];

			for (int i = 0; i < Frame.IBeam.Count; i++)
			{
				GalveZo.IBeam ibeam = Frame.IBeam[i];

				if (ibeam.m_to == nr || ibeam.m_from == nr)
					nIbeam[nNr++] = i;
			}

			// The first beam is stretched over the second, so it takes the second beam's far node.
			Frame.IBeam[nIbeam[0]].m_to = Frame.IBeam[nIbeam[1]].m_to;

			// Type pairs not listed here leave the first beam's type unchanged.
			if (Frame.IBeam[nIbeam[0]].m_type == 2 && (Frame.IBeam[nIbeam[1]].m_type == -2 || Frame.IBeam[nIbeam[1]].m_type == -12 || Frame.IBeam[nIbeam[1]].m_type == -22))
				Frame.IBeam[nIbeam[0]].m_type = 1;
			else if (Frame.IBeam[nIbeam[0]].m_type == 2 && Frame.IBeam[nIbeam[1]].m_type == 3)
				Frame.IBeam[nIbeam[0]].m_type = 2;
			else if (Frame.IBeam[nIbeam[0]].m_type == 3 && (Frame.IBeam[nIbeam[1]].m_type == -2 || Frame.IBeam[nIbeam[1]].m_type == -12 || Frame.IBeam[nIbeam[1]].m_type == -22))
				Frame.IBeam[nIbeam[0]].m_type = -2;
			else if (Frame.IBeam[nIbeam[0]].m_type == 3 && Frame.IBeam[nIbeam[1]].m_type == 3)
				Frame.IBeam[nIbeam[0]].m_type = 32;
			else if (Frame.IBeam[nIbeam[0]].m_type == 12 && (Frame.IBeam[nIbeam[1]].m_type == -2 || Frame.IBeam[nIbeam[1]].m_type == -12 || Frame.IBeam[nIbeam[1]].m_type == -22))
				Frame.IBeam[nIbeam[0]].m_type = 1;
			else if (Frame.IBeam[nIbeam[0]].m_type == 12 && Frame.IBeam[nIbeam[1]].m_type == 3)
				Frame.IBeam[nIbeam[0]].m_type = 12;
			else if (Frame.IBeam[nIbeam[0]].m_type == 22 && (Frame.IBeam[nIbeam[1]].m_type == -2 || Frame.IBeam[nIbeam[1]].m_type == -12 || Frame.IBeam[nIbeam[1]].m_type == -22))
				Frame.IBeam[nIbeam[0]].m_type = 1;
			else if (Frame.IBeam[nIbeam[0]].m_type == 22 && Frame.IBeam[nIbeam[1]].m_type == 3)
				Frame.IBeam[nIbeam[0]].m_type = 22;


			// nIbeam[1] was found after nIbeam[0], so removing it leaves the first index valid.
			Frame.IBeam.RemoveAt(nIbeam[1]);

			// A node number not in the list gives -1, and RemoveAt then throws.
			int removeInd = FindNodeIndex(nr);
			Frame.INodes.RemoveAt(removeInd);
		}

		public int FindComboItemIndex(ComboBoxEdit cbe, string value)
		{
			for (int i = 0; i < cbe.Properties.Items.Count; i++)
			{
				if (cbe.Properties.Items[i].ToString() == value)
					return i;
			}

			// Not found returns 0, not -1, so callers get the first item.
			return 0;
		}

		public string GetMachineIdentifier()
		{
			string disknr = string.Empty;
			string lv0 = string.Empty;

			System.Management.ManagementObjectSearcher moSearch = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE VolumeName = 'WinDevH'");
			foreach (System.Management.ManagementObject wmi_HD in moSearch.Get())
			{
				lv0 = wmi_HD["VolumeSerialNumber"].ToString();
				if (lv0 != null)
					break;
			}

			System.Management.ManagementObjectSearcher moSearchdisk = new System.Management.ManagementObjectSearcher(@"ASSOCIATORS OF {Win32_LogicalDisk.DeviceID='" + lv0 + ":'} WHERE AssocClass = Win32_DiskDriveToDiskPartition");
			System.Management.ManagementObjectCollection moCollectiondisk = moSearchdisk.Get();

			if (moCollectiondisk.Count > 0)
			{
				foreach (System.Management.ManagementObject mo in moCollectiondisk)
				{
					disknr = (string)mo["DeviceID"];
					if (disknr != null)
						break;
				}
			}


			// A DeviceID such as "\\.\PHYSICALDRIVE0" becomes ".\PHYSICALDRIVE0". With no drive
			// found, the result is empty.
			disknr = disknr.Replace(@"\\", "");
			return disknr;
			
		}
		public void GetBeamEndXCoordinates(out double start, out double end)
		{
			int ii, ie;
			
			// With no beams, index 0 is read from an empty list.
			FindExtremeBeams(out ii, out ie);

			int startindex = FindNodeIndex(Frame.IBeam[ii].m_from);
			start = Frame.INodes[startindex].m_x;

			int endindex = FindNodeIndex(Frame.IBeam[ie].m_to);
			end = Frame.INodes[endindex].m_x;
			
		}
		/// <summary>
		/// Strict comparisons keep the earliest beam on ties. An empty beam list leaves both
		/// indexes at 0.
		/// </summary>
		public void FindExtremeBeams(out int ii, out int ie)
		{
			ii = ie = 0;
			double x = 9999999.0;
			double y = -999999.0;
			for (int i = 0; i < Frame.IBeam.Count; ++i)
			{
				int startindex = FindNodeIndex(Frame.IBeam[i].m_from);
				int endindex = FindNodeIndex(Frame.IBeam[i].m_to);
				if (x > Frame.INodes[startindex].m_x)
				{
					x = Frame.INodes[startindex].m_x;
					ii = i;
				}
				if (y < Frame.INodes[endindex].m_x)
				{
					y = Frame.INodes[endindex].m_x;
					ie = i;
				}

			}
		}
		
		public void GetCaseInfo(int cord, out string node, out ResultInfo button)
		{
			node = "";
			button = ResultInfo.Find;

			switch (cord)
			{
				case 1: node = VisningsSettings.GetString(VCB008.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 2: node = VisningsSettings.GetString(VCB009.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 3: node = VisningsSettings.GetString(VCB010.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 4: node = VisningsSettings.GetString(VCB011.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 5: node = VisningsSettings.GetString(VCB012.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 6: node = VisningsSettings.GetString(VCB013.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 7: node = VisningsSettings.GetString(VCB014.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				case 8: node = VisningsSettings.GetString(VCB015.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				// Cases 9 and 10 still select Add but give no text. Any value not listed keeps
				// Find.
				case 9: node = ""; button = ResultInfo.Add; break;

				case 10: node = ""; button = ResultInfo.Add; break;

				case 11: node = VisningsSettings.GetString(VCB016.ID, VisningsSettings.GuiLanguageType); button = ResultInfo.Add; break;

				default: node = ""; break;
			}
		}
		
		public MaterialType GetBeamMaterialType(int ibeamindex)
		{
			int profindex = FindProfileIndex(Frame.IBeam[ibeamindex].m_prof);

			// An unknown profile falls back to the first profile, so an empty profile list throws.
			if (profindex < 0)
				profindex = 0;

			return (MaterialType)Frame.IProfile[profindex].m_materialtype;
		}

		public bool HasDefaultMaterial(int ibeamindex)
		{
			if (GetBeamMaterialType(ibeamindex) == MaterialType.Timber)
				return true;

			return false;
		}
		
	}


	
}
