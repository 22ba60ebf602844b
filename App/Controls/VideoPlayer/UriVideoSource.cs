namespace App.Controls.VideoPlayer
{
    /// <summary>
    /// Sorgente video indicata da un indirizzo (lo stream HLS dei video e delle corse).
    /// </summary>
    public class UriVideoSource
    {
        public string Uri { get; set; }
    }
}
