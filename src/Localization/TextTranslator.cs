using Zaltavex.ExchangeMigratorDefs.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Zaltavex.ExchangeMigratorConsole.Localization
{
  /// <summary>
  /// Process-wide singleton that maps text keys to sentences loaded once from an XML language
  /// stream.
  /// </summary>
  public class TextTranslator
  {
    private bool m_isInitialized = false;
    private Dictionary<string, string> m_sentences = new Dictionary<string, string>();

    #region Initialization

    #region LAZY INIT

    private TextTranslator()
    {
    }

    public static TextTranslator Instance
    {
      get
      {
        return Nested.instance;
      }
    }
    #endregion LAZY INIT

    public bool IsInitialized
    {
      get
      {
        return m_isInitialized;
      }
    }

    public void Initialize(Stream languageStream)
    {
      if (!m_isInitialized)
      {
        // The flag is set before loading, so a failed load still counts as initialized and a later
        // call will not retry.
        m_isInitialized = true;
        InitializeTextDecoder(languageStream);
      }
    }

    public string GetText(string constant)
    {
      string returnValue;

      // A missing key never throws; it yields "ERR: key", so untranslated texts show up on screen
      // instead of crashing the form.
      if (!m_sentences.TryGetValue(constant, out returnValue))
      {
        returnValue = string.Format("ERR: {0}", constant);
      }

      return returnValue;
    }

    private void InitializeTextDecoder(Stream languageStream)
    {
      try
      {
        XmlDocument xmlDoc = new XmlDocument();
        // No resolver, so external DTDs and entities in the language file are not fetched.
        xmlDoc.XmlResolver = null;

        xmlDoc.Load(languageStream);

        XmlNodeList ls = xmlDoc.ChildNodes;
        if (ls != null &&
            ls.Count > 0 &&
            ls[0].ChildNodes != null)
        {
          // Only direct children of the root element are read, so an XML declaration or comment
          // before it is skipped; the key is the first attribute, the value the element text.
          foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
          {
            XmlAttributeCollection attrs = node.Attributes;

            if (attrs != null &&
                attrs.Count > 0)
            {
              string key = attrs[0].InnerText;
              string value = node.InnerText;

              // Add throws on a duplicate key, which the catch below turns into the corrupted-file
              // error.
              m_sentences.Add(key, value);
            }
          }
        }
      }
      catch (Exception)
      {
        // Any load or parse failure, including a null stream, surfaces as this single
        // GuiException.
        throw new GuiException("File with localization is corrupted");
      }
    }
    #endregion Initialization

    private class Nested
    {
      // Explicit static constructor to tell C# compiler
      // not to mark type as beforefieldinit 
      static Nested()
      {
      }

      // ReSharper disable once EmptyConstructor
      public Nested()
      {
      }

      internal static readonly TextTranslator instance = new TextTranslator();
    }

  }
}
