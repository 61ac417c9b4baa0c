using System;

namespace P2PController
{
    /// <summary>
	/// Summary description for QueueItem.
	/// </summary>
    ///
	internal class QueueItem
    {
        public CP2PController controller;
        public UInt32 eventType;
        public UInt32 eventID;
        public UInt32 peerID;
    }
}
