/*
 * Scrollable panel that places controls on a PixelLayout in a wrapping grid and tracks selection
 * among those that are IconItem instances. Items is an IconCollection whose every insert, replace,
 * remove and clear is mirrored into the PixelLayout and followed by a relayout, which only moves
 * controls once the panel is loaded. Layout first calls UpdateSizes, which derives padding and
 * cell size from View, the image size and ColumnNumber, then walks the items left to right,
 * wrapping rows at the client width. A mouse click selects the one item under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Eto.Forms;
using Eto.Drawing;

namespace ArchiCAD.Dialogs
{
    public class IconGridLayout<T> : Scrollable, ISelectableControl<T> where T : class
    {
        #region ISelectableControl interface
        public event EventHandler<EventArgs> SelectedItemsChanged;
        public ISelectionPreserver SelectionPreserver => null;
        /// <summary>
        /// Selects only the item at that index; the event fires only when that index holds an
        /// IconItem, so an out-of-range row changes nothing and raises nothing.
        /// </summary>
        public void SelectRow(int row)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                IconItem currentItem = Items[i] as IconItem;
                if (currentItem == null) continue;
                if (i == row)
                {
                    currentItem.Selected = true;
                    if (SelectedItemsChanged != null)
                        SelectedItemsChanged(this, new EventArgs());
                }
            }
        }

        public void UnselectRow(int row)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                IconItem currentItem = Items[i] as IconItem;
                if (currentItem == null) continue;
                if (i == row)
                {
                    currentItem.Selected = false;
                    if (SelectedItemsChanged != null)
                        SelectedItemsChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Raises SelectedItemsChanged exactly once after the loop, even when Items is empty.
        /// </summary>
        public void SelectAll()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                IconItem currentItem = Items[i] as IconItem;
                if (currentItem == null) continue;
                currentItem.Selected = true;
            }
            if (SelectedItemsChanged != null)
                SelectedItemsChanged(this, new EventArgs());
        }

        public void UnselectAll()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                IconItem currentItem = Items[i] as IconItem;
                if (currentItem == null) continue;
                currentItem.Selected = false;
            }
            if (SelectedItemsChanged != null)
                SelectedItemsChanged(this, new EventArgs());
        }

        /// <summary>
        /// Each entry is the IconItem control itself cast to T with as, so wherever that cast fails
        /// the entry is null.
        /// </summary>
        public IEnumerable<T> SelectedItems
        {
            get
            {
                List<T> selectedItem  = new List<T>();
                foreach (Control item in Items)
                {
                    IconItem listItem = item as IconItem;
                    if (listItem == null) continue;
                    if (listItem.Selected)
                        selectedItem.Add(listItem as T);
                }
                return selectedItem;
            }
        }

        /// <summary>
        /// Returns a value only when exactly one item is selected; with none or several it returns
        /// null.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                var items = SelectedItems;
                if (items != null && items.Count() == 1)
                    return SelectedItems.FirstOrDefault();
                else return null;
            }
        }

        /// <summary>
        /// Gets the indexes of the rows that have been selected
        /// </summary>
        public IEnumerable<int> SelectedRows
        {
            get
            {
                List<int> selectedItem = new List<int>();
                for (int i = 0; i < Items.Count; i++)
                {
                    IconItem listItem = Items[i] as IconItem;
                    if (listItem == null) continue;
                    if (listItem.Selected)
                        selectedItem.Add(i);
                }
                return selectedItem;
            }
            // Replaces the whole selection without raising SelectedItemsChanged; indexes that hold
            // no IconItem are ignored.
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    IconItem listItem = Items[i] as IconItem;
                    if (listItem == null) continue;
                    if(value.Contains(i))
                        listItem.Selected = true;
                    else
                        listItem.Selected = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// Column count from the last size change, used to skip relayouts while the number of
        /// fitting columns stays the same.
        /// </summary>
        int lastWidth;
        PixelLayout layout;

        Size itemImageSize = Size.Empty;
        Size itemSize = Size.Empty;
        Padding itemPadding = new Padding(4);

        /// <summary>
        /// Parent must be set before the first insert, because every override reaches into Parent's
        /// layout; the panel constructor sets it at creation.
        /// </summary>
        class IconCollection : Collection<Control>
        {
            public IconCollection()
            {
            }

            public IconGridLayout<T> Parent { get; set; }

            /// <summary>
            /// New controls are added to the PixelLayout at the origin, and Layout then moves them
            /// to their grid cell.
            /// </summary>
            protected override void InsertItem(int index, Control item)
            {
                item.Size = Parent.ItemSize;
                base.InsertItem(index, item);
                Parent.layout.Add(item, 0, 0);
                Parent.Layout(false);
            }

            protected override void RemoveItem(int index)
            {
                var control = this[index];
                base.RemoveItem(index);
                Parent.layout.Remove(control);
                Parent.Layout(false);
            }

            protected override void ClearItems()
            {
                Parent.layout.RemoveAll();
                base.ClearItems();
                Parent.Layout(false);
            }

            protected override void SetItem(int index, Control item)
            {
                item.Size = Parent.ItemSize;
                var old = this[index];
                Parent.layout.Remove(old);
                base.SetItem(index, item);
                Parent.layout.Add(item, 0, 0);
                Parent.Layout(false);
            }
        }

        public IconGridLayout()
        {
            layout = new PixelLayout();
            Content = layout;
            Items = new IconCollection() { Parent = this };
        }

        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; }
        }

        /// <summary>
        /// Write-only; it recomputes sizes but does not relayout, so positions change only at the
        /// next Layout call.
        /// </summary>
        public Size ItemImageSize
        {
            set
            {
                itemImageSize = value;
                UpdateSizes();
            }
        }

        public Padding ItemPadding
        {
            get { return itemPadding; }
            set { itemPadding = value; }
        }

        public Collection<Control> Items { get; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Unforced calls made before the panel is loaded do nothing, so items added early are
        /// first positioned by a later forced layout.
        /// </summary>
        void Layout(bool force)
        {
            if (!force && !Loaded)
                return;
            UpdateSizes();
            layout.SuspendLayout();

            Point pt = new Point(0, 0);
            // Step per cell is item size plus padding. For example, in LargeIcon with a 32 by 32
            // image, UpdateSizes gives 72 by 72 and padding 4, so the step is 80 by 80.
            var itemSize = ItemSize + ItemPadding.Size;
            var itemPadding = new Point(ItemPadding.Left, ItemPadding.Top);
            var autoSize = ClientSize;
            foreach (var item in Items)
            {
                // Wraps when the next cell would pass the client width: with an 80 wide step and
                // width 250, items go at x 0, 80 and 160, and the fourth starts a new row.
                if (pt.X + itemSize.Width > autoSize.Width)
                {
                    // next row
                    pt.X = 0;
                    pt.Y += itemSize.Height;
                }
                if (item.Size != ItemSize)
                    item.Size = ItemSize;
                // Each item is drawn offset by twice the left and top padding, 8 by 8 in
                // LargeIcon; Move is called only when the position actually differs.
                if (item.Location != pt + 2 * itemPadding)
                    layout.Move(item, pt + 2 * itemPadding);
                pt.X += itemSize.Width;
            }

            if (Items.Count > 0)
                pt.Y += itemSize.Height; // for the last row

            layout.ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Number of whole columns that fit, e.g. 250 / (72 + 8) = 3; only a change in this
            // count forces a relayout.
            var width = ClientSize.Width / (ItemSize.Width + ItemPadding.Horizontal);
            if (lastWidth != width)
            {
                lastWidth = width;
                Layout(true);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool isSelected = false;
            foreach (var item in Items)
            {
                var listItem = item as IconItem;
                if (listItem == null)
                    continue;
                // Once an item is hit, the next item is forced unselected and hit testing resumes
                // after it, so normally only the item under the pointer ends up selected.
                if (!isSelected)
                    isSelected = listItem.Bounds.Contains(new Point(e.Location + ScrollPosition));
                else
                    isSelected = !isSelected;
                listItem.Selected = isSelected;
                listItem.Invalidate();
            }
            if (SelectedItemsChanged != null)
                SelectedItemsChanged(this, e);
        }

        public object HoveredItem
        {
            get 
            {
                foreach (var item in Items)
                {
                    var listItem = item as IconItem;
                    if (listItem == null)
                        continue;
                    if(listItem.Hovered)
                        return listItem.Tag;
                }
                return null;
            }
        }

        public int ColumnNumber
        {
            get;
            set;
        }

        View view;
        public View View
        {
            get { return view; }
            set
            {
                // Undefined enum values are rejected; setting the current value again skips the
                // forced relayout.
                if (!Enum.IsDefined(typeof(View), value))
                {
                    throw new InvalidEnumArgumentException(
                      "value", (int)value, typeof(View));
                }
                if (view != value)
                {
                    view = value;
                    Layout(true);
                }
            }
        }

        public void AddItem(Control item)
        {
            var listItem = item as IconItem;
            if (listItem == null)
                return;
            // Orientation is set before Items.Add, because the add triggers the layout; controls
            // that are not IconItem are silently ignored.
            switch (View)
            {
                case View.LargeIcon:
                    listItem.StackOrientation = Orientation.Vertical;
                    break;
                default:
                    listItem.StackOrientation = Orientation.Horizontal;
                    break;
            }
            Items.Add(item);
        }

        public void ClearItems()
        {
            Items.Clear();
        }

        void UpdateSizes()
        {
            // Padding comes from View on every call, so a value set through ItemPadding is
            // replaced at the next layout.
            this.itemPadding = new Padding(1);
            switch (View)
            {
                case View.LargeIcon:
                    itemPadding = new Padding(4);
                    break;
                case View.SmallIcon:
                    itemPadding = new Padding(4, 1);
                    break;
                case View.ExtraSmallIcon:
                    itemPadding = new Padding(1);
                    break;
            }
            this.itemSize = Size.Empty;
            switch (View)
            {
                case View.LargeIcon:
                    // 40 pixels are added to each image dimension, e.g. a 32 by 32 image gives a
                    // 72 by 72 cell.
                    itemSize = new Size(40 + itemImageSize.Width, 40 + itemImageSize.Height);
                    break;
                case View.SmallIcon:
                    // ColumnNumber must be nonzero in this view, since integer division by zero
                    // throws. For width 300 with 3 columns and a horizontal padding of 8, the cell
                    // is 100 - 16 = 84 by 22.
                    itemSize = new Size(this.ClientSize.Width / ColumnNumber - 2 * ItemPadding.Horizontal, 22);
                    break;
                case View.ExtraSmallIcon:
                    // Square cells: width 300 with 3 columns and a horizontal padding of 2 gives
                    // 98 by 98.
                    itemSize = new Size(this.ClientSize.Width / ColumnNumber - this.ItemPadding.Horizontal, this.ClientSize.Width / ColumnNumber - this.ItemPadding.Horizontal);
                    break;
            }
        }
    }
}
