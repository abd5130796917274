/*
 * Builds serializable snapshots for the UI from simulation state. CreateHud reads the day state
 * machine, order queue, ledger and restaurant profile for the live HUD, and CreateReport turns a
 * finished day's ledger and profile into the daily report with explanation keys. Both throw
 * ArgumentNullException if any source is null and read the values at call time, so they must be
 * called again to show later changes.
 */
using System;
using System.Collections.Generic;
using KitchenRivals.Simulation;

namespace KitchenRivals.UI
{
    [Serializable]
    public sealed class HudViewModel
    {
        public string timerText;
        public int activeOrderCount;
        public int correctOrders;
        public int coins;
        public float culinaryPrestige;
        public float citizenPreference;
        public int neighborhoodRank;
        public string phaseLocalizationKey;
    }

    [Serializable]
    public sealed class DailyReportViewModel
    {
        public int dayNumber;
        public int grossRevenue;
        public int totalCosts;
        public int netProfit;
        public int correctOrders;
        public int failedOrders;
        public float averageQuality;
        public float averageSatisfaction;
        public float culinaryPrestige;
        public float citizenPreference;
        public int neighborhoodRank;
        public bool victoryReached;
        public List<string> explanationKeys = new List<string>();
    }

    public static class GameViewModelFactory
    {
        public static HudViewModel CreateHud(BusinessDayStateMachine day, OrderQueue orders,
            DayLedger ledger, RestaurantProfile profile)
        {
            if (day == null || orders == null || ledger == null || profile == null)
            {
                throw new ArgumentNullException("HUD source state is required.");
            }

            // Rounds the remaining time up and clamps it at zero, so 125.2 seconds becomes 126 and
            // shows as 02:06, while a negative remainder shows 00:00.
            int seconds = Math.Max(0, (int)Math.Ceiling(day.RemainingServiceSeconds));
            // The phase key is the Phase enum name in lower case after a day.phase. prefix.
            return new HudViewModel
            {
                timerText = $"{seconds / 60:00}:{seconds % 60:00}",
                activeOrderCount = orders.ActiveOrders.Count,
                correctOrders = ledger.correctOrders,
                coins = profile.coins,
                culinaryPrestige = profile.culinaryPrestige,
                citizenPreference = profile.citizenPreference,
                neighborhoodRank = profile.neighborhoodRank,
                phaseLocalizationKey = $"day.phase.{day.Phase.ToString().ToLowerInvariant()}"
            };
        }

        public static DailyReportViewModel CreateReport(int completedDay,
            DayLedger ledger, RestaurantProfile profile)
        {
            if (ledger == null || profile == null)
            {
                throw new ArgumentNullException("Report source state is required.");
            }

            // The day number is clamped to at least 1, failed orders count both incorrect and
            // expired orders, and victory means holding neighborhood rank 1.
            var report = new DailyReportViewModel
            {
                dayNumber = Math.Max(1, completedDay),
                grossRevenue = ledger.grossRevenue,
                totalCosts = ledger.TotalCosts,
                netProfit = ledger.NetProfit,
                correctOrders = ledger.correctOrders,
                failedOrders = ledger.incorrectOrders + ledger.expiredOrders,
                averageQuality = ledger.AverageQuality,
                averageSatisfaction = ledger.AverageSatisfaction,
                culinaryPrestige = profile.culinaryPrestige,
                citizenPreference = profile.citizenPreference,
                neighborhoodRank = profile.neighborhoodRank,
                victoryReached = profile.neighborhoodRank == 1
            };
            // Exactly three keys are added, in the order profit, quality, satisfaction, and a net
            // profit of exactly 0 counts as positive.
            report.explanationKeys.Add(ledger.NetProfit >= 0
                ? "report.profit.positive" : "report.profit.negative");
            // The 0.75 thresholds are inclusive, so an average of exactly 0.75 yields the strong
            // key.
            report.explanationKeys.Add(ledger.AverageQuality >= 0.75f
                ? "report.quality.strong" : "report.quality.improve");
            report.explanationKeys.Add(ledger.AverageSatisfaction >= 0.75f
                ? "report.preference.strong" : "report.preference.improve");
            return report;
        }
    }
}
