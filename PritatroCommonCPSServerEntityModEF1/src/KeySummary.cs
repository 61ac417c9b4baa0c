/*
 * Serializable four-field record that JobSummary uses for its two key members; only Value is
 * nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    [Serializable]
    public class KeySummary
    {
        [DataMember]
        public int ID;
        [DataMember]
        public long? Value;
        [DataMember]
        public string Alias;
        [DataMember]
        public int ReferenceCount;
    }
}
