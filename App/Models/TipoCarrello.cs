namespace App.Models
{
    /// <summary>
    /// Which slip an action on the whole slip (such as emptying it) is on: Main is the slip
    /// shown, the one NavigatorService.TipoCarrello names.
    /// </summary>
    public enum TipoCarrello
    {
        Main
    }
}
