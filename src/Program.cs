/*
 * Starts the migrator by opening the logs, claiming a machine-wide single-instance guard, starting
 * the application core and running the main wizard form on this STA thread. The guard is a named
 * mutex plus a one-byte lock on a file in the data folder, and both must be obtained before the
 * core starts; otherwise an error box is shown instead. Exceptions escaping startup or the message
 * loop are logged and shown by the catch block, and the finally block then stops the core and
 * closes the logs. Unhandled exceptions reported through the event handlers instead close the logs
 * and the registrator themselves and end the process with exit code -1.
 */
using Zaltavex.ExchangeMigratorConsole.Core.ApplicationInternals;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Zaltavex.ExchangeMigratorConsole
{
  static class Program
  {
    private const int c_waitTime = 32;
    /// <summary>
    /// Owned by the main thread from startup, so only that thread can release it after the message
    /// loop ends.
    /// </summary>
    private static Mutex m_guardingMutex;
    /// <summary>
    /// Kept open in a static field so the byte lock taken in LockGuardingFile lasts as long as the
    /// process.
    /// </summary>
    private static FileStream m_guardingFile;

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      Thread.CurrentThread.Name = "Migrator console";

      // OPEN LOGS
      AppCore.Instance.OpenLogs();
      try
      {
        // The single-instance check runs after the logs are opened, so a failure inside it can
        // still be logged by the catch block below.
        if (GetGuardingMutex())
        {
          AppCore.Instance.DoLog("ZALTAVEX EXCHANGE MIGRATOR UTILITY");
          AppCore.Instance.DoLog(String.Format("Application started on {0}", DateTime.Now));

          AppCore.Instance.StartApplication();

          AppCore.Instance.DoLog("Handlers associated");

          AppCore.Instance.DoLog(String.Format("Current migrator version: {0}", Application.ProductVersion));

          // Handlers are attached only after the core has started; exceptions thrown before this
          // point reach the catch block instead. ThreadException covers exceptions on the Windows
          // Forms message loop, and UnhandledException covers those from other threads.
          Application.ApplicationExit += OnApplicationExit;
          Application.ThreadException += OnThreadUnhandledException;
          AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

          // Blocks until the wizard form closes; the mutex is released only on this normal path.
          Application.Run(new FormWizardMain());
          ReleaseGuardingMutex();
        }
        else
        {
          ShowCriticalException("Exchange migrator is already running", false); //unlocalized - don't have access to l10n
        }
      }
      catch (Exception e)
      {
        string message = string.Format("{0}\n{1}", e.Message, e.StackTrace);
        AppCore.Instance.DoLog(message);
        MessageBox.Show(message);
      }
      finally
      {
        // Runs on the normal, the already-running and the failure paths alike, so StopApplication
        // is also called when StartApplication was never reached.
        AppCore.Instance.StopApplication();
        AppCore.Instance.CloseLogs();
      }
    }

    static void OnApplicationExit(object sender, EventArgs e)
    {
      AppCore.Instance.DoLog("Application called OnApplicationExit");
    }

    static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      ReportUnhandledException(e.ExceptionObject);
    }

    static void OnThreadUnhandledException(object sender, ThreadExceptionEventArgs e)
    {
      ReportUnhandledException(e.Exception);
    }

    #region UnhandledExceptionHandling

    static void ReleaseGuardingMutex()
    {
      // Null only if GetGuardingMutex never ran. ReleaseMutex must be called by the owning thread,
      // which here is the main thread that created the mutex with initial ownership.
      if (m_guardingMutex != null)
      {
        m_guardingMutex.ReleaseMutex();
      }
    }

    // Returns true if Instance does not exists
    static bool GetGuardingMutex()
    {
      //create a mutex with initial ownership (1nd parameter set true) and 
      // a unique name (2nd parameter)

      m_guardingMutex = new Mutex(true, "ZaltavexExchangeMigratorGuardingMutex", out bool mutexGiven);
      GC.KeepAlive(m_guardingMutex);
      // Mono keeps a named mutex within its process, so a lock on a file in the data folder also
      // guards against a second copy there.
      return mutexGiven && LockGuardingFile();
    }

    static bool LockGuardingFile()
    {
      try
      {
        // FileShare.ReadWrite lets a second instance open the file, so exclusion comes from the
        // one-byte lock. Lock throws IOException when another process already holds byte 0, and
        // the method then returns false; other exception types are not caught here and reach the
        // catch block in Main.
        m_guardingFile = new FileStream(Path.Combine(MigratorSettings.DataFolder, "migrator.lock"),
          FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        m_guardingFile.Lock(0, 1);
        return true;
      }
      catch (IOException)
      {
        return false;
      }
    }

    static void ReportUnhandledException(object obj)
    {
      string message;
      // ExceptionObject can be any object, so non-exceptions are reported through ToString. For
      // exceptions, the stack trace is logged before the message.
      if (obj is Exception ex)
      {
        message = ex.Message;
        AppCore.Instance.DoLog(ex.StackTrace);
      }
      else
      {
        message = obj.ToString();
      }

      AppCore.Instance.DoLog(message);
      // The logs and the registrator are closed here because Environment.Exit ends the process
      // without returning to Main.
      AppCore.Instance.CloseLogs();
      Registrator.Instance.Close();
      // Shown unlocalized because the message is raw exception text rather than a translation key.
      ShowCriticalException(message, false);
      Environment.Exit(-1);
    }

    private static void ShowCriticalException(string message)
    {
      ShowCriticalException(message, true);
    }

    private static void ShowCriticalException(string message, bool localized)
    {
      // When localized is true, message is treated as a translation key, and an unknown key comes
      // back as "ERR: " followed by the key.
      MessageBox.Show(localized ? TextTranslator.Instance.GetText(message) : message, "ZaltaVex Exchange Migrator",
        MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    #endregion UnhandledExceptionHandling
  }
}
