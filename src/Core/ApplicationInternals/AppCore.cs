using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorJournal.Settings;
using Zaltavex.ExchangeMigratorLib.MigrationCore.Singletons;

namespace Zaltavex.ExchangeMigratorConsole.Core.ApplicationInternals
{
  /// <summary>
  /// Process-wide singleton that opens the logs and loads and saves what the wizard needs.
  /// </summary>
  public class AppCore
  {
    private bool m_isStarted;

    private AppCore()
    {
    }

    public static AppCore Instance
    {
      get
      {
        return Nested.instance;
      }
    }

    public void OpenLogs()
    {
      Logger.Instance.Open();
    }

    public void CloseLogs()
    {
      Logger.Instance.Close();
    }

    public void DoLog(string message)
    {
      Logger.Instance.Log(message, LogLevel.High);
    }

    /// <summary>
    /// Loads the language, the icons and the saved settings; runs once.
    /// </summary>
    public void StartApplication()
    {
      if (!m_isStarted)
      {
        m_isStarted = true;
        TextTranslator.Instance.Initialize(Utils.GetStream("Zaltavex.ExchangeMigratorConsole.Resources.Language.xml"));
        ImageHelper.Instance.Initialize();
        MigratorSettings.Instance.Load();
        Logger.Instance.SetLogLevel(MigratorSettings.Instance.CurrentLogLevel);
      }
    }

    /// <summary>
    /// Saves the settings only when they were loaded, so a copy refused at start keeps the saved
    /// ones as they are.
    /// </summary>
    public void StopApplication()
    {
      if (m_isStarted)
      {
        MigratorSettings.Instance.Save();
      }

      Registrator.Instance.Close();
    }

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit
      static Nested()
      {
      }

      internal static readonly AppCore instance = new AppCore();
    }
  }
}
