namespace SharedLayer.Models.Shared
{
    /// <summary>
    /// The raw content (configured page content) a view may be given as its Model. The account
    /// panel only holds it and clears it when it binds the logged user, so it reads no field.
    /// </summary>
    public class ConfigoRawContentModel
    {
    }
}
