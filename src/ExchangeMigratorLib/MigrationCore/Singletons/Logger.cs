using System;
using System.IO;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons
{
  /// <summary>
  /// Process-wide log: time-stamped lines appended to a file in the data folder. A line is written
  /// when its priority is at or above the level set, so Errors writes the fewest and Debug all.
  /// </summary>
  public class Logger
  {
    private readonly object m_lock = new object();
    private StreamWriter m_writer;
    private LogLevel m_logLevel = LogLevel.Normal;

    private Logger()
    {
    }

    public static Logger Instance
    {
      get { return Nested.instance; }
    }

    public string LogFile
    {
      get { return Path.Combine(MigratorSettings.DataFolder, "migrator.log"); }
    }

    public void Open()
    {
      lock (m_lock)
      {
        if (m_writer == null)
        {
          // Shared, so a second copy of the program can still write its refusal to start.
          m_writer = new StreamWriter(new FileStream(LogFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
          m_writer.AutoFlush = true;
        }
      }
    }

    public void Close()
    {
      lock (m_lock)
      {
        if (m_writer != null)
        {
          m_writer.Dispose();
          m_writer = null;
        }
      }
    }

    public void SetLogLevel(LogLevel logLevel)
    {
      m_logLevel = logLevel;
    }

    public void Log(string message, LogLevel priority)
    {
      lock (m_lock)
      {
        if (m_writer != null && priority <= m_logLevel)
        {
          m_writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, priority, message);
        }
      }
    }

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit
      static Nested()
      {
      }

      internal static readonly Logger instance = new Logger();
    }
  }
}
