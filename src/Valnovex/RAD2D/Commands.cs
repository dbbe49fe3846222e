/*
 * Wraps the application's COM Commands collection so .NET callers can add macro and standard
 * commands, fetch a command by zero-based position or by name, read the count and enumerate,
 * including across a remoting boundary. Every public member follows one pattern. It optionally
 * logs its inputs through the inherited logger, then calls the COM object through the ComRadObject
 * guard inside a try. Each returned COM object is turned into its cached .NET wrapper, any
 * exception goes to HandleRADError, and the result is logged. The single COM reference is owned
 * here and released once, by Dispose or the finalizer, after which every member throws a
 * stale-pointer exception.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Stubs;
using Valnovex.RAD2D.Exceptions;
using System.Linq.Expressions;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Runtime.Remoting;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The generic and non-generic enumeration interfaces both hand out the same remotable
    /// enumerator defined at the end of this class.
    /// </summary>
    public class Commands : RADObject, IEnumerable<Command>, IEnumerable
    {
        /// <summary>
        /// Sole reference to the COM collection. It is set once by the constructor and is never
        /// null until Dispose clears it, which is how ComRadObject detects a disposed wrapper.
        /// </summary>
        private Interop.RAD2D.Commands m_oComRadCommands = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is triggered by
        /// Dispose or by the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Only code in this assembly can construct the wrapper, and a null COM object is rejected
        /// up front, so a live instance always starts with a usable reference.
        /// </summary>
        internal Commands(Interop.RAD2D.Commands oComRadCommands)
        {
            if (oComRadCommands == null) throw new ArgumentNullException("commands");
            m_oComRadCommands = oComRadCommands;
         }
        /// <summary>
        /// Runs only if Dispose was never called, and releases the COM reference the same way,
        /// because Dispose(bool) treats both paths alike.
        /// </summary>
        ~Commands()
        {
            Dispose(false);
        }
        /// <summary>
        /// Every COM call in this class goes through this property rather than the field. As a
        /// result, use after Dispose surfaces as Rad2dStalePointerException (carrying the logger)
        /// instead of a NullReferenceException deep inside a COM call.
        /// </summary>
        private Interop.RAD2D.Commands ComRadObject
        {
            get
            {
                if (m_oComRadCommands == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Commands object is invalid/stale.", m_log);
                }
                return m_oComRadCommands;
            }
        }

        /// <summary>
        /// Hands the raw COM object to base-class code, passing through the same stale check.
        /// </summary>
        internal override Object ComfromNet()
        {
           return ComRadObject;
        }

        /// <summary>
        /// Maps a COM Command to its .NET wrapper through the shared wrapper cache. The cast throws
        /// InvalidCastException if the cache yields another type, and every caller in this class
        /// makes this call inside a try, so that failure reaches HandleRADError.
        /// </summary>
        internal Command GetCommand(Interop.RAD2D.Command oComRadCommand)
        {
            Valnovex.RAD2D.Command _wrappedObj = (Valnovex.RAD2D.Command)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadCommand);
            return _wrappedObj;
        }
            
        
        /// <summary>
        /// Add custom macro-based commands to RAD. These commands will be available in the 
        /// RAD user interface to the users, including assigning hot-keys, customizing to 
        /// the UI, mapping to a string. Because these commands will run in Visual Basic 
        /// for Applications, they must provide an ExecuteMacro command on the Command 
        /// Object returned from this method. Visual Basic for Applications executes only 
        /// between transactions (ends and starts) in RAD.
        /// 
        /// You can pass any valid global method name to the CmdProgID argument, including 
        /// methods in modules. Related methods are: Application.AddMacroCommand.
        /// </summary>
        /// <param name="CmdID">CmdID is the id for the new command being added.</param>
        /// <param name="CmdType">
        ///     CmdType   determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database in a macro-based command.
        ///     For standard commands, CmdType determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD 
        ///     Database when processing the command.  Only specify the new command to be StartCommand for commands that release undo, view events, view updates, and acquire/release 
        ///     write on the RAD Database. A command is based on a stateless command framwework. For StateLess commands(StateLess == 0x4):
        ///         1) The RAD application will guarantee that the command will start and end a transaction before and after the execute call
        ///         2) The RAD application will guarantee that all changes to the RAD data base will be done while there are no active transaction.
        ///         3) None of the RAD data providers or dialog boxes will be re-evaluated during the commands duration.
        /// </param>
        /// <param name="ProgID">ProgID is the name of the macro to run.</param>
        /// <param name="HelpFile">HelpFile is the name of the help document for the command that is used in the "What's This?" popup if enabled.</param>
        /// <param name="IsActiveInPlace">IsActiveInPlace is used to override the current cursor when the command is active.</param>
        /// <returns>Command</returns>
        public Command AddMacroCommand(Int32 CmdID, CommandActiveTypeConstants CmdType, string ProgID, string HelpFile ,bool IsActiveInPlace)
        {
            // Logging is decided once here, and each In parameter is recorded with its runtime
            // type name and value. The count of 6 passed to LogFunctionStart is one more than the
            // five parameters logged, the same pattern every member of this class follows.
            bool bOk = m_bIsLogging;
            if(bOk == true) 
            {
                m_log.LogFunctionStart("Commands.AddMacroCommand", this, 6);
                m_log.LogParameter("In" , CmdID.GetType().ToString() , CmdID.ToString());
                m_log.LogParameter("In" , CmdType.GetType().ToString() , CmdType.ToString());
                // With logging on, a null ProgID or HelpFile throws NullReferenceException on
                // GetType here, before the try, so it never reaches HandleRADError. With logging
                // off, a null string goes straight to COM.
                m_log.LogParameter("In" , ProgID.GetType().ToString() , ProgID.ToString());
                m_log.LogParameter("In" , HelpFile.GetType().ToString() , HelpFile.ToString());
                m_log.LogParameter("In" , IsActiveInPlace.GetType().ToString() , IsActiveInPlace.ToString()); 
            }
            // Starts null so the check after the catch can tell whether a wrapper was produced.
            Command retobj = null;
            try
            {
                // The COM call and the wrapping both run inside the try, so a COM fault, a
                // stale-pointer exception or a failed cast all go to HandleRADError.
                retobj = GetCommand(ComRadObject.AddMacroCommand(CmdID, (Valnovex.RAD2D.Interop.RAD2D.CommandActiveTypeConstants)CmdType, ProgID, HelpFile, IsActiveInPlace));   
            } 
            catch(Exception ex)
            { 
                // If HandleRADError returns instead of throwing, retobj is still null and the
                // check below turns the failure into Rad2dExpectedObjectIsNullException.
                HandleRADError(ex);
            }
            // Also covers a COM call that succeeds but yields no object, so this method never
            // returns null to its caller.
            if (null == retobj)
            {
                throw new Rad2dExpectedObjectIsNullException("Commands.AddMacroCommand () failed to create a Command Object.");
            }
            // The return value and function end are logged only on success; any throw above skips
            // both entries.
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retobj);
                m_log.LogFunctionEnd("Commands.AddMacroCommand");
            }
            return retobj;
        }

        /// <summary>
        /// Add custom macro-based commands to RAD. These commands will be available in the RAD user interface to the users, including assigning hot-keys, customizing to 
        /// the UI, mapping to a string. Because these commands will run in Visual Basic for Applications, they must provide an ExecuteMacro command on the Command 
        /// Object returned from this method. Visual Basic for Applications executes only between transactions (ends and starts) in RAD.
        /// You can pass any valid global method name to the CmdProgID argument, including methods in modules. Related methods are: Application.AddMacroCommand.
        /// </summary>
        /// <param name="CmdID">CmdID is the id for the new command being added.</param>
        /// <param name="CmdType">
        ///     CmdType   determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database in a macro-based command.
        ///     For standard commands, CmdType determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on 
        ///     the RAD Database when processing the command.  Only specify the new command to be StartCommand for commands that release undo, view events, view updates, 
        ///     and acquire/release write on the RAD Database. A command is based on a stateless command framwework. For StateLess commands(StateLess == 0x4):
        ///         1) The RAD application will guarantee that the command will start and end a transaction before and after the execute call.
        ///         2) The RAD application will guarantee that all changes to the RAD data base will be done while there are no active transaction.
        ///         3) None of the RAD data providers or dialog boxes will be re-evaluated during the commands duration.
        /// </param>
        /// <param name="ProgID">ProgID is the name of the macro to run.</param>
        /// <param name="HelpFile">HelpFile is the name of the help document for the command that is used in the "What's This?" popup if enabled.</param>
        /// <returns>Command</returns>        
        public Command AddMacroCommand(Int32 CmdID, CommandActiveTypeConstants CmdType, string ProgID, string HelpFile)
        {
             // Same flow as the five-argument overload, without IsActiveInPlace. LogFunctionStart
             // gets 5 for the four parameters logged.
             bool bOk = m_bIsLogging;
            if(bOk == true)
            {
                m_log.LogFunctionStart("Commands.AddMacroCommand", this, 5);
                m_log.LogParameter("In" , CmdID.GetType().ToString() , CmdID.ToString());
                m_log.LogParameter("In" , CmdType.GetType().ToString() , CmdType.ToString());
                m_log.LogParameter("In" , ProgID.GetType().ToString() , ProgID.ToString());
                m_log.LogParameter("In" , HelpFile.GetType().ToString() , HelpFile.ToString());           
            }
            Command retobj = null;
            try
            {
            // Only the four arguments given here are forwarded to the COM method.
            retobj =GetCommand(ComRadObject.AddMacroCommand(CmdID, (Valnovex.RAD2D.Interop.RAD2D.CommandActiveTypeConstants)CmdType, ProgID, HelpFile));
            }           
            catch(Exception ex)
            { 
                HandleRADError(ex);
            }
            // Same rule as the other Add methods: a null result, whether it comes from COM or is
            // left after HandleRADError returns, always becomes an exception.
            if (null == retobj)
            {
                throw new Rad2dExpectedObjectIsNullException("Commands.AddMacroCommand () failed to create a Command Object.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retobj);
                m_log.LogFunctionEnd("Commands.AddMacroCommand");
            }
            return retobj;
        }

        /// <summary>
        /// Add custom macro-based commands to RAD. These commands will be available in the 
        /// RAD user interface to the users, including assigning hot-keys, customizing to 
        /// the UI, mapping to a string. Because these commands will run in Visual Basic 
        /// for Applications, they must provide an ExecuteMacro command on the Command 
        /// Object returned from this method. Visual Basic for Applications executes only 
        /// between transactions (ends and starts) in RAD.
        /// You can pass any valid global method name to the CmdProgID argument, including 
        /// methods in modules. Related methods are: Application.AddMacroCommand.
        /// </summary>
        /// <param name="CmdID">CmdID is the id for the new command being added.</param>
        /// <param name="CmdType">
        ///     it determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database in a macro-based command.
        ///     For standard commands, CmdType determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database when processing the command.
        ///     Only specify the new command to be StartCommand for commands that release undo, view events, view updates, and acquire/release write on the RAD Database. A command is based on a stateless command 
        ///     framwework. For StateLess commands(StateLess == 0x4):
        ///         1) The RAD application will guarantee that the command will start and end a transaction before and after the execute call
        ///         2) The RAD application will guarantee that all changes to the RAD data base will be done while there are no active transaction.
        ///         3) None of the RAD data providers or dialog boxes will be re-evaluated during the commands duration.
        /// </param>
        /// <param name="ProgID">ProgID is the name of the macro to run.</param>
        /// <returns>Command</returns>
        public Command AddMacroCommand(Int32 CmdID, CommandActiveTypeConstants CmdType, string ProgID)
        {
            // Shortest overload. Only the command ID, the activation type and the macro name are
            // logged (count 4) and forwarded.
            bool bOk = m_bIsLogging;
            if(bOk == true)
            {
                m_log.LogFunctionStart("Commands.AddMacroCommand", this, 4);
                m_log.LogParameter("In" , CmdID.GetType().ToString() , CmdID.ToString());
                m_log.LogParameter("In" , CmdType.GetType().ToString() , CmdType.ToString());
                // As in the other overloads, a null ProgID throws here only when logging is on.
                m_log.LogParameter("In" , ProgID.GetType().ToString() , ProgID.ToString());
            }
            Command retobj = null;
            try
            {
            retobj =GetCommand(ComRadObject.AddMacroCommand(CmdID, (Valnovex.RAD2D.Interop.RAD2D.CommandActiveTypeConstants)CmdType, ProgID));
            }           
            catch(Exception ex)
            { 
                HandleRADError(ex);
            }
            // A null result always ends in this exception, so callers never get null back.
            if (null == retobj)
            {
                throw new Rad2dExpectedObjectIsNullException("Commands.AddMacroCommand () failed to create a Command Object.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retobj);
                m_log.LogFunctionEnd("Commands.AddMacroCommand");
            }
            return retobj;
        }

        /// <summary>
        /// Add standard commands to RAD. If the command <CmdID> already exists, then this method will attempt to update its attributes to match the specified parameters
        /// you can pass any valid COM class name to the CmdCLSID argument. Related methods are: AddMacroCommand
        /// </summary>
        /// <param name="CmdID">CmdID is the id for the new command being added.</param>
        /// <param name="CmdType">
        ///     CmdType   determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database in a macro-based command.
        ///     For standard commands, CmdType determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database when processing the command.
        ///     Only specify the new command to be StartCommand for commands that release undo, view events, view updates, and acquire/release write on the RAD Database.
        ///     A command is based on a stateless command framwework. For StateLess commands(StateLess == 0x4):
        ///         1) The RAD application will guarantee that the command will start and end a transaction before and after the execute call.
        ///         2) The RAD application will guarantee that all changes to the RAD data base will be done while there are no active transaction.
        ///         3) None of the RAD data providers or dialog boxes will be re-evaluated during the commands duration.
        /// </param>
        /// <param name="CmdCLSID">CmdCLSID is the class name of the command to use or name of custom class to be associated with this new command ID.</param>
        /// <param name="IsActiveInPlace">IsActiveInPlace is used to override the current cursor when the command is activeInPlace is used to override the current cursor when the command is active.</param>
        /// <param name="UIActiveType">UIActiveType is used to indicate how the command will receive events. The values TabletCommands, MenuCommands, 
        /// and KeyIn commands are used to determine whether the Active View's controller or editController should receive the events instead of the tool.</param>
        /// <param name="argList">argList is a string that gets passed (as a whole) as an input to the specified command's SetArgument method.</param>
        /// <param name="DLLName">DLLName is the name of the DLL containing the associated code.(This is only used with custom commands.)</param>
        /// <param name="HelpFile">HelpFile is the name of the help document for the command that is used in the "What's This?" popup if enabled.</param>
        /// <returns>Command</returns>
        public Command AddStandardCommand(Int32 CmdID, CommandActiveTypeConstants CmdType, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName, string HelpFile)
        {
            // Same flow as AddMacroCommand, with eight inputs logged (count 9). Per the summary,
            // COM may update an existing command with the same CmdID rather than add a new one.
            // Either way, the returned COM object is wrapped through the cache.
            bool bOk = m_bIsLogging;
            if (bOk == true)
            {
                m_log.LogFunctionStart("Commands.AddStandardCommand", this, 9);
                m_log.LogParameter("In", CmdID.GetType().ToString(), CmdID.ToString());
                m_log.LogParameter("In", CmdType.GetType().ToString(), CmdType.ToString());
                m_log.LogParameter("In", CmdCLSID.GetType().ToString(), CmdCLSID.ToString());
                m_log.LogParameter("In", IsActiveInPlace.GetType().ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                // argList, DLLName and HelpFile may be null, so they are logged by their declared
                // type and a null value is logged as an empty string.
                m_log.LogParameter("In", typeof(string).ToString(), argList ?? String.Empty);
                m_log.LogParameter("In", typeof(string).ToString(), DLLName ?? String.Empty);
                m_log.LogParameter("In", typeof(string).ToString(), HelpFile ?? String.Empty); 
            }
            Command retobj = null;
            try
            {
            // All eight arguments are forwarded in the same order in which they were logged.
            retobj = GetCommand(ComRadObject. AddStandardCommand(CmdID,(Valnovex.RAD2D.Interop.RAD2D.CommandActiveTypeConstants)CmdType,CmdCLSID,IsActiveInPlace,(Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType,argList,DLLName,HelpFile));
            }           
            catch(Exception ex)
            { 
                HandleRADError(ex);
            }
            // Covers both a COM call that yields nothing and an error that HandleRADError did not
            // rethrow.
            if (null == retobj)
            {
                throw new Rad2dExpectedObjectIsNullException("Commands.AddStandardCommand () failed to create a Command Object.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retobj);
                m_log.LogFunctionEnd("Commands.AddStandardCommand");
            }
            return retobj;
        }

        /// <summary>
        /// Add standard commands to RAD. If the command <CmdID> already exists, then this method will attempt to update its attributes to match the specified parameters
        /// you can pass any valid COM class name to the CmdCLSID argument. Related methods are: AddMacroCommand
        /// </summary>
        /// <param name="CmdID">CmdID is the id for the new command being added.</param>
        /// <param name="CmdType">
        ///     CmdType   determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database in a macro-based command.
        ///     For standard commands, CmdType determines if the RAD Command Executor will release/restart all undo, view update, view events, and acquire/releases on the RAD Database when processing the command.
        ///     Only specify the new command to be StartCommand for commands that release undo, view events, view updates, and acquire/release write on the RAD Database.
        ///     A command is based on a stateless command framwework. For StateLess commands(StateLess == 0x4):
        ///         1) The RAD application will guarantee that the command will start and end a transaction before and after the execute call.
        ///         2) The RAD application will guarantee that all changes to the RAD data base will be done while there are no active transaction.
        ///         3) None of the RAD data providers or dialog boxes will be re-evaluated during the commands duration.
        /// </param>
        /// <param name="CmdCLSID">CmdCLSID is the class name of the command to use or name of custom class to be associated with this new command ID.</param>
        /// <param name="IsActiveInPlace">IsActiveInPlace is used to override the current cursor when the command is activeInPlace is used to override the current cursor when the command is active.</param>
        /// <param name="UIActiveType">UIActiveType is used to indicate how the command will receive events. The values TabletCommands, MenuCommands, 
        /// and KeyIn commands are used to determine whether the Active View's controller or editController should receive the events instead of the tool.</param>
        /// <param name="argList">argList is a string that gets passed (as a whole) as an input to the specified command's SetArgument method.</param>
        /// <param name="DLLName">DLLName is the name of the DLL containing the associated code.(This is only used with custom commands.)</param>
        /// <returns>Command</returns>
        public Command AddStandardCommand(Int32 CmdID, CommandActiveTypeConstants CmdType, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName)
        {
            // Same as the eight-argument overload without HelpFile. LogFunctionStart gets 8 for
            // the seven inputs logged.
            bool bOk = m_bIsLogging;
            if( bOk == true)
            {
                m_log.LogFunctionStart("Commands.AddStandardCommand", this, 8);
                m_log.LogParameter("In", CmdID.GetType().ToString(), CmdID.ToString());
                m_log.LogParameter("In", CmdType.GetType().ToString(), CmdType.ToString());
                m_log.LogParameter("In", CmdCLSID.GetType().ToString(), CmdCLSID.ToString());
                m_log.LogParameter("In", IsActiveInPlace.GetType().ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                m_log.LogParameter("In", argList.GetType().ToString(), argList.ToString());
                m_log.LogParameter("In", DLLName.GetType().ToString(), DLLName.ToString());
            }
            Command retobj = null;
            try
            {
                retobj = GetCommand(ComRadObject.AddStandardCommand(CmdID, (Valnovex.RAD2D.Interop.RAD2D.CommandActiveTypeConstants)CmdType, CmdCLSID, IsActiveInPlace, (Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType, argList, DLLName));
            }           
            catch(Exception ex)
            { 
                // This overload passes a context message to HandleRADError along with the
                // exception, which the eight-argument overload does not.
                HandleRADError(ex ,"Error in Commands.AddMacroCommand");
            }
            if (null == retobj)
            {
                throw new Rad2dExpectedObjectIsNullException("Commands.AddStandardCommand () failed to create a Command Object.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retobj);
                m_log.LogFunctionEnd("Commands.AddStandardCommand");
            }
            return retobj;
        }

        /// <summary>
        /// Returns the Application object that represents your RAD Application.
        /// </summary>
        public WrapperApplication Application 
        {
            // Reads the COM Application object and returns its cached wrapper typed as
            // WrapperApplication. A failed read or cast goes to HandleRADError, and if retobj is
            // still null afterwards, the exception below is thrown.
            get{
                bool bOk = m_bIsLogging;
                if(bOk == true)
                {
                    m_log.LogFunctionStart("Commands.Application" , this , 1);
                }
                // Held as a plain Object because the COM value is only needed as the key for the
                // wrapper lookup.
                Object _anotherUnWrappedObject = null;
                WrapperApplication retobj = null;
                try
                {
                    _anotherUnWrappedObject = ComRadObject.Application;

                    //Because the AppClasses are bujilt over the Wrapper Cache Mgr , we need to
                    // ask for the wrapper Object as Wrapper Cache mgr will give it after ckecking if it os already not created
                    retobj = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(_anotherUnWrappedObject);              
                }
            
                catch(Exception ex)
                { 
                    HandleRADError(ex, "Error in Commands.AddMacroCommand");
                }
                if (null == retobj)
                {
                    throw new Rad2dExpectedObjectIsNullException("Commands.Application failed.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retobj);
                    m_log.LogFunctionEnd("Commands.Application");
                }
                return retobj;            
            }
        }

        /// <summary>
        /// Returns the top-level object containing the COM object reference.
        /// </summary>
        public override RADObject Parent
        {
            // Same flow as Application, except that the cached wrapper is cast to Application, the
            // type returned through the RADObject.Parent override.
            get{
                bool bOk = m_bIsLogging;
                if(bOk == true)
                {
                    m_log.LogFunctionStart("Commands.Parent" , this , 1);
                }
                Object _anotherUnWrappedObject = null;
                Application retobj = null;
                try
                {
                    _anotherUnWrappedObject = ComRadObject.Parent;

                    //Because the AppClasses are bujilt over the Wrapper Cache Mgr , we need to
                    // ask for the wrapper Object as Wrapper Cache mgr will give it after ckecking if it os already not created
                    retobj = (Application)ApplicationStarter.WrapperCacheManager.GetWrappedObject(_anotherUnWrappedObject);              
                }
            
                catch(Exception ex)
                { 
                    HandleRADError(ex, "Error in Commands.Parent");
                }
                // A null result here always becomes an exception, so Parent never returns null.
                if (null == retobj)
                {
                    throw new Rad2dExpectedObjectIsNullException("Commands.Parent failed.");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retobj);
                    m_log.LogFunctionEnd("Commands.Parent");
                }
                return retobj;            
            }
        }

        /// <summary>
        /// Returns the number of Command objects in the Commands collection.
        /// </summary>
        public int Count
        {
            // Reads Count from COM on every call, with no caching, so it reflects commands added
            // since the last read. The enumerator relies on this by calling it on each MoveNext.
            get{
                bool bOk = m_bIsLogging;
                if(bOk == true)
                {
                    m_log.LogFunctionStart("Commands.Count", this, 1);
                }
                // Starts at 0, which is what the caller receives if the COM read fails and
                // HandleRADError returns. An enumerator then treats the collection as empty.
                Int32 retobj = 0;
                try
                {
                    retobj = ComRadObject.Count;
                }           
                catch(Exception ex)
                { 
                    HandleRADError(ex, "Error in Commands.Count");
                }
                if (m_bIsLogging == true)
                {
                    // Uses the type-and-value LogParameter overload, as for the In parameters,
                    // because an int is not a wrapper object.
                    m_log.LogParameter("Return", retobj.GetType().ToString() , retobj.ToString());
                    m_log.LogFunctionEnd("Commands.Count");
                }
                return retobj;
            }
        }

        /// <summary>
        /// Returns a reference to a Command object in the Commands collection.
        /// </summary>
        /// <param name="index">index is either the zero-based index or command-name string into the Commands collection.</param>
        /// <returns>Command</returns>
        public Command this [int index]
        {
            get {
                // The public index is zero-based, and the COM collection is addressed with
                // index+1. Index 0 therefore fetches COM item 1, and index Count-1 fetches the
                // last item.
                bool bOk = m_bIsLogging;
                if(bOk == true)
                {
                    m_log.LogFunctionStart("Commands.this" ,this, 2);
                    m_log.LogParameter("In", index.GetType().ToString() , index.ToString());
                }
                // Stays null unless both the COM lookup and the wrapping succeed.
                Command retobj = null;
                try
                {
                    // The int is boxed because get__Item takes an Object key, the same parameter
                    // the string indexer fills with a command name.
                    Interop.RAD2D.Command _another_com_object = ComRadObject[(Object)(index+1)];
                    if (null != _another_com_object)
                    {
                        //Because the AppClasses are built over the Wrapper Cache Mgr , we need to
                        // ask for the wrapper Object as Wrapper Cache mgr will give it after checking if it is already not created
                        retobj = GetCommand(_another_com_object);
                    }
                    else
                    {
                        // Thrown inside the try, so it is caught below and passed to
                        // HandleRADError like any COM error, rather than reaching the caller
                        // directly.
                        throw new Rad2dExpectedObjectIsNullException("Commands.this[" + index.ToString() +"] failed to return a Command Object.");
                    }
                }           
                catch(Exception ex)
                { 
                    // No null check follows, so if HandleRADError returns without throwing, this
                    // getter returns null. The enumerator's optional null check tests for exactly
                    // that value.
                    HandleRADError(ex, "Error in Commands this[int index]");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retobj);
                    m_log.LogFunctionEnd("Commands.this");
                }
                return retobj;
            }
        }

        /// <summary>
        /// Returns a reference to a Command object in the Commands collection.
        /// </summary>
        /// <param name="index">index is either the zero-based index or command-name string into the Commands collection.</param>
        /// <returns>Command</returns>
        public Command this [string index]
        {
            get {
                // Looks a command up by name. The string goes to get__Item unchanged, with no
                // index shift. A null name throws NullReferenceException on GetType when logging
                // is on.
                bool bOk = m_bIsLogging;
                if(bOk == true)
                {
                    m_log.LogFunctionStart("Commands.this", this, 2);
                    m_log.LogParameter("In", index.GetType().ToString() , index.ToString());
                }
                Command retobj = null;
                try
                {
                    Interop.RAD2D.Command _another_com_object = ComRadObject[index];
                    if (null != _another_com_object)
                    {
                        //Because the AppClasses are built over the Wrapper Cache Mgr , we need to
                        // ask for the wrapper Object as Wrapper Cache mgr will give it after ckecking if it os already not created
                        retobj = GetCommand(_another_com_object);
                    }
                    else
                    {
                        // Caught by the catch below like the int indexer's version, so it goes
                        // through HandleRADError.
                        throw new Rad2dExpectedObjectIsNullException("Commands.this[" + index.ToString() +"] failed to return a Command Object.");
                    }
                }           
                catch(Exception ex)
                { 
                    // As with the int indexer, null is returned if HandleRADError returns without
                    // throwing.
                    HandleRADError(ex, "Error in Commands this[string index]");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retobj);
                    m_log.LogFunctionEnd("Commands.this");
                }
                return retobj;
            }
        }

    /// <summary>
    /// Enumerates through the elements of a collection. <br/>    
	/// Supports a simple iteration over a non-generic collection.
    /// </summary>    
    /// <returns>IEnumerator</returns>
    public IEnumerator<Command> GetEnumerator()
    {
       // Creates a new enumerator over this collection with the null-element check off, so
       // iteration stops at Count without probing past it. Each step reads Count, and each Current
       // goes through the int indexer, so every element costs COM calls and, when logging is
       // enabled, log entries.
       return new RemotableEnumerator <Command,Commands>(this); 
    }

		
    /// <summary>
    /// The non-generic path returns the same remotable enumerator.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }


    /// <summary>
    /// Internal, so only this assembly can release the wrapper. SuppressFinalize follows because
    /// the COM reference is already released and the finalizer would have nothing left to do.
    /// </summary>
    internal void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
    /// <summary>
    /// bDisposing is not consulted, so explicit disposal and finalization release the COM reference
    /// the same way. FinalReleaseComObject drops all of the runtime callable wrapper's references
    /// in one call. The field is then nulled so that ComRadObject reports the wrapper as stale.
    /// </summary>
    private void Dispose(bool bDisposing)
    {
        if (m_bDisposed == false)
        {
            if(m_oComRadCommands!=null)
            {
                int val = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadCommands);
                m_oComRadCommands = null;
            }
            // Set even when the reference was already null, so later calls skip straight through.
            m_bDisposed = true;
        }
	}

    /// <summary>
    /// Derives from MarshalByRefObject, so a remote client gets a proxy and each MoveNext and
    /// Current call runs in the process that holds the COM collection. It stores only a position
    /// and the collection, asking for Count and items on demand, so changes to the collection
    /// during iteration are seen as they happen.
    /// </summary>
    private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>, IDisposable, IEnumerator
        where TItemClass : Command
        where TItemCollectionClass : Commands
    {
        /// <summary>
        /// When true, MoveNext skips positions whose indexer returns null. GetEnumerator leaves it
        /// false.
        /// </summary>
        private bool m_bCheckForNullElement;
        /// <summary>
        /// A value of -1 means before the first element. MoveNext advances the index before any
        /// read, so the first valid position is 0.
        /// </summary>
        private int m_Index;
        private TItemCollectionClass m_CollectionInstance;

        /// <summary>
        /// Returning null gives the remoted object an infinite lease, so a client holding the
        /// enumerator through a long loop does not find it disconnected.
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            return null;
        }

        public RemotableEnumerator(TItemCollectionClass oCollection, bool bCheckForNullElement = false)
        {
            m_Index = -1;
            m_CollectionInstance = oCollection;
            m_bCheckForNullElement = bCheckForNullElement;
        }

        /// <summary>
        /// Fetches the item again through the zero-based int indexer on every access instead of
        /// caching it, so two reads of Current between MoveNext calls make two COM calls.
        /// </summary>
        public TItemClass Current
        {
            get
            {
                return (TItemClass)m_CollectionInstance[m_Index];
            }
        }

        /// <summary>
        /// Resets the position and drops the collection reference. Afterwards, MoveNext and Current
        /// throw NullReferenceException because m_CollectionInstance is null.
        /// </summary>
        public void Dispose()
        {
            m_Index = -1;
            m_CollectionInstance = default(TItemCollectionClass);
        }

        /// <summary>
        /// Maps IndexOutOfRangeException from the indexer to InvalidOperationException; all other
        /// exceptions pass through unchanged.
        /// </summary>
        Object IEnumerator.Current
        {
            get
            {
                try
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        public bool MoveNext()
        {
            bool bResult = false;
            // Count is read from COM again on each call. For an empty collection, this returns
            // false immediately and leaves m_Index unchanged.
            if (m_CollectionInstance.Count == 0)
            {
                return bResult;
            }
            // Advances at least once, reading the item at each new position, and stops at the
            // first non-null item or once m_Index reaches Count. For example, with Count 3 and
            // item 0 null, starting from -1 it reads 0 (null), then 1 (non-null), and returns true
            // with m_Index at 1.
            if (m_bCheckForNullElement == true)
            {
                TItemClass oItem = default(TItemClass);
                do
                {
                    m_Index++;
                    oItem = (TItemClass)m_CollectionInstance[m_Index];
                    if (oItem != null)
                    {
                        break;
                    }
                } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                if (oItem != null)
                {
                    bResult = true;
                }
            }
            else
            {
                // Plain branch: with Count 3, successive calls move m_Index to 0, 1 and 2,
                // returning true each time, then to 3, returning false. Further calls keep
                // incrementing and keep returning false.
                m_Index++;
                if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                {
                    bResult = true;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Moves back to before the first element. The collection itself is not read again until
        /// the next MoveNext.
        /// </summary>
        public void Reset()
        {
            m_Index = -1;
        }
    }
}
}
