/*
 * Concrete exception that carries a caller-supplied message instead of a resource lookup. Message
 * returns the stored string, so reads of Message never reach the empty resource name and zero
 * number. It can wrap an inner exception with or without its own text.
 */
using System;
using System.Runtime.Serialization;

namespace Valnovex.Spel.Exceptions
{
   /// <summary>
   /// Available for .NET developers to raise their own <see cref="SPELBaseException"/> to the UI Providers.
   /// </summary>
   [Serializable]
   public class SPELGeneralException:SPELBaseException
   {
      public SPELGeneralException(string message)
      {
         _Message = message;
      }

      public SPELGeneralException(string message, Exception inner)
         : base(inner)
      {
         _Message = message;
      }

      public SPELGeneralException(Exception inner)
         : base (inner)
      {
          // Copies the wrapped exception's text, so the outer and inner exceptions report the same
          // message.
          _Message = inner.Message;
      }

      protected SPELGeneralException(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
         _Message = info.GetString("SPELGeneralException.Message");
      }

      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         base.GetObjectData(info, context);
         info.AddValue("SPELGeneralException.Message", _Message);
      }
      
      private string _Message;
      public override string Message
      {
          get
          {
              return _Message;
          }
      }

      protected override int ResourceNumber
      {
          get { return 0; }
      }

      protected override string ResourceName
      {
          get { return String.Empty; }
      }

      protected override string[] ResourceParams
      {
          get { return null; }
      }
   }
}
