// Stand-in for ObjectListView (namespace BrightIdeasSoftware), which is not served here: a ListView whose rows are
// objects, each column showing the member of the row object named by its AspectName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>Gives a row object's image: a key (string) or an index (int, -1 for none) in SmallImageList.</summary>
    public delegate object ImageGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public int ButtonMaxWidth { get; set; }
        public bool Groupable { get; set; }
        public bool HeaderCheckBoxUpdatesRowCheckBoxes { get; set; }
        public Color HeaderForeColor { get; set; }
        public bool FillsFreeSpace { get; set; }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        public bool CellEditUseWholeCell { get; set; }
        public string CheckedAspectName { get; set; }
        public bool HeaderUsesThemes { get; set; }
        public bool HeaderWordWrap { get; set; }
        public Color HighlightBackgroundColor { get; set; }
        public Color HighlightForegroundColor { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public bool ShowImagesOnSubItems { get; set; }
        public bool UseSubItemCheckBoxes { get; set; }

        /// <summary>Kept apart from ListView's own, so the list always holds real rows.</summary>
        public new bool VirtualMode { get; set; }

        public IEnumerable Objects => Items.OfType<OLVListItem>().Select(i => i.RowObject).ToList();

        public OLVListItem SelectedItem
        {
            // With several rows selected this returns the first one, and SelectedObject follows
            // it; ObjectListView's own SelectedItem and SelectedObject give null unless exactly
            // one row is selected.
            get { return SelectedItems.Count > 0 ? SelectedItems[0] as OLVListItem : null; }
            set
            {
                foreach (ListViewItem item in SelectedItems.Cast<ListViewItem>().ToList())
                    if (item != value)
                        item.Selected = false;
                if (value != null)
                    value.Selected = value.Focused = true;
            }
        }

        public int SelectedIndex
        {
            set { SelectedItem = value >= 0 && value < Items.Count ? Items[value] as OLVListItem : null; }
        }

        public object SelectedObject => SelectedItem?.RowObject;

        /// <summary>A new list of the collection's objects (always a new one, whatever alwaysCreate says).</summary>
        public static ArrayList EnumerableToArray(IEnumerable collection, bool alwaysCreate)
        {
            // A null collection throws at the foreach here, while ObjectListView's
            // EnumerableToArray returns an empty list for null.
            ArrayList list = new ArrayList();
            foreach (object o in collection)
                list.Add(o);
            return list;
        }

        public void BeginInit()
        {
        }

        /// <summary>Shows the columns given only through AllColumns.</summary>
        public void EndInit()
        {
            foreach (OLVColumn column in AllColumns)
                if (!Columns.Contains(column))
                    Columns.Add(column);
        }

        public void AddObject(object modelObject)
        {
            AddObjects(new[] { modelObject });
        }

        public void AddObjects(IEnumerable modelObjects)
        {
            EndInit();
            OwnerDraw = Columns.OfType<OLVColumn>().Any(c => c.Index > 0 && c.ImageGetter != null);
            BeginUpdate();
            foreach (object o in modelObjects)
                Items.Add(MakeItem(o));
            EndUpdate();
        }

        public void ClearObjects()
        {
            Items.Clear();
        }

        public void UncheckObjects(IEnumerable modelObjects)
        {
            List<object> unchecking = modelObjects.Cast<object>().ToList();
            foreach (OLVListItem item in Items.OfType<OLVListItem>())
                if (unchecking.Contains(item.RowObject))
                    item.Checked = false;
        }

        private OLVListItem MakeItem(object rowObject)
        {
            OLVListItem item = new OLVListItem(rowObject);
            for (int i = 0; i < Columns.Count; i++)
            {
                OLVColumn column = Columns[i] as OLVColumn;
                ListViewItem.ListViewSubItem cell = i == 0 ? item.SubItems[0] : item.SubItems.Add("");
                cell.Text = Aspect(rowObject, column?.AspectName);
                object image = column?.ImageGetter?.Invoke(rowObject);
                if (i > 0)
                    cell.Tag = image;
                else if (image is string key)
                    item.ImageKey = key;
                else if (image is int index)
                    item.ImageIndex = index;
            }
            return item;
        }

        /// <summary>The text of the row object's field or property named aspectName ("" when there is none).</summary>
        private static string Aspect(object rowObject, string aspectName)
        {
            if (rowObject == null || string.IsNullOrEmpty(aspectName))
                return "";
            MemberInfo member = rowObject.GetType().GetMember(aspectName, BindingFlags.Public | BindingFlags.Instance).FirstOrDefault();
            object value = member is PropertyInfo p ? p.GetValue(rowObject, null) : (member as FieldInfo)?.GetValue(rowObject);
            return value?.ToString() ?? "";
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        /// <summary>In Details view each cell is drawn through OnDrawSubItem.</summary>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        /// <summary>Draws a sub-item's image (its Tag holds the key or index) before its text; other cells draw as usual.</summary>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            Image image = null;
            if (e.ColumnIndex > 0 && SmallImageList != null)
            {
                if (e.SubItem.Tag is string key)
                    image = SmallImageList.Images[key];
                else if (e.SubItem.Tag is int index && index >= 0 && index < SmallImageList.Images.Count)
                    image = SmallImageList.Images[index];
            }
            if (image == null)
            {
                e.DrawDefault = true;
                return;
            }
            bool highlight = e.Item.Selected && FullRowSelect;
            if (highlight)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            else
                e.DrawBackground();
            e.Graphics.DrawImage(image, e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - image.Height) / 2);
            Rectangle text = new Rectangle(e.Bounds.Left + image.Width + 4, e.Bounds.Top, e.Bounds.Width - image.Width - 4, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, text, highlight ? SystemColors.HighlightText : e.SubItem.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class FastObjectListView : ObjectListView
    {
    }
}
