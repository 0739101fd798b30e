using System;

namespace Privenex.Util.Log
{
    /// <summary>
    /// Registro que devuelve MyLog.getLog().
    /// </summary>
    public interface ILoggerFacade
    {
        void Debug(object mensaje);
        void Info(object mensaje);
        void Error(object mensaje);
        void Error(object mensaje, Exception ex);
    }

    /// <summary>
    /// Marca las clases (formularios) que escriben en el registro.
    /// </summary>
    public interface ILogeable
    {
    }
}
