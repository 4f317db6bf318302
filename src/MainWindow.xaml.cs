/*
 * A window shows ten Data items, each stamped with the current time, in a Telerik grid. When a
 * grid row loads, handlers are attached to its second cell. Moving the pointer into that cell
 * starts editing it, and moving the pointer out commits the edit. Data raises PropertyChanged when
 * its Date is set, so bound cells refresh.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using Telerik.Windows.Controls.GridView;

namespace WPF.DataTemplate
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Range(1, 10) only sets the count of ten; c is unused, and each item reads
            // DateTime.Now when it is created.
            this.DataContext = Enumerable.Range(1, 10).Select(c => new Data() { Date = System.DateTime.Now }).ToList();
        }

           
        private void RadGridView_RowLoaded(object sender, RowLoadedEventArgs e)
        {
            // Only data rows of type GridViewRow get the handlers, and they must have a second
            // cell; index 1 is the editable date column.
            // A row loaded again drops its handlers first, so each hover edits once.
            if (e.Row is GridViewRow && e.Row.Cells.Count >= 2)
            {
                e.Row.Cells[1].MouseEnter -= new System.Windows.Input.MouseEventHandler(MainWindow_MouseEnter);
                e.Row.Cells[1].MouseLeave -= new System.Windows.Input.MouseEventHandler(MainWindow_MouseLeave);
                e.Row.Cells[1].MouseEnter += new System.Windows.Input.MouseEventHandler(MainWindow_MouseEnter);
                e.Row.Cells[1].MouseLeave += new System.Windows.Input.MouseEventHandler(MainWindow_MouseLeave);
            }
        }

        void MainWindow_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The commit runs only while the cell is still editing, so leaving a cell that never
            // entered edit mode, or was already committed, does nothing.
            if (sender is GridViewCell && ((GridViewCell)sender).IsInEditMode)
            {
                ((GridViewCell)sender).CommitEdit();
            }
        }

        void MainWindow_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The sender is typed as object, so the cast is checked first; any other sender is
            // ignored.
            if (sender is GridViewCell)
            {
                ((GridViewCell)sender).BeginEdit();
            }
        }
    }

    public class Data : INotifyPropertyChanged
    {
        private DateTime date;

        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                // With no subscribers the event field is null, and invoking it would throw.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Date"));
                }
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

}
