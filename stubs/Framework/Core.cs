// Stand-in for the client framework's session, business-object error, search options and service factory.
using System;

namespace Ice.Core
{
   /// <summary>
   /// The signed-in user; the host program creates it.
   /// </summary>
   public class Session
   {
      public Session(string userID)
      {
         UserID = userID;
      }

      public string UserID { get; private set; }
   }
}

namespace Ice.Common
{
   public class BusinessObjectException : Exception
   {
      public BusinessObjectException(string message) : base(message)
      {
      }
   }
}

namespace Ice.Lib.Searches
{
   public enum SearchMode
   {
      All
   }

   public class SearchOptions
   {
      public SearchOptions(SearchMode mode)
      {
      }

      public int PageSize { get; set; }
      public int AbsolutePage { get; set; }
   }
}

namespace Ice.Lib.Framework
{
   /// <summary>
   /// Whatever hands a Session down the sender chain: the launch and the transaction.
   /// </summary>
   public interface ILaunch
   {
      object Session { get; }
   }

   public static class WCFServiceSupport
   {
      /// <summary>
      /// The services run in this process: the Impl is created with the caller's session.
      /// </summary>
      public static T CreateImpl<T>(Ice.Core.Session session, string uriPath) where T : class
      {
         return (T)Activator.CreateInstance(typeof(T), session);
      }
   }
}
