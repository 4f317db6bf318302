// Stand-in for the third-party data grid, which no registry here serves: only the members that
// MainWindow uses, written from its callers. One row per item, one cell per column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls
{
    public class RadGridView : ItemsControl
    {
        public Collection<GridViewDataColumn> Columns { get; } = new Collection<GridViewDataColumn>();

        /// <summary>
        /// AutoGenerateColumns is stored but never read in this stub, so no columns come from the
        /// item's properties; Telerik's grid generates them when it is true.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }

        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new GridViewRow();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            GridViewRow row = (GridViewRow)element;
            foreach (GridViewDataColumn column in this.Columns)
            {
                GridViewCell cell = new GridViewCell(column, item);
                row.Cells.Add(cell);
                row.Children.Add(cell);
            }
            if (this.RowLoaded != null)
            {
                this.RowLoaded(this, new RowLoadedEventArgs(row));
            }
        }
    }

    public class GridViewDataColumn
    {
        public Binding DataMemberBinding { get; set; }

        public bool IsReadOnly { get; set; }

        public DataTemplate CellEditTemplate { get; set; }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(GridViewRow row)
        {
            this.Row = row;
        }

        public GridViewRow Row { get; }
    }

    public class GridViewRow : StackPanel
    {
        public GridViewRow()
        {
            this.Orientation = Orientation.Horizontal;
        }

        public List<GridViewCell> Cells { get; } = new List<GridViewCell>();
    }

    public class GridViewCell : Border
    {
        private readonly GridViewDataColumn column;
        private readonly ContentPresenter presenter = new ContentPresenter();

        public GridViewCell(GridViewDataColumn column, object item)
        {
            this.column = column;
            this.DataContext = item;
            this.MinWidth = 160;
            // A background lets the cell take the mouse over its whole area.
            this.Background = Brushes.Transparent;
            this.Child = this.presenter;
            this.presenter.SetBinding(ContentPresenter.ContentProperty, column.DataMemberBinding);
        }

        public bool IsInEditMode { get; private set; }

        public void BeginEdit()
        {
            // Without a CellEditTemplate this stub never enters edit mode, whereas Telerik's data
            // column falls back to a default editor such as a TextBox.
            if (this.column.IsReadOnly || this.column.CellEditTemplate == null)
            {
                return;
            }
            // The item itself becomes the edit template's data, so its bindings write to it.
            this.presenter.Content = this.DataContext;
            this.presenter.ContentTemplate = this.column.CellEditTemplate;
            this.IsInEditMode = true;
        }

        public void CommitEdit()
        {
            this.presenter.ContentTemplate = null;
            this.presenter.SetBinding(ContentPresenter.ContentProperty, this.column.DataMemberBinding);
            this.IsInEditMode = false;
        }
    }
}
