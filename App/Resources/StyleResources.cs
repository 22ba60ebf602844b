namespace App.Resources
{
    /// <summary>
    /// Keys of the colours declared in App.xaml's resources, for the code that reads them from
    /// Application.Current.Resources.
    /// </summary>
    public static class StyleResources
    {
        public const string DarkColor = "DarkColor";
        public const string EvidenceColor = "EvidenceColor";
        public const string GrayColor = "GrayColor";
        public const string LightYellowColor = "LightYellowColor";
    }
}
