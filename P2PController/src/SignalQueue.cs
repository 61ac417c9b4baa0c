/*
 * Runs controller events on a worker thread. Callbacks enqueue QueueItems into a synchronized
 * queue, and the thread started by StartProcess dequeues them one at a time and calls each item's
 * controller. The single static instance is shared by all controllers. Terminal stops the loop by
 * clearing pending items and enqueuing an all-zero item, which ProcessSignal treats as the stop
 * signal, then waits until the queue is empty.
 */
using System.Collections;
using System.Threading;

namespace P2PController
{
    internal class SignalQueue
    {
        protected Queue m_signalQueue; 
        protected static SignalQueue s_signalQueue = new SignalQueue();
        protected System.Threading.Thread m_Thread;

        private SignalQueue()
        {
            m_signalQueue = Queue.Synchronized(new Queue());
        }

        public static SignalQueue Instance
        {
            get
            {
                return s_signalQueue;
            }
        }

        public static void ProcessThreadProc()
        {
            // Polls with a 2 ms sleep between checks, whether or not an item was handled, and
            // exits once the stop item is taken.
            while (s_signalQueue.ProcessSignal())
            {
                Thread.Sleep(2);
            }
        }

        public void Terminal()
        {
            m_signalQueue.Clear();
            QueueItem signalItem = new QueueItem();
            signalItem.controller = null;
            signalItem.eventType = 0;
            signalItem.eventID = 0;
            signalItem.peerID = 0;
            SignalQueue.Instance.Add(signalItem);
            // Count only reaches zero once a worker dequeues the stop item, so this wait relies on
            // a worker from StartProcess running.
            while (this.Count > 0)
            {
                Thread.Sleep(2);
            }
        }

        public void Add(QueueItem signal)
        {
            m_signalQueue.Enqueue(signal);
        }

        public void StartProcess()
        {
            // Each call starts another worker on the same shared queue.
            m_Thread = new Thread(new ThreadStart(ProcessThreadProc));
            m_Thread.Start();
        }

        public bool ProcessSignal()
        {
            // An empty queue returns true, so the worker keeps polling.
            if (m_signalQueue.Count > 0)
            {
                QueueItem signal = (QueueItem)m_signalQueue.Dequeue();

                // Real events never match this check, because P2PLinkStatusCallback drops peer ID
                // 0 before queueing.
                if (signal.eventType == 0 && signal.eventID == 0 && signal.peerID == 0)
                {
                    return false;
                }

                signal.controller.ProcessQueueItem(signal.eventType, signal.eventID, signal.peerID);
            }

            return true;
        }

        public int Count
        {
            get
            {
                return m_signalQueue.Count;
            }
        }
    }

}
