/*
 * Wraps a host drafting command behind a form. The constructor builds the form, Command_Initialize
 * hands the host's command object to the form's command control, and Dispose sets the host
 * application back to interactive and disposes the form. IsStackable stores a flag that can be
 * read or set. HelpFileName looks up the help file through the running application's program ID,
 * using CRegistryUtilities. Command_Initialize must run before anything relies on the command
 * control holding a command.
 */
namespace Valnovex.RAD2D.Components.RADNetFit
{
    # region Using Directives

    using System;


    using Valnovex.RAD2D.Components.ErrorLogger;
    using Valnovex.RAD2D.MacroControls.CmdCtrl;
    using Valnovex.RAD2D.Components.SessionManager;
    using Valnovex.RAD2D.Exceptions;
    

    # endregion

    /// <summary>
    /// Derives from RADObject and owns exactly one frmFit for its whole lifetime.
    /// </summary>
    public class CFit : RADObject, IDisposable
    {
        #region members

        private frmFit formFit;
        /// <summary>
        /// Captured once in the constructor, so turning logging on or off later does not change
        /// what this instance logs.
        /// </summary>
        private bool isLogging;
        /// <summary>
        /// False until the setter runs; nothing else in this class changes it.
        /// </summary>
        private bool isStackable;

        #endregion

        #region constructor
        /// This is the constructor of the CFit. 
        public CFit()
        {
            // The form is created up front, so Command_Initialize and Dispose can assume it
            // exists.
            this.formFit = new frmFit();
            this.isLogging = Logger.m_log.IsLogging();
        }
        #endregion

        #region command

        public void Command_Initialize(object basicCommand)
        {
            if ( this.isLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFit.Command_Initialize", this, 1); 
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In" ,    basicCommand ); 
            }

            // The null check sits outside the try, so ArgumentNullException reaches the caller. A
            // failed cast or assignment below is passed to Logger.HandleRADError instead.
            if (basicCommand == null)
            {
                throw new System.ArgumentNullException("basicCommand");
            }

            try
            {
                ((AxigCommand)this.formFit.igCommand1).Command = basicCommand;		
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CFit.Command_Initialize");
            }

            if ( this.isLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CFit.Command_Initialize"); 
            }
        }
        #endregion

        #region IsStackable

        public bool IsStackable
        {
            get
            {
                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFit.IsStackable.get", this, 1); 
                }
                bool IsStackable     = false;

                try
                {
                    IsStackable = this.isStackable;		
                }
                catch (Exception ex)
                {
                    Logger.HandleRADError(ex, "Error in CFit.IsStackable.get");
                }

                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out" ,    IsStackable ); 
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CFit.IsStackable.get"); 
                }

                return IsStackable;
            }
            set
            {
                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFit.IsStackable.set", this, 1); 
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In" ,    value ); 
                }

                try
                {
                    this.isStackable = value;		
                }
                catch (Exception ex)
                {
                    Logger.HandleRADError(ex, "Error in CFit.IsStackable.set");
                }

                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CFit.IsStackable.set"); 
                }
            }
        }
        #endregion

        #region HelpFileName

        public string HelpFileName
        {
            get
            {
                string Tmp = null;

                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFit.HelpFileName", this, 1); 
                }
                
                try
                {                   
                    // A null application throws Rad2dException inside the try, so it is logged
                    // like any other failure and Tmp stays null.
                    Application objRADApplication = CSessionManager.GetRADApplication();

                    if (objRADApplication == null)
                    {
                        throw new Rad2dException("CFit.HelpFileName : RadApplication Object is NULL");
                    }

                    // A null ProgID makes the registry helper use its default application key;
                    // otherwise the help file comes from that ProgID's Help\HelpFile key.
                    Tmp = CRegistryUtilities.GetHelpFileNameFromRegistry(objRADApplication.ProgID);                    
                }
                catch (System.Exception ex)
                {
                    Logger.HandleRADError(ex, "Error in CFit.HelpFileName");
                }
                
                if ( this.isLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out" ,    Tmp ); 
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CFit.HelpFileName"); 
                }

                return Tmp; 
            }

        }
        #endregion

        #region Dispose

        /// <summary>
        /// The host application is set back to interactive before the form is disposed, because the
        /// command control is reached through the form. This method has no try/catch, so a failure
        /// in the first step propagates to the caller.
        /// </summary>
        public void Dispose()
        {
            ((AxigCommand)this.formFit.igCommand1).Application.RADApplication.Interactive = true;
            this.formFit.Dispose();
        }

        #endregion
    }
}
