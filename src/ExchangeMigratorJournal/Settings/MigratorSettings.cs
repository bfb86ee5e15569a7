/*
 * Holds every wizard value in one shared instance, and the constructor supplies the values used on
 * a first run. Save and Load work by reflection and TypeDescriptor converters over the public
 * properties, in invariant form, so any new property with a public setter persists without further
 * code. Load has to run before pages read values, and any property the file does not name keeps
 * its constructor default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.DirectoryServices;
using System.IO;
using System.Reflection;
using Microsoft.Exchange.WebServices.Data;
using Zaltavex.ExchangeMigratorDefs.Enums;
using Zaltavex.ExchangeMigratorDefs.Items;
using Zaltavex.ExchangeMigratorLib.Enums;

namespace Zaltavex.ExchangeMigratorJournal.Settings
{
  /// <summary>
  /// Process-wide singleton with every value the wizard pages enter. Save writes each settable
  /// property as a "name=value" line to a file in the data folder; Load reads them back at start.
  /// FoundDomains has no setter, so it is not saved and is found anew on each run.
  /// </summary>
  public class MigratorSettings
  {
    private const string c_fileName = "settings.txt";

    /// <summary>
    /// Filled by the directory search. The field is readonly and has no setter, so callers clear
    /// and refill this same dictionary rather than replacing it.
    /// </summary>
    private readonly Dictionary<string, MigratedDomain> m_foundDomains = new Dictionary<string, MigratedDomain>();

    private MigratorSettings()
    {
      // Strings start empty rather than null, so code such as ExchangeConnection.GetServiceUrl,
      // which calls location.Contains, can run before anything is entered.
      ExchangeServerLocation = ExchangeServerAdminUsername = ExchangeServerAdminPassword = string.Empty;
      ExchangeServerAdminDomain = LdapLocation = LdapUsername = LdapPassword = string.Empty;
      ZaltavexServerAdminDomain = ZaltavexServerAdminPassword = ZaltavexServerAdminUsername = string.Empty;
      ZaltavexServerLocation = ZaltavexServerMailPath = ZaltavexServerRetrievedMailPath = string.Empty;
      ExchangeSourcePublicFoldersAddress = PublicFoldersTargetDomain = string.Empty;
      ExchangeServerUseSsl = true;
      ExchangeServerVersion = ExchangeVersion.Exchange2010_SP1;
      ExchangeServerImpersonificationType = ConnectingIdType.SmtpAddress;
      LdapAuthenticationTypes = AuthenticationTypes.Secure;
      ZaltavexServerControlPort = 32000;
      // With 1900, the migration's filter (received on or after 1 January of this year) in effect
      // copies every message.
      ExchangeServerStartYear = 1900;
      CurrentLogLevel = LogLevel.Normal;
      StartNewMigration = true;
    }

    public static MigratorSettings Instance
    {
      get { return Nested.instance; }
    }

    /// <summary>
    /// Zaltavex/ExchangeMigrator under the user's application data folder; created when missing.
    /// </summary>
    public static string DataFolder
    {
      get
      {
        // Evaluated on every access; CreateDirectory does nothing when the folder already exists,
        // so each reader and writer can rely on it being there.
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zaltavex", "ExchangeMigrator");
        Directory.CreateDirectory(folder);
        return folder;
      }
    }

    #region Source server

    public string ExchangeServerLocation { get; set; }
    public string ExchangeServerAdminUsername { get; set; }
    public string ExchangeServerAdminPassword { get; set; }
    public string ExchangeServerAdminDomain { get; set; }
    public bool ExchangeServerTrustCertificate { get; set; }
    public bool ExchangeServerUseDomainForLogin { get; set; }
    public bool ExchangeServerUseSsl { get; set; }
    public bool ExchangeServerUseStandardPath { get; set; }
    public ExchangeVersion ExchangeServerVersion { get; set; }
    public ConnectingIdType ExchangeServerImpersonificationType { get; set; }
    public string LdapLocation { get; set; }
    public string LdapUsername { get; set; }
    public string LdapPassword { get; set; }
    public AuthenticationTypes LdapAuthenticationTypes { get; set; }

    #endregion

    #region Target server

    public string ZaltavexServerAdminDomain { get; set; }
    public bool ZaltavexServerAdminLoginWithEmail { get; set; }
    public string ZaltavexServerAdminPassword { get; set; }
    public string ZaltavexServerAdminUsername { get; set; }
    public int ZaltavexServerControlPort { get; set; }
    public string ZaltavexServerLocation { get; set; }
    public string ZaltavexServerMailPath { get; set; }
    public string ZaltavexServerRetrievedMailPath { get; set; }
    public bool ZaltavexServerAlwaysTrust { get; set; }
    public bool ZaltavexServerUseSsl { get; set; }
    public string ExchangeSourcePublicFoldersAddress { get; set; }
    public PublicFoldersMigrationType PublicFoldersMigration { get; set; }
    public string PublicFoldersTargetDomain { get; set; }

    #endregion

    #region Selection and review

    public Dictionary<string, MigratedDomain> FoundDomains
    {
      get { return m_foundDomains; }
    }

    public bool StartNewMigration { get; set; }
    public bool CreateEmptyDomains { get; set; }
    public LogLevel CurrentLogLevel { get; set; }
    public int ExchangeServerStartYear { get; set; }
    public HtmlParserLevel CurrentHtmlParserLevel { get; set; }

    #endregion

    public void Save()
    {
      var lines = new List<string>();
      // GetProperties returns public instance and static properties; Instance, DataFolder and
      // FoundDomains have no setter, so the CanWrite check leaves them out.
      foreach (PropertyInfo property in GetType().GetProperties())
      {
        if (property.CanWrite)
        {
          // For example, ExchangeServerUseSsl set to true is written as
          // "ExchangeServerUseSsl=True", and enum values are written by their names.
          lines.Add(string.Format("{0}={1}", property.Name,
            TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(property.GetValue(this, null))));
        }
      }

      // The file is rewritten whole on each save, so it holds exactly the current values.
      File.WriteAllLines(Path.Combine(DataFolder, c_fileName), lines.ToArray());
    }

    /// <summary>
    /// Lines naming no settable property are skipped, so a file from another version still loads.
    /// </summary>
    public void Load()
    {
      string file = Path.Combine(DataFolder, c_fileName);
      if (File.Exists(file))
      {
        foreach (string line in File.ReadAllLines(file))
        {
          // The split is at the first '=', so "LdapPassword=a=b" sets "a=b". A line with no '=',
          // or one that starts with '=', gives a separator of 0 or less and is skipped.
          int separator = line.IndexOf('=');
          PropertyInfo property = separator > 0 ? GetType().GetProperty(line.Substring(0, separator)) : null;
          if (property != null && property.CanWrite)
          {
            // A value the converter cannot parse throws here, and the lines after it are not
            // loaded.
            property.SetValue(this,
              TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(line.Substring(separator + 1)), null);
          }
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

      internal static readonly MigratorSettings instance = new MigratorSettings();
    }
  }
}
