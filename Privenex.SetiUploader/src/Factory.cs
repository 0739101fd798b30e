/*
 * Creates one shared SetiUpload from Configuracion values on the first call to
 * getUploadVisualizador, then returns that same instance on every later call.
 */
using Privenex.SetiUploader.Http;
using System.Windows.Forms;

namespace Privenex.Privenex.SetiUploader
{
    public static class Factory
    {
        /// <summary>
        /// Null until the first call creates the instance.
        /// </summary>
        static SetiUpload _fUploadVisualizador = null;
        public static SetiUpload getUploadVisualizador()
        {
            if (_fUploadVisualizador == null)
            {
                _fUploadVisualizador =
                    new SetiUpload(Configuracion.getSizePacketUpload, Configuracion.getDelayUpload,
                        Configuracion.getKeepAlive, Configuracion.DoAfipDummy, Configuracion.HostDummy);
            }
            return _fUploadVisualizador;
        }
    }
}
