/*
 * One named stopwatch of a TimersGroup. Start runs it (a second Start while it runs throws
 * TaskAlreadyStartedException), Stop halts it, AddMark records a Mark at the current elapsed
 * time: its elapsed and lap values both as TimeSpan and as int ticks, the tick unit being the
 * millisecond, as Environment.TickCount counts. The lap is the distance from the previous mark,
 * or from the start for the first mark. MarksChanged reports each added mark.
 */
namespace Pelrenor.Debugging.Timers
{
    using System;
    using System.Diagnostics;
    using SpelUtilities.Collections.Generic;

    /// <summary>
    /// Represents a timer that holds marks.
    /// </summary>
    public class Timer
    {
        private string m_sTimerName;

        private TimersGroup m_objOwnerGroup;

        private Stopwatch m_objWatch = new Stopwatch();

        private MarksCollection m_colMarks = new MarksCollection();

        private ReadOnlyMarksCollection m_colReadOnlyMarks;

        private Mark m_objLastMark;

        /// <summary>
        /// Constructor should be used by parent group only.
        /// </summary>
        internal Timer(string sTimerName, TimersGroup objOwnerGroup)
        {
            m_sTimerName = sTimerName;
            m_objOwnerGroup = objOwnerGroup;
            m_colReadOnlyMarks = new ReadOnlyMarksCollection(m_colMarks);
        }

        /// <summary>
        /// Occurs once a mark is added to this timer.
        /// </summary>
        public event CollectionChangedEventHandler<Mark> MarksChanged
        {
            add { m_colMarks.CollectionChanged += value; }
            remove { m_colMarks.CollectionChanged -= value; }
        }

        /// <summary>
        /// Gets the readable name of this timer.
        /// </summary>
        public string TimerName
        {
            get { return m_sTimerName; }
        }

        /// <summary>
        /// Gets the group this timer belongs to.
        /// </summary>
        public TimersGroup OwnerGroup
        {
            get { return m_objOwnerGroup; }
        }

        /// <summary>
        /// Gets the marks taken on this timer, in the order they were taken.
        /// </summary>
        public ReadOnlyMarksCollection AllMarks
        {
            get { return m_colReadOnlyMarks; }
        }

        /// <summary>
        /// Gets the time this timer has run.
        /// </summary>
        public TimeSpan ElapsedTime
        {
            get { return m_objWatch.Elapsed; }
        }

        /// <summary>
        /// Gets whether this timer runs.
        /// </summary>
        public bool IsRunning
        {
            get { return m_objWatch.IsRunning; }
        }

        /// <summary>
        /// Starts or resumes this timer.
        /// </summary>
        public void Start()
        {
            if (m_objWatch.IsRunning)
                throw new TaskAlreadyStartedException("Timer " + m_sTimerName + " is already started.");
            m_objWatch.Start();
        }

        /// <summary>
        /// Stops this timer; its elapsed time stays.
        /// </summary>
        public void Stop()
        {
            m_objWatch.Stop();
        }

        /// <summary>
        /// Records a mark at the current elapsed time.
        /// </summary>
        public Mark AddMark(string sMarkName)
        {
            return AddMark(sMarkName, null);
        }

        /// <summary>
        /// Records a mark at the current elapsed time, with caller data.
        /// </summary>
        public Mark AddMark(string sMarkName, object objTag)
        {
            lock (m_colMarks)
            {
                TimeSpan dtElapsed = m_objWatch.Elapsed;
                TimeSpan dtPrevious = TimeSpan.Zero;
                if (!ReferenceEquals(m_objLastMark, null))
                    dtPrevious = m_objLastMark.ElapsedTime;
                int iElapsed = (int)dtElapsed.TotalMilliseconds;
                Mark objMark = new Mark(sMarkName, iElapsed, iElapsed - (int)dtPrevious.TotalMilliseconds,
                                        dtElapsed, dtElapsed - dtPrevious, this, objTag);
                m_colMarks.Add(objMark);
                m_objLastMark = objMark;
                return objMark;
            }
        }

        /// <summary>
        /// Prints out the name of this timer.
        /// </summary>
        public override string ToString()
        {
            return m_sTimerName;
        }
    }
}
