using System;

namespace Zaltavex.ExchangeMigratorDefs.Interfaces
{
  /// <summary>
  /// A page with work to run before the wizard may leave it forward: the wizard calls Action and
  /// moves on after ActionCompleted only when the action was successful.
  /// </summary>
  public interface IPageAction
  {
    bool IsActionAvailable { get; }
    string ActionMessage { get; }
    bool IsActionSuccessful { get; }

    event EventHandler ActionCompleted;

    void Action();
  }
}
