using System;
using System.Windows.Forms;
using Zaltavex.ExchangeMigratorConsole.Controls;
using Zaltavex.ExchangeMigratorConsole.Gui.Forms.Wizard;
using Zaltavex.ExchangeMigratorConsole.Localization;
using Zaltavex.ExchangeMigratorConsole.Tools;
using Zaltavex.ExchangeMigratorDefs.Interfaces;

namespace Zaltavex.ExchangeMigratorConsole.Gui.Forms
{
  /// <summary>
  /// The wizard's window: the steps in a side bar, the current page, the left and right buttons and
  /// a status line. It hosts the pages as their IPageParent.
  /// </summary>
  public partial class FormWizardMain : Form, IPageParent
  {
    private readonly PageManager m_pageManager;

    public FormWizardMain()
    {
      InitializeComponent();
      Text = TextTranslator.Instance.GetText("APP_TITLE");

      m_pageManager = new PageManager();
      foreach (BarPanel barPanel in m_pageManager.GoThroughBarPanels())
      {
        tlpBars.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
        tlpBars.Controls.Add(barPanel, 0, tlpBars.RowCount++);
      }

      // An empty last row takes the height left, so the panels keep theirs.
      tlpBars.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      tlpBars.RowCount++;

      ShowCurrentPage();
    }

    #region IPageParent

    public void OperationInProgress(string text)
    {
      lbStatus.Text = Utils.Dots(text);
    }

    public void OperationEnded()
    {
      lbStatus.Text = string.Empty;
    }

    #endregion

    /// <summary>
    /// Marks the current step in the side bar, shows its page and sets the buttons from it.
    /// </summary>
    private void ShowCurrentPage()
    {
      IPage page = m_pageManager.GetCurrentPage();
      foreach (BarPanel barPanel in m_pageManager.GoThroughBarPanels())
      {
        barPanel.SetCurrent(barPanel == m_pageManager.GetCurrentBarPanel());
      }

      pnlPage.Controls.Clear();
      pnlPage.Controls.Add((Control)page);
      page.PageParent = this;
      page.Init();

      btnLeft.Text = page.LeftButtonText;
      btnLeft.Visible = page.IsLeftButton && m_pageManager.IsPreviousAvailable;
      btnRight.Text = page.RightButtonText;
      btnRight.Visible = page.IsRightButton;
    }

    private void MoveNext()
    {
      if (m_pageManager.IsNextAvailable)
      {
        m_pageManager.MoveNextPage();
        ShowCurrentPage();
      }
    }

    private void OnBtnRightClick(object sender, EventArgs e)
    {
      IPage page = m_pageManager.GetCurrentPage();
      if (!page.Next())
      {
        return;
      }

      IPageAction pageAction = page as IPageAction;
      if (page.IsLastPage)
      {
        Close();
      }
      else if (pageAction != null && pageAction.IsActionAvailable)
      {
        // The buttons wait for the action, so it cannot be started twice.
        btnLeft.Enabled = btnRight.Enabled = false;
        lbStatus.Text = pageAction.ActionMessage;
        pageAction.ActionCompleted += OnPageActionCompleted;
        pageAction.Action();
      }
      else
      {
        MoveNext();
      }
    }

    private void OnPageActionCompleted(object sender, EventArgs e)
    {
      IPageAction pageAction = (IPageAction)sender;
      pageAction.ActionCompleted -= OnPageActionCompleted;
      btnLeft.Enabled = btnRight.Enabled = true;
      OperationEnded();
      if (pageAction.IsActionSuccessful)
      {
        MoveNext();
      }
    }

    private void OnBtnLeftClick(object sender, EventArgs e)
    {
      if (m_pageManager.GetCurrentPage().Back() && m_pageManager.IsPreviousAvailable)
      {
        m_pageManager.MovePreviousPage();
        ShowCurrentPage();
      }
    }
  }
}
