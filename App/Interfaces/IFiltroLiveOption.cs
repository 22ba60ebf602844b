namespace App.Interfaces
{
    /// <summary>
    /// One option (button or switch) of a filter row; the row unselects the others through it.
    /// </summary>
    public interface IFiltroLiveOption
    {
        bool Selected { get; set; }
    }
}
