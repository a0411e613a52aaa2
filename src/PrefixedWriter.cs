/*
 * Turns every console write into one timestamped log line tagged with a process and thread header,
 * appending to a file. Both Write and WriteLine build the prefix outside the lock, then emit the
 * whole line in a single base write while holding the instance mutex, so lines from concurrent
 * threads do not interleave.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace ObmeRen

{

    class PrefixedWriter : StreamWriter
    {
        string m_currentUser;
        private Mutex m_writerMtx = new Mutex();

        public PrefixedWriter(string file, bool append)
            : base(file, append)
        {
            m_currentUser = Environment.UserName;
        }

        public override Encoding Encoding
        {
            get { return base.Encoding; }
        }

        public override void WriteLine(string message)
        {
            DateTime dateVal = DateTime.Now.ToLocalTime();
            string headerStr = getProcThreadInfo();

            // Only the single write is done while holding the mutex; the timestamp and header are
            // built beforehand.
            m_writerMtx.WaitOne();
            try
            {
                base.Write(string.Format("{0}\t{1}{2}", dateVal, headerStr, message) + NewLine);
            }
            finally
            {
                m_writerMtx.ReleaseMutex();
            }
        }

        public override void Write(string message)
        {
            DateTime dateVal = DateTime.Now.ToLocalTime();
            string headerStr = getProcThreadInfo();

            m_writerMtx.WaitOne();
            try
            {
                // Write still ends the text with a bare "\n", unlike NewLine in WriteLine, so each
                // call yields its own line.
                base.Write(string.Format("{0}\t{1}{2}\n", dateVal, headerStr, message));
            }
            finally
            {
                m_writerMtx.ReleaseMutex();
            }
        }

        static private string getProcThreadInfo()
        {
            // Prepend the current process id and thread id
            int pid = Process.GetCurrentProcess().Id;
            int tid = Thread.CurrentThread.ManagedThreadId;
            string procThreadStr = string.Format("GUI[{0}:{1}]", pid, tid);
            // The "GUI[1234:1]" header is 11 characters and gets a second tab, while longer
            // headers get one.
            if (procThreadStr.Length <= 11)
                procThreadStr += "\t";
            procThreadStr += "\t"; // We only writing line or write so shouldn't get a \n as the first character

            return procThreadStr;
        }


    }
}
