/*
 * Contract for an observer: the subject passes each raised event to Notify.
 */
using System;

namespace SSKM
{
    public interface IObserver
    {
        void Notify(IEvent ev);
    }
}
