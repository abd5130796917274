/*
 * Holds player options; the tutorial starts enabled.
 */
using System;

namespace KitchenRivals.Simulation
{
    [Serializable]
    public sealed class RestaurantSettings
    {
        public bool tutorialEnabled = true;
    }
}
