// Stand-in for the DevExpress WinForms suite (not served by any registry).
// DevExpress.XtraTab and DevExpress.XtraNavBar: a tab control whose pages can be hidden (PageVisible), and a nav bar item.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public enum TabButtonShowMode { Default, Always, WhenNeeded, Never }

	/// <summary>A page of an XtraTabControl; PageVisible takes its tab out of the control and puts it back.</summary>
	public class XtraTabPage : TabPage
	{
		bool pageVisible = true;
		internal XtraTabControl Owner;
		public XtraTabPage() { UseVisualStyleBackColor = true; }
		public bool PageVisible
		{
			get => pageVisible;
			set { if (pageVisible == value) return; pageVisible = value; Owner?.ShowPages(); }
		}
	}

	/// <summary>All pages of a tab control, shown or hidden.</summary>
	public class XtraTabPageCollection : Collection<XtraTabPage>
	{
		readonly XtraTabControl owner;
		internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
		public void AddRange(XtraTabPage[] pages) { foreach (XtraTabPage page in pages) Items.Add(Own(page)); owner.ShowPages(); }
		XtraTabPage Own(XtraTabPage page) { page.Owner = owner; return page; }
		protected override void InsertItem(int index, XtraTabPage item) { base.InsertItem(index, Own(item)); owner.ShowPages(); }
		protected override void RemoveItem(int index) { this[index].Owner = null; base.RemoveItem(index); owner.ShowPages(); }
		protected override void ClearItems() { foreach (XtraTabPage p in this) p.Owner = null; base.ClearItems(); owner.ShowPages(); }
		protected override void SetItem(int index, XtraTabPage item) { base.SetItem(index, Own(item)); owner.ShowPages(); }
	}

	/// <summary>A tab control; TabPages holds every page, only those with PageVisible have a tab.</summary>
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		bool showing;
		DefaultBoolean showTabHeader = DefaultBoolean.Default;
		Size headerSize;

		public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }

		public new XtraTabPageCollection TabPages { get; }
		public TabButtonShowMode HeaderButtonsShowMode { get; set; }

		/// <summary>Hides the tab row (the pages are then switched by code).</summary>
		public DefaultBoolean ShowTabHeader
		{
			get => showTabHeader;
			set
			{
				showTabHeader = value;
				if (value == DefaultBoolean.False)
				{
					if (headerSize.IsEmpty) headerSize = ItemSize;
					Appearance = TabAppearance.FlatButtons;
					ItemSize = new Size(0, 1);
					SizeMode = TabSizeMode.Fixed;
				}
				else if (!headerSize.IsEmpty)
				{
					Appearance = TabAppearance.Normal;
					SizeMode = TabSizeMode.Normal;
					ItemSize = headerSize;
				}
			}
		}

		/// <summary>The page shown.</summary>
		public XtraTabPage SelectedTabPage
		{
			get => SelectedTab as XtraTabPage;
			set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
		}

		/// <summary>The index in TabPages of the page shown.</summary>
		public int SelectedTabPageIndex
		{
			get => SelectedTabPage == null ? -1 : TabPages.IndexOf(SelectedTabPage);
			set { if (value >= 0 && value < TabPages.Count) SelectedTabPage = TabPages[value]; }
		}

		/// <summary>Puts the tabs of the visible pages into the control, in order.</summary>
		internal void ShowPages()
		{
			if (showing) return;
			showing = true;
			try
			{
				XtraTabPage selected = SelectedTab as XtraTabPage;
				var wanted = TabPages.Where(p => p.PageVisible).ToList();
				if (!base.TabPages.Cast<TabPage>().SequenceEqual(wanted))
				{
					SuspendLayout();
					foreach (TabPage page in base.TabPages.Cast<TabPage>().Where(p => !wanted.Contains(p)).ToList()) base.TabPages.Remove(page);
					for (int i = 0; i < wanted.Count; i++)
					{
						int at = base.TabPages.IndexOf(wanted[i]);
						if (at == i) continue;
						if (at >= 0) base.TabPages.Remove(wanted[i]);
						base.TabPages.Insert(i, wanted[i]);
					}
					ResumeLayout();
					if (selected != null && wanted.Contains(selected)) SelectedTab = selected;
				}
			}
			finally { showing = false; }
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (!showing && e.Control is XtraTabPage page && !TabPages.Contains(page)) { page.Owner = this; TabPages.Add(page); }
		}

		public void BeginInit() { }
		public void EndInit() => ShowPages();
	}
}

namespace DevExpress.XtraNavBar
{
	/// <summary>A link of a navigation bar.</summary>
	public class NavBarItem : Component
	{
		public string Caption { get; set; }
		public string Name { get; set; }
	}
}
