namespace App.Controls
{
    /// <summary>
    /// The web view used for pages that ask for device permissions (camera, files, location):
    /// its platform renderer answers the page's permission and file-chooser requests.
    /// </summary>
    public class WebViewChrome : WebViewAdvanced
    {
    }
}
