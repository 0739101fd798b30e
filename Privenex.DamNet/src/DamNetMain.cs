using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privenex.DamNet
{
    /// <summary>
    /// Resuelve el string de conexion de una entidad (INTERNOS, HISTORIAL, NCM, ...). Lo busca en el
    /// archivo DataAccessConfig (por defecto DataAccessConfig.xml en la carpeta del programa, o la
    /// ruta dada con setRutaDAC):
    /// &lt;DataAccessConfig&gt;&lt;Entidad Nombre="INTERNOS" ConnectionString="..." /&gt;&lt;/DataAccessConfig&gt;
    /// y, si el archivo no existe, en los connectionStrings del archivo de configuracion del
    /// programa con el nombre de la entidad.
    /// </summary>
    public class DamNetMain
    {
        public const string NombreArchivoDAC = "DataAccessConfig.xml";

        private string _rutaDac = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NombreArchivoDAC);

        public void setRutaDAC(string rutaDac)
        {
            _rutaDac = rutaDac;
        }

        /// <summary>
        /// Devuelve null si la entidad no esta definida.
        /// </summary>
        public DatosConexionNet getDatosConexion(string nombreEntidad)
        {
            string connectionString;
            if (File.Exists(_rutaDac))
            {
                XElement entidad = XDocument.Load(_rutaDac).Root.Elements("Entidad")
                    .FirstOrDefault(e => string.Equals((string)e.Attribute("Nombre"), nombreEntidad, StringComparison.OrdinalIgnoreCase));
                connectionString = (string)entidad?.Attribute("ConnectionString");
            }
            else
            {
                connectionString = ConfigurationManager.ConnectionStrings[nombreEntidad]?.ConnectionString;
            }
            if (connectionString == null)
            {
                return null;
            }
            return new DatosConexionNet { ConnectionStringNet = connectionString, Tipo = Tipos.NET };
        }
    }

    public class DatosConexionNet
    {
        public string ConnectionStringNet { get; set; }
        public Tipos Tipo { get; set; }
    }

    public enum Tipos
    {
        NET
    }
}
