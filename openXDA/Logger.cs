/*
 * Writes numbered, time-stamped lines to a newly created log file, overwriting any existing one.
 * Instances come only from Open, and Close or Dispose releases the writer.
 */
using System;
using System.IO;

namespace openXDA
{
    public class Logger : IDisposable
    {
        #region [ Members ]

        // Constants

        private const string DateTimeFormat = "HH:mm:ss";

        // Fields
        private TextWriter m_fileWriter;
        private int m_recordCount;

        #endregion

        #region [ Constructors ]

        private Logger(string logFile)
        {
            m_fileWriter = new StreamWriter(File.Create(logFile));
        }

        #endregion

        public void WriteLine(string line)
        {
            // Each entry looks like "[0] 14:05:09 - message". The counter rises after writing, so
            // the first entry is numbered zero.
            m_fileWriter.WriteLine("[{0}] {1} - {2}", m_recordCount, DateTime.Now.ToString(DateTimeFormat), line);
            m_recordCount++;
        }

        public void Close()
        {
            m_fileWriter.Close();
        }

        public void Dispose()
        {
            Close();
        }

        public static Logger Open(string logFile)
        {
            return new Logger(logFile);
        }
    }
}
