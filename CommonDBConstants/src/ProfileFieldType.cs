/*
 * Names profile fields, valued 0 to 4 in declared order from PeerIP.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum ProfileFieldType
    {
        PeerIP = 0,
        SubscriberIP,
        AstroBluetoothDunPeerIp,
        AstroBluetoothDunSubscriberIp,
        AirInterfaceAddress
    }
}
