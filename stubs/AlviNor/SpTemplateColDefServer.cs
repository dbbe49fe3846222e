/*
 * Stand-in for the native migration data server's SpTemplateColDef coclass (CLSID CD3287B5-...):
 * one column of a template table definition. SetValues takes the column's position and its data;
 * a column without data is refused.
 */
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlviNor.StandIns
{
    [ComVisible(true)]
    [Guid("CD3287B5-34D9-4B70-A2F0-DF0C99E8A5E8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SpTemplateColDefServer : _SpTemplateColDef
    {
        private short m_position;
        private object m_data;

        public bool SetValues(ref short ColumnPosition, ref object ColData)
        {
            if (ColData == null || ColData is Missing) return false;
            m_position = ColumnPosition;
            m_data = ColData;
            return true;
        }
    }
}
