/*
 * Contract for starting a server listener, by port or connection settings.
 */
namespace SSLMangrComp.ConnectionLayer 
{
    interface IServerListener
    { 
           
         void StartListener(int port);
         void StartListener(PNConnectionInfo connInfo);
    }
}
