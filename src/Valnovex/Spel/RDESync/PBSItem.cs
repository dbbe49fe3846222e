/*
 * Holds the plant ID, project ID and name of the active project in a single lazily created
 * instance shared across the add-in.
 */
using System.ComponentModel;
namespace Valnovex.Spel.RDESync
{
    public class PBSItem : INotifyPropertyChanged
    {
        string m_strName;
        string m_strPlantID;
        string m_strProjectID;

        private static PBSItem _instance;

        public event PropertyChangedEventHandler PropertyChanged;

        private PBSItem() { }

        public static PBSItem Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PBSItem();
                }
                return _instance;
            }
        }

        #region Public Properties

        /// <summary>
        /// Only Name raises PropertyChanged; changing PlantID or ProjectID notifies nobody.
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set
            {
                m_strName = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public string PlantID
        {
            get { return m_strPlantID; }
            set { m_strPlantID = value; }
        }

        public string ProjectID
        {
            get { return m_strProjectID; }
            set { m_strProjectID = value; }
        }

        /// <summary>
        /// False when the project ID equals the plant ID, including when both are null; true
        /// otherwise.
        /// </summary>
        public bool IsProject
        {
            get
            {
                if (m_strProjectID == m_strPlantID)
                    return false;
                return true;
            }
        }
        #endregion Public Properties
    }
}
