/*
 * Holds whether the scene shows the city or the restaurant and remembers the prior mode, raising
 * Changed only when TrySet actually switches modes.
 */
using System;

namespace KitchenRivals.UI
{
    public enum CitySceneMode { City, Restaurant }
    public sealed class CitySceneState
    {
        public CitySceneMode Current { get; private set; }
        public CitySceneMode Previous { get; private set; }
        public bool IsCity => Current == CitySceneMode.City;
        public bool IsRestaurant => Current == CitySceneMode.Restaurant;
        public event Action<CitySceneMode, CitySceneMode> Changed;
        public bool TrySet(CitySceneMode next)
        {
            // Asking for the mode already active returns false and raises no event.
            if (next == Current)
            {
                return false;
            }
            Previous = Current;
            Current = next;
            Changed?.Invoke(Previous, Current);
            return true;
        }
        /// <summary>
        /// Puts both modes back to City without raising Changed.
        /// </summary>
        public void Reset()
        {
            Previous = CitySceneMode.City;
            Current = CitySceneMode.City;
        }
    }
}
