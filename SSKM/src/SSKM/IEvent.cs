/*
 * Contract for an event: it exposes the object that raised it.
 */
namespace SSKM
{
    public interface IEvent
    {
        object Sender
        {
            get;
        }
    }
}
