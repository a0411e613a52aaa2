/*
 * A single shared instance keeps a list of callbacks, each taking two ints, and passes a count and
 * a threat count to every one of them in turn. Registration and dispatch both take the same static
 * mutex, so a callback added from another thread waits until a running dispatch ends. Values
 * returned by callbacks are ignored.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ObmeRen
{
    class SuspiciousCnt
    {
        static Mutex m_suspicioucChangeMutex = new Mutex();
        private List<Func<int, int, int>> m_suspiciousChangeCBs = new List<Func<int, int, int>>();
        private SuspiciousCnt()
        {
        }

        /// <summary>
        /// With its default mode, Lazy builds the instance once, on the first read of Instance,
        /// even when several threads read it at the same time.
        /// </summary>
        private static readonly Lazy<SuspiciousCnt>
    _instance = new Lazy<SuspiciousCnt>(
        () => new SuspiciousCnt());

        public static SuspiciousCnt Instance { get { return _instance.Value; } }

        protected virtual void Finalizer()
        {
        }

        public void addSuspiciousChangeCB(Func<int, int, int> cb)
        {
            m_suspicioucChangeMutex.WaitOne();
            this.m_suspiciousChangeCBs.Add(cb);
            m_suspicioucChangeMutex.ReleaseMutex();
        }

        public void sendSuspiciousCB(int cnt, int threatCnt)
        {
            m_suspicioucChangeMutex.WaitOne();
            try
            {
                foreach (Func<int, int, int> f in this.m_suspiciousChangeCBs)
                {
                    // Listeners run in order of registration while the mutex is held; the mutex is
                    // released even when one of them throws.
                    f.Invoke(cnt, threatCnt);
                }
            }
            finally
            {
                m_suspicioucChangeMutex.ReleaseMutex();
            }
        }
    }
}
