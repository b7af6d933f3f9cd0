// Stand-in for the client framework's strings, chunks, message boxes, launch options, searches and report toolbar (Ice.Lib, Ice.UI.FormFunctions, Ice.Lib.Report).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Ice.Lib.Framework
{
   /// <summary>
   /// Signals an error the user has already been told about.
   /// </summary>
   public class UIException : Exception
   {
   }

   /// <summary>
   /// The module's string table: the resource "EpiString.resources" of a loaded assembly.
   /// </summary>
   public static class EpiString
   {
      private static ResourceManager strings;

      public class DialogInfo
      {
         public string Message;
         public string Title;
         public MessageBoxButtons Buttons;
         public MessageBoxIcon Icon;
      }

      public static string GetString(string key)
      {
         if (strings == null)
         {
            Assembly module = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains("EpiString.resources"));
            if (module != null)
               strings = new ResourceManager("EpiString", module);
         }
         return (strings == null ? null : strings.GetString(key)) ?? key;
      }

      public static DialogInfo GetDialogInfo(string key)
      {
         return new DialogInfo
         {
            Message = GetString(key + ".Message"),
            Title = GetString(key + ".Title"),
            Buttons = (MessageBoxButtons)Enum.Parse(typeof(MessageBoxButtons), GetString(key + ".Buttons")),
            Icon = (MessageBoxIcon)Enum.Parse(typeof(MessageBoxIcon), GetString(key + ".Icon"))
         };
      }
   }

   public static class EpiChunk
   {
      public const int ChunkSize = 1000;

      /// <summary>
      /// Splits a "~" list into chunks of at most ChunkSize characters, cutting only at a "~"
      /// (which is dropped there); an item longer than a chunk stands alone.
      /// </summary>
      public static Queue StringToChunkQueue(string list)
      {
         Queue chunks = new Queue();
         StringBuilder chunk = new StringBuilder();
         foreach (string item in string.IsNullOrEmpty(list) ? new string[0] : list.Split('~'))
         {
            if (chunk.Length > 0 && chunk.Length + 1 + item.Length > ChunkSize)
            {
               chunks.Enqueue(chunk.ToString());
               chunk.Clear();
            }
            else if (chunk.Length > 0)
               chunk.Append('~');
            chunk.Append(item);
         }
         if (chunk.Length > 0)
            chunks.Enqueue(chunk.ToString());
         return chunks;
      }
   }
}

namespace Ice.Lib
{
   public static class EpiMessageBox
   {
      public static DialogResult Show(string message)
      {
         return MessageBox.Show(message);
      }

      public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
      {
         return MessageBox.Show(message, title, buttons, icon);
      }
   }

   public static class ExceptionBox
   {
      public static void Show(Exception ex)
      {
         if (ex is TargetInvocationException && ex.InnerException != null)
            ex = ex.InnerException;
         if (!(ex is Ice.Lib.Framework.UIException))
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
   }
}

namespace Ice.Lib.Report
{
   public static class EpiReportFunctions
   {
      /// <summary>
      /// Adds the process tools to the standard toolbar: Submit (to the task agent) and Process
      /// (save as a process task).
      /// </summary>
      public static void AdjustReportToolBar(UltraToolbarsManager manager)
      {
         foreach (var tool in new[] { Tuple.Create("SubmitTool", "S&ubmit"), Tuple.Create("ProcessTool", "Save &Task") })
         {
            ButtonTool button = new ButtonTool(tool.Item1);
            button.SharedProps.Caption = tool.Item2;
            manager.Tools.Add(button);
            manager.Toolbars["Standard Tools"].Tools.AddTool(tool.Item1);
         }
      }
   }
}

namespace Ice.UI.FormFunctions
{
   /// <summary>
   /// Launch options: open with the parameters of a task held by the task agent.
   /// </summary>
   public class ReportArgs
   {
      public string agentID;
      public long angetSchedNum;
      public int agentTaskNum;
   }

   /// <summary>
   /// Launch options: open with the parameters of a saved process task.
   /// </summary>
   public class ProcessArgs
   {
      public string processCompany;
      public string processSystemCode;
      public string processID;
      public int taskNum;
   }

   public static class SearchFunctions
   {
      /// <summary>
      /// Creates the named adapter, connects it and lists its rows: the rows picked in a search
      /// dialog when showSearch is set, else the rows that match the where clause.
      /// </summary>
      public static DataSet listLookup(object sender, string adapterName, out bool hasRow, bool showSearch, string whereClause, bool multiSelect)
      {
         Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("Erp.Adapters." + adapterName)).First(t => t != null);
         object adapter = Activator.CreateInstance(type, sender);
         type.GetMethod("BOConnect").Invoke(adapter, null);
         object[] args = { new Ice.Lib.Searches.SearchOptions(Ice.Lib.Searches.SearchMode.All), false };
         DataSet results = (DataSet)type.GetMethod("GetList").Invoke(adapter, args);
         DataTable table = results.Tables[0];
         HashSet<DataRow> keep = new HashSet<DataRow>(showSearch ? Search(table, multiSelect) : table.Select(whereClause));
         foreach (DataRow row in table.Select().Where(r => !keep.Contains(r)))
            table.Rows.Remove(row);
         hasRow = table.Rows.Count > 0;
         return results;
      }

      private static IEnumerable<DataRow> Search(DataTable table, bool multiSelect)
      {
         using (Form form = new Form { Name = "SearchForm", Text = "Search", Width = 480, Height = 360, StartPosition = FormStartPosition.CenterScreen })
         {
            DataGridView grid = new DataGridView { Name = "grdResults", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = multiSelect, DataSource = table };
            Button ok = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            form.Controls.AddRange(new Control[] { grid, buttons });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            if (form.ShowDialog() != DialogResult.OK)
               return new DataRow[0];
            return grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => ((DataRowView)r.DataBoundItem).Row).ToList();
         }
      }
   }
}
