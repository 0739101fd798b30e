using System.IO;
using System.Xml.Linq;

namespace Privenex.Util
{
    /// <summary>
    /// Archivo de datos XML por secciones: &lt;configuracion&gt;&lt;Seccion&gt;&lt;Clave&gt;valor&lt;/Clave&gt;...
    /// </summary>
    public class ConfigXml
    {
        private readonly string _archivo;
        private readonly XDocument _doc;

        public ConfigXml(string archivo)
        {
            _archivo = archivo;
            _doc = File.Exists(archivo) ? XDocument.Load(archivo) : new XDocument(new XElement("configuracion"));
        }

        /// <summary>
        /// Devuelve "" cuando la seccion o la clave no existen.
        /// </summary>
        public string GetValue(string seccion, string clave)
        {
            XElement elemento = _doc.Root.Element(seccion)?.Element(clave);
            return elemento == null ? "" : elemento.Value;
        }

        public void SetValue(string seccion, string clave, string valor)
        {
            XElement elementoSeccion = _doc.Root.Element(seccion);
            if (elementoSeccion == null)
            {
                elementoSeccion = new XElement(seccion);
                _doc.Root.Add(elementoSeccion);
            }
            elementoSeccion.SetElementValue(clave, valor ?? "");
        }

        public void Save()
        {
            _doc.Save(_archivo);
        }
    }
}
