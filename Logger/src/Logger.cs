/*
 * Passes each log call unchanged to the WiX bootstrapper engine given to the constructor.
 */
using WixToolset.Mba.Core;

namespace Logger;

public class Logger(IEngine engine): ILogger {
    public void Log(LogLevel logLevel, string message) {
        engine.Log(logLevel, message);
    }
}
