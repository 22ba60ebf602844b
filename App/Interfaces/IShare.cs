using System.IO;
using System.Threading.Tasks;

namespace App.Interfaces
{
    /// <summary>
    /// Platform share sheet: a subject, a text and an image (the ticket capture).
    /// </summary>
    public interface IShare
    {
        Task<bool> Share(string subject, string message, MemoryStream stream);
    }
}
