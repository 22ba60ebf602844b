namespace App.Interfaces
{
    /// <summary>
    /// A screen or screen part that NavigatorService can refresh after a change it caused
    /// (selected odds, slip updates, filters).
    /// </summary>
    public interface IView
    {
        void UpdateView();
    }
}
