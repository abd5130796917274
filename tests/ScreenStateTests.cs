/*
 * Checks the four UI state holders: screen navigation along allowed moves, the city and restaurant
 * scene switch, the end-of-day overlay and the single-modal gate. Each test drives a fresh
 * instance and checks both its state and the events it raises.
 */
using System;
using System.Collections.Generic;
using KitchenRivals.UI;
using Xunit;

public class ScreenStateTests
{
    [Fact]
    public void NavigationWalksListedScreensAndRefusesOthers()
    {
        var flow = new ApplicationFlow();
        var changes = new List<string>();
        // Recording each move shows the flow starts on Bootstrap and raises one event per
        // successful step.
        flow.ScreenChanged += (from, to) => changes.Add($"{from}>{to}");
        flow.NavigateTo(ApplicationScreen.MainMenu);
        flow.NavigateTo(ApplicationScreen.Preparation);
        flow.NavigateTo(ApplicationScreen.Service);

        Assert.False(flow.CanNavigateTo(ApplicationScreen.MainMenu));
        Assert.False(flow.CanNavigateTo(ApplicationScreen.Service));
        // A refused move throws and leaves Current unchanged, so callers can check CanNavigateTo
        // first.
        Assert.Throws<InvalidOperationException>(() => flow.NavigateTo(ApplicationScreen.MainMenu));
        Assert.Equal(ApplicationScreen.Service, flow.Current);

        flow.NavigateTo(ApplicationScreen.DailyResults);
        flow.NavigateTo(ApplicationScreen.Victory);
        Assert.Equal(new[] { "Bootstrap>MainMenu", "MainMenu>Preparation", "Preparation>Service",
            "Service>DailyResults", "DailyResults>Victory" }, changes);
        Assert.Equal(ApplicationScreen.DailyResults, flow.Previous);
    }

    [Fact]
    public void SceneModeSwitchesOnceAndResetsSilently()
    {
        var scene = new CitySceneState();
        int events = 0;
        scene.Changed += (from, to) => events++;

        // The scene starts in City, so setting City again returns false and raises nothing.
        Assert.False(scene.TrySet(CitySceneMode.City));
        Assert.True(scene.TrySet(CitySceneMode.Restaurant));
        Assert.False(scene.TrySet(CitySceneMode.Restaurant));
        Assert.True(scene.IsRestaurant);
        Assert.Equal(1, events);

        // Reset returns to City without raising Changed.
        scene.Reset();
        Assert.True(scene.IsCity);
        Assert.Equal(1, events);
    }

    [Fact]
    public void DayOverlayPromotesOnlyHiddenAndFallsBack()
    {
        var overlay = new DayOverlayState();
        overlay.OpenMenu();
        // EnsureResults only replaces Hidden; an open menu or progression panel stays.
        overlay.EnsureResults();
        Assert.Equal(DayOverlayMode.Menu, overlay.Mode);

        overlay.CloseManagement(false);
        Assert.Equal(DayOverlayMode.Hidden, overlay.Mode);
        overlay.EnsureResults();
        Assert.Equal(DayOverlayMode.Results, overlay.Mode);

        overlay.OpenProgression();
        overlay.EnsureResults();
        Assert.Equal(DayOverlayMode.Progression, overlay.Mode);
        // Closing with true falls back to Results, and closing with false falls back to Hidden.
        overlay.CloseManagement(true);
        Assert.Equal(DayOverlayMode.Results, overlay.Mode);
        overlay.StartDay();
        Assert.Equal(DayOverlayMode.Hidden, overlay.Mode);
    }

    [Fact]
    public void OneModalAtATime()
    {
        var modals = new ModalInteractionState();
        Assert.False(modals.TryOpen(" "));
        Assert.True(modals.TryOpen("shop"));
        // Reopening the modal that is already open succeeds; another id is refused until it
        // closes, and closing by a wrong id fails.
        Assert.True(modals.TryOpen("shop"));
        Assert.False(modals.TryOpen("settings"));
        Assert.False(modals.Close("settings"));
        Assert.Equal("shop", modals.ActiveModalId);

        Assert.True(modals.Close("shop"));
        Assert.False(modals.IsOpen);
    }
}
