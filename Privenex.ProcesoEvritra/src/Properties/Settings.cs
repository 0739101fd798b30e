using System.Configuration;

namespace Privenex.ProcesoEvritra.Properties
{
    /// <summary>
    /// Configuración del usuario (FormConfiguracion la edita). Los valores iniciales apuntan a los stand-ins
    /// (stubs/EvritraApi, stubs/ServidorFtp); App.config no los repite, porque bajo Mono su valor reemplaza al guardado.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// Bajo Mono, Save escribe vacío el valor que sigue en su DefaultSettingValue (leído o no, su SerializedValue
        /// queda vacío); asignado otra vez, se guarda su texto.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsPropertyValue valor in PropertyValues)
                valor.PropertyValue = valor.PropertyValue;
            base.Save();
        }

        /// <summary>
        /// Número de secuencia de los archivos CUSRES (0..9999).
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Contador { get => (int)this["Contador"]; set => this["Contador"] = value; }

        /// <summary>
        /// Servidor FTP/SFTP de Evritra: host[:puerto][/carpeta].
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("127.0.0.1:2121")]
        public string direccionFtp { get => (string)this["direccionFtp"]; set => this["direccionFtp"] = value; }

        [UserScopedSetting, DefaultSettingValue("evritra")]
        public string nombreUsuario { get => (string)this["nombreUsuario"]; set => this["nombreUsuario"] = value; }

        [UserScopedSetting, DefaultSettingValue("evritra")]
        public string password { get => (string)this["password"]; set => this["password"] = value; }

        /// <summary>
        /// Archivo de clave privada para SFTP; vacío, se sube por FTP.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string claveSftp { get => (string)this["claveSftp"]; set => this["claveSftp"] = value; }

        [UserScopedSetting, DefaultSettingValue("CUSRES")]
        public string rutaDeArchivoCUSRES { get => (string)this["rutaDeArchivoCUSRES"]; set => this["rutaDeArchivoCUSRES"] = value; }

        [UserScopedSetting, DefaultSettingValue("07")]
        public string unidadDeclaradaDefecto { get => (string)this["unidadDeclaradaDefecto"]; set => this["unidadDeclaradaDefecto"] = value; }

        /// <summary>
        /// Último catálogo usado al crear una operación.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string nroCatalogo { get => (string)this["nroCatalogo"]; set => this["nroCatalogo"] = value; }

        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:5094/")]
        public string urlWebService { get => (string)this["urlWebService"]; set => this["urlWebService"] = value; }

        /// <summary>
        /// Segundos.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("100")]
        public int timeOutWebService { get => (int)this["timeOutWebService"]; set => this["timeOutWebService"] = value; }

        [UserScopedSetting, DefaultSettingValue("60")]
        public int minutosAdvertenciaWebService { get => (int)this["minutosAdvertenciaWebService"]; set => this["minutosAdvertenciaWebService"] = value; }
    }
}
