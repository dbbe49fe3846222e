/*
 * Holds the process-wide PBO and BO factories, which callers such as the COM entry point read.
 */
using System.Threading;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.BO.ParallelEquipments;

namespace Valnovex.Spel.BO
{
    /// <summary>
    /// This class holds the shared PBO and BO factory instances.
    /// </summary>
    public static class Factory
    {
        private static Valnovex.Spel.BO.ParallelEquipments.IPBOFactory _PBOFactory;
        

        private static Valnovex.Spel.BO.Common.IBOFactory _BOFactory;
        

        /// <summary>
        /// Only assignments wait on the mutex; reads return the last stored value without locking.
        /// </summary>
        public static Valnovex.Spel.BO.ParallelEquipments.IPBOFactory PBOFactory 
        { get { return _PBOFactory; } set { mut.WaitOne(); _PBOFactory = value; mut.ReleaseMutex(); } }
        public static Valnovex.Spel.BO.Common.IBOFactory BOFactory 
        { get { return _BOFactory; } set { mut.WaitOne(); _BOFactory = value; mut.ReleaseMutex(); } }

        /// <summary>
        /// An unnamed mutex, so it orders setters within this process only.
        /// </summary>
        static Mutex mut = new Mutex();
    }
}
