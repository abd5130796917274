/*
 * Allows at most one modal at a time, identified by a string id.
 */
namespace KitchenRivals.UI
{
    public sealed class ModalInteractionState
    {
        public string ActiveModalId { get; private set; }

        public bool IsOpen => !string.IsNullOrEmpty(ActiveModalId);

        public bool TryOpen(string modalId)
        {
            if (string.IsNullOrWhiteSpace(modalId))
            {
                return false;
            }
            // Reopening the modal that is already open succeeds, but a different id is refused
            // until the current one is closed.
            if (IsOpen && ActiveModalId != modalId)
            {
                return false;
            }
            ActiveModalId = modalId;
            return true;
        }

        public bool Close(string modalId)
        {
            // Only the matching id can close the modal, while Reset clears it whatever is open.
            if (!IsOpen || ActiveModalId != modalId)
            {
                return false;
            }
            ActiveModalId = null;
            return true;
        }

        public void Reset()
        {
            ActiveModalId = null;
        }
    }
}
