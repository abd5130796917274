/*
 * Formats order cards and trend banners for the HUD, shortening names to fixed widths and clamping
 * negative numbers to zero.
 */
using System;

namespace KitchenRivals.UI
{
    public static class HudTextFormatter
    {
        public static string FormatOrder(string recipeName, int price, string customerName)
        {
            return $"{Compact(recipeName, 18)} • {Math.Max(0, price)} coins\n" +
                Compact(customerName, 22);
        }

        public static string FormatTrend(string displayName, int boostPercent)
        {
            return $"TREND: {Compact(displayName, 20).ToUpperInvariant()}  +{Math.Max(0, boostPercent)}%";
        }

        private static string Compact(string value, int maximumLength)
        {
            string safe = string.IsNullOrWhiteSpace(value) ? "Unknown" : value.Trim();
            // Cut text keeps maximumLength minus one characters plus an ellipsis, so a
            // 28-character name limited to 18 shows 17 characters and then the ellipsis, and null
            // or blank input becomes Unknown.
            return safe.Length <= maximumLength ? safe :
                safe.Substring(0, maximumLength - 1) + "…";
        }
    }
}
