namespace Zaltavex.ExchangeMigratorDefs.Interfaces
{
  /// <summary>
  /// The window that hosts the pages; a page tells it when a long operation starts and ends.
  /// </summary>
  public interface IPageParent
  {
    void OperationInProgress(string text);

    void OperationEnded();
  }
}
