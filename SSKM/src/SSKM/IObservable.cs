/*
 * Contract for a subject that observers join and leave through Register/Deregister.
 */
using System;

namespace SSKM
{
    public interface IObservable
    {
        void Register(IObserver observer);
        void Deregister(IObserver observer);
    }
}
