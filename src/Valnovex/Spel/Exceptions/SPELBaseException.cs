/*
 * Common base for the library's exceptions. Each instance records a time stamp and an environment
 * snapshot when constructed, and rebuilds its Message on every read by looking up ResourceNumber
 * in the resource named by ResourceName, formatted with ResourceParams. Custom serialization
 * writes the snapshot, time and Handled flag alongside the base exception data, and ToXml relies
 * on this when it renders the exception through the SOAP formatter. ToString produces a
 * reflection-based text dump of any exception and its inner chain. The remaining members flatten
 * that chain, show the dialog, or wrap the exception for COM.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;
using SpelUtilities;
using System.Xml;
using System.Runtime.Serialization;
using Pelrenor.Exceptions;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections;
using System.Diagnostics;
using SPELExceptionsNET;

namespace Valnovex.Spel.Exceptions
{
   /// <summary>
   /// Abstract base class for exceptions thrown by .NET extensions of SPEL
   /// </summary>
   /// <remarks>
   /// Use the <see cref="Valnovex.Spel.Exceptions"/> extension/utility methods for logging
   /// and displaying the exception. <see cref="ShowException(string)"/> provides a useful template for how to handle these exceptions.
   /// </remarks>
   [Serializable]
   public abstract class SPELBaseException : System.Exception
   {
      #region Private Members

      /// <summary>
      /// Created by the field initializer, so the snapshot is taken when the exception object is
      /// created, before any constructor body runs.
      /// </summary>
      private ExceptionEnviromentData _EnvironmentData = new ExceptionEnviromentData();
      /// <summary>
      /// Local time, captured at construction rather than at throw.
      /// </summary>
      private DateTime m_dDateOccured = DateTime.Now;
      /// <summary>
      /// Never set by this class itself; callers mark it, and it is carried through serialization.
      /// </summary>
      private bool m_bHandled = false;
      #endregion

      #region ResourceProperties

      /// <summary>
      /// When overridden in a derived class provides the number of the resource in a resource file.
      /// </summary>
      protected abstract int ResourceNumber { get;}

      /// <summary>
      /// When overridden in a derived class provides the name of the resource file.
      /// </summary>
      protected abstract string ResourceName { get;}

      /// <summary>
      /// When overridden in a derived class supplies the string parameters to be formatted together with the resource from the resource file.
      /// </summary>
      protected virtual string[] ResourceParams { get { return null; } }
      #endregion

      /// <summary>
      /// Gets or sets the <see cref="ExceptionEnviromentData"/> at the time the exception was thrown
      /// </summary>
      /// <remarks>
      /// This is now writeable in case we need to over-ride the data for any reason. 
      /// Should not be used in 98% of the situations
      /// </remarks>
      public ExceptionEnviromentData EnvironmentData
      {
         get { return _EnvironmentData; }
         // Replacing the object swaps every captured value at once; the deserialization
         // constructor instead overwrites fields one by one.
         set { _EnvironmentData = value; }
      }

      /// <summary>
      /// Gets the <see cref="System.DateTime"/> the exception was created
      /// </summary>
      public DateTime DateOccured
      {
         get{ return m_dDateOccured; }
         private set{ m_dDateOccured = value; }
      }

      /// <summary>
      /// Is true if the fact that exception has occured has been handled
      /// </summary>
      public bool Handled
      {
         get{ return m_bHandled; }
         set{ m_bHandled = value; }
      }

      /// <summary>
      /// Returns the message associated with the exception
      /// </summary>
      public override string Message
      {
         get
         {
            // No caching: every read repeats the resource lookup, so a dump or COM call that reads
            // Message several times opens the resource each time.
            return GetMessageFromResource();
         }
      }

      /// <summary>
      /// Returns the message from the resource file based on the ResourceName and ResourceNumber properties 
      /// </summary>
      protected string GetMessageFromResource()
      {
          return GetMessageFromResource(ResourceName, ResourceNumber, ResourceParams);
      }

      /// <summary>
      /// Opens the named resource, takes the string numbered iResourceNumber formatted with the
      /// parameters, and disposes the resource before returning. The parameterless overload passes
      /// in the derived class's override values.
      /// </summary>
      protected string GetMessageFromResource(string sResourceName, int iResourceNumber, string[] sResourceParams)
      {
          Resource resMessage = Resource.GetResource(sResourceName);
          string sMessage = resMessage.GetString(iResourceNumber, sResourceParams);
          resMessage.Dispose();

          return sMessage;
      }
      #region Constructors

      /// <summary>
      /// Initializes a new instance of the SPELBaseException class
      /// </summary>
      public SPELBaseException()
         : base()
      { }

      /// <summary>
      /// The base message is left empty because Message is overridden and never reads it.
      /// </summary>
      public SPELBaseException(Exception inner)
         : base(String.Empty, inner)
      { }

      /// <summary>
      /// Field initializers run first, so EnvironmentData starts as a fresh snapshot of the
      /// deserializing process and is then overwritten field by field from the stored values.
      /// </summary>
      protected SPELBaseException(System.Runtime.Serialization.SerializationInfo info,
              System.Runtime.Serialization.StreamingContext context)
         : base(info, context)
      {
         // Keys must match the names written in GetObjectData exactly; SerializationInfo throws
         // when a requested name is missing.
         DateOccured = (DateTime)info.GetDateTime("DateOccured");
         EnvironmentData.CommonLanguageVersion = info.GetString("CommonLanguageVersion");
         EnvironmentData.DomainName = info.GetString("DomainName");
         EnvironmentData.MachineName = info.GetString("MachineName");
         EnvironmentData.OSVersion = info.GetString("OSVersion");
         EnvironmentData.UserName = info.GetString("UserName");
         Handled = info.GetBoolean("Handled");
         EnvironmentData.ApplicationDomainName = info.GetString("ApplicationDomainName");
         EnvironmentData.AssemblyName = info.GetString("AssemblyName");
         EnvironmentData.ThreadID = info.GetInt32("ThreadID");
         EnvironmentData.ThreadUser = info.GetString("ThreadUser");
         EnvironmentData.ThreadName = info.GetString("ThreadName");
      }
      public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info,
             System.Runtime.Serialization.StreamingContext context)
      {
         // The base call stores the standard Exception fields, such as the inner exception and
         // stack trace, before the extra values.
         base.GetObjectData(info, context); 
         info.AddValue("DateOccured", DateOccured);
         info.AddValue("CommonLanguageVersion", EnvironmentData.CommonLanguageVersion);
         info.AddValue("DomainName", EnvironmentData.DomainName);
         info.AddValue("MachineName", EnvironmentData.MachineName);
         info.AddValue("OSVersion", EnvironmentData.OSVersion);
         info.AddValue("UserName", EnvironmentData.UserName);
         info.AddValue("Handled", Handled);
         info.AddValue("ApplicationDomainName", EnvironmentData.ApplicationDomainName);
         info.AddValue("AssemblyName", EnvironmentData.AssemblyName);
         info.AddValue("ThreadID", EnvironmentData.ThreadID);
         info.AddValue("ThreadUser", EnvironmentData.ThreadUser);
         info.AddValue("ThreadName", EnvironmentData.ThreadName);
      }

      #endregion

      /// <summary>
      /// Builds a dump of any exception: Message and StackTrace first, then every other readable
      /// public property without index parameters, then the Data entries, then the inner exception
      /// recursively.
      /// </summary>
      public static string ToString(Exception ex)
      {
          Type objType = ex.GetType();
          System.Text.StringBuilder sbText = new System.Text.StringBuilder();

          sbText.AppendLine("Message = " + ex.Message);
          sbText.AppendLine("StackTrace = " + ex.StackTrace);
          PropertyInfo[] arrProperties = objType.GetProperties();
          foreach (PropertyInfo prop in arrProperties)
          {
             // Message, StackTrace, InnerException and Data are skipped here because they are
             // written separately. The parameter check excludes indexers, which GetValue without
             // an index cannot read.
             if (prop.CanRead && prop.GetGetMethod().GetParameters().Length == 0 &&
                 (prop.Name != "Message" && prop.Name != "StackTrace" & prop.Name != "InnerException" & prop.Name != "Data"))
             {
                object val = prop.GetValue(ex, null);
                string propinfo = prop.Name + " = ";
                // A null value prints as "Name = " with nothing after it.
                if (object.ReferenceEquals(val, null))
                   propinfo += string.Empty;
                else
                   propinfo += val.ToString();

                sbText.AppendLine(propinfo);
             }
          }

          if (ex.Data.Count > 0)
          {
             sbText.AppendLine("Data = ");
             foreach (object key in ex.Data.Keys)
             {
                object obj = ex.Data[key];
                // Null Data values print as Null, so every line still has a right-hand side.
                if (object.ReferenceEquals(obj, null))
                   obj = "Null";

                sbText.AppendLine("\t" + key.ToString() + " = " + obj.ToString());
             }
          }
          if (!object.ReferenceEquals(ex.InnerException, null))
          {
             sbText.AppendLine("");
             sbText.AppendLine("InnerException =");
             // The recursion places each inner dump after an InnerException = header, so a chain
             // of three gives three nested blocks, outermost first.
             sbText.AppendLine(SPELBaseException.ToString(ex.InnerException));
          }

          return sbText.ToString();
      }

      /// <summary>
      /// Converts this <see cref="SPELBaseException"/> to it's full string representation
      /// </summary>
      /// <returns>All the properties of this exception as a string</returns>
      public override string ToString()
      {
          // Overriding ToString means the debugger viewer, the message box and anything else that
          // calls ToString on the exception get this dump instead of Exception's standard text.
          return ToString(this);
      }   
 
      /// <summary>
      /// Converts a <see cref="SPELBaseException"/> to an XmlDocument
      /// </summary>
      /// <returns>Xml document corresponding to this exception</returns>
      /// <remarks>
      /// Uses the SOAP formatter to convert the exception to xml.
      /// </remarks>
      public XmlDocument ToXml()
      {
          // SoapFormatter serializes through GetObjectData, so every object reachable from the
          // exception, including inner exceptions and Data values, must be serializable or
          // Serialize throws.
          SoapFormatter serializer = new SoapFormatter();
          byte[] arBytes;

          using (MemoryStream ms = new MemoryStream())
          {
              // Serialize the exception to a stream,
              // using the stream API of the base Exception class
              serializer.Serialize(ms, this);
              // Serialize leaves the position at the end of the stream; without rewinding, Read
              // would return no bytes.
              ms.Seek(0, SeekOrigin.Begin);

              // Read the created serialized stream into a Byte array
              arBytes = new Byte[ms.Length];
              ms.Read(arBytes, 0, (int)ms.Length);

              ms.Close();
          }
          // Convert Byte to xml string
          string strRet = ConvertByteArrayToString(arBytes);

          //Initialize an XmlDocument object, based on the converted Xml string
          XmlDocument xmlDoc = new XmlDocument();
          // The bytes are decoded as UTF-8 before parsing, and LoadXml throws if the text is not
          // well-formed XML.
          xmlDoc.LoadXml(strRet);

          return xmlDoc;
      }

      #region MessageBox
      /// <summary>
      /// Virtual so a derived exception can replace the default modal dialog.
      /// </summary>
      public virtual void ShowException(string sTitle)
      {
         // Blocks until the user closes the dialog.
         frmShowException.ShowException(this, sTitle);
      }
      #endregion

      #region Private Methods

      /// <summary>
      /// Converts a byte array to a string using UTF-8
      /// </summary>
      /// <param name="byteArray">the bytes to convert</param>
      /// <returns>the decoded string</returns>
      private string ConvertByteArrayToString(byte[] byteArray)
      {
          System.Text.Encoding enc = System.Text.Encoding.UTF8;
          string strRet = enc.GetString(byteArray);
          return strRet;
      }
      #endregion

      /// <summary>
      /// Concatenates the inner exceptions into a single string with the delemter
      /// </summary>
      /// <param name="sDelemeter"></param>
      /// <returns>the conctenated string</returns>
      /// <remarks>Uses no delimiter if <paramref name="sDelemeter"/> is null or empty</remarks>
      public virtual string ConcatInnerExceptions(string sDelemeter)
      {
         string sDel;
         if (String.IsNullOrEmpty(sDelemeter))
            sDel = "";
         else
            sDel = sDelemeter;

         string sReturn = "";
         foreach (Exception ex in InnerExceptions)
         {
            // For example, "Bad file" wrapping "Not found" with "; " gives "Bad file; Not found;
            // ", which is trimmed below to "Bad file; Not found".
            sReturn = sReturn + ex.Message + sDel;
         }

         // With a null or empty delimiter nothing is trimmed and the messages run together. The
         // length test leaves a lone delimiter in place when the only message is empty.
         if (sDel.Length > 0 && sReturn.Length > sDel.Length)
            sReturn = sReturn.Remove(sReturn.Length - sDel.Length);

         return sReturn;
      }

      /// <summary>
      /// Gets all the inner exceptions
      /// </summary>
      public virtual Exception[] InnerExceptions
      {
         get
         {
            System.Collections.ArrayList arrExceptions = new System.Collections.ArrayList();

            // Starts from this exception, so the first element is always this instance and the
            // array always has at least one entry.
            Exception ex = this;
            while (!object.ReferenceEquals(ex, null))
            {
               arrExceptions.Add(ex);
               ex = ex.InnerException;
            }
            return (Exception[])arrExceptions.ToArray(typeof(Exception));
         }
      }

      /// <summary>
      /// Converts a <see cref="SPELBaseException"/> to a <see cref="IException"/> object 
      /// for consumption by the UI Provider.
      /// </summary>
      /// <returns>the converted <see cref="IException"/> objects</returns>
      /// <remarks>This is a virtual method for overriding in the internal .net utility classes.</remarks>
      public virtual IException ToIException()
      {
          // Virtual so derived types can supply their own IException; the default wraps this
          // instance.
          return ToIException(this);
      }

      /// <summary>
      /// Converts a <see cref="System.Exception"/> to a <see cref="IException"/> object 
      /// for consumption by the UI Provider.
      /// </summary>
      /// <returns>The converted <see cref="IException"/> objects</returns>
      public static IException ToIException(System.Exception ex)
      {
          // The wrapper keeps a reference and reads properties on demand, so later changes to the
          // exception show through it.
          return new ExceptionForCom(ex);
      }

   }

   /// <summary>
   /// A collection of <see cref="SPELBaseException"/> objects
   /// </summary>
   public class SPELBaseExceptionCollection : List<SPELBaseException>
   { }

}
