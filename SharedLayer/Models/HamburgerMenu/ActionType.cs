namespace SharedLayer.Models.HamburgerMenu
{
    /// <summary>
    /// What a menu or page action (ActionModel.Type, parsed ignoring case) does: run an app
    /// function, open the casino, open a page template, open a web address. Unknown is any other
    /// text.
    /// </summary>
    public enum ActionType
    {
        Unknown,
        Function,
        Casino,
        Page,
        Web
    }

    /// <summary>
    /// Where a web action (ActionModel.Browser, parsed ignoring case) opens its address: the
    /// phone's browser, the app's own web view, or an in-app browser.
    /// </summary>
    public enum ActionWebType
    {
        Browser,
        Self,
        InApp
    }
}
