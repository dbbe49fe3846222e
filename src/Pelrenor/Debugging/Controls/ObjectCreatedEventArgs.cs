/*
 * Generic event data carrying a newly created object of type t, set only through the constructor
 * and read-only afterwards.
 */
using System;

namespace Pelrenor.Debugging.Controls
{
    public class ObjectCreatedEventArgs<t> : EventArgs
    {
        private t m_objCreatedObject;
        public t CreatedObject
        {
            get { return m_objCreatedObject; }
            private set { m_objCreatedObject = value; }
        }

        public ObjectCreatedEventArgs(t obj)
        {
            CreatedObject = obj;
        }
    }
}
