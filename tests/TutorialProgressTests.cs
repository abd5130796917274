/*
 * Checks that tutorial steps advance strictly in order on their exact, case-sensitive event and
 * record completed ids in the profile. Optional steps can still be skipped with the tutorial
 * disabled, and blank step fields are rejected at construction.
 */
using System;
using System.Collections.Generic;
using KitchenRivals.Simulation;
using KitchenRivals.UI;
using Xunit;

public class TutorialProgressTests
{
    /// <summary>
    /// Builds a step whose keys and event all come from the id; for example, cook gives the event
    /// cook.done.
    /// </summary>
    private static TutorialStepDefinition Step(string id, bool optional = false)
    {
        return new TutorialStepDefinition
        {
            id = id, titleLocalizationKey = $"tutorial.{id}.title",
            bodyLocalizationKey = $"tutorial.{id}.body", requiredEvent = $"{id}.done", optional = optional
        };
    }

    [Fact]
    public void NotifyCompletesStepsInOrder()
    {
        var profile = new RestaurantProfile();
        var tutorial = new TutorialProgress(new[] { Step("move"), Step("cook"), Step("serve") }, profile);
        Assert.Equal("move", tutorial.CurrentStep.id);

        // Only the current step's event counts, so a later step's event and a case variant are
        // both ignored.
        Assert.False(tutorial.Notify("cook.done"));
        Assert.False(tutorial.Notify("MOVE.DONE"));
        Assert.Equal("move", tutorial.CurrentStep.id);
        Assert.True(tutorial.Notify("move.done"));
        Assert.Equal(new List<string> { "move" }, profile.completedTutorialSteps);
        Assert.Equal("cook", tutorial.CurrentStep.id);

        // After the last step, CurrentStep becomes null.
        tutorial.Notify("cook.done");
        tutorial.Notify("serve.done");
        Assert.Null(tutorial.CurrentStep);
    }

    [Fact]
    public void DisabledTutorialStillSkipsOptionalSteps()
    {
        var profile = new RestaurantProfile();
        profile.settings.tutorialEnabled = false;
        var tutorial = new TutorialProgress(new[] { Step("tips", optional: true), Step("cook") }, profile);

        // With the tutorial disabled, events complete nothing, but the optional step can still be
        // skipped and is recorded as completed; the required cook step cannot be skipped.
        Assert.False(tutorial.Notify("tips.done"));
        Assert.True(tutorial.SkipCurrent());
        Assert.Equal("cook", tutorial.CurrentStep.id);
        Assert.False(tutorial.SkipCurrent());
        Assert.Equal(new List<string> { "tips" }, profile.completedTutorialSteps);
    }

    [Fact]
    public void BlankStepFieldIsRejected()
    {
        var step = Step("cook");
        step.bodyLocalizationKey = " ";
        var error = Assert.Throws<ArgumentException>(() => new TutorialProgress(new[] { step }, new RestaurantProfile()));
        // The exception names the blank field, the same shape DomainGuard.Required produces.
        Assert.Equal("bodyLocalizationKey", error.ParamName);
    }
}
