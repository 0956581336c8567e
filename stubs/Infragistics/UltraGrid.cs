/*
 * Stand-in for the data grid control of the commercial Infragistics control library, which no
 * registry here serves. It is a DataGridView with the layout model the message list uses: one
 * band whose columns exist as soon as a DataTable is set as DataSource, column settings (auto
 * size, read-only cells) passed on to the grid's own columns, and the band's row colours.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView
    {
        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            // the band has no add-row: the grid only shows the rows of its DataTable
            AllowUserToAddRows = false;
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            DisplayLayout.Bands[0].Columns.Load(DataSource as DataTable);
            base.OnDataSourceChanged(e);
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            foreach (UltraGridColumn column in DisplayLayout.Bands[0].Columns)
                column.Apply();
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid _grid;
        private AutoFitStyle _autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            _grid = grid;
            Bands = new List<UltraGridBand> { new UltraGridBand(grid) };
        }

        public List<UltraGridBand> Bands { get; private set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// ResizeAllColumns makes the grid's columns fill its width.
        /// </summary>
        public AutoFitStyle AutoFitStyle
        {
            get { return _autoFitStyle; }
            set
            {
                _autoFitStyle = value;
                if (value == AutoFitStyle.ResizeAllColumns)
                    _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
        }
    }

    public class UltraGridBand
    {
        internal UltraGridBand(UltraGrid grid)
        {
            Columns = new ColumnsCollection(grid);
            Override = new UltraGridOverride(grid);
        }

        public ColumnsCollection Columns { get; private set; }
        public UltraGridOverride Override { get; private set; }
    }

    /// <summary>
    /// The band's columns, one for each column of the bound DataTable, found by index or by the
    /// DataTable column's name.
    /// </summary>
    public class ColumnsCollection : List<UltraGridColumn>
    {
        private readonly UltraGrid _grid;

        internal ColumnsCollection(UltraGrid grid)
        {
            _grid = grid;
        }

        public UltraGridColumn this[string key]
        {
            get { return this.First(column => column.Key == key); }
        }

        internal void Load(DataTable table)
        {
            Clear();
            if (table != null)
                foreach (DataColumn column in table.Columns)
                    Add(new UltraGridColumn(_grid, column.ColumnName));
        }
    }

    public class UltraGridColumn
    {
        private readonly UltraGrid _grid;
        private ColumnAutoSizeMode? _autoSizeMode;
        private Activation? _cellActivation;

        internal UltraGridColumn(UltraGrid grid, string key)
        {
            _grid = grid;
            Key = key;
        }

        internal string Key { get; private set; }

        /// <summary>
        /// AllRowsInBand sizes the column to the widest of its cells.
        /// </summary>
        public ColumnAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode.GetValueOrDefault(); }
            set { _autoSizeMode = value; Apply(); }
        }

        /// <summary>
        /// NoEdit makes the column's cells read-only.
        /// </summary>
        public Activation CellActivation
        {
            get { return _cellActivation.GetValueOrDefault(); }
            set { _cellActivation = value; Apply(); }
        }

        public void PerformAutoResize()
        {
            DataGridViewColumn column = GridColumn;
            if (column != null)
                _grid.AutoResizeColumn(column.Index, DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// Passes the settings on to the grid's column bound to the same DataTable column, once the grid has made it.
        /// </summary>
        internal void Apply()
        {
            DataGridViewColumn column = GridColumn;
            if (column == null)
                return;
            if (_autoSizeMode == ColumnAutoSizeMode.AllRowsInBand)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            if (_cellActivation == Activation.NoEdit)
                column.ReadOnly = true;
        }

        private DataGridViewColumn GridColumn
        {
            get { return _grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(column => column.DataPropertyName == Key); }
        }
    }

    public class UltraGridOverride
    {
        internal UltraGridOverride(UltraGrid grid)
        {
            RowAppearance = new GridAppearance(grid.RowsDefaultCellStyle);
        }

        public GridAppearance RowAppearance { get; private set; }
    }

    /// <summary>
    /// Colours of the grid's rows, kept in the grid's own cell style.
    /// </summary>
    public class GridAppearance
    {
        private readonly DataGridViewCellStyle _style;

        internal GridAppearance(DataGridViewCellStyle style)
        {
            _style = style;
        }

        public Color BackColor
        {
            get { return _style.BackColor; }
            set { _style.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return _style.ForeColor; }
            set { _style.ForeColor = value; }
        }
    }

    public enum AutoFitStyle
    {
        ResizeAllColumns
    }

    public enum ColumnAutoSizeMode
    {
        AllRowsInBand
    }

    public enum Activation
    {
        NoEdit
    }
}
