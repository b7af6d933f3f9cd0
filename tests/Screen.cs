using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml.Linq;
using Erp.UI.Proc.JobLoadRestore;
using Ice.Lib.Framework;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the screen as the host does (Launch with a Session) against a store of the test's own,
/// and drives it from the UI thread; modal dialogs are answered by the test with a timer.
/// </summary>
static class Screen
{
   static Exception error;
   static readonly List<Timer> pending = new List<Timer>();

   public static string Store { get; private set; }

   public static string Seed
   {
      get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"); }
   }

   /// <summary>
   /// A fresh store for this test: the seed, changed by edit when one is given.
   /// </summary>
   public static void NewStore(Action<XDocument> edit = null)
   {
      Store = Path.Combine(Path.GetTempPath(), "jlr-test-" + Guid.NewGuid().ToString("N") + ".xml");
      Environment.SetEnvironmentVariable("JOBLOADRESTORE_STORE", Store);
      if (edit != null)
      {
         XDocument seed = XDocument.Load(Seed);
         edit(seed);
         seed.Save(Store);
      }
   }

   public static IEnumerable<XElement> Rows(string table)
   {
      return XDocument.Load(File.Exists(Store) ? Store : Seed).Root.Elements(table);
   }

   /// <summary>
   /// The jobs whose load the last run restored, in the order it restored them.
   /// </summary>
   public static string[] Restored()
   {
      return Rows("Jobs").Where(j => j.Attribute("LoadSeq") != null).OrderBy(j => (int)j.Attribute("LoadSeq")).Select(j => (string)j.Attribute("JobNum")).ToArray();
   }

   public static void SetDates(JobLoadForm form, DateTime from, DateTime to)
   {
      form.Find<EpiTokenDate>("tdFromDate").Controls.OfType<DateTimePicker>().Single().Value = from;
      form.Find<EpiTokenDate>("tdToDate").Controls.OfType<DateTimePicker>().Single().Value = to;
   }

   /// <summary>
   /// Types a value into the grid's current cell and commits it.
   /// </summary>
   public static void Type(DataGridView grid, string value)
   {
      grid.BeginEdit(true);
      grid.EditingControl.Text = value;
      grid.EndEdit();
   }

   /// <summary>
   /// Starts the screen and runs drive once it is shown, then closes it. Returns whether drive ran.
   /// </summary>
   public static bool Run(Action<JobLoadForm> drive, string user = "planner", object options = null)
   {
      bool ran = false;
      error = null;
      Ice.Lib.App.Launch launch = new Ice.Lib.App.Launch { Session = new Ice.Core.Session(user), LaunchFormOpts = options };
      EventHandler idle = null;
      idle = (s, e) =>
      {
         JobLoadForm form = Application.OpenForms.OfType<JobLoadForm>().FirstOrDefault(f => f.Visible);
         if (form == null)
            return;
         Application.Idle -= idle;
         ran = true;
         Guard(() => drive(form));
         form.Close();
      };
      Application.Idle += idle;
      launch.Run();
      Application.Idle -= idle;
      string missed = pending.Select(t => (string)t.Tag).FirstOrDefault(t => t != null);
      pending.ForEach(t => t.Dispose());
      pending.Clear();
      if (missed != null)
         error = error ?? new Exception(missed + " never showed");
      if (error != null)
         ExceptionDispatchInfo.Capture(error).Throw();
      return ran;
   }

   static void Guard(Action action)
   {
      try
      {
         action();
      }
      catch (Exception ex)
      {
         error = error ?? ex;
      }
   }

   /// <summary>
   /// Answers the next open form with this title (a dialog or a message box) when it shows; the
   /// run fails if an expected one never shows.
   /// </summary>
   public static void When(string title, Action<Form> answer, bool expected = true)
   {
      Timer timer = new Timer { Interval = 50, Tag = expected ? title : null };
      pending.Add(timer);
      timer.Tick += (s, e) =>
      {
         Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == title);
         if (form == null)
            return;
         pending.Remove(timer);
         timer.Dispose();
         Guard(() => answer(form));
         if (error != null)
            form.Close();
      };
      timer.Start();
   }

   public static T Find<T>(this Control parent, string name) where T : Control
   {
      return (T)parent.Controls.Find(name, true).Single();
   }

   /// <summary>
   /// On the Plant tab, picks these plants in the plant search.
   /// </summary>
   public static void PickPlants(JobLoadForm form, params string[] plants)
   {
      When("Search", search =>
      {
         DataGridView grid = search.Find<DataGridView>("grdResults");
         grid.ClearSelection();
         foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(r => plants.Contains(r.Cells["Plant"].Value)))
            row.Selected = true;
         search.Find<Button>("btnOK").PerformClick();
      });
      Tabs(form).SelectedIndex = 1;
      form.Find<EpiButton>("btnPlantList").PerformClick();
   }

   /// <summary>
   /// The Detail and Plant tabs.
   /// </summary>
   public static TabControl Tabs(JobLoadForm form)
   {
      return form.Find<EpiDockManagerPanel>("mainPanel1").Controls.OfType<TabControl>().Single();
   }

   public static Transaction Trans(JobLoadForm form)
   {
      return (Transaction)typeof(JobLoadForm).GetField("trans", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
   }

   public static System.Data.DataRowView Param(JobLoadForm form)
   {
      return Trans(form).ReportParmsView.dataView[0];
   }

   /// <summary>
   /// Clicks a toolbar or menu item by its tool key.
   /// </summary>
   public static void Click(JobLoadForm form, string toolKey)
   {
      Items(form).First(i => i.Name == toolKey && i.Available).PerformClick();
   }

   public static IEnumerable<ToolStripItem> Items(Control parent)
   {
      foreach (Control c in parent.Controls)
      {
         ToolStrip strip = c as ToolStrip;
         foreach (ToolStripItem item in strip == null ? Enumerable.Empty<ToolStripItem>() : Flatten(strip.Items))
            yield return item;
         foreach (ToolStripItem item in Items(c))
            yield return item;
      }
   }

   static IEnumerable<ToolStripItem> Flatten(ToolStripItemCollection items)
   {
      foreach (ToolStripItem item in items)
      {
         yield return item;
         ToolStripDropDownItem drop = item as ToolStripDropDownItem;
         if (drop != null)
            foreach (ToolStripItem sub in Flatten(drop.DropDownItems))
               yield return sub;
      }
   }
}
