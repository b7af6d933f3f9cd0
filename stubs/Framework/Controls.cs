// Stand-in for the client framework's Epi controls (Ice.Lib.Framework), each a plain Windows Forms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Appearance = Infragistics.Win.Appearance;

namespace Ice.Lib.Framework
{
   /// <summary>
   /// A control the base form binds by its EpiBinding: "View.Column", or "View" for a grid.
   /// </summary>
   internal interface IEpiControl
   {
      string EpiBinding { get; }
   }

   public enum DashboardCondition
   {
      None
   }

   public class EpiStyleSettings
   {
      public bool ApplyToChildren { get; set; }
      public string StyleSetCategory { get; set; }
   }

   public class EpiLabel : Label
   {
      public string EpiGuid { get; set; }
      public Appearance Appearance { get; set; }
   }

   public class EpiBoundLabel : EpiLabel
   {
      public string DBColumn { get; set; }
   }

   public class EpiGroupBox : GroupBox, ISupportInitialize
   {
      public string EpiGuid { get; set; }
      public void BeginInit() { }
      public void EndInit() { }
   }

   public class EpiButton : Button, IEpiControl
   {
      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public DefaultableBoolean UseOsThemes { get; set; }
   }

   public class EpiTextBox : TextBox, IEpiControl, ISupportInitialize
   {
      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public Appearance Appearance { get; set; }
      public void BeginInit() { }
      public void EndInit() { }
   }

   public class EpiCheckBox : CheckBox, IEpiControl, ISupportInitialize
   {
      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
      public void BeginInit() { }
      public void EndInit() { }
   }

   public class EpiNumericEditor : NumericUpDown, IEpiControl
   {
      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public Appearance Appearance { get; set; }
      public bool AlwaysInEditMode { get; set; }
      public string MaskInput { get; set; }
      public bool Nullable { get; set; }
      public char PromptChar { get; set; }
   }

   /// <summary>
   /// A date picker whose bound Value may be null; null shows as a blank box.
   /// </summary>
   public class EpiDateTimeEditor : DateTimePicker, IEpiControl, ISupportInitialize
   {
      private bool isNull;

      public EpiDateTimeEditor()
      {
         Format = DateTimePickerFormat.Custom;
         CustomFormat = Pattern;
      }

      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public Appearance Appearance { get; set; }
      public Infragistics.Win.UltraWinMaskedEdit.AutoFillDate AutoFillDate { get; set; }
      public DateTime DateTime { get { return base.Value; } set { base.Value = value; } }

      public new object Value
      {
         get { return isNull ? DBNull.Value : FromPicker(base.Value); }
         set
         {
            isNull = value == null || value is DBNull || IsEmpty(value);
            if (!isNull)
               base.Value = ToPicker(value);
            CustomFormat = isNull ? " " : Pattern;
         }
      }

      protected virtual string Pattern { get { return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; } }
      protected virtual bool IsEmpty(object value) { return false; }
      protected virtual object FromPicker(DateTime value) { return value.Date; }
      protected virtual DateTime ToPicker(object value) { return Convert.ToDateTime(value); }

      protected override void OnValueChanged(EventArgs eventargs)
      {
         isNull = false;
         CustomFormat = Pattern;
         base.OnValueChanged(eventargs);
      }

      public void BeginInit() { }
      public void EndInit() { }
   }

   /// <summary>
   /// A time of day held as seconds since midnight.
   /// </summary>
   public class EpiTimeEditor : EpiDateTimeEditor
   {
      public EpiTimeEditor()
      {
         ShowUpDown = true;
      }

      public DashboardCondition DashboardCondition { get; set; }
      public bool DashboardHonorNull { get; set; }
      public bool DashboardPrompt { get; set; }
      public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
      public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }
      public bool EpiTreatZeroAsNull { get; set; }
      public string FormatString { get; set; }
      public string MaskInput { get; set; }
      public char PromptChar { get; set; }
      public object StartupProps { get; set; }
      public bool Use24HourClock { get; set; }

      protected override string Pattern { get { return Use24HourClock ? "HH:mm" : "h:mm tt"; } }
      protected override bool IsEmpty(object value) { return EpiTreatZeroAsNull && Convert.ToInt32(value) == 0; }
      protected override object FromPicker(DateTime value) { return (int)value.TimeOfDay.TotalSeconds; }
      protected override DateTime ToPicker(object value) { return DateTime.Today.AddSeconds(Convert.ToInt32(value)); }
   }

   /// <summary>
   /// A date beside a list of date tokens; the form binds the date to EpiBinding and the token to
   /// EpiBindingToken, and fills the list from the transaction's GetTokenList.
   /// </summary>
   public class EpiTokenDate : UserControl, IEpiControl
   {
      internal readonly EpiDateTimeEditor Date = new EpiDateTimeEditor();
      internal readonly ComboBox Token = new ComboBox();

      public EpiTokenDate()
      {
         SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         Date.Width = 100;
         Token.Left = 104;
         Token.Width = 104;
         Controls.Add(Date);
         Controls.Add(Token);
      }

      public string EpiBinding { get; set; }
      public string EpiBindingToken { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public bool IsBackgroundTransparent { get; set; }
   }

   public class EpiUltraCombo : Infragistics.Win.UltraWinGrid.UltraCombo, IEpiControl, ISupportInitialize
   {
      /// <summary>
      /// The value binding waits for ValueMember, so setting the list does not overwrite the row.
      /// </summary>
      internal Binding PendingBinding;

      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string DBColumn { get; set; }
      public string EpiLabel { get; set; }
      public bool RetrieveOnActivate { get; set; }

      public void SetColumnFilter(string[] columns)
      {
      }

      protected override void OnValueMemberChanged(EventArgs e)
      {
         base.OnValueMemberChanged(e);
         if (PendingBinding != null && ValueMember.Length > 0)
         {
            DataBindings.Add(PendingBinding);
            PendingBinding = null;
         }
      }

      public void BeginInit() { }
      public void EndInit() { }
   }

   public class EpiUltraComboPlus : ComboBox
   {
      public bool ChangesRows { get; set; }
      public string EpiGuid { get; set; }
      public EpiStyleSettings EpiStyleSettings { get; set; }
   }

   /// <summary>
   /// A grid bound to an EpiDataView: locked cells don't open for editing, and a value the data
   /// refuses goes back to the old one.
   /// </summary>
   public class EpiUltraGrid : Infragistics.Win.UltraWinGrid.UltraGrid, IEpiControl
   {
      internal EpiDataView View;

      public string EpiBinding { get; set; }
      public string EpiGuid { get; set; }
      public string[] BaseCurrencyCols { get; set; }
      public string[] DisabledColumns { get; set; }
      public string[] DocCurrencyCols { get; set; }
      public string[] PreserveColSettings { get; set; }

      protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
      {
         if (View != null && View.IsLocked(Columns[e.ColumnIndex].DataPropertyName, e.RowIndex))
            e.Cancel = true;
         base.OnCellBeginEdit(e);
      }

      /// <summary>
      /// While a cell's value goes into the row, the view's list events wait, so a handler that
      /// re-sorts the view does not rebuild the grid under the edit; the grid refreshes after.
      /// </summary>
      private void Hold(bool hold)
      {
         if (View == null || View.bs.RaiseListChangedEvents != hold)
            return;
         View.bs.RaiseListChangedEvents = !hold;
         if (!hold)
            View.bs.ResetBindings(false);
      }

      protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
      {
         Hold(IsCurrentCellInEditMode);
         base.OnCellValidating(e);
      }

      /// <summary>
      /// A cell moved away from (Tab, arrow keys) commits its edit first, so the cell moved to is
      /// taken from the rows as they are after the refresh.
      /// </summary>
      protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
      {
         if (IsCurrentCellInEditMode && new Point(columnIndex, rowIndex) != CurrentCellAddress && !EndEdit())
            return false;
         return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
      }

      protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
      {
         base.OnCellEndEdit(e);
         Hold(false);
      }

      protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
      {
         e.ThrowException = false;
         CancelEdit();
         if (View != null)
            View.bs.CancelEdit();
         Hold(false);
      }
   }
}
