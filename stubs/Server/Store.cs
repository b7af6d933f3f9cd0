// Stand-in for the application server's database: one DataSet kept in an XML file.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace Erp.Server
{
   /// <summary>
   /// Each call opens the store afresh, so it follows JOBLOADRESTORE_STORE and sees what another
   /// program saved: the file that variable names (default under the local application data
   /// folder) when it exists, else seed.xml next to Stubs.dll. Save writes that file.
   /// </summary>
   internal static class Store
   {
      private static readonly string[] tables =
      {
         "Plants Company Plant Name",
         "Jobs JobNum PartNum PartDescription Plant StartDate:DateTime DueDate:DateTime JobComplete:Boolean= LoadRestored:DateTime LoadSeq:Int32",
         "Users UserID Name SchedulingAccess:Boolean=",
         "Schedules AgentSchedNum:Int64 SchedDesc",
         "Tasks TaskNum:Int32 AgentID AgentSchedNum:Int64 RecurringTask:Boolean= TaskNote ProcessName Params RunDate:DateTime",
         "LastRun LastRunDate:DateTime LastRunTime:Int32 LastRunUserID"
      };

      public static string FileName
      {
         get
         {
            string file = Environment.GetEnvironmentVariable("JOBLOADRESTORE_STORE");
            if (string.IsNullOrEmpty(file))
               file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JobLoadRestore", "store.xml");
            return Path.GetFullPath(file);
         }
      }

      private static string Seed
      {
         get
         {
            string home = Path.GetDirectoryName(new Uri(typeof(Store).Assembly.CodeBase).LocalPath);
            return new[] { home, AppDomain.CurrentDomain.BaseDirectory }.Select(d => Path.Combine(d, "seed.xml")).FirstOrDefault(File.Exists)
               ?? throw new FileNotFoundException("seed.xml is missing next to Stubs.dll.");
         }
      }

      public static DataSet Open()
      {
         DataSet db = new DataSet("Store");
         foreach (string spec in tables)
         {
            int k = spec.IndexOf(' ');
            DataTable table = db.Tables.Add(spec.Substring(0, k)).Define(spec.Substring(k + 1));
            foreach (DataColumn column in table.Columns)
               column.ColumnMapping = MappingType.Attribute;
         }
         db.ReadXml(File.Exists(FileName) ? FileName : Seed, XmlReadMode.IgnoreSchema);
         db.AcceptChanges();
         return db;
      }

      public static void Save(DataSet db)
      {
         string file = FileName;
         Directory.CreateDirectory(Path.GetDirectoryName(file));
         db.WriteXml(file, XmlWriteMode.IgnoreSchema);
      }
   }
}
