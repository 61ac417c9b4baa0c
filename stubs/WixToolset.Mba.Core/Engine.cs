// Stand-in for WixToolset.Mba.Core (the WiX v4 managed bootstrapper-application API, not served by NuGet):
// the engine interface that the Burn engine hands a bootstrapper application, with only the member its callers use.
namespace WixToolset.Mba.Core
{
    public enum LogLevel
    {
        None,
        Standard,
        Verbose,
        Debug,
        Error
    }

    public interface IEngine
    {
        /// <summary>Writes a line to the bundle's log at the given level.</summary>
        void Log(LogLevel level, string message);
    }
}
