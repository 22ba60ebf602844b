namespace App.Controls.VideoPlayer
{
    /// <summary>
    /// Stato del lettore video: in riproduzione o no.
    /// </summary>
    public enum VideoStatus
    {
        NotReady,
        Playing
    }
}
