/*
 * Creates the JobLoadRestore Transaction first, then the JobLoadForm built on that transaction.
 */
using Ice.Lib.Framework;

namespace Ice.Lib.App
{
   public class Launch : Ice.Lib.Framework.EpiBaseLaunch
   {
      public Launch()
      {
      }

      protected override void InitializeLaunch()
      {
         lTrans = new Erp.UI.Proc.JobLoadRestore.Transaction(this);
         lForm = new Erp.UI.Proc.JobLoadRestore.JobLoadForm(lTrans);
      }
   }
}
