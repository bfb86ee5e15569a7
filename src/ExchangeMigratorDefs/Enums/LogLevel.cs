namespace Zaltavex.ExchangeMigratorDefs.Enums
{
  /// <summary>
  /// Ordered from the fewest messages to the most: a level writes its own priority and all above.
  /// </summary>
  public enum LogLevel
  {
    Errors,
    High,
    Normal,
    Low,
    Debug
  }
}
