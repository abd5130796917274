/*
 * Runs one business day through Preparation, Service and Closed, in that order only. StartService
 * opens service once, and Tick counts the service clock down and closes the day at 0 or below.
 * Nothing leads back, so a new day needs a new instance.
 */
namespace KitchenRivals.Simulation
{
    public enum BusinessDayPhase { Preparation, Service, Closed }
    public sealed class BusinessDayStateMachine
    {
        public BusinessDayPhase Phase { get; private set; }
        public float RemainingServiceSeconds { get; private set; }

        public BusinessDayStateMachine(float serviceSeconds)
        {
            RemainingServiceSeconds = serviceSeconds;
        }

        public bool StartService()
        {
            // A repeated call, or a call after closing, returns false and changes nothing.
            if (Phase != BusinessDayPhase.Preparation)
            {
                return false;
            }
            Phase = BusinessDayPhase.Service;
            return true;
        }

        public void Tick(float deltaSeconds)
        {
            if (Phase != BusinessDayPhase.Service)
            {
                return;
            }
            // The time may run below 0; the HUD clamps it.
            RemainingServiceSeconds -= deltaSeconds;
            if (RemainingServiceSeconds <= 0f)
            {
                Phase = BusinessDayPhase.Closed;
            }
        }
    }
}
