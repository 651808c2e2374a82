// Stand-in for the DevExpress grid (XtraGrid) that the dialog uses, built on System.Windows.Forms.DataGridView.
// The main view's grid shows the DataSource; when the level tree names a relation, a second grid below it shows
// the child rows of the focused row in the level template's columns and raises that view's MouseDown.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public enum ColumnGroupInterval { Default, DateYear }

    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView master = NewGrid(), detail = NewGrid();

        public BaseView MainView { get; set; }
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public GridControl()
        {
            master.Dock = DockStyle.Fill;
            detail.Dock = DockStyle.Bottom;
            detail.Visible = false;
            Controls.Add(master);
            Controls.Add(detail);
            master.CurrentCellChanged += (s, e) => ShowDetail();
            // Only the detail grid forwards MouseDown, so the main view's MouseDown never fires in
            // this stub, whereas DevExpress raises it on whichever view is clicked.
            detail.MouseDown += (s, e) => ((GridView)Level.LevelTemplate).OnMouseDown(e);
        }

        private GridLevelNode Level
        {
            // Only the first level node is used; DevExpress shows every level, nested ones too.
            get { return LevelTree.Nodes.FirstOrDefault(); }
        }

        public object DataSource
        {
            get { return master.DataSource; }
            set
            {
                master.DataSource = value;
                ShowDetail();
            }
        }

        public void BeginInit() { }

        /// <summary>
        /// Columns are built once, here, so columns added or changed later never show, unlike
        /// DevExpress, which updates the grid at any time.
        /// </summary>
        public void EndInit()
        {
            AddColumns(master, (GridView)MainView);
            if (Level != null)
            {
                AddColumns(detail, (GridView)Level.LevelTemplate);
                detail.Height = Height / 2;
                detail.Visible = true;
            }
        }

        private void ShowDetail()
        {
            if (Level == null) return;
            DataRowView row = master.CurrentRow == null ? null : master.CurrentRow.DataBoundItem as DataRowView;
            detail.DataSource = row == null ? null : row.CreateChildView(Level.RelationName);
        }

        // a tick goes to the data row at once
        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView
            {
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            grid.CurrentCellDirtyStateChanged += (s, e) => grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            grid.CellValueChanged += (s, e) =>
            {
                DataRowView row = e.RowIndex < 0 ? null : grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
                if (row != null) row.EndEdit();
            };
            return grid;
        }

        private static void AddColumns(DataGridView grid, GridView view)
        {
            view.Grid = grid;
            foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn gridColumn = column.ColumnEdit is RepositoryItemCheckEdit
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gridColumn.Name = column.Name;
                gridColumn.DataPropertyName = column.FieldName;
                gridColumn.HeaderText = column.Caption;
                gridColumn.Width = column.Width;
                gridColumn.ReadOnly = !column.OptionsColumn.AllowEdit;
                gridColumn.DefaultCellStyle.Format = column.DisplayFormat.FormatString;
                grid.Columns.Add(gridColumn);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; }
        /// <summary>
        /// Visible alone decides whether AddColumns shows a column; in DevExpress a VisibleIndex of
        /// -1 also hides it and the two stay in step.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public ColumnGroupInterval GroupInterval { get; set; }
        public SummaryItem SummaryItem { get; } = new SummaryItem();
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class SummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component { }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView, ISupportInitialize
    {
        internal DataGridView Grid;

        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public OptionsDetail OptionsDetail { get; } = new OptionsDetail();
        public OptionsView OptionsView { get; } = new OptionsView();

        public event MouseEventHandler MouseDown;

        internal void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null) MouseDown(this, e);
        }

        /// <summary>the row under the point; RowHandle is negative where there is none</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            return new GridHitInfo { RowHandle = Grid.HitTest(pt.X, pt.Y).RowIndex };
        }

        public DataRow GetDataRow(int rowHandle)
        {
            // A handle at or past the row count throws here, where DevExpress returns null.
            return rowHandle < 0 ? null : ((DataRowView)Grid.Rows[rowHandle].DataBoundItem).Row;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class OptionsDetail
    {
        public bool ShowDetailTabs { get; set; }
    }

    public class OptionsView
    {
        public bool ShowGroupPanel { get; set; }
        public bool ShowAutoFilterRow { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; set; }
    }
}
