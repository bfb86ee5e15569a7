namespace Zaltavex.ExchangeMigratorDefs.Interfaces
{
  /// <summary>
  /// One step of the wizard: the texts and buttons the wizard shows for it, and what runs when the
  /// operator moves on or back.
  /// </summary>
  public interface IPage
  {
    IPageParent PageParent { get; set; }

    string BarPanelText { get; }
    string BarPanelIcon { get; }

    string LeftButtonText { get; }
    string RightButtonText { get; }

    bool IsLastPage { get; }
    bool IsLeftButton { get; }
    bool IsRightButton { get; }

    /// <summary>
    /// False keeps the wizard on this page.
    /// </summary>
    bool Next();

    bool Back();

    /// <summary>
    /// Called each time the page is shown.
    /// </summary>
    void Init();
  }
}
