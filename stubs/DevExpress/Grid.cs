// Stand-in for DevExpress.XtraGrid: GridControl, GridView and GridColumn. The grid is shown by a DataGridView
// inside the GridControl, filled row by row (unbound) from the list in DataSource.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts a DataGridView (Controls[0]). Setting DataSource to a list makes the MainView's columns anew.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource; BaseView mainView;
        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            BackgroundColor = SystemColors.Window,
        };

        public GridControl() { Controls.Add(Grid); }

        public object DataSource { get => dataSource; set { dataSource = value; (mainView as GridView)?.Populate(); } }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                (value as GridView)?.Populate();
            }
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ViewRepositoryCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) => base.AddRange(views);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; } = "";
        public GridControl GridControl
        {
            get => grid;
            set { grid = value; if (value != null && value.MainView == null) value.MainView = this; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    /// <summary>
    /// This stub uses only Row.Font and HeaderPanel.Font. The FocusedRow, SelectedRow and
    /// FooterPanel appearances are ignored, unlike in DevExpress.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Find panel and group panel settings are only stored and neither panel is ever shown here,
    /// while DevExpress shows the group panel by default.
    /// </summary>
    public class GridOptionsFind { public bool AlwaysVisible { get; set; } }

    public class GridOptionsView
    {
        bool autoWidth = true;
        internal event EventHandler Changed;
        public bool ColumnAutoWidth { get => autoWidth; set { autoWidth = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// One column per public property of the list's item type, in declaration order; row i is item i of the list.
    /// Column changes show at once; a click on a ButtonEdit cell focuses its row and raises ButtonClick.
    /// </summary>
    public class GridView : BaseView
    {
        IList items = new object[0];
        readonly List<GridColumn> order = new List<GridColumn>();   // visible columns in VisibleIndex order
        DataGridView hooked;
        int focused = -1;

        public GridView() { OptionsView.Changed += (s, e) => FitWidth(); }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public int RowCount => items.Count;
        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < items.Count ? items[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);

        public void BestFitColumns()
        {
            var g = Grid; if (g == null || g.Columns.Count == 0) return;
            g.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            FitWidth();
        }

        /// <summary>As a click on the button of a ButtonEdit cell: focuses the row and raises the editor's ButtonClick.</summary>
        internal void PerformButtonClick(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= items.Count || !(column?.ColumnEdit is RepositoryItemButtonEdit edit)) return;
            focused = rowHandle;
            var g = Grid;
            try { if (g != null && column.Col.Visible) g.CurrentCell = g.Rows[rowHandle].Cells[column.Col.Index]; } catch (Exception) { }
            focused = rowHandle;
            if (edit.Buttons.Count > 0) edit.RaiseButtonClick(edit.Buttons[0]);
        }

        DataGridView Grid => GridControl?.Grid;

        internal void Populate()
        {
            var g = Grid; if (g == null) return;
            Hook(g);
            var source = GridControl.DataSource is IListSource ls ? ls.GetList() : GridControl.DataSource;
            items = source as IList ?? (source as IEnumerable)?.Cast<object>().ToList() ?? (IList)new object[0];
            // Every DataSource assignment here drops and recreates all columns from the item type,
            // so captions, formats, editors and visibility set earlier are lost. DevExpress keeps
            // a view's existing columns.
            Columns.Clear(); order.Clear();
            var type = ItemType(source);
            if (type != null)
                foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null)
                    {
                        var c = new GridColumn(this, p, Columns.Count);
                        c.Col = MakeColumn(c);
                        Columns.Add(c); order.Add(c);
                    }
            if (Appearance.Row.Font != null) { g.DefaultCellStyle.Font = Appearance.Row.Font; g.RowTemplate.Height = Appearance.Row.Font.Height + 8; }
            var header = Appearance.HeaderPanel.Font ?? g.Font;
            g.ColumnHeadersDefaultCellStyle.Font = header;
            g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            g.ColumnHeadersHeight = header.Height + 10;
            Rebuild(items.Count > 0 ? 0 : -1);
        }

        /// <summary>Puts the columns into the grid in display order (visible ones by VisibleIndex) and fills every cell.</summary>
        void Rebuild(int focus)
        {
            var g = Grid;
            g.Rows.Clear(); g.Columns.Clear();
            foreach (var c in order.Concat(Columns.Except(order))) { c.Col.Visible = order.Contains(c); g.Columns.Add(c.Col); }
            for (int i = 0; i < g.Columns.Count; i++) g.Columns[i].DisplayIndex = i;
            if (g.Columns.Count > 0 && items.Count > 0) g.Rows.Add(items.Count);
            foreach (var c in Columns) Fill(c);
            focused = focus;
            try { if (focus >= 0 && order.Count > 0) g.CurrentCell = g.Rows[focus].Cells[order[0].Col.Index]; } catch (Exception) { }
            focused = focus;
            FitWidth();
        }

        static Type ItemType(object source)
        {
            if (source == null) return null;
            foreach (var i in new[] { source.GetType() }.Concat(source.GetType().GetInterfaces()))
                if (i.IsGenericType && (i.GetGenericTypeDefinition() == typeof(IList<>) || i.GetGenericTypeDefinition() == typeof(IEnumerable<>)))
                    return i.GetGenericArguments()[0];
            if (source is IList l && l.Count > 0) return l[0]?.GetType();
            return null;
        }

        GridColumn ColumnAt(int index) => index >= 0 && index < (Grid?.Columns.Count ?? 0) ? Grid.Columns[index].Tag as GridColumn : null;

        void Hook(DataGridView g)
        {
            if (hooked == g) return;
            hooked = g;
            g.CurrentCellChanged += (s, e) => { if (g.CurrentCell != null) focused = g.CurrentCell.RowIndex; };
            g.Resize += (s, e) => FitWidth();
            // Any click in a ButtonEdit cell counts here, not only a click on the button.
            // PerformButtonClick always raises the first button, whichever button was hit.
            g.CellClick += (s, e) =>
            {
                var col = ColumnAt(e.ColumnIndex); int row = e.RowIndex;
                if (row < 0 || !(col?.ColumnEdit is RepositoryItemButtonEdit)) return;
                // Raised after the click has been handled, since the handler may set a new DataSource.
                g.BeginInvoke(new Action(() => PerformButtonClick(row, col)));
            };
            g.CellPainting += (s, e) =>
            {
                var img = (ColumnAt(e.ColumnIndex)?.ColumnEdit as RepositoryItemButtonEdit)?.Buttons.FirstOrDefault()?.Image;
                if (e.RowIndex < 0 || img == null) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                var b = e.CellBounds;
                e.Graphics.DrawImage(img, b.X + (b.Width - img.Width) / 2, b.Y + (b.Height - img.Height) / 2, img.Width, img.Height);
                e.Handled = true;
            };
            g.CellEndEdit += (s, e) =>
            {
                var c = ColumnAt(e.ColumnIndex); if (c == null || e.RowIndex < 0 || e.RowIndex >= items.Count) return;
                var item = items[e.RowIndex]; var cell = g.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Text that cannot be converted is dropped silently and the cell shows the item's
                // current value again. DevExpress by default reports an invalid value and keeps
                // the editor open.
                try
                {
                    var t = Nullable.GetUnderlyingType(c.Property.PropertyType) ?? c.Property.PropertyType;
                    var text = Convert.ToString(cell.Value);
                    c.Property.SetValue(item, text.Length == 0 && !t.IsValueType ? null : Convert.ChangeType(text, t));
                }
                catch (Exception) { }
                cell.Value = CellText(c, item);
            };
        }

        static DataGridViewColumn MakeColumn(GridColumn c)
        {
            DataGridViewColumn col = c.ColumnEdit is RepositoryItemButtonEdit ? new DataGridViewButtonColumn { MinimumWidth = 40 } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            col.Name = c.FieldName;
            col.Tag = c;
            // Header clicks never sort here, whereas DevExpress grid columns sort on click by
            // default.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            Apply(c, col);
            return col;
        }

        static void Apply(GridColumn c, DataGridViewColumn col)
        {
            col.HeaderText = c.Caption;
            col.ReadOnly = !c.OptionsColumn.AllowEdit || !c.Property.CanWrite || c.ColumnEdit is RepositoryItemButtonEdit;
        }

        static string CellText(GridColumn c, object item)
        {
            try { return c.DisplayFormat.Format(c.Property.GetValue(item)); } catch (Exception) { return ""; }
        }

        void Fill(GridColumn c)
        {
            var g = Grid; int i = c.Col.Index; if (g == null || i < 0) return;
            for (int r = 0; r < items.Count && r < g.Rows.Count; r++) g.Rows[r].Cells[i].Value = CellText(c, items[r]);
        }

        /// <summary>ColumnAutoWidth: the visible columns share the grid's width in proportion to their widths.</summary>
        void FitWidth()
        {
            var g = Grid; if (g == null || !OptionsView.ColumnAutoWidth || order.Count == 0) return;
            int room = g.ClientSize.Width - 2 - (g.Rows.Count * g.RowTemplate.Height + g.ColumnHeadersHeight > g.ClientSize.Height ? SystemInformation.VerticalScrollBarWidth : 0);
            int total = order.Sum(c => c.Col.Width);
            if (room <= order.Count * 20 || total <= 0) return;
            int used = 0;
            for (int i = 0; i < order.Count; i++)
            {
                int w = i == order.Count - 1 ? room - used : order[i].Col.Width * room / total;
                w = Math.Max(order[i].Col.MinimumWidth, w);
                order[i].Col.Width = w; used += w;
            }
        }

        /// <summary>Shows the VisibleIndex order; columns are put back in the grid only when the visible sequence changed.</summary>
        void ApplyOrder()
        {
            var g = Grid; if (g == null || g.Columns.Count != Columns.Count) return;
            var shown = g.Columns.Cast<DataGridViewColumn>().Where(x => order.Contains((GridColumn)x.Tag)).Select(x => (GridColumn)x.Tag);
            if (!shown.SequenceEqual(order)) { Rebuild(focused); return; }
            foreach (var c in Columns) c.Col.Visible = order.Contains(c);
            FitWidth();
        }

        internal void ColumnChanged(GridColumn c, bool remake, bool refill)
        {
            var g = Grid; if (g == null || c.Index >= Columns.Count || Columns[c.Index] != c || c.Col?.DataGridView != g) return;
            if (remake)
            {
                int at = c.Col.Index; int width = c.Col.Width; bool visible = c.Col.Visible;
                g.Columns.RemoveAt(at);
                c.Col = MakeColumn(c); c.Col.Width = Math.Max(width, c.Col.MinimumWidth); c.Col.Visible = visible;
                g.Columns.Insert(at, c.Col);
                for (int i = 0; i < g.Columns.Count; i++) g.Columns[i].DisplayIndex = i;
                refill = true;
            }
            else Apply(c, c.Col);
            if (refill) Fill(c);
        }

        internal int VisibleIndexOf(GridColumn c) => order.IndexOf(c);

        internal void SetVisibleIndex(GridColumn c, int index)
        {
            order.Remove(c);
            if (index >= 0) order.Insert(Math.Min(index, order.Count), c);
            ApplyOrder();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool allowEdit = true;
        internal event EventHandler Changed;
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridColumn
    {
        readonly GridView view; string caption; RepositoryItem edit;
        internal readonly PropertyInfo Property;
        internal DataGridViewColumn Col;
        internal readonly int Index;

        internal GridColumn(GridView view, PropertyInfo property, int index)
        {
            this.view = view; Property = property; Index = index;
            FieldName = caption = property.Name;
            OptionsColumn.Changed += (s, e) => view.ColumnChanged(this, false, false);
            DisplayFormat.Changed += (s, e) => view.ColumnChanged(this, false, true);
        }

        public string FieldName { get; }
        public string Caption { get => caption; set { caption = value; view.ColumnChanged(this, false, false); } }
        public bool Visible
        {
            get => VisibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }
        public int VisibleIndex { get => view.VisibleIndexOf(this); set => view.SetVisibleIndex(this, value); }
        public RepositoryItem ColumnEdit { get => edit; set { edit = value; view.ColumnChanged(this, true, true); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class GridColumnCollection : List<GridColumn> { }
}
