using System;

using Ice.Lib.Framework;
using Ice.Core;

namespace Erp.Adapters
{

   /// <summary>
   /// The plant list the plant search of Job Load Restore reads.
   /// </summary>
   public class PlantAdapter
   {
      #region Constructor(s)

      /// <summary>
      /// plantBO stays null until BOConnect succeeds.
      /// </summary>
      private Erp.Proxy.BO.PlantImpl plantBO;
      private object sender;
      private bool isConnected;

      public PlantAdapter(object Sender)
      {
         sender = Sender;
         isConnected = false;
      }

      #endregion

      #region Public methods

      /// <summary>
      /// Connects once per adapter. Throws if the sender has no ILaunch session.
      /// </summary>
      public bool BOConnect()
      {
         if (isConnected)
            return true;

         if (sender != null && sender.GetType().GetInterface("ILaunch") != null && ((ILaunch)sender).Session != null)
         {
            Session mySession = (Session)((ILaunch)sender).Session;
            plantBO = WCFServiceSupport.CreateImpl<Erp.Proxy.BO.PlantImpl>(mySession, Erp.Proxy.BO.PlantImpl.UriPath);
         }
         else
            throw new System.ApplicationException(EpiString.GetString("invalidSender"));

         isConnected = true;
         return true;
      }

      /// <summary>
      /// Returns a PlantListDataSet. Page size 0 gives every plant.
      /// </summary>
      public System.Data.DataSet GetList(Ice.Lib.Searches.SearchOptions opts, out bool morePages)
      {
         return plantBO.GetList("", opts.PageSize, opts.AbsolutePage, out morePages);
      }

      #endregion
   }
}
