/*
 * Pins the HUD text: names are trimmed, a long name is cut to 17 characters plus an ellipsis,
 * negative prices and percentages show as 0, blank or null names show as Unknown, and trend names
 * are upper-cased.
 */
using KitchenRivals.UI;
using Xunit;

public class HudTextFormatterTests
{
    [Fact]
    public void OrderAndTrendTextFitTheCard()
    {
        Assert.Equal("Soup • 12 coins\nAda", HudTextFormatter.FormatOrder(" Soup ", 12, "Ada"));
        Assert.Equal("Slow Roasted Garl… • 0 coins\nUnknown",
            HudTextFormatter.FormatOrder("Slow Roasted Garlic Chicken", -5, "  "));
        Assert.Equal("TREND: SPICY NOODLES  +15%", HudTextFormatter.FormatTrend("Spicy noodles", 15));
        Assert.Equal("TREND: UNKNOWN  +0%", HudTextFormatter.FormatTrend(null, -3));
    }
}
