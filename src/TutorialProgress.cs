/*
 * Runs a linear tutorial in which the current step is the first listed step whose id is not yet in
 * the profile's completed list. Notify completes that step when its required event id arrives, and
 * SkipCurrent completes it if it is optional. Each completion appends the id to the profile and
 * recomputes the current step, raising StepChanged, so progress lives in the profile.
 */
using System;
using System.Collections.Generic;
using KitchenRivals.Core;
using KitchenRivals.Simulation;

namespace KitchenRivals.UI
{
    [Serializable]
    public sealed class TutorialStepDefinition
    {
        public string id;
        public string titleLocalizationKey;
        public string bodyLocalizationKey;
        public string requiredEvent;
        public bool optional;
        public void Validate()
        {
            DomainGuard.Required(id, nameof(id));
            DomainGuard.Required(titleLocalizationKey, nameof(titleLocalizationKey));
            DomainGuard.Required(bodyLocalizationKey, nameof(bodyLocalizationKey));
            DomainGuard.Required(requiredEvent, nameof(requiredEvent));
        }
    }

    public sealed class TutorialProgress
    {
        private readonly IReadOnlyList<TutorialStepDefinition> steps;
        private readonly RestaurantProfile profile;
        /// <summary>
        /// A profile with no settings is treated as having the tutorial enabled.
        /// </summary>
        public bool IsEnabled => profile.settings == null || profile.settings.tutorialEnabled;
        public TutorialStepDefinition CurrentStep { get; private set; }
        public event Action<TutorialStepDefinition> StepChanged;

        public TutorialProgress(IReadOnlyList<TutorialStepDefinition> steps,
            RestaurantProfile profile)
        {
            this.steps = steps ?? throw new ArgumentNullException(nameof(steps));
            this.profile = profile ?? throw new ArgumentNullException(nameof(profile));
            // Creates the completed list on the profile when it is absent, so later Contains and
            // Add calls have a list to use.
            if (this.profile.completedTutorialSteps == null)
            {
                this.profile.completedTutorialSteps = new List<string>();
            }
            // The first StepChanged fires here, before any caller could have subscribed.
            Refresh();
        }

        public bool Notify(string eventId)
        {
            // Event ids must match exactly, using ordinal comparison.
            if (!IsEnabled || CurrentStep == null ||
                !string.Equals(CurrentStep.requiredEvent, eventId,
                    StringComparison.Ordinal))
            {
                return false;
            }
            Complete(CurrentStep.id);
            return true;
        }

        public bool SkipCurrent()
        {
            // Unlike Notify, skipping does not check IsEnabled.
            if (CurrentStep == null || !CurrentStep.optional)
            {
                return false;
            }
            Complete(CurrentStep.id);
            return true;
        }

        public void Refresh()
        {
            CurrentStep = null;
            foreach (var step in steps)
            {
                // Only the steps up to and including the first incomplete one are validated, and
                // null entries are passed over.
                step?.Validate();
                if (step != null && !profile.completedTutorialSteps.Contains(step.id))
                {
                    CurrentStep = step;
                    break;
                }
            }
            // Raised on every refresh, with null once all steps are done.
            StepChanged?.Invoke(CurrentStep);
        }

        private void Complete(string stepId)
        {
            if (!profile.completedTutorialSteps.Contains(stepId))
            {
                profile.completedTutorialSteps.Add(stepId);
            }
            Refresh();
        }
    }
}
