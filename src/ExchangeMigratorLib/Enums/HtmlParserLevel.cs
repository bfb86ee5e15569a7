/*
 * HTML parsing choice kept in settings; unset, it is InbuiltHtmlParser.
 */
namespace Zaltavex.ExchangeMigratorLib.Enums
{
  public enum HtmlParserLevel
  {
    InbuiltHtmlParser,
    NativeHtmlParser,
    NoParser
  }
}
