// Stand-in for the client framework's launch, base form and panels (Ice.Lib.Framework).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
   public class Win2WebArgs
   {
   }

   public class EpiRetrievalSequencer
   {
      public EpiRetrievalSequencer(EpiTransaction trans)
      {
      }
   }

   /// <summary>
   /// Holds the Session the host hands in; Run builds the transaction and form, loads the
   /// transaction and shows the form until it closes.
   /// </summary>
   public abstract class EpiBaseLaunch : ILaunch
   {
      protected EpiTransaction lTrans;
      protected EpiBaseForm lForm;

      public object Session { get; set; }
      public object LaunchFormOpts { get; set; }

      protected abstract void InitializeLaunch();

      public void Run()
      {
         InitializeLaunch();
         lTrans.TransactionLoad();
         lForm.LaunchFormOpts = LaunchFormOpts;
         Application.Run(lForm);
         lTrans.Dispose(true);
      }
   }

   public class EpiBasePanel : UserControl
   {
      public string EpiGuid { get; set; }
      public UltraDockManager TabDockManager { get; set; }
   }

   public class EpiDockManagerPanel : EpiBasePanel
   {
      protected UltraDockManager baseDockManager = new UltraDockManager();

      public string EpiSelectedSheet { get; set; }
   }

   public static class FormFunctions
   {
      public static string GetActiveSheetKey(EpiDockManagerPanel panel)
      {
         return panel.EpiSelectedSheet;
      }
   }

   /// <summary>
   /// On load binds each control by its EpiBinding to the transaction's views, then calls
   /// OnFormLoaded and SetDisplay. Locks from the views' rules follow every notify and row move.
   /// </summary>
   public class EpiBaseForm : Form
   {
      private readonly EpiTransaction trans;
      private readonly List<Tuple<Control, EpiDataView, string>> bound = new List<Tuple<Control, EpiDataView, string>>();
      private readonly HashSet<EpiDataView> views = new HashSet<EpiDataView>();

      public EpiBaseForm()
      {
      }

      public EpiBaseForm(EpiTransaction trans)
      {
         this.trans = trans;
         if (trans.EpiBaseForm == null)
            trans.EpiBaseForm = this;
      }

      public string EpiGuid { get; set; }
      public object LaunchFormOpts { get; set; }

      protected void SetupToolbarImages(UltraToolbarsManager manager)
      {
         manager.ToolClick += (s, e) =>
         {
            if (e.Tool.Key == "ExitTool")
               Close();
            else
               OnClickMiscTool(e.Tool.Key);
         };
      }

      protected override void OnLoad(EventArgs e)
      {
         if (trans != null)
         {
            Bind(Controls);
            foreach (EpiDataView view in views)
            {
               view.EpiViewNotification += ViewChanged;
               view.bs.PositionChanged += ViewMoved;
            }
         }
         base.OnLoad(e);
         OnFormLoaded();
         SetDisplay();
         ApplyLocks();
      }

      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         foreach (EpiDataView view in views)
         {
            view.EpiViewNotification -= ViewChanged;
            view.bs.PositionChanged -= ViewMoved;
         }
         foreach (var b in bound)
         {
            b.Item1.DataBindings.Clear();
            if (b.Item1 is DataGridView)
               ((DataGridView)b.Item1).DataSource = null;
         }
         base.OnFormClosed(e);
      }

      private void Bind(Control.ControlCollection controls)
      {
         foreach (Control c in controls)
         {
            IEpiControl epi = c as IEpiControl;
            if (epi != null && !string.IsNullOrEmpty(epi.EpiBinding))
               BindControl(c, epi.EpiBinding);
            if (!(c is EpiTokenDate))
               Bind(c.Controls);
         }
      }

      private EpiDataView ViewOf(string binding)
      {
         EpiDataView view;
         trans.EpiDataViews.TryGetValue(binding.Split('.')[0], out view);
         return view;
      }

      private void BindControl(Control c, string binding)
      {
         if (c is EpiButton)
         {
            c.Click += (s, e) => trans.OnButtonClick(binding);
            return;
         }
         EpiDataView view = ViewOf(binding);
         if (view == null)
            return;
         views.Add(view);
         EpiUltraGrid grid = c as EpiUltraGrid;
         if (grid != null)
         {
            grid.View = view;
            grid.DataMember = "";
            grid.DataSource = view.bs;
            bound.Add(Tuple.Create(c, view, ""));
            return;
         }
         EpiTokenDate token = c as EpiTokenDate;
         if (token != null)
         {
            token.Token.Items.Add("");
            token.Token.Items.AddRange(((EpiProcedureTrans)trans).GetTokenList("Date").Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries));
            Add(token.Date, view, binding);
            Add(token.Token, ViewOf(token.EpiBindingToken), token.EpiBindingToken);
            return;
         }
         Add(c, view, binding);
      }

      private void Add(Control c, EpiDataView view, string binding)
      {
         string column = binding.Substring(binding.IndexOf('.') + 1);
         string property = c is CheckBox ? "Checked" : c is EpiUltraCombo ? "SelectedValue" : c is NumericUpDown || c is DateTimePicker ? "Value" : "Text";
         Binding b = new Binding(property, view.bs, column, true, DataSourceUpdateMode.OnPropertyChanged);
         EpiUltraCombo combo = c as EpiUltraCombo;
         if (combo != null && combo.ValueMember.Length == 0)
            combo.PendingBinding = b;
         else
            c.DataBindings.Add(b);
         bound.Add(Tuple.Create(c, view, column));
      }

      private void ViewChanged(EpiDataView view, EpiNotifyArgs args)
      {
         ApplyLocks();
      }

      private void ViewMoved(object sender, EventArgs e)
      {
         ApplyLocks();
      }

      private void ApplyLocks()
      {
         foreach (var b in bound.Where(b => b.Item3.Length > 0))
            b.Item1.Enabled = !b.Item2.IsLocked(b.Item3, b.Item2.Row);
      }

      protected virtual void OnFormLoaded()
      {
      }

      protected virtual void SetDisplay()
      {
      }

      protected virtual void OnClickNew(string newButtonText)
      {
      }

      protected virtual void OnClickNew()
      {
      }

      protected virtual void OnClickUndo()
      {
      }

      protected virtual void OnClickSave()
      {
      }

      protected virtual void OnClickDelete()
      {
      }

      protected virtual void OnClickClear()
      {
      }

      /// <summary>
      /// Tools the form does not handle itself; "SubmitTool" submits the process to the task
      /// agent on the parameter row's schedule, the Cut, Copy and Paste tools act on the focused
      /// text box (a grid's cell editor included).
      /// </summary>
      protected virtual void OnClickMiscTool(string ToolKey)
      {
         EpiProcedureTrans proc = trans as EpiProcedureTrans;
         if (ToolKey == "SubmitTool" && proc != null && proc.ReportParmsView.HasRow)
         {
            DataRowView row = proc.ReportParmsView.dataView[proc.ReportParmsView.Row];
            proc.SubmitToAgent("SystemTaskAgent", Convert.ToInt64(row["AgentSchedNum"]), Convert.ToInt32(row["AgentTaskNum"]));
         }
         Control c = ActiveControl;
         while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null)
            c = ((ContainerControl)c).ActiveControl;
         TextBoxBase text = (c is DataGridView ? ((DataGridView)c).EditingControl : c) as TextBoxBase;
         if (text == null)
            return;
         if (ToolKey == "CutTool")
            text.Cut();
         else if (ToolKey == "CopyTool")
            text.Copy();
         else if (ToolKey == "PasteTool")
            text.Paste();
      }
   }
}
