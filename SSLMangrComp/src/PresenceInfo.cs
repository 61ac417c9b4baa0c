/*
 * Turns a received packet's named parameters into a PresenceNotification and hands it to one
 * stored callback. The PresenceInfo singleton keeps the last non-null callback registered through
 * SendPresenceInfo, SendPresenceNotification parses a packet into a new notification, and
 * CallPresenceInfoCallback passes that notification by reference to the stored callback. Because
 * the instance is shared, the callback registered last is the one used for every caller.
 */
using System;
using System.Runtime.Serialization;
using SSLMangrComp.Packets;
using SSLMangrComp.ConnectionLayer;

namespace SSLMangrComp
{
    [Serializable]
    [DataContract]
    public class PresenceNotification
    {
        [DataMember]
        public string SubscriptionState;
        [DataMember]
        public string EntityType;
        [DataMember]
        public string DeviceId;
        [DataMember]
        public string IPAddr;
        [DataMember]
        public RequestEvent EventValue;
        [DataMember]
        public PresenceState PresenceState;
        
        /// <summary>
        /// Starts with empty strings and Unknown values, which is what callers receive for any
        /// field a packet does not carry.
        /// </summary>
        public PresenceNotification()
        {
            SubscriptionState = String.Empty;
            EntityType = String.Empty;
            DeviceId = String.Empty;
            IPAddr = String.Empty;
            EventValue = RequestEvent.Unknown;
            this.PresenceState = SSLMangrComp.PresenceState.Unknown;
        }
    }

    public sealed class PresenceInfo
    {
        /// <summary>
        /// Built once when the class is first used; the public constructor still allows separate
        /// instances, each holding its own callback.
        /// </summary>
        private static readonly PresenceInfo PIInstance = new PresenceInfo();
        private PresenceInfo_CallBack PNcb;
        public event PresenceInfo_CallBack PresenceCallBack;

        public PresenceInfo()
        {
            // Raising PresenceCallBack therefore forwards to whatever callback SendPresenceInfo
            // last stored.
            PresenceCallBack += new PresenceInfo_CallBack(CallPresenceInfoCallback);
        }
        public static PresenceInfo Instance
        {
            get
            {
                return PIInstance;
            }
        }

        public void SendPresenceInfo(PresenceInfo_CallBack Cb)
        {
            PresenceNotification Pn = new PresenceNotification();
            // A null callback keeps the one stored earlier.
            if (Cb != null)
            {
                this.PNcb = Cb;
            }
        }

        public void ResetPresenceNotification()
        {
            PresenceNotification Pn = new PresenceNotification();
            Pn.DeviceId = String.Empty;
            Pn.EntityType = String.Empty;
            Pn.EventValue = RequestEvent.Unknown;
            Pn.IPAddr = String.Empty;
            Pn.PresenceState = PresenceState.Unknown;
            Pn.SubscriptionState = String.Empty;
        }

        public PresenceNotification SendPresenceNotification(PacketBase packet)
        {
            PresenceNotification Pn = new PresenceNotification();
            // A null packet yields the defaults.
            if (packet != null)
            {
                string[,] TLV_params = packet.GetAllParameters();
                // Length counts every cell, so with two columns a 5 by 2 table gives Length 10 and
                // 5 rows.
                int TLVSize = TLV_params.Length / 2;
                for (int i = 0; i < TLVSize; i++)
                {
                    // Names are matched exactly; unknown names are skipped, and a repeated name
                    // overwrites the earlier value.
                    switch (TLV_params[i, MasterParametersKey.ParameterName])
                    {
                        case "Subscription State":
                            Pn.SubscriptionState = TLV_params[i, MasterParametersKey.ParameterValues];
                            break;
                        case "Entity Type":
                            Pn.EntityType = TLV_params[i, MasterParametersKey.ParameterValues];
                            break;
                        case "Entity":
                            Pn.DeviceId = TLV_params[i, MasterParametersKey.ParameterValues];
                            break;
                        case "Attribute(IPv4)":
                            Pn.IPAddr = TLV_params[i, MasterParametersKey.ParameterValues];
                            break;
                        case "Event":
                            // Only "Ack" and "Presence" are recognised; any other text, including
                            // empty, maps to Absence.
                            if(TLV_params[i, MasterParametersKey.ParameterValues] == "Ack")
                            {
                                Pn.EventValue = RequestEvent.Ack;
                            }
                            else if(TLV_params[i, MasterParametersKey.ParameterValues] == "Presence")
                            {
                                Pn.EventValue = RequestEvent.Presence;
                            }
                            else
                            {
                                Pn.EventValue = RequestEvent.Absence;
                            }
                            break;
                        case "Attribute(Presence)":
                            // "0" maps to Unknown, "1" to Present, and any other value to Absent.
                            if (TLV_params[i, MasterParametersKey.ParameterValues] == "0")
                            {
                                Pn.PresenceState = PresenceState.Unknown;
                            }
                            else if(TLV_params[i, MasterParametersKey.ParameterValues] == "1")
                            {
                                Pn.PresenceState = PresenceState.Present;
                            }
                            else
                            {
                                Pn.PresenceState = PresenceState.Absent;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return Pn;
        }

        public void CallPresenceInfoCallback(ref PresenceNotification Pn)
        {
            // Passes Pn by reference, so any change the callback makes is visible to the caller;
            // with no callback stored, nothing happens.
            if (PNcb != null)
            {
                PNcb(ref Pn);
            }
        }
    }
}
