/*
 * Declares a logging contract that takes a WiX engine log level and a message.
 */
using WixToolset.Mba.Core;

namespace Logger;

public interface ILogger {
    void Log(LogLevel logLevel, string message);
}
