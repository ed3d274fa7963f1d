// A position on the screen.
// Adjust the ad's frame position using the AdPosition values.
namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Screen anchor for an ad's frame.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
    // Gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is the default value 0.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
