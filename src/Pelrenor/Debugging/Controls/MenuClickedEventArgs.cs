/*
 * Read-only event data for a clicked menu item: the object selected when the menu was used, the
 * clicked item itself and the selected property.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Pelrenor.Debugging.Controls
{
    public class MenuClickedEventArgs : EventArgs
    {
        private object m_objSelectedObject;
        public  object SelectedObject
        {
            get { return m_objSelectedObject; }
        }

        private ToolStripMenuItem m_objClickedMenu;
        public  ToolStripMenuItem ClickedMenu
        {
            get { return m_objClickedMenu; }
        }
        
        private PropertyInfo m_objPropInfo;
        public PropertyInfo SelectedProperty
        {
            get { return m_objPropInfo; }
        }

        /// <summary>
        /// Values are stored once here; no property has a setter, so they cannot change afterwards.
        /// </summary>
        public MenuClickedEventArgs(object objSelectedObject, ToolStripMenuItem mnuCkickedMenu, PropertyInfo objProp)
        {
            m_objSelectedObject = objSelectedObject;
            m_objClickedMenu = mnuCkickedMenu;
            m_objPropInfo = objProp;
        }
    }
}
