/*
 * Wraps the selection command: creating a Macro creates one FenceLocate, and disposing the Macro
 * disposes it.
 */
using System;

namespace FenceLocate
{
    public class Macro : IDisposable
    {

        private Valnovex.RAD2D.Components.FenceLocate.FenceLocate m_myMacro;

        public Macro()
        {
            m_myMacro = new Valnovex.RAD2D.Components.FenceLocate.FenceLocate(); 
        }

        void IDisposable.Dispose()
        {
            this.m_myMacro.Dispose();
        }
    }
}
