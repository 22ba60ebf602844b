using App.Models;

namespace App.Interfaces
{
    /// <summary>
    /// Marks a sport odds item (one selectable outcome) that NavigatorService.SelectQuotaSportivo
    /// receives as the item that was tapped.
    /// </summary>
    public interface IEventoItem
    {
        EventoItemModel Model { get; }
    }
}
