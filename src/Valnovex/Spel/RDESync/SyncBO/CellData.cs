/*
 * Holds one cell of an item row: the column name and the value read for it. As a struct it is
 * copied on assignment, so changing a copy taken from a list leaves the list entry unchanged.
 */
namespace Valnovex.Spel.RDESync.SyncBO
{
    struct CellData
    {
        private string m_columnName;
        private string m_rowValue;

        public CellData(string columnName, string rowValue)
        {
            m_columnName = columnName;
            m_rowValue = rowValue;
        }

        public string ColumnName { 
            get
            {
                return m_columnName;
            }
            set
            {
                m_columnName = value; 
            }
        }

        public string RowValue
        { 
            get
            {
                return m_rowValue;
            }
            set
            {
                m_rowValue = value;
            }
        }
    }
}
