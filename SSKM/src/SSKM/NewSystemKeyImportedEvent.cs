/*
 * Event whose only state is its sender; the key manager raises it with itself after a load adds a
 * new ID.
 */
namespace SSKM
{
    public sealed class NewSystemKeyImportedEvent : IEvent
    {
        private object sender;

        public NewSystemKeyImportedEvent(object sender)
        {
            this.sender = sender;
        }

        public object Sender
        {
            get
            {
                return sender;
            }
        }
    }
}
