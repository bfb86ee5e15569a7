using System;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorDefs.Interfaces;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard.Pages.Base
{
  /// <summary>
  /// A wizard page with an action to run before the wizard moves on; the page sets the fields
  /// and calls OnActionCompleted when its action ends.
  /// </summary>
  public class PageActionBase : UserControl, IPageAction
  {
    protected bool m_isActionAvailable;
    protected string m_actionMessage;
    protected bool m_isActionSuccessful;

    public bool IsActionAvailable
    {
      get { return m_isActionAvailable; }
    }

    public string ActionMessage
    {
      get { return m_actionMessage; }
    }

    public bool IsActionSuccessful
    {
      get { return m_isActionSuccessful; }
    }

    public event EventHandler ActionCompleted;

    public virtual void Action()
    {
    }

    /// <summary>
    /// The result is cleared once it is reported, so a retried action never passes on an earlier
    /// success.
    /// </summary>
    protected void OnActionCompleted()
    {
      EventHandler handler = ActionCompleted;
      if (handler != null)
      {
        handler(this, EventArgs.Empty);
      }

      m_isActionSuccessful = false;
    }
  }
}
