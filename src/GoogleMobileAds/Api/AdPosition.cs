namespace GoogleMobileAds.Api
{
    /// <summary>
    /// 在屏幕上放置banner广告。
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// 在屏幕的顶部。
        /// </summary>
        Top,
        /// <summary>
        /// 在屏幕的底部
        /// </summary>
        Bottom,
        /// <summary>
        /// 在屏幕左上角。
        /// </summary>
        TopLeft,
        /// <summary>
        /// 在屏幕右上角。
        /// </summary>
        TopRight,
        /// <summary>
        /// 在屏幕左下角。
        /// </summary>
        BottomLeft,
        /// <summary>
        /// 在屏幕右下角。
        /// </summary>
        BottomRight
    }
}
