// Stand-in for the client framework's transactions and data views (Ice.Lib.Framework) and row rules (Ice.Lib.ExtendedProps).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Ice.Lib.ExtendedProps;

namespace Ice.Lib.Framework
{
   public delegate void EpiViewNotification(EpiDataView view, EpiNotifyArgs args);

   public enum TransactionEvent
   {
      AddClick,
      CloseClick
   }

   public class EpiNotifyArgs : EventArgs
   {
      public EpiNotifyArgs(object sender, int row, int column)
      {
         Row = row;
      }

      public EpiNotifyArgs(object sender, int row, EpiTransaction.NotifyType notifyType) : this(sender, row, -1)
      {
      }

      /// <summary>
      /// The row to move to; -1 stays put.
      /// </summary>
      public int Row { get; private set; }
   }

   /// <summary>
   /// A named view of one table with a current row. Controls and grids bind to it through one
   /// BindingSource, so the current row is shared by every form that shows it.
   /// </summary>
   public class EpiDataView
   {
      internal readonly BindingSource bs = new BindingSource();
      private readonly List<RowRule> rules = new List<RowRule>();
      private readonly HashSet<string> locked = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

      public DataView dataView;
      internal string ViewName;
      public int Column = -1;

      public event EpiViewNotification EpiViewNotification;

      public int Row
      {
         get { return bs.Position; }
         set { bs.Position = value; }
      }

      public bool HasRow
      {
         get { return Row >= 0 && Row < dataView.Count; }
      }

      internal void Load(string name, DataTable table)
      {
         ViewName = name;
         dataView = new DataView(table);
         bs.DataSource = dataView;
      }

      /// <summary>
      /// Moves to the row the args name, then tells the listeners; the forms re-apply the locks.
      /// </summary>
      public void Notify(EpiNotifyArgs args)
      {
         if (args.Row >= 0 && args.Row < dataView.Count)
            Row = args.Row;
         if (EpiViewNotification != null)
            EpiViewNotification(this, args);
      }

      public void AddRowRule(RowRule rule)
      {
         rules.Add(rule);
      }

      public void SetCurrentRowPropertyManually(string columnName, SettingStyle style)
      {
         if (style == SettingStyle.Locked)
            locked.Add(columnName);
      }

      internal bool IsLocked(string columnName, int row)
      {
         if (locked.Contains(columnName))
            return true;
         if (row < 0 || row >= dataView.Count)
            return false;
         string binding = ViewName + "." + columnName;
         return rules.Any(r => r.Locks(binding) && r.Matches(dataView[row]));
      }
   }

   public class EpiTransaction : ILaunch
   {
      public enum NotifyType
      {
         Initialize,
         Delete,
         Any
      }

      private readonly object sender;

      public EpiTransaction(object Sender)
      {
         sender = Sender;
         EpiDataViews = new Dictionary<string, EpiDataView>(StringComparer.OrdinalIgnoreCase);
      }

      public object Session
      {
         get { return ((ILaunch)sender).Session; }
      }

      public Dictionary<string, EpiDataView> EpiDataViews { get; private set; }
      public EpiBaseForm EpiBaseForm { get; set; }
      public Infragistics.Win.UltraWinStatusBar.UltraStatusPanel StatusPanel { get; set; }
      public string Name { get; set; }

      public virtual void TransactionLoad()
      {
      }

      protected void PreTransactionLoad(object Sender)
      {
      }

      protected void setTableKey(DataTable table, string columnName)
      {
         table.PrimaryKey = new[] { table.Columns[columnName] };
      }

      protected void loadEpiDataView(EpiDataView view, string name, DataTable table, bool readOnly)
      {
         view.Load(name, table);
         EpiDataViews[name] = view;
      }

      public void TranBeginEdit()
      {
      }

      public void TranEndEdit(DataRowView row)
      {
         row.EndEdit();
      }

      public void SetCurrentEvent(TransactionEvent transactionEvent)
      {
      }

      public void GetNewRecord(string viewName)
      {
      }

      public void Delete()
      {
      }

      /// <summary>
      /// The base form calls this when a button with an EpiBinding is clicked.
      /// </summary>
      protected internal virtual void OnButtonClick(string EpiBinding)
      {
      }

      public virtual void Dispose(bool disposing)
      {
      }

      protected void SetStatus(string text)
      {
         if (StatusPanel != null)
            StatusPanel.Text = text;
      }
   }

   /// <summary>
   /// A process screen's transaction: the parameter view and the process calls, each handed to
   /// the module's adapter* override. Errors are shown, then the parameter view is notified.
   /// </summary>
   public abstract class EpiProcedureTrans : EpiTransaction
   {
      public EpiProcedureTrans(object Sender) : base(Sender)
      {
         ReportParmsView = new EpiDataView();
      }

      public EpiDataView ReportParmsView { get; private set; }

      public DataTable Schedules
      {
         get { return WCFServiceSupport.CreateImpl<Ice.Proxy.BO.SysAgentImpl>((Ice.Core.Session)Session, Ice.Proxy.BO.SysAgentImpl.UriPath).GetSchedules(); }
      }

      private void Call(Action call, string done)
      {
         try
         {
            call();
            if (done != null)
               SetStatus(done);
         }
         catch (Exception ex)
         {
            ExceptionBox.Show(ex);
         }
         if (ReportParmsView.dataView != null)
            ReportParmsView.Notify(new EpiNotifyArgs(this, ReportParmsView.Row, NotifyType.Any));
      }

      public void GetNewParameters()
      {
         Call(() => adapterGetNewParameters(), null);
      }

      public void RunDirect(string caller)
      {
         Call(adapterRunDirect, "Process complete.");
      }

      public void SubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum)
      {
         Call(() => adapterSubmitToAgent(agentID, agentSchedNum, agentTaskNum), "Submitted to the task agent.");
      }

      public void GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
      {
         Call(() => adapterGetParamsFromAgent(agentID, agentSchedNum, agentTaskNum), null);
      }

      public void GetParamTaskDef(string company, string systemCode, string processID, int taskNum)
      {
         Call(() =>
         {
            ReportParmsView.dataView[0]["AgentTaskNum"] = taskNum;
            adapterGetParamTaskDef();
         }, null);
      }

      public void SaveProcessTask()
      {
         Call(adapterSaveProcessTask, "Process task saved.");
      }

      public string GetTokenList(string tokenDataType)
      {
         return adapterGetTokenList(tokenDataType);
      }

      protected abstract bool adapterGetNewParameters();
      protected abstract void adapterRunDirect();
      protected abstract void adapterSubmitToAgent(string agentID, long agentSchedNum, int agentTaskNum);
      protected abstract void adapterGetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum);
      protected abstract void adapterGetParamTaskDef();
      protected abstract void adapterSaveProcessTask();
      protected abstract void adapterClearDataSets();
      protected abstract string adapterGetTokenList(string tokenDataType);
   }
}

namespace Ice.Lib.ExtendedProps
{
   public enum SettingStyle
   {
      Locked
   }

   public enum RuleCondition
   {
      Equal,
      NotEqual,
      GreaterThan
   }

   public class RuleAction
   {
      public string Binding { get; private set; }
      public SettingStyle Style { get; private set; }

      public static RuleAction AddControlSettings(Ice.Lib.Framework.EpiTransaction trans, string binding, SettingStyle style)
      {
         return new RuleAction { Binding = binding, Style = style };
      }
   }

   /// <summary>
   /// While the row's column meets the condition, the actions' settings apply to their bindings.
   /// </summary>
   public class RowRule
   {
      private readonly string column;
      private readonly RuleCondition condition;
      private readonly object value;
      private readonly List<RuleAction> actions = new List<RuleAction>();

      public RowRule(string column, RuleCondition condition, object value)
      {
         this.column = column;
         this.condition = condition;
         this.value = value;
      }

      public void AddAction(RuleAction action)
      {
         actions.Add(action);
      }

      internal bool Locks(string binding)
      {
         return actions.Any(a => a.Style == SettingStyle.Locked && string.Equals(a.Binding, binding, StringComparison.OrdinalIgnoreCase));
      }

      internal bool Matches(DataRowView row)
      {
         object current = row[column];
         if (condition == RuleCondition.GreaterThan)
            return !(current is DBNull) && Convert.ToDecimal(current) > Convert.ToDecimal(value);
         bool equal = Convert.ToString(current, CultureInfo.InvariantCulture) == Convert.ToString(value, CultureInfo.InvariantCulture);
         return condition == RuleCondition.Equal ? equal : !equal;
      }
   }
}
