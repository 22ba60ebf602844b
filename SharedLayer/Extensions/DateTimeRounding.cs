namespace SharedLayer.Extensions
{
    /// <summary>
    /// Direction of DatetimeExtensions.RoundedByMinute/RoundedByHour.
    /// </summary>
    public enum DateTimeRounding
    {
        RoundDown,
        RoundUp
    }
}
