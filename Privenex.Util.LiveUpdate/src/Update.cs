using System;
using System.Configuration;
using System.Net;
using System.Xml.Linq;
using Privenex.Util.Log;

namespace Privenex.Util.LiveUpdate
{
    /// <summary>
    /// Busca la ultima version publicada de un programa. El XML de actualizacion tiene bajo su raiz
    /// los elementos newversion y url. Su direccion es el appSetting UrlXmlActualizacion; si Folder
    /// no esta vacio, UrlXmlActualizacion es la carpeta base y el XML es Folder/update.xml.
    /// </summary>
    public class Update
    {
        public const string ClaveUrlXmlActualizacion = "UrlXmlActualizacion";

        private string _xml = null;

        public string Folder { get; set; } = "";

        /// <summary>
        /// Descarga el XML y lo guarda para parseXml. Devuelve null si no hay direccion configurada
        /// o si la descarga falla.
        /// </summary>
        public string loadXmlFromUrl()
        {
            _xml = null;
            string url = ConfigurationManager.AppSettings[ClaveUrlXmlActualizacion];
            if (string.IsNullOrWhiteSpace(url))
            {
                Logger.Debug("Update.loadXmlFromUrl() No esta configurada la clave " + ClaveUrlXmlActualizacion);
                return null;
            }
            if (!string.IsNullOrEmpty(Folder))
            {
                url = url.TrimEnd('/') + "/" + Uri.EscapeDataString(Folder) + "/update.xml";
            }
            try
            {
                using (WebClient cliente = new WebClient())
                {
                    _xml = cliente.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Update.loadXmlFromUrl() Error al descargar " + url, ex);
            }
            return _xml;
        }

        /// <summary>
        /// Devuelve null si no se cargo el XML o si no tiene newversion y url.
        /// </summary>
        public FileXmlUpdate parseXml()
        {
            if (_xml == null)
            {
                return null;
            }
            try
            {
                XElement raiz = XDocument.Parse(_xml).Root;
                XElement version = raiz.Element("newversion");
                XElement url = raiz.Element("url");
                if (version == null || url == null)
                {
                    return null;
                }
                return new FileXmlUpdate { Newversion = version.Value.Trim(), Url = url.Value.Trim() };
            }
            catch (Exception ex)
            {
                Logger.Error("Update.parseXml() XML de actualizacion invalido", ex);
                return null;
            }
        }
    }

    public class FileXmlUpdate
    {
        public string Newversion { get; set; }
        public string Url { get; set; }
    }
}
