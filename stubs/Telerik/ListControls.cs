// Stand-in for Telerik UI for WinForms (Telerik.WinControls.dll), written over plain WinForms controls.
// This file: RadListView (wrapping a details-view ListView with groups) and RadDropDownList
// (wrapping a ComboBox).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public delegate void ListViewCellElementCreatingEventHandler(object sender, ListViewCellElementCreatingEventArgs e);
    public delegate void ListViewCellFormattingEventHandler(object sender, ListViewCellFormattingEventArgs e);

    /// <summary>The look of the list's cells: Font and ForeColor set by the handlers are used for every item.</summary>
    public class DetailListViewCellElement : LightVisualElement
    {
    }

    public class ListViewCellElementCreatingEventArgs : EventArgs
    {
        public DetailListViewCellElement CellElement { get; }

        public ListViewCellElementCreatingEventArgs(DetailListViewCellElement element)
        {
            CellElement = element;
        }
    }

    public class ListViewCellFormattingEventArgs : EventArgs
    {
        public DetailListViewCellElement CellElement { get; }

        public ListViewCellFormattingEventArgs(DetailListViewCellElement element)
        {
            CellElement = element;
        }
    }

    public class ListViewDetailColumn
    {
        internal readonly ColumnHeader header = new ColumnHeader();

        public ListViewDetailColumn(string szName, string szHeaderText)
        {
            header.Name = szName;
            header.Text = szHeaderText;
            header.Width = 100;
        }

        public string HeaderText
        {
            get { return header.Text; }
            set { header.Text = value; }
        }

        public float Width
        {
            get { return header.Width; }
            set { header.Width = (int)value; }
        }
    }

    public class ListViewColumnCollection : IEnumerable<ListViewDetailColumn>
    {
        private readonly List<ListViewDetailColumn> lstColumns = new List<ListViewDetailColumn>();
        private readonly ListView refList;

        internal ListViewColumnCollection(ListView list)
        {
            refList = list;
        }

        public ListViewDetailColumn this[int index] => lstColumns[index];

        public void Add(ListViewDetailColumn column)
        {
            lstColumns.Add(column);
            refList.Columns.Add(column.header);
        }

        public void AddRange(IEnumerable<ListViewDetailColumn> columns)
        {
            foreach (ListViewDetailColumn column in columns)
            {
                Add(column);
            }
        }

        public IEnumerator<ListViewDetailColumn> GetEnumerator() => lstColumns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstColumns.GetEnumerator();
    }

    public class ListViewDataItemGroup
    {
        private string szText;
        internal RadListView refOwner;

        public ListViewDataItemGroup(string szText)
        {
            this.szText = szText;
        }

        public string Text
        {
            get { return szText; }
            set { szText = value; refOwner?.Rebuild(); }
        }
    }

    public class ListViewDataItemGroupCollection : IEnumerable<ListViewDataItemGroup>
    {
        private readonly List<ListViewDataItemGroup> lstGroups = new List<ListViewDataItemGroup>();
        private readonly RadListView refOwner;

        internal ListViewDataItemGroupCollection(RadListView owner)
        {
            refOwner = owner;
        }

        public void Add(ListViewDataItemGroup group)
        {
            group.refOwner = refOwner;
            lstGroups.Add(group);
            refOwner.Rebuild();
        }

        public IEnumerator<ListViewDataItemGroup> GetEnumerator() => lstGroups.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstGroups.GetEnumerator();
    }

    /// <summary>The values of an item, one per column.</summary>
    public class ListViewSubDataItemCollection : List<object>
    {
    }

    public class ListViewDataItem
    {
        public ListViewSubDataItemCollection SubItems { get; } = new ListViewSubDataItemCollection();

        public ListViewDataItemGroup Group { get; set; }
    }

    public class ListViewDataItemCollection : IEnumerable<ListViewDataItem>
    {
        internal readonly List<ListViewDataItem> lstItems = new List<ListViewDataItem>();
        private readonly RadListView refOwner;

        internal ListViewDataItemCollection(RadListView owner)
        {
            refOwner = owner;
        }

        public void Add(ListViewDataItem item)
        {
            lstItems.Add(item);
            refOwner.Rebuild();
        }

        public void Clear()
        {
            lstItems.Clear();
            refOwner.Rebuild();
        }

        public IEnumerator<ListViewDataItem> GetEnumerator() => lstItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstItems.GetEnumerator();
    }

    /// <summary>
    /// A details list. With ShowGroups each group is shown as a bold heading line followed by its
    /// items, in the order the groups were added (groups without items are not shown).
    /// </summary>
    public class RadListView : RadControl
    {
        internal readonly ListView lstView = new ListView();
        private Size szItem;
        private int dwUpdateLevel;
        private bool bShowGroups;

        public event ListViewCellElementCreatingEventHandler CellCreating;
        public event ListViewCellFormattingEventHandler CellFormatting;

        public RadListView()
        {
            lstView.Dock = DockStyle.Fill;
            lstView.View = View.Details;
            lstView.FullRowSelect = true;
            lstView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            Columns = new ListViewColumnCollection(lstView);
            Groups = new ListViewDataItemGroupCollection(this);
            Items = new ListViewDataItemCollection(this);
            Controls.Add(lstView);
        }

        public ListViewColumnCollection Columns { get; }
        public ListViewDataItemGroupCollection Groups { get; }
        public ListViewDataItemCollection Items { get; }

        public bool ShowGroups
        {
            get { return bShowGroups; }
            set { bShowGroups = value; Rebuild(); }
        }

        public bool ShowColumnHeaders
        {
            get { return lstView.HeaderStyle != ColumnHeaderStyle.None; }
            set { lstView.HeaderStyle = value ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None; }
        }

        public bool ShowGridLines
        {
            get { return lstView.GridLines; }
            set { lstView.GridLines = value; }
        }

        public ListViewType ViewType
        {
            get { return lstView.View == View.Details ? ListViewType.DetailsView : ListViewType.ListView; }
            set { lstView.View = value == ListViewType.DetailsView ? View.Details : View.List; }
        }

        /// <summary>The height of ItemSize sets the row height (through a blank image list).</summary>
        public Size ItemSize
        {
            get { return szItem; }
            set
            {
                szItem = value;
                if (value.Height > 0)
                {
                    lstView.SmallImageList = new ImageList { ImageSize = new Size(1, Math.Min(256, value.Height)) };
                }
            }
        }

        // Kept: the list is read-only and unsorted.
        public bool AllowEdit { get; set; }
        public bool AllowRemove { get; set; }
        public bool EnableColumnSort { get; set; }
        public bool EnableCustomGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public Size GroupItemSize { get; set; }
        public int ItemSpacing { get; set; }

        public void BeginUpdate()
        {
            dwUpdateLevel++;
        }

        public void EndUpdate()
        {
            if (dwUpdateLevel > 0 && --dwUpdateLevel == 0)
            {
                Rebuild();
            }
        }

        /// <summary>Shows the items again: by group when ShowGroups is on, else in the order added.</summary>
        internal void Rebuild()
        {
            if (dwUpdateLevel > 0)
            {
                return;
            }
            DetailListViewCellElement element = new DetailListViewCellElement();
            element.DefaultFont = Font;
            CellCreating?.Invoke(this, new ListViewCellElementCreatingEventArgs(element));
            CellFormatting?.Invoke(this, new ListViewCellFormattingEventArgs(element));

            lstView.BeginUpdate();
            lstView.Items.Clear();
            List<ListViewDataItem> lstLeft = new List<ListViewDataItem>(Items.lstItems);
            if (bShowGroups)
            {
                foreach (ListViewDataItemGroup group in Groups)
                {
                    List<ListViewDataItem> lstInGroup = lstLeft.FindAll(item => item.Group == group);
                    if (lstInGroup.Count == 0)
                    {
                        continue;
                    }
                    ListViewItem lvHeader = new ListViewItem(group.Text);
                    lvHeader.Font = new Font(element.Font, FontStyle.Bold);
                    lvHeader.BackColor = SystemColors.ControlLight;
                    lstView.Items.Add(lvHeader);
                    foreach (ListViewDataItem item in lstInGroup)
                    {
                        AddListViewItem(item, element);
                        lstLeft.Remove(item);
                    }
                }
            }
            foreach (ListViewDataItem item in lstLeft)
            {
                AddListViewItem(item, element);
            }
            lstView.EndUpdate();
        }

        private void AddListViewItem(ListViewDataItem item, DetailListViewCellElement element)
        {
            ListViewItem lvItem = new ListViewItem(item.SubItems.Count > 0 ? Convert.ToString(item.SubItems[0]) : "");
            for (int i = 1; i < item.SubItems.Count; i++)
            {
                lvItem.SubItems.Add(Convert.ToString(item.SubItems[i]));
            }
            lvItem.UseItemStyleForSubItems = true;
            lvItem.Font = element.Font;
            if (!element.ForeColor.IsEmpty)
            {
                lvItem.ForeColor = element.ForeColor;
            }
            lstView.Items.Add(lvItem);
        }
    }

    // ---------------------------------------------------------------- drop-down list

    public class RadListDataItem
    {
        public RadListDataItem(string szText)
        {
            Text = szText;
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class RadListDataItemCollection : IEnumerable<RadListDataItem>
    {
        private readonly List<RadListDataItem> lstItems = new List<RadListDataItem>();
        private readonly ComboBox refCombo;

        internal RadListDataItemCollection(ComboBox combo)
        {
            refCombo = combo;
        }

        public int Count => lstItems.Count;

        public RadListDataItem this[int index] => lstItems[index];

        public void Add(string szText)
        {
            RadListDataItem item = new RadListDataItem(szText);
            lstItems.Add(item);
            refCombo.Items.Add(item);
        }

        public void Clear()
        {
            lstItems.Clear();
            refCombo.Items.Clear();
        }

        public IEnumerator<RadListDataItem> GetEnumerator() => lstItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => lstItems.GetEnumerator();
    }

    public class RadDropDownList : RadControl
    {
        private readonly ComboBox cboList = new ComboBox();

        public event PositionChangedEventHandler SelectedIndexChanged;

        public RadDropDownList()
        {
            cboList.Dock = DockStyle.Fill;
            cboList.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(cboList.SelectedIndex));
            Items = new RadListDataItemCollection(cboList);
            Controls.Add(cboList);
        }

        public RadListDataItemCollection Items { get; }

        public int SelectedIndex
        {
            get { return cboList.SelectedIndex; }
            set { cboList.SelectedIndex = value; }
        }

        public RadDropDownStyle DropDownStyle
        {
            get { return cboList.DropDownStyle == ComboBoxStyle.DropDownList ? RadDropDownStyle.DropDownList : RadDropDownStyle.DropDown; }
            set { cboList.DropDownStyle = value == RadDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (Height != cboList.Height)
            {
                Height = cboList.Height;
            }
        }
    }
}
