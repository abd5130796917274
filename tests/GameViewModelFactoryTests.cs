/*
 * Checks that reports derive costs, profit, failures, averages and explanation keys from a ledger
 * and profile, and that the HUD view model reads the day clock, queue, ledger and profile.
 */
using System;
using KitchenRivals.Simulation;
using KitchenRivals.UI;
using Xunit;

public class GameViewModelFactoryTests
{
    [Fact]
    public void ReportExplainsTheDay()
    {
        var ledger = new DayLedger
        {
            grossRevenue = 120, ingredientCosts = 30, operatingCosts = 20, correctOrders = 3,
            incorrectOrders = 1, expiredOrders = 2, totalQuality = 3f, totalSatisfaction = 2f
        };
        var profile = new RestaurantProfile { culinaryPrestige = 4f, citizenPreference = 0.5f, neighborhoodRank = 1 };

        // Day 0 is reported as day 1, while the next test passes 4 and gets 4.
        var report = GameViewModelFactory.CreateReport(0, ledger, profile);

        Assert.Equal(1, report.dayNumber);
        // Costs are 30 + 20 = 50 and profit 120 − 50 = 70; failed orders are 1 incorrect + 2
        // expired = 3.
        Assert.Equal(50, report.totalCosts);
        Assert.Equal(70, report.netProfit);
        Assert.Equal(3, report.failedOrders);
        // The averages divide by the 4 served orders, leaving the expired ones out: 3 / 4 = 0.75
        // and 2 / 4 = 0.5.
        Assert.Equal(0.75f, report.averageQuality);
        Assert.Equal(0.5f, report.averageSatisfaction);
        Assert.True(report.victoryReached);
        Assert.Equal(new[] { "report.profit.positive", "report.quality.strong", "report.preference.improve" },
            report.explanationKeys);
    }

    [Fact]
    public void EmptyLossMakingDayAsksToImprove()
    {
        // Nothing served and 10 in costs give a loss of 10 and zero averages, so the profit and
        // quality keys both ask for improvement.
        var ledger = new DayLedger { operatingCosts = 10, expiredOrders = 1 };
        var report = GameViewModelFactory.CreateReport(4, ledger, new RestaurantProfile { neighborhoodRank = 2 });

        Assert.Equal(4, report.dayNumber);
        Assert.Equal(0f, report.averageQuality);
        Assert.Equal(0f, report.averageSatisfaction);
        Assert.False(report.victoryReached);
        Assert.Equal(new[] { "report.profit.negative", "report.quality.improve", "report.preference.improve" },
            report.explanationKeys);
    }

    [Fact]
    public void HudShowsTimePhaseAndFigures()
    {
        var day = new BusinessDayStateMachine(90f);
        var orders = new OrderQueue();
        orders.Add(new CustomerOrder { recipeName = "Soup", customerName = "Ada", price = 12 });
        var profile = new RestaurantProfile { coins = 40, culinaryPrestige = 2f, citizenPreference = 0.6f, neighborhoodRank = 5 };
        day.StartService();
        // 90 − 28.8 leaves 61.2 seconds; the expected 01:02 shows the remainder is rounded up to
        // whole seconds.
        day.Tick(28.8f);

        var hud = GameViewModelFactory.CreateHud(day, orders, new DayLedger { correctOrders = 2 }, profile);

        Assert.Equal("01:02", hud.timerText);
        Assert.Equal("day.phase.service", hud.phaseLocalizationKey);
        Assert.Equal(1, hud.activeOrderCount);
        Assert.Equal(2, hud.correctOrders);
        Assert.Equal(40, hud.coins);
        Assert.Equal(5, hud.neighborhoodRank);
    }

    [Fact]
    public void HudClampsAfterCloseAndNeedsItsSources()
    {
        var day = new BusinessDayStateMachine(10f);
        // Before StartService the tick is ignored, so time and phase stay unchanged.
        day.Tick(5f);
        Assert.Equal(BusinessDayPhase.Preparation, day.Phase);
        Assert.Equal(10f, day.RemainingServiceSeconds);

        day.StartService();
        // 10 − 12 leaves −2, which closes the day and shows as 00:00.
        day.Tick(12f);
        var hud = GameViewModelFactory.CreateHud(day, new OrderQueue(), new DayLedger(), new RestaurantProfile());
        Assert.Equal("00:00", hud.timerText);
        Assert.Equal("day.phase.closed", hud.phaseLocalizationKey);
        // A null queue is refused with ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => GameViewModelFactory.CreateHud(day, null, new DayLedger(), new RestaurantProfile()));
    }
}
