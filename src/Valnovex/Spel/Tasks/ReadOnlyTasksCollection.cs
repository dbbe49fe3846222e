/*
 * Exposes a TasksCollection as a list that cannot be modified. Lookups by source ID and by
 * original item ID go straight to the wrapped collection. Disposing this view disposes the tasks
 * it enumerates. Those tasks come from the collection passed to the constructor, so that
 * collection can be left holding disposed tasks.
 */
using SPELException = Valnovex.Spel.Exceptions.SPELBaseException;
using System;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Represents a list of tasks which cannot be modified
    /// </summary>
    public class ReadOnlyTasksCollection :
        SpelUtilities.Collections.Generic.ReadOnlyCollection<Task>, System.IDisposable
    {
        #region Fields

        protected bool disposed = false;
        private TasksCollection m_col;
        private string m_sDisposeInfo = string.Empty;

        #endregion Fields

        #region Properties

        public bool Disposed
        {
            get { return disposed; }
        }

        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Throws ObjectDisposedException once Dispose has run, with DisposeInfo appended to the
        /// message.
        /// </summary>
        protected void CheckIfDisposed()
        {
            if (this.Disposed)
            {
                string msg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;

                throw
                    new System.ObjectDisposedException("ReadOnlyTasksCollection", msg);
            }
        }

        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        ~ReadOnlyTasksCollection()
        {
            Dispose(false);
        }

        /// <summary>
        /// Tasks are disposed only on an explicit Dispose call. From the finalizer they are left
        /// alone because they may already have been finalized. The flag is set on both paths, so a
        /// second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {                
                if (disposing)
                {
                    foreach (Task objTask in this)
                    {
                        objTask.Dispose();
                    }
                }
            }
            disposed = true;
        }

        #endregion Methods

        #region Constructors

        public ReadOnlyTasksCollection(TasksCollection col)
            : base(col)
        {
            m_col = col;
        }

        #endregion Constructors

        #region public methods
        
        /// <summary>
        /// Both lookups bypass the read-only view and search the TasksCollection given to the
        /// constructor.
        /// </summary>
        public Task FindBySourceIID(string sSourceIID)
        {
            return m_col.FindBySourceIID(sSourceIID);
        }

        public Task FindByOriginalItemID(string SPID)
        {
            return m_col.FindByOriginalItemID(SPID);
        }

        #endregion
    }
}
