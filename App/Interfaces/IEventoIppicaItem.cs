namespace App.Interfaces
{
    /// <summary>
    /// Marks a horse-racing odds item that NavigatorService.SelectQuotaFromRicercaIppica receives
    /// as the item that was tapped.
    /// </summary>
    public interface IEventoIppicaItem
    {
    }
}
