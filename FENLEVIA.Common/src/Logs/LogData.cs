/*
 * Holds when and on which thread a log call happened. Each constructor fills in what it is not
 * given, at the moment of construction: DateTime.Now for the time, the current managed thread ID,
 * and the current thread's name. A default instance has DateTime.MinValue, thread ID 0 and a null
 * name.
 */
using System;
using System.Threading;

namespace FENLEVIA.Common.Logs
{
    public struct LogData
    {
        public LogData(DateTime dateTime) : this(dateTime, Thread.CurrentThread.ManagedThreadId) { }
        public LogData(int threadID) : this(DateTime.Now, threadID) { }
        public LogData(string threadName) : this(Thread.CurrentThread.ManagedThreadId, threadName) { }
        public LogData(DateTime dateTime, int threadID) : this(dateTime, threadID, Thread.CurrentThread.Name) { }
        public LogData(DateTime dateTime, string threadName) : this(dateTime, Thread.CurrentThread.ManagedThreadId, threadName) { }
        public LogData(int threadID, string threadName) : this(DateTime.Now, threadID, threadName) { }
        public LogData(DateTime dateTime, int threadID, string threadName)
        {
            _dateTime = dateTime;
            _threadID = threadID;
            _threadName = threadName;
        }

        private DateTime _dateTime;
        public DateTime DateTime { get { return _dateTime; } }

        private int _threadID;
        public int ThreadID { get { return _threadID; } }

        private string _threadName;
        public string ThreadName { get { return _threadName; } }
    }
}
