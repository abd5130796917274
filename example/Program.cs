// Plays one business day through the UI-state layer and prints what the screens would show.
using System;
using KitchenRivals.Simulation;
using KitchenRivals.UI;

var flow = new ApplicationFlow();
// Fires once per successful NavigateTo with the old and new screen; the first move reports
// Bootstrap as its origin.
flow.ScreenChanged += (from, to) => Console.WriteLine($"screen: {from} -> {to}");
var profile = new RestaurantProfile { coins = 50, culinaryPrestige = 3f, citizenPreference = 0.6f, neighborhoodRank = 2 };
var tutorial = new TutorialProgress(new[]
{
    new TutorialStepDefinition { id = "open", titleLocalizationKey = "tutorial.open.title",
        bodyLocalizationKey = "tutorial.open.body", requiredEvent = "service.started" },
    new TutorialStepDefinition { id = "serve", titleLocalizationKey = "tutorial.serve.title",
        bodyLocalizationKey = "tutorial.serve.body", requiredEvent = "order.served" }
}, profile);
// A null step, as after the last one, prints finished instead of a title.
tutorial.StepChanged += step => Console.WriteLine($"tutorial: {step?.titleLocalizationKey ?? "finished"}");
Console.WriteLine($"tutorial: {tutorial.CurrentStep.titleLocalizationKey}");
var scene = new CitySceneState();
var modals = new ModalInteractionState();
var overlay = new DayOverlayState();

flow.NavigateTo(ApplicationScreen.MainMenu);
flow.NavigateTo(ApplicationScreen.Preparation);
// The scene starts as City, so this switch succeeds and raises Changed once.
scene.TrySet(CitySceneMode.Restaurant);
Console.WriteLine($"scene: {scene.Current}");
if (modals.TryOpen("menu.editor"))
{
    Console.WriteLine($"modal open: {modals.ActiveModalId}");
    modals.Close("menu.editor");
}

// The day starts in Preparation with 120 seconds, and ticks only count after StartService.
var day = new BusinessDayStateMachine(120f);
var orders = new OrderQueue();
var ledger = new DayLedger { ingredientCosts = 14, operatingCosts = 10 };
var soup = new CustomerOrder { recipeName = "Roasted Tomato Soup With Basil", customerName = "Ada", price = 18 };
var pie = new CustomerOrder { recipeName = "Apple Pie", customerName = "", price = 9 };
flow.NavigateTo(ApplicationScreen.Service);
day.StartService();
tutorial.Notify("service.started");
orders.Add(soup);
orders.Add(pie);
foreach (var order in orders.ActiveOrders)
{
    Console.WriteLine(HudTextFormatter.FormatOrder(order.recipeName, order.price, order.customerName));
}
Console.WriteLine(HudTextFormatter.FormatTrend("Comfort soups", 20));
PrintHud();

// 120 − 45.5 leaves 74.5 seconds, so the phase stays Service.
day.Tick(45.5f);
orders.Remove(soup);
// Removing an order from the queue books nothing, so revenue, counts, quality and satisfaction are
// added to the ledger here by hand.
ledger.grossRevenue += soup.price;
ledger.correctOrders++;
ledger.totalQuality += 0.9f;
ledger.totalSatisfaction += 0.7f;
tutorial.Notify("order.served");
PrintHud();

// 74.5 − 80 leaves −5.5, which closes the day; the HUD then shows 00:00.
day.Tick(80f);
orders.Remove(pie);
// The expired pie counts as a failed order, while the averages stay 0.90 and 0.70 from the one
// served soup.
ledger.expiredOrders++;
PrintHud();

flow.NavigateTo(ApplicationScreen.DailyResults);
overlay.EnsureResults();
Console.WriteLine($"overlay: {overlay.Mode}");
// Revenue 18 against costs 14 + 10 gives profit −6, with 1 correct and 1 failed order.
var report = GameViewModelFactory.CreateReport(1, ledger, profile);
Console.WriteLine($"day {report.dayNumber}: revenue {report.grossRevenue}, costs {report.totalCosts}, " +
    $"profit {report.netProfit}, correct {report.correctOrders}, failed {report.failedOrders}, " +
    $"quality {report.averageQuality:0.00}, satisfaction {report.averageSatisfaction:0.00}, rank {report.neighborhoodRank}");
Console.WriteLine(string.Join(", ", report.explanationKeys));
flow.NavigateTo(report.victoryReached ? ApplicationScreen.Victory : ApplicationScreen.UpgradeShop);

void PrintHud()
{
    var hud = GameViewModelFactory.CreateHud(day, orders, ledger, profile);
    Console.WriteLine($"hud: {hud.timerText} {hud.phaseLocalizationKey} orders {hud.activeOrderCount} " +
        $"correct {hud.correctOrders} coins {hud.coins} rank {hud.neighborhoodRank}");
}
