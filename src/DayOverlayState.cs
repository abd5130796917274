/*
 * Keeps which end-of-day overlay is shown, where a management panel replaces the results and
 * closing it returns to results only when the day has some.
 */
namespace KitchenRivals.UI
{
    public enum DayOverlayMode { Hidden, Results, Progression, Menu }
    public sealed class DayOverlayState
    {
        public DayOverlayMode Mode { get; private set; }
        /// <summary>
        /// Only promotes Hidden to Results, so an open Progression or Menu panel is left in place.
        /// </summary>
        public void EnsureResults()
        {
            if (Mode == DayOverlayMode.Hidden)
            {
                Mode = DayOverlayMode.Results;
            }
        }
        public bool OpenProgression()
        {
            Mode = DayOverlayMode.Progression;
            return true;
        }
        public bool OpenMenu()
        {
            Mode = DayOverlayMode.Menu;
            return true;
        }
        public void CloseManagement(bool dayHasResults)
        {
            Mode = dayHasResults ? DayOverlayMode.Results : DayOverlayMode.Hidden;
        }
        public void StartDay()
        {
            Mode = DayOverlayMode.Hidden;
        }
    }
}
