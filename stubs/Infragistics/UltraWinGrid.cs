// Stand-in for the Infragistics grid and combo (Infragistics.Win.UltraWinGrid).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
   public enum HeaderClickAction
   {
      SortSingle
   }

   public enum ViewStyle
   {
      SingleBand
   }

   public enum ViewStyleBand
   {
      OutlookGroupBy
   }

   public enum UltraGridAction
   {
      EnterEditMode,
      ExitEditMode
   }

   public enum UltraComboStyle
   {
      DropDownList
   }

   public class UltraGridOverride
   {
      public HeaderClickAction HeaderClickAction { get; set; }
      public UIElementBorderStyle BorderStyleCell { get; set; }
      public UIElementBorderStyle BorderStyleRow { get; set; }
      public int CellPadding { get; set; }
   }

   public class AddNewBoxSettings
   {
      public string Prompt { get; set; }
   }

   public class GroupByBoxSettings
   {
      public UIElementBorderStyle BorderStyle { get; set; }
   }

   public class UltraGridLayout
   {
      public AddNewBoxSettings AddNewBox { get; } = new AddNewBoxSettings();
      public List<UltraGridBand> BandsSerializer { get; } = new List<UltraGridBand>();
      public int MaxBandDepth { get; set; }
      public UltraGridOverride Override { get; } = new UltraGridOverride();
      public ViewStyle ViewStyle { get; set; }
      public ViewStyleBand ViewStyleBand { get; set; }
      public UIElementBorderStyle BorderStyle { get; set; }
      public DefaultableBoolean CaptionVisible { get; set; }
      public GroupByBoxSettings GroupByBox { get; } = new GroupByBoxSettings();
   }

   public class UltraGridBand
   {
      /// <summary>
      /// parentIndex is ignored, so no band is placed under another; in Infragistics it gives the
      /// index of the parent band.
      /// </summary>
      public UltraGridBand(string key, int parentIndex)
      {
         Key = key;
      }

      public string Key { get; }
      public ColumnsCollection Columns { get; } = new ColumnsCollection();
      public bool ColHeadersVisible { get; set; }
      public UltraGridOverride Override { get; } = new UltraGridOverride();
   }

   public class ColumnsCollection : List<UltraGridColumn>
   {
      public void AddRange(object[] columns)
      {
         foreach (object c in columns)
            Add((UltraGridColumn)c);
      }
   }

   public class ColumnHeaderSettings
   {
      public int VisiblePosition { get; set; } = -1;
   }

   public class UltraGridColumn
   {
      public UltraGridColumn(string key)
      {
         Key = key;
      }

      public string Key { get; }
      public ColumnHeaderSettings Header { get; } = new ColumnHeaderSettings();
      public int Width { get; set; }
      public bool Hidden { get; set; }
   }

   public class InitializeLayoutEventArgs : EventArgs
   {
   }

   public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

   public class BeforeRowInsertEventArgs : CancelEventArgs
   {
   }

   public class BeforeRowsDeletedEventArgs : CancelEventArgs
   {
   }

   /// <summary>
   /// A grid over the DataGridView: the layout's bands set the bound columns' order, width and
   /// visibility when binding completes.
   /// </summary>
   public class UltraGrid : DataGridView
   {
      public UltraGrid()
      {
         AllowUserToAddRows = false;
         AllowUserToDeleteRows = false;
         Rows = new RowsCollection(this);
      }

      public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();

      /// <summary>
      /// The data rows; the DataGridView's own rows stay reachable through a DataGridView cast.
      /// </summary>
      public new RowsCollection Rows { get; }

      public event InitializeLayoutEventHandler InitializeLayout;

      /// <summary>
      /// Any action other than EnterEditMode ends editing, and shift and ctrl are ignored;
      /// Infragistics carries out each action by its own meaning.
      /// </summary>
      public bool PerformAction(UltraGridAction action, bool shift, bool ctrl)
      {
         return action == UltraGridAction.EnterEditMode ? BeginEdit(true) : EndEdit();
      }

      protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
      {
         if (e.Column is DataGridViewTextBoxColumn)
            e.Column.CellTemplate = new UltraGridTextCell();
         base.OnColumnAdded(e);
      }

      protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
      {
         base.OnDataBindingComplete(e);
         var cols = new List<UltraGridColumn>();
         foreach (UltraGridBand band in DisplayLayout.BandsSerializer)
            cols.AddRange(band.Columns);
         cols.Sort((a, b) => a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition));
         foreach (UltraGridColumn c in cols)
         {
            if (!Columns.Contains(c.Key))
               continue;
            DataGridViewColumn col = Columns[c.Key];
            col.Visible = !c.Hidden;
            if (c.Header.VisiblePosition >= 0)
               col.DisplayIndex = Math.Min(c.Header.VisiblePosition, Columns.Count - 1);
            if (c.Width > 0)
               col.Width = c.Width;
         }
         // These args carry no layout, unlike Infragistics, whose InitializeLayoutEventArgs expose
         // the grid's layout to the handler.
         InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs());
      }
   }

   /// <summary>
   /// A cell that leaves edit mode unchanged writes nothing to its row.
   /// </summary>
   internal class UltraGridTextCell : DataGridViewTextBoxCell
   {
      protected override bool SetValue(int rowIndex, object value)
      {
         return Convert.ToString(GetValue(rowIndex)) == Convert.ToString(value) || base.SetValue(rowIndex, value);
      }
   }

   public class RowsCollection
   {
      private readonly DataGridView grid;

      internal RowsCollection(DataGridView grid)
      {
         this.grid = grid;
      }

      public int Count
      {
         get
         {
            DataGridViewRowCollection rows = grid.Rows;
            return rows.Count > 0 && rows[rows.Count - 1].IsNewRow ? rows.Count - 1 : rows.Count;
         }
      }

      public UltraGridRow this[int index] => new UltraGridRow(grid.Rows[index]);
   }

   public class UltraGridRow
   {
      internal UltraGridRow(DataGridViewRow row)
      {
         Cells = new CellsCollection(row);
      }

      public CellsCollection Cells { get; }
   }

   public class CellsCollection
   {
      private readonly DataGridViewRow row;

      internal CellsCollection(DataGridViewRow row)
      {
         this.row = row;
      }

      public UltraGridCell this[string columnKey] => new UltraGridCell(row.Cells[columnKey]);
   }

   public class UltraGridCell
   {
      private readonly DataGridViewCell cell;

      internal UltraGridCell(DataGridViewCell cell)
      {
         this.cell = cell;
      }

      public void Activate()
      {
         cell.DataGridView.CurrentCell = cell;
      }
   }

   public class UltraCombo : ComboBox
   {
      private UltraComboStyle style;

      public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout();
      public new Infragistics.Win.AutoCompleteMode AutoCompleteMode { get; set; }

      public new UltraComboStyle DropDownStyle
      {
         get { return style; }
         set
         {
            style = value;
            base.DropDownStyle = value == UltraComboStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
         }
      }
   }
}
