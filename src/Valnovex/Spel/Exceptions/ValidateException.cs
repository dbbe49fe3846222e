/*
 * Abstract layer for validation failures. It adds no members, leaves ResourceNumber and
 * ResourceName to subclasses, and its constructors only forward to SPELBaseException, including
 * the serialization constructor that derived types chain to.
 */
using System;
using System.Runtime.Serialization;

namespace Valnovex.Spel.Exceptions
{
   /// <summary>
   /// Base class for exceptions raised in response to Validate calls
   /// </summary>
   /// <remarks>
   /// To be thrown when the parameter to a <c>Validate</c> call is deemed invalid
   /// </remarks>
   public abstract class ValidateException : SPELBaseException
   {
      protected ValidateException()
          : base()
      {
      }

      protected ValidateException(Exception inner)
          : base(inner)
      {
      }

      protected ValidateException(SerializationInfo info, StreamingContext context)
         : base(info, context)
      {
      }
   }
}
