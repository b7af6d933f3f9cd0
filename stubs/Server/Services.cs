// Stand-in for the application server's Plant, SchedulingBoard and SysAgent services, run in-process against the store.
using System;
using System.Data;
using System.Linq;
using Erp.BO;
using Erp.Server;

namespace Erp.Proxy.BO
{
   public class PlantImpl
   {
      /// <summary>
      /// The session is ignored, so the plant list does not depend on the user or company.
      /// </summary>
      public PlantImpl(Ice.Core.Session session)
      {
      }

      public static string UriPath => "Erp/BO/Plant";

      /// <summary>
      /// Page size 0 gives every plant; pages count from 1 (0 is the first page too).
      /// </summary>
      public PlantListDataSet GetList(string whereClause, int pageSize, int absolutePage, out bool morePages)
      {
         DataRow[] rows = Store.Open().Tables["Plants"].Select(whereClause, "Plant");
         int skip = pageSize > 0 ? Math.Max(absolutePage - 1, 0) * pageSize : 0;
         PlantListDataSet ds = new PlantListDataSet();
         foreach (DataRow r in rows.Skip(skip).Take(pageSize > 0 ? pageSize : rows.Length))
            ds.PlantList.Rows.Add(r["Company"], r["Plant"], r["Name"], Guid.NewGuid(), "");
         ds.AcceptChanges();
         morePages = skip + ds.PlantList.Count < rows.Length;
         return ds;
      }
   }

   public class SchedulingBoardImpl
   {
      private readonly Ice.Core.Session session;

      public SchedulingBoardImpl(Ice.Core.Session session)
      {
         this.session = session;
      }

      public static string UriPath => "Erp/BO/SchedulingBoard";

      public bool ValidateAccess()
      {
         return Store.Open().Tables["Users"].Rows.Cast<DataRow>()
            .Any(u => string.Equals(u["UserID"].ToString(), session.UserID, StringComparison.OrdinalIgnoreCase) && true.Equals(u["SchedulingAccess"]));
      }
   }
}

namespace Ice.Proxy.BO
{
   public class SysAgentImpl
   {
      /// <summary>
      /// The session is ignored here too.
      /// </summary>
      public SysAgentImpl(Ice.Core.Session session)
      {
      }

      public static string UriPath => "Ice/BO/SysAgent";

      public DataTable GetSchedules()
      {
         DataView schedules = Store.Open().Tables["Schedules"].DefaultView;
         schedules.Sort = "AgentSchedNum";
         return schedules.ToTable("Schedules");
      }
   }
}
