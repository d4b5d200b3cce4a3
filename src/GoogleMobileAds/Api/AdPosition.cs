/*
 * Screen positions an ad can be placed at. The members have no explicit values, so they are
 * numbered in listed order from 0 for Top to 6 for Center.
 */
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Enum representing an ad position.
    /// </summary>
    public enum AdPosition
    {
        Top,        // The top of the screen.
        Bottom,     // The bottom of the screen.
        TopLeft,    // The top left of the screen.
        TopRight,   // The top right of the screen.
        BottomLeft, // The bottom left of the screen.
        BottomRight,// The bottom right of the screen.
        Center      // The center of the screen.
    }
}
