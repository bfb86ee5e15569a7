/*
 * Small helpers for the console that read embedded resources, format strings without throwing and
 * append label punctuation. They also validate file names, paths and profile names, and mark empty
 * text boxes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Zaltavex.ExchangeMigratorConsole.Tools
{
  public static class Utils
  {
    public static Stream GetStream(string name)
    {
      // GetCallingAssembly is the assembly whose code called this overload, so resource names
      // resolve against the caller's assembly.
      return GetStream(name,Assembly.GetCallingAssembly());
    }

    public static Stream GetStream(string name, Assembly assembly)
    {
      Stream retVal = null;
      if (assembly != null)
      {
        // Null when the assembly is null or has no resource with exactly this name.
        retVal = assembly.GetManifestResourceStream(name);
      }

      return retVal;
    }

    public static string SafeStringFormat(string inputString, params object[] paramObj)
    {
      string retStr;
      try
      {
        // A malformed pattern or too few arguments, such as "{1}" with one argument, throws
        // FormatException, and the unformatted text is returned instead.
        retStr = String.Format(inputString, paramObj);
      }
      catch (Exception)
      {
        retStr = inputString;
      }

      return retStr;
    }

    public static string Colon (this string text)
    {
      return $"{text}:";
    }

    public static string Dots(string text)
    {
      return $"{text} ...";
    }

    public static bool CheckProfileChars (string name)
    {
      // Profile names also reject square brackets in addition to the invalid file-name characters.
      return CheckPathChars( name, false, new List<char>() { '[', ']'} );
    }
    
    public static bool CheckPathChars (string path)
    {
      return CheckPathChars(path, false, null);
    }

    public static bool CheckPathChars(string path, bool fullPath)
    {
      return CheckPathChars(path, fullPath, null);
    }

    public static bool CheckPathChars(string path, bool fullPath, List<char> additionalChars)
    {
      bool res = true;
      var invalidChars = new List<char>(Path.GetInvalidFileNameChars());

      if (additionalChars != null)
      {
        foreach (char chr in additionalChars)
        {
          if (!invalidChars.Contains(chr))
          {
            invalidChars.Add(chr);
          }
        }
      }

      // With fullPath, drive and directory separators are allowed, so C:\data\out passes, while a
      // name-only check would reject it.
      if (fullPath)
      {
        if (invalidChars.Contains(':'))
        {
          invalidChars.Remove(':');
        }

        if (invalidChars.Contains('\\'))
        {
          invalidChars.Remove('\\');
        }
      }


      foreach (char c in invalidChars)
      {
        if (path.Contains(c))
        {
          res = false;
          break;
        }
      }

      // Any two consecutive dots fail, even inside a name such as a..b, which also stops a path
      // from climbing to a parent folder.
      if (path.Contains(@".."))
      {
        res = false;
      }

      return res;
    }

    public static bool VerifyTextBox(TextBox textBox)
    {
      bool retVal = true;

      // retVal starts as true, so this test holds exactly when Text is null or empty. The box then
      // turns light pink, and otherwise goes back to the window colour.
      if (!(retVal &= !String.IsNullOrEmpty(textBox.Text)))
      {
        textBox.BackColor = System.Drawing.Color.LightPink;
      }
      else
      {
        textBox.BackColor = System.Drawing.SystemColors.Window;
      }

      return retVal;
    }
  }
}
