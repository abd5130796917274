/*
 * Tallies one day's money and order outcomes and derives costs, profit and averages on each read,
 * so they always match the fields.
 */
using System;

namespace KitchenRivals.Simulation
{
    [Serializable]
    public sealed class DayLedger
    {
        public int grossRevenue;
        public int ingredientCosts;
        public int operatingCosts;
        public int correctOrders;
        public int incorrectOrders;
        public int expiredOrders;
        public float totalQuality;
        public float totalSatisfaction;

        /// <summary>
        /// With 14 ingredient and 10 operating costs and revenue 18, costs are 24 and profit −6.
        /// </summary>
        public int TotalCosts => ingredientCosts + operatingCosts;
        public int NetProfit => grossRevenue - TotalCosts;
        // Averages run over the orders served, correct and incorrect; with none served they are 0.
        public float AverageQuality => correctOrders + incorrectOrders == 0 ? 0f :
            totalQuality / (correctOrders + incorrectOrders);
        public float AverageSatisfaction => correctOrders + incorrectOrders == 0 ? 0f :
            totalSatisfaction / (correctOrders + incorrectOrders);
    }
}
