namespace SharedLayer.Models.Casino
{
    /// <summary>
    /// Tipo di banner (CasinoBannerItemModel.Type): OnlyBanner is shown with no action.
    /// </summary>
    public enum BannerType
    {
        OnlyBanner
    }
}
