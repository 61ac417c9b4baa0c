/*
 * Batches client event entries under one sender identifier so they can be sent together as one
 * serialized value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(Group))]
    [KnownType(typeof(Device))]
    public class ClientEventInfo
    {
        /// <summary>
        /// Starts with an empty list, so callers can add entries without a null check.
        /// </summary>
        public ClientEventInfo( string senderId )
        {
            SenderId = senderId;
            EventEntries = new List<ClientEventEntry>();
        }

        /// <summary>
        /// Starts the list with exactly one entry; the entry is added even when it is null.
        /// </summary>
        public ClientEventInfo( string senderId, ClientEventEntry eventEntry )
        {
            SenderId = senderId;
            EventEntries = new List<ClientEventEntry>();
            EventEntries.Add( eventEntry );
        }

        [DataMember]
        public string SenderId { get; set; }

        [DataMember]
        public List<ClientEventEntry> EventEntries { get; set; }
    }
}
