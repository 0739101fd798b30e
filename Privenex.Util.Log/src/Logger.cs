using System;

namespace Privenex.Util.Log
{
    /// <summary>
    /// Acceso estatico al registro de MyLog.
    /// </summary>
    public static class Logger
    {
        public static void Debug(object mensaje) { MyLog.getLogger().Log.Debug(mensaje); }
        public static void Info(object mensaje) { MyLog.getLogger().Log.Info(mensaje); }
        public static void Warning(object mensaje, Exception ex) { MyLog.getLogger().Log.Warn(mensaje, ex); }
        public static void Error(object mensaje) { MyLog.getLogger().Log.Error(mensaje); }
        public static void Error(object mensaje, Exception ex) { MyLog.getLogger().Log.Error(mensaje, ex); }
        public static void Fatal(object mensaje, Exception ex) { MyLog.getLogger().Log.Fatal(mensaje, ex); }
    }
}
