/*
 * Wraps a single attribute of an item and forwards reads of index, name, SI value and value to it.
 * In read-only mode, writes to Index and Value are dropped without error. The COM reference to the
 * attribute is released once, either by Dispose or by the finalizer. The item reference is kept
 * but is never released here.
 */
using Valnovex.BELTEVIK;

using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace Valnovex.API
{
    public class LMAAttributeBase : CriticalFinalizerObject, ILMAAttribute
    {
        private ISPAttribute m_ISPAttribute;
        private ISPItem m_ISPItem;
        private bool m_disposed;
        /// <summary>
        /// Set only by the constructor; when true, the Index and Value setters do nothing.
        /// </summary>
        private bool m_ReadOnly;

        public LMAAttributeBase(ISPAttribute ispAttribute, ISPItem ispItem)
            : this(ispAttribute, ispItem, false)
        {
        }

        public LMAAttributeBase(ISPAttribute ispAttribute, ISPItem ispItem, bool readOnly)
        {
            m_ISPAttribute = ispAttribute;
            m_ISPItem = ispItem;
            m_ReadOnly = readOnly;
        }

        public virtual int Index
        {
            get
            {
                return m_ISPAttribute.Index;
            }
            set
            {
                if (!m_ReadOnly)
                {
                    m_ISPAttribute.Index = value;
                }
            }
        }

        public string Name
        {
            get
            {
                return m_ISPAttribute.AttName;
            }
        }

        public double SIValue
        {
            get
            {
                return m_ISPAttribute.SIValue;
            }
        }

        public virtual object Value
        {
            get
            {
                return m_ISPAttribute.Value;
            }
            set
            {
                if (!m_ReadOnly)
                {
                    m_ISPAttribute.Value = value;
                }
            }
        }

        /// <summary>
        /// Runs when Dispose was not called; as a critical finalizer it still releases the
        /// attribute's COM reference.
        /// </summary>
        ~LMAAttributeBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// this method should be called, if we disposing object explicitly
        /// </summary>
        public void Dispose()
        {    //we should tell the garbage collector to not finalize the instance of this object, since we've already disposed it
            System.GC.SuppressFinalize(this);

            //now we want to dispose object
            Dispose(true);
        }

        /// <summary>
        /// Replacing the wrapped attribute here does not release the previous one and does not
        /// reset the disposed flag.
        /// </summary>
        internal ISPAttribute Attribute
        {
            get { return m_ISPAttribute; }
            set { m_ISPAttribute = value; }
        }

        internal ISPItem ISPItemContainsThisAttribute
        {
            get { return m_ISPItem; }
            private set { m_ISPItem = value; }
        }

        /// <summary>
        /// The disposing flag does not change the work done: both paths release only the attribute,
        /// and a null attribute is skipped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            //we want to be sure, that we'll not dispose our object twice
            if (!m_disposed)
            {
                if (!ReferenceEquals(m_ISPAttribute, null))
                {
                    Marshal.ReleaseComObject(m_ISPAttribute);
                }
            }

            //this thing is used, to be sure, that we'll not dispose our object twice.
            m_disposed = true;
        }
    }
}
