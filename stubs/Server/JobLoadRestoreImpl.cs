// Stand-in for the application server's JobLoadRestore service, run in-process against the store.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Ice.Common;
using Erp.Proc;
using Erp.Server;

namespace Erp.Proxy.Proc
{
   public class JobLoadRestoreImpl
   {
      private static readonly Dictionary<string, Func<DateTime, DateTime>> tokens =
         new Dictionary<string, Func<DateTime, DateTime>>(StringComparer.OrdinalIgnoreCase)
      {
         { "Today", d => d },
         { "Yesterday", d => d.AddDays(-1) },
         { "Tomorrow", d => d.AddDays(1) },
         { "First of Month", d => d.AddDays(1 - d.Day) },
         { "End of Month", d => d.AddDays(1 - d.Day).AddMonths(1).AddDays(-1) },
         { "First of Next Month", d => d.AddDays(1 - d.Day).AddMonths(1) }
      };
      private static readonly string[] lastRun = { "LastRunDate", "LastRunTime", "LastRunUserID" };
      private readonly Ice.Core.Session session;

      public JobLoadRestoreImpl(Ice.Core.Session session)
      {
         this.session = session;
      }

      public static string UriPath => "Erp/Proc/JobLoadRestore";

      public JobLoadRestoreDataSet GetNewParameters()
      {
         JobLoadRestoreDataSet ds = new JobLoadRestoreDataSet();
         DataRow p = ds.JobLoadRestoreParam.NewRow();
         p["StartDate"] = DateTime.Today;
         p["EndDate"] = DateTime.Today.AddDays(90);
         p["NumSchedulers"] = 1;
         p["StartDateToken"] = p["EndDateToken"] = p["AgentID"] = "";
         p["SysRowID"] = Guid.NewGuid();
         CopyLastRun(Store.Open(), p);
         ds.JobLoadRestoreParam.Rows.Add(p);
         return ds;
      }

      /// <summary>
      /// tokenDataType is ignored: the same date tokens come back for any type.
      /// </summary>
      public string GetTokenList(string tokenDataType)
      {
         return string.Join("~", tokens.Keys);
      }

      /// <summary>
      /// Rows are added whole (not column by column) so the client's column events do not fire.
      /// </summary>
      public void GetJobRecords(JobLoadRestoreDataSet ds)
      {
         foreach (DataRow j in OpenJobs(Store.Open(), Param(ds)))
            ds.JobLoadHead.Rows.Add(j["JobNum"], j["PartNum"], j["PartDescription"], j["Plant"], j["StartDate"], j["DueDate"], Guid.NewGuid(), "");
      }

      public void GetNewJobLoadHead(JobLoadRestoreDataSet ds)
      {
         ds.JobLoadHead.Rows.Add("", null, null, null, null, null, Guid.NewGuid(), "");
      }

      /// <summary>
      /// Called while the client changes JobNum on the new row, so only the other columns are set.
      /// </summary>
      public void ValidJobNum(string jobNum, JobLoadRestoreDataSet ds)
      {
         DataRow job = FindJob(Store.Open(), jobNum);
         if (job == null)
            throw new BusinessObjectException("Job " + jobNum + " does not exist.");
         if (true.Equals(job["JobComplete"]))
            throw new BusinessObjectException("Job " + jobNum + " is complete.");
         DataRow row = ds.JobLoadHead.Rows.Cast<DataRow>().LastOrDefault(r => r.RowState != DataRowState.Deleted && r["RowMod"].Equals("A"));
         if (row == null)
            throw new BusinessObjectException("There is no new job row for job " + jobNum + ".");
         foreach (string c in new[] { "PartNum", "PartDescription", "Plant", "StartDate", "DueDate" })
            row[c] = job[c];
      }

      public void RunDirect(JobLoadRestoreDataSet ds)
      {
         DataSet db = Store.Open();
         Run(db, Param(ds));
         Store.Save(db);
      }

      /// <summary>
      /// agentTaskNum is ignored. Schedule 0 must also exist in Schedules; with it the process runs
      /// at once inside this call rather than later on a task agent.
      /// </summary>
      public void SubmitToAgent(JobLoadRestoreDataSet ds, string agentID, long agentSchedNum, int agentTaskNum, string processName)
      {
         DataSet db = Store.Open();
         if (!db.Tables["Schedules"].Rows.Cast<DataRow>().Any(s => s["AgentSchedNum"].Equals(agentSchedNum)))
            throw new BusinessObjectException("Schedule " + agentSchedNum + " does not exist.");
         DataRow p = Param(ds);
         DataRow task = AddTask(db, p, agentID, agentSchedNum, processName);
         if (agentSchedNum == 0)
         {
            Run(db, p);
            task["RunDate"] = DateTime.Now;
         }
         Store.Save(db);
      }

      public void SaveProcessTask(string processName, JobLoadRestoreDataSet ds)
      {
         DataSet db = Store.Open();
         DataRow p = Param(ds);
         p["AgentTaskNum"] = AddTask(db, p, p["AgentID"], p["AgentSchedNum"], processName)["TaskNum"];
         Store.Save(db);
      }

      /// <summary>
      /// Only agentTaskNum is used; agentID and agentSchedNum are ignored.
      /// </summary>
      public JobLoadRestoreDataSet GetParamsFromAgent(string agentID, long agentSchedNum, int agentTaskNum)
      {
         return Saved(Store.Open(), agentTaskNum);
      }

      public void GetParamTaskDef(JobLoadRestoreDataSet ds)
      {
         DataRow p = Param(ds);
         DataRow saved = Saved(Store.Open(), p["AgentTaskNum"]).JobLoadRestoreParam.Rows[0];
         saved["AgentTaskNum"] = p["AgentTaskNum"];
         // The row comes back whole, as from the wire, so the client's column events don't fire.
         ds.JobLoadRestoreParam.Clear();
         ds.JobLoadRestoreParam.ImportRow(saved);
      }

      /// <summary>
      /// With OverRideJobList, the listed jobs first, in list order; then the other open jobs in
      /// range by start date.
      /// </summary>
      private void Run(DataSet db, DataRow p)
      {
         string list = true.Equals(p["OverRideJobList"]) ? string.Join("~", p["JobList1"], p["JobList2"], p["JobList3"]) : "";
         List<DataRow> jobs = list.Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries).Select(n => FindJob(db, n))
            .Where(j => j != null && !true.Equals(j["JobComplete"])).Concat(OpenJobs(db, p)).Distinct().ToList();
         DateTime now = DateTime.Now;
         for (int i = 0; i < jobs.Count; i++)
         {
            jobs[i]["LoadRestored"] = now;
            jobs[i]["LoadSeq"] = i + 1;
         }
         db.Tables["LastRun"].Clear();
         db.Tables["LastRun"].Rows.Add(now.Date, (int)now.TimeOfDay.TotalSeconds, session.UserID);
         CopyLastRun(db, p);
      }

      private static DataRow AddTask(DataSet db, DataRow p, object agentID, object agentSchedNum, string processName)
      {
         DataTable tasks = db.Tables["Tasks"];
         int num = tasks.Rows.Cast<DataRow>().Select(t => (int)t["TaskNum"]).DefaultIfEmpty().Max() + 1;
         JobLoadRestoreDataSet saved = new JobLoadRestoreDataSet();
         saved.JobLoadRestoreParam.ImportRow(p);
         DataRow s = saved.JobLoadRestoreParam.Rows[0];
         s["AgentID"] = agentID;
         s["AgentSchedNum"] = agentSchedNum;
         s["AgentTaskNum"] = num;
         return tasks.Rows.Add(num, agentID, agentSchedNum, p["RecurringTask"], p["TaskNote"], processName, saved.GetXml());
      }

      private static JobLoadRestoreDataSet Saved(DataSet db, object taskNum)
      {
         DataRow task = db.Tables["Tasks"].Rows.Cast<DataRow>().FirstOrDefault(t => t["TaskNum"].Equals(taskNum));
         if (task == null)
            throw new BusinessObjectException("Task " + taskNum + " does not exist.");
         JobLoadRestoreDataSet ds = new JobLoadRestoreDataSet();
         ds.ReadXml(new StringReader((string)task["Params"]), XmlReadMode.IgnoreSchema);
         CopyLastRun(db, ds.JobLoadRestoreParam.Rows[0]);
         return ds;
      }

      private static IEnumerable<DataRow> OpenJobs(DataSet db, DataRow p)
      {
         DateTime from = Resolve(p, "Start", DateTime.MinValue), to = Resolve(p, "End", DateTime.MaxValue);
         string[] plants = p["Plant"].ToString().Split(new[] { '~' }, StringSplitOptions.RemoveEmptyEntries);
         return db.Tables["Jobs"].Rows.Cast<DataRow>()
            .Where(j => !true.Equals(j["JobComplete"]))
            .Where(j => plants.Length == 0 || plants.Contains(j["Plant"].ToString(), StringComparer.OrdinalIgnoreCase))
            .Where(j => j["StartDate"] is DateTime d && d.Date >= from && d.Date <= to)
            .OrderBy(j => (DateTime)j["StartDate"]);
      }

      /// <summary>
      /// A date token, when given, replaces the date; no date at all leaves that end open.
      /// </summary>
      private static DateTime Resolve(DataRow p, string end, DateTime open)
      {
         string token = p[end + "DateToken"].ToString().Trim();
         if (token == "")
            return p[end + "Date"] is DateTime d ? d.Date : open;
         if (!tokens.TryGetValue(token, out Func<DateTime, DateTime> resolve))
            throw new BusinessObjectException("Unknown date token: " + token);
         return resolve(DateTime.Today);
      }

      private static DataRow FindJob(DataSet db, string jobNum)
      {
         return db.Tables["Jobs"].Rows.Cast<DataRow>()
            .FirstOrDefault(j => string.Equals(j["JobNum"].ToString(), (jobNum ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
      }

      private static DataRow Param(JobLoadRestoreDataSet ds)
      {
         if (ds.JobLoadRestoreParam.Count == 0)
            throw new BusinessObjectException("The process parameters are missing.");
         return ds.JobLoadRestoreParam.Rows[0];
      }

      private static void CopyLastRun(DataSet db, DataRow p)
      {
         DataRow last = db.Tables["LastRun"].Rows.Cast<DataRow>().FirstOrDefault();
         foreach (string c in lastRun)
            p[c] = last == null ? DBNull.Value : last[c];
      }
   }
}
