/*
 * Reads the results of a navigation query row by row through a database connection taken from the
 * data pile. The constructor stores the navigation and data pile and resets state through Close.
 * Open must run before any row is read: it finds the connection for the data pile's schema, builds
 * and sends the query, records the row count and, when the navigation has a layout, maps attribute
 * names to columns. GetNextRow then fills the current row, which the indexers read by position or
 * by attribute name. After disposal, every member except Navigation, DataPile, Disposed and
 * DisposeInfo throws ObjectDisposedException.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Valnovex.BELTEVIK;
    using Valnovex.BELTEVIK.SPConnect420;
    using WelleLia;

    internal class ConnectionReader : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) and never cleared; CheckIfDisposed tests it through Disposed.
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Null until the first disposal; CheckIfDisposed adds this text to its exception message.
        /// </summary>
        private string m_sDisposeInfo;

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization; passing
        /// false skips Close.
        /// </summary>
        ~ConnectionReader()
        {
            Dispose(false);

            // The C# compiler will automatically insert a call to the base class destructor.
        }

        /// <summary>
        /// true if one of the variations of the Dispose method has been called.
        /// </summary>
        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>
        /// Provides info about thread, time , stack trace, .. when Dispose has been called.
        /// </summary>
        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        /// <summary>
        /// Fills info related to dispose
        /// </summary>
        private void FillDisposeInfo()
        {
            // Records the thread, local time and stack of the disposing call, so a later access to
            // the disposed reader can report where disposal happened.
            this.m_sDisposeInfo = "Disposer Thread ID = "
                                  + System.Threading.Thread.CurrentThread.ManagedThreadId
                                  + System.Environment.NewLine
                                  + "Disposer Thread Name = "
                                  + System.Threading.Thread.CurrentThread.Name
                                  + System.Environment.NewLine
                                  + "Disposer Time = "
                                  + System.DateTime.Now.ToString()
                                  + System.Environment.NewLine
                                  + "Disposer Stack Trace = "
                                  + System.Environment.StackTrace;
        }

        /// <summary>
        /// Checks if a type has been disposed
        /// </summary>
        protected void CheckIfDisposed()
        {
            if (this.Disposed == true)
            {
                string message = "Cannot access a disposed object." + System.Environment.NewLine + this.m_sDisposeInfo;
                throw new ObjectDisposedException("ConnectionReader", message);
            }
        }

        #region Implement the Dispose design pattern

        /// <summary>
        /// Explicit implementation of IDisposable.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// We want users to be able to use "using" blocks for this type
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool disposing) is where the bulk of the finalization
        /// code should be executed.
        /// </summary>
        /// <param name="disposing">Indicates if called from dispose or finalize</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call records dispose info. Close runs while disposed is still false,
            // because the CheckIfDisposed call inside Close would throw if the flag were set
            // first.
            if (disposed == false)
            {
                FillDisposeInfo();
                if (disposing == true)
                {
                    Close();
                }
            }
            disposed = true;
        }

        #endregion
        public ISPNavigation Navigation { get; private set; }
        
        public ISPDataPile DataPile { get; private set; }

        public int DataLength
        {
            get 
            {
                CheckIfDisposed();
                // The first element of the row array is not counted, so a row array of 4 elements
                // gives a length of 3.
                return _Data.Length - 1; 
            }
        }

        public string this[int index]
        {
            get 
            {
                CheckIfDisposed();
                // Callers use zero-based positions that skip the first array element, so index 0
                // reads _Data[1]. A row must have been read with GetNextRow first, since _Data is
                // null until then. Null and DBNull both come back as null; other values are
                // converted with ToString.
                object data = _Data[index+1]; 
                if ( data == null || data == DBNull.Value) return null;

                return data.ToString();
            }
        }

        public string GetAttNameByIndex(int index)
        {
            CheckIfDisposed();
            if (_IndexByAttName == null)
            {
                // Without a layout there are no names, so null is returned rather than an
                // exception.
                return null;
            }

            // The index is a zero-based position among the dictionary's keys; a position out of
            // range makes ElementAt throw.
            return _IndexByAttName.Keys.ElementAt(index);
        }

        public string this[string attName]
        {
            get
            {
                CheckIfDisposed();
                if (_IndexByAttName == null )
                {
                    throw new Exception("Retrieving a value by its attribute name is allowed only when using a layout in the Navigation Object.");
                }
                
                // The map stores one-based positions and the integer indexer adds one again, so
                // the first layout attribute, stored as 1, is read from _Data[1]. An unknown name
                // throws KeyNotFoundException from the dictionary.
                return this[_IndexByAttName[attName] - 1];
            }
        }

        private Valnovex.BELTEVIK.SPConnect420.DBConnect _Connection;
        private Dictionary<string, int> _IndexByAttName;

        private object[] _Data;

        public ConnectionReader(ISPNavigation navigation, ISPDataPile dataPile)
        {
            if (navigation == null)
            {
                throw new ArgumentNullException("navigation", "navigation is null.");
            }

            if (dataPile == null)
            {
                throw new ArgumentNullException("dataPile", "dataPile is null.");
            }

            this.Navigation = navigation;
            this.DataPile = dataPile;

            // Leaves RowsCount at -1 and the map and row empty until Open runs.
            Close();
        }

        public void Open()
        {
            CheckIfDisposed();

            // Clearing the map first means a reopened reader whose navigation has no layout no
            // longer accepts names from an earlier layout.
            _IndexByAttName        = null;

            ISPDataPile dataPile  = this.DataPile;

            // The connection collection is only reachable on the concrete interop data pile class,
            // so any other implementation of the interface is rejected below.
            var spDataPile = dataPile as WelleLia.SPDataPile;

            if (spDataPile != null)
            {
                var spConnections = (VBA.Collection)spDataPile.m_SPConnections;

                object vSchema = dataPile.Schema;
                
                // The data pile's schema is the key into its connection collection.
                _Connection = (DBConnect)spConnections.Item(ref vSchema);
            }
            else
            {
                throw new Exception("There is a problem with DataPile");
            }

            // Before the query is sent lets find out how many rows will return
            // GetResults with a 3. argument of -1 is not reliable for large number of rows/
            string query   = string.Empty;
            AttMaps attMaps = null;
            string format  = string.Empty;
            bool anonymous = false;
            bool masksOnly = false;
            bool refreshSyncOnly = false;

            var spNavigation = this.Navigation;
            spDataPile.FormQuery(ref spNavigation, ref query, ref attMaps, ref format, ref anonymous, ref masksOnly, ref refreshSyncOnly);
            int retRowsCount = 0;
            int rowCacheSize = 0;
            // GetResults sends the query and returns the number of rows through retRowsCount;
            // rowCacheSize is passed but not read afterwards.
            _Connection.GetResults(query, ref retRowsCount, ref rowCacheSize);

            this.RowsCount = retRowsCount;

            if (this.Navigation.Layout != null )
            {
                // Names map to one-based positions in attribute order, so the first attribute gets
                // 1; a duplicate name makes Dictionary.Add throw.
                _IndexByAttName = new Dictionary<string,int>();

                int i = 1;
                foreach ( ISPTPAttribute iAtt in this.Navigation.Layout.Attributes )
                {
                    string key = iAtt.Name.ToString();
                    _IndexByAttName.Add(key, i);
                    ++i;
                }
            }
        }

        /// <summary>
        /// -1 until Open has run; after that, the count reported by the connection.
        /// </summary>
        public int RowsCount { get;  private set; }
        
        /// <summary>
        /// Also called from Dispose(true); it leaves the connection field unchanged.
        /// </summary>
        private void Close()
        {
            CheckIfDisposed();

            this.RowsCount  = -1;
            _IndexByAttName = null;
            _Data = null;
        }

        public bool GetNextRow()
        {
            CheckIfDisposed();

            object varData = null;
            // Requires Open to have set _Connection. A return value of 1 is treated as the end of
            // the results. Whatever comes back is kept as the current row, and a value that is not
            // an object array leaves _Data null.
            int ret = this._Connection.GetNextRow(ref varData);
            bool isEndOfFile = ret == 1;
            this._Data = varData as object[];

            return !isEndOfFile;
        }
    }
}
