/*
 * Exposes any .NET exception to COM clients through the IUnknown-based IException interface.
 * ExceptionForCom is the adapter: it holds the wrapped exception and reads every value from it on
 * demand. Each explicitly implemented member returns empty text or 0 when nothing is wrapped.
 * InnerException builds a fresh adapter for the next exception down the chain, so COM callers walk
 * the chain one wrapper at a time.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SPELExceptionsNET ;
using Valnovex.Spel.Exceptions;

namespace SPELExceptionsNET
{
   /// <summary>
   /// COM clients identify the interface by this GUID and the members by their DispIds and
   /// declaration order, so changing any of them breaks existing callers.
   /// </summary>
   [Guid("4D6CBAE2-F4F4-4a5e-ABB8-2B912288AFE8")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [ComVisible(true)]
   public interface IException
   {
      [DispId(1)]
      string Message { get;}

      [DispId(2)]
      string FullMessage { get; }

      [DispId(3)]
      int ErrorCode { get; }

      [DispId(4)]
      string StackTrace { get; }

      [DispId(5)]
      string Source { get; }

      [DispId(6)]
      string FullTypeName { get; }

      [DispId(7)]
      IException InnerException { get; }

      /// <summary>
      /// Kept out of the COM view; .NET code uses it to get back the original exception.
      /// </summary>
      [ComVisible(false)]
      System.Exception WrappedException { get; }
   }
}

namespace Valnovex.Spel.Exceptions
{
   internal class ExceptionForCom : IException
   {
      //belongs to valnovex.spel.exceptions so that all the .net constructors are accessible. 
      public ExceptionForCom(System.Exception ex)
      {
         _EX = ex;
      }

      private Exception _EX;

      #region IException Members

      string IException.FullMessage
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return string.Empty;
            // For example, outer message A wrapping inner message B gives A->B; the chain starts
            // with the wrapped exception itself.
            return ConcatInnerExceptions("->");
         }
      }

      private string ConcatInnerExceptions(string sDelemeter)
      {
         string sDel;
         if (String.IsNullOrEmpty(sDelemeter))
            sDel = "";
         else
            sDel = sDelemeter;

         string sReturn = "";
         foreach (Exception ex in InnerExceptions)
         {
            sReturn = sReturn + ex.Message + sDel;
         }

         // Drops the trailing delimiter. A single empty message leaves just "->", which is
         // removed as well, giving empty text.
         if (sDel.Length > 0 && sReturn.Length >= sDel.Length)
            sReturn = sReturn.Remove(sReturn.Length - sDel.Length);

         return sReturn;
      }

      private Exception[] InnerExceptions
      {
         get
         {
            System.Collections.ArrayList arrExceptions = new System.Collections.ArrayList();

            Exception ex = this._EX;
            while (!object.ReferenceEquals(ex, null))
            {
               arrExceptions.Add(ex);
               // Walks inward until an exception has no InnerException, which puts the outermost
               // exception first.
               ex = ex.InnerException;
            }
            return (Exception[])arrExceptions.ToArray(typeof(Exception));
         }
      }

      string IException.Message
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return string.Empty;
            return _EX.Message;
         }
      }

      int IException.ErrorCode
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return 0;

            // Only a COMException carries an HRESULT here; every other type reports 0.
            if (_EX is COMException)
               return (_EX as COMException).ErrorCode;
            else
               return 0;
         }
      }

      string IException.Source
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return string.Empty;
            return _EX.Source;
         }
      }

      string IException.StackTrace
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return string.Empty;
            return _EX.StackTrace;
         }
      }

      string IException.FullTypeName
      {
         get
         {
            if (object.ReferenceEquals(_EX, null))
               return string.Empty;
            return _EX.GetType().FullName;
         }
      }

      #endregion

      /// <summary>
      /// Returns the <see cref="System.Exception"/> instance that caused the <see cref="SPELBaseException"/>
      /// </summary>
      public Exception WrappedException
      {
         get { return _EX; }
      }

      public IException InnerException
      {
         get
         {
            // Builds a new adapter on every read, so two reads return different objects for the
            // same inner exception.
            if (_EX.InnerException != null)
               return new ExceptionForCom(_EX.InnerException);
            else
               return null;
         }
      }

   }
}
