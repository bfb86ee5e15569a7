using System.Collections.Generic;
using System.IO;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorJournal.Core
{
  /// <summary>
  /// Keeps the addresses chosen in each domain in a file in the data folder, one "domain TAB
  /// address" line each, so that a later run can continue the same migration.
  /// </summary>
  public class JournalOperator
  {
    private const string c_fileName = "journal.txt";

    private Dictionary<string, List<string>> m_selections;

    private JournalOperator()
    {
    }

    public static JournalOperator Instance
    {
      get { return Nested.instance; }
    }

    private static string JournalFile
    {
      get { return Path.Combine(MigratorSettings.DataFolder, c_fileName); }
    }

    public void SaveSelection(string domain, List<string> addresses)
    {
      Selections[domain] = new List<string>(addresses);

      var lines = new List<string>();
      foreach (KeyValuePair<string, List<string>> selection in Selections)
      {
        foreach (string address in selection.Value)
        {
          lines.Add(string.Format("{0}\t{1}", selection.Key, address));
        }
      }

      File.WriteAllLines(JournalFile, lines.ToArray());
    }

    /// <summary>
    /// An empty list when nothing was saved for the domain.
    /// </summary>
    public List<string> LoadSelection(string domain)
    {
      List<string> addresses;
      return Selections.TryGetValue(domain, out addresses) ? new List<string>(addresses) : new List<string>();
    }

    /// <summary>
    /// Read from the file on first use.
    /// </summary>
    private Dictionary<string, List<string>> Selections
    {
      get
      {
        if (m_selections == null)
        {
          m_selections = new Dictionary<string, List<string>>();
          if (File.Exists(JournalFile))
          {
            foreach (string line in File.ReadAllLines(JournalFile))
            {
              string[] parts = line.Split('\t');
              if (!m_selections.ContainsKey(parts[0]))
              {
                m_selections.Add(parts[0], new List<string>());
              }

              m_selections[parts[0]].Add(parts[1]);
            }
          }
        }

        return m_selections;
      }
    }

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit
      static Nested()
      {
      }

      internal static readonly JournalOperator instance = new JournalOperator();
    }
  }
}
