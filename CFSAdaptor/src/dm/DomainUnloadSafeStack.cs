/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the application domain unloads
 * or the process exits. The single instance, created by the static constructor, subscribes its own
 * handler to both events. AddCleanupHandler pushes callbacks under a shared lock, and the exit
 * handler runs them under the same lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace dm
{
    internal class DomainUnloadSafeStack : Stack
    {
        private static object instanceLock;

        internal static DomainUnloadSafeStack SharedInstance;

        [SecuritySafeCritical]
        internal void AddCleanupHandler(EventHandler h)
        {
            bool lockTaken = false;
            // Marks a constrained execution region, so the finally block that releases the lock is
            // prepared to run even under out-of-band failures.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(instanceLock, ref lockTaken);
                // Prepares the handler ahead of time, so it can run from the exit path without
                // being compiled then.
                RuntimeHelpers.PrepareDelegate(h);
                base.Push(h);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(instanceLock);
                }
            }
        }

        [SecurityCritical]
        static DomainUnloadSafeStack()
        {
            instanceLock = new object();
            SharedInstance = new DomainUnloadSafeStack();
        }

        [SecuritySafeCritical]
        private DomainUnloadSafeStack()
        {
            EventHandler handler = new EventHandler(this.LocalExitHandler);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [PrePrepareMethod, SecurityCritical]
        private void LocalExitHandler(object sender, EventArgs e)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(instanceLock, ref lockTaken);
                // Stack enumeration is last-in first-out, so the most recently added handler runs
                // first.
                foreach (EventHandler handler in this)
                {
                  handler(sender, e);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(instanceLock);
                }
            }
        }
    }
}
