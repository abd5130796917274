/*
 * Tracks the active top-level screen and allows only the moves listed in a fixed transition table.
 * A day loops from MainMenu through Preparation, Service and DailyResults, then to UpgradeShop or
 * Victory and back. NavigateTo checks each move with CanNavigateTo, throws on a refused one and
 * otherwise raises ScreenChanged with the old and new screen.
 */
using System;
using System.Collections.Generic;

namespace KitchenRivals.UI
{
    public enum ApplicationScreen { Bootstrap, MainMenu, Preparation, Service, DailyResults, UpgradeShop, Victory }
    public sealed class ApplicationFlow
    {
        /// <summary>
        /// No screen lists itself as a target, so navigating to the screen already shown is refused
        /// and throws.
        /// </summary>
        private static readonly Dictionary<ApplicationScreen, ApplicationScreen[]> AllowedTransitions = new Dictionary<ApplicationScreen, ApplicationScreen[]>
        {
            { ApplicationScreen.Bootstrap, new[] { ApplicationScreen.MainMenu } },
            { ApplicationScreen.MainMenu, new[] { ApplicationScreen.Preparation } },
            { ApplicationScreen.Preparation, new[] { ApplicationScreen.Service, ApplicationScreen.MainMenu } },
            { ApplicationScreen.Service, new[] { ApplicationScreen.DailyResults } },
            { ApplicationScreen.DailyResults, new[] { ApplicationScreen.UpgradeShop, ApplicationScreen.Victory } },
            { ApplicationScreen.UpgradeShop, new[] { ApplicationScreen.Preparation, ApplicationScreen.MainMenu } },
            { ApplicationScreen.Victory, new[] { ApplicationScreen.Preparation, ApplicationScreen.MainMenu } }
        };
        /// <summary>
        /// Starts at Bootstrap, the enum's default value, so the only legal first move is to
        /// MainMenu.
        /// </summary>
        public ApplicationScreen Current { get; private set; }
        public ApplicationScreen Previous { get; private set; }
        public event Action<ApplicationScreen, ApplicationScreen> ScreenChanged;
        public bool CanNavigateTo(ApplicationScreen next)
        {
            return AllowedTransitions.TryGetValue(Current, out ApplicationScreen[] targets) && Array.IndexOf(targets, next) >= 0;
        }
        public void NavigateTo(ApplicationScreen next)
        {
            if (!CanNavigateTo(next))
            {
                throw new InvalidOperationException($"Cannot navigate from {Current} to {next}.");
            }

            Previous = Current;
            Current = next;
            // Raised after both properties are updated, so handlers that read Current see the new
            // screen.
            ScreenChanged?.Invoke(Previous, Current);
        }
    }
}
