/*
 * Shared constants for the controller: link-status opcodes tested in ProcessQueueItem, native
 * event-type codes that select which peer event is raised, the component source string used in
 * exceptions, and bit masks that split the one-byte peer mode into 2-bit fields.
 */
using System;


namespace P2PController
{
	/// <summary>
	///  Summary description for P2PControllerConstants.
	/// </summary>
	public class P2PControllerConstants
	{
		public const UInt16 UNKNOWN_LINK_STATUS_OPCODE = 0;
		public const UInt16 REGISTERING_LINK_STATUS_OPCODE = 0x1;
		public const UInt16 ACTIVE_LINK_STATUS_OPCODE = 0x2;
		public const UInt16 IDLE_LINK_STATUS_OPCODE = 0x3;
		public const UInt16 REMOVE_LINK_STATUS_OPCODE = 0x4;

		public const string COMP_SOURCE = "P2PController";
		public const string COMMA_SPACE = ", ";
		public const string PIPE = "|";

		public const UInt16 LE_LINK_STATUS_UPDATE_EVENT = 0x1017;
		public const UInt16 LE_PEER_MODE_UPDATE_EVENT = 0x1020;
		public const UInt16 LE_PEER_SERVICES_UPDATE_EVENT = 0x1021;
		public const UInt16 LE_PEER_IP_PORT_EVENT = 0x1022;

		public const UInt16 APP_MSG_EVENT_TYPE = 0x009C;

		public const UInt16 XCMP_XNL_MSG_TYPE = 0x009C;
		public const UInt16 P2P_MSG_EVENT_TYPE = 0x009E;

		public const UInt16 LE_MSG_EVENT_TYPE = 0x009D;

		/// <summary>
		/// The masks cover peerMode bits 0-1 (slot 2), 2-3 (slot 1), 4-5 and 6-7; the same masks
		/// also test which fields changed in a mode-update event ID.
		/// </summary>
		public const UInt16 SLOT2_ASSIGNMENT_BIT_MASK = 0x0003;
		public const UInt16 SLOT1_ASSIGNMENT_BIT_MASK = 0x000C;
		
		public const UInt16 SIGNALING_MODE_BIT_MASK = 0x0030;
		public const UInt16 PEER_STATE_STATUS_BIT_MASK = 0x00C0;
	}
}
