/*
 * Player state that persists between days; settings and the completed-step list start as new
 * objects, and tutorial progress appends step ids to that list.
 */
using System;
using System.Collections.Generic;

namespace KitchenRivals.Simulation
{
    [Serializable]
    public sealed class RestaurantProfile
    {
        public int coins;
        public float culinaryPrestige;
        public float citizenPreference;
        public int neighborhoodRank;
        public RestaurantSettings settings = new RestaurantSettings();
        public List<string> completedTutorialSteps = new List<string>();
    }
}
