/*
 * Loads the application's settings from the executable's configuration file into typed properties
 * and can write the editable ones back. Every instance reads from one static Configuration object
 * opened once per process, so the constructor snapshots its values and GuardarCambios pushes the
 * current property values into that shared object, saves the file, refreshes the cached sections
 * and re-runs the data-access initialisation. Booleans are stored as "1" and "0", the form the
 * constructor tests for.
 */
namespace privenex.simi.cliente
{
    using System.Configuration;

    public class AppConfig
    {
        /// <summary>
        /// Opened once and shared by all instances; ConfigurationUserLevel.None targets the
        /// configuration file beside the executable rather than a per-user file.
        /// </summary>
        private static Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

        public AppConfig()
        {
            // Boolean settings are true only for the exact text "1"; any other text, such as
            // "true", reads as false.
            this.ModoLocal = config.AppSettings.Settings["ModoLocal"].GetValueSafely() == "1";
            this.UsarDatosZaltano = config.AppSettings.Settings["UsarDatosZaltano"].GetValueSafely() == "1";
            this.IncluirTodasLasPaginasEnPdf = config.AppSettings.Settings["IncluirTodasLasPaginasEnPdf"].GetValueSafely() == "1";
            this.NombreUsuarioAfip = config.AppSettings.Settings["NombreUsuarioAfip"].GetValueSafely();
            this.PasswordAfip = config.AppSettings.Settings["PasswordUsuarioAfip"].GetValueSafely();
            this.PathCarpetaPdfLocal = config.AppSettings.Settings["PathCarpetaPdfLocal"].GetValueSafely();
            this.UsarProxy = config.AppSettings.Settings["UsarProxy"].GetValueSafely() == "1";
            this.HostProxy = config.AppSettings.Settings["HostProxy"].GetValueSafely();
            int puertoProxyTemp;
            // The result of this parse is ignored, so an unparsable port leaves puertoProxyTemp at
            // 0, which is what PuertoProxy receives below.
            int.TryParse(config.AppSettings.Settings["PuertoProxy"].GetValueSafely(), out puertoProxyTemp);
            int formatoTemp;
            // Text that does not parse as an integer falls back to format 1: "2" gives 2, "abc"
            // gives 1.
            if (int.TryParse(config.AppSettings.Settings["FormatoExcel"].GetValueSafely(), out formatoTemp))
            {
                this.FormatoExcel = formatoTemp;
            }
            else
            {
                this.FormatoExcel = 1;
            }

            this.PuertoProxy = puertoProxyTemp;
            this.UsuarioProxy = config.AppSettings.Settings["UsuarioProxy"].GetValueSafely();
            this.PasswordProxy = config.AppSettings.Settings["PasswordProxy"].GetValueSafely();
            int valorTemp;
            if (int.TryParse(config.AppSettings.Settings["DatosDescripcionPorDefecto"].GetValueSafely(), out valorTemp))
            {
                this.DatosDescripcionPorDefecto = valorTemp;
            }
            else
            {
                this.DatosDescripcionPorDefecto = 0;
            }

            // Defaults to 15 seconds and is overwritten only when the stored value parses; the
            // parsed number is taken as it is, so "0" or "-5" is kept.
            _segundosRefrescoGrillaPrincipal = 15;
            int valorTemp2;
            if (int.TryParse(config.AppSettings.Settings["SegundosRefrescoGrillaPrincipal"].GetValueSafely(), out valorTemp2))
            {
                _segundosRefrescoGrillaPrincipal = valorTemp2;
            }
            // These four values have only getters and GuardarCambios never writes them, so their
            // keys stay as they are in the file.
            _nombrePdf = config.AppSettings.Settings["NombrePDF"].GetValueSafely();
            _urlWebService = config.AppSettings.Settings["UrlWebService"].GetValueSafely();
            _direccionSimiController = config.AppSettings.Settings["DireccionSimiController"].GetValueSafely();
            _urlXmlActualizacion = config.AppSettings.Settings["UrlXmlActualizacion"].GetValueSafely();
            // Unlike the other flags, this one is on for any value other than "0".
            this.VistaPreviaHabilitada = config.AppSettings.Settings["VistaPreviaHabilitada"].GetValueSafely() != "0";
        }

        public int DatosDescripcionPorDefecto { get; set; }
        public bool UsarDatosZaltano { get; set; }
        public bool IncluirTodasLasPaginasEnPdf { get; set; }
        public string NombreUsuarioAfip { get; set; }
        public string PasswordAfip { get; set; }

        private string _nombrePdf;
        public string NombrePdf
        {
            get { return _nombrePdf; }
        }

        private string _urlWebService;
        public string UrlWebService
        {
            get { return _urlWebService; }
        }

        private string _direccionSimiController;
        public string DireccionSimiController
        {
            get { return _direccionSimiController; }
        }

        private int _segundosRefrescoGrillaPrincipal;
        public int SegundosRefrescoGrillaPrincipal
        {
            get { return _segundosRefrescoGrillaPrincipal; }
        }

        private string _urlXmlActualizacion;

        public string UrlXmlActualizacion
        {
            get { return _urlXmlActualizacion; }
        }

        public bool ModoLocal { get; set; }

        public string PathCarpetaPdfLocal { get; set; }

        public bool UsarProxy { get; set; }

        public string HostProxy { get; set; }

        public int PuertoProxy { get; set; }

        public string UsuarioProxy { get; set; }

        public string PasswordProxy { get; set; }

        public int FormatoExcel { get; set; }

        public bool VistaPreviaHabilitada { get; set; }

        /// <summary>
        /// Converts the value to the text form the constructor expects: bools become "1" or "0",
        /// other non-null values use ToString, and null becomes an empty string. An absent key is
        /// added, so a setting missing from the file gets created; either way only the in-memory
        /// configuration changes until Save is called.
        /// </summary>
        private void SetearValorAppSettings<T>(string clave, T valor)
        {
            string stringValor = "";
            if (typeof(T) == typeof(bool))
            {
                stringValor = (((bool)(object)valor) == true) ? "1" : "0";
            }
            else if (valor != null)
            {
                stringValor = valor.ToString();
            }

            if (config.AppSettings.Settings[clave] == null)
            {
                config.AppSettings.Settings.Add(clave, stringValor);
            }
            else
            {
                config.AppSettings.Settings[clave].Value = stringValor;
            }
        }

        public void GuardarCambios()
        {
            SetearValorAppSettings<bool>("UsarDatosZaltano", this.UsarDatosZaltano);
            SetearValorAppSettings<bool>("IncluirTodasLasPaginasEnPdf", this.IncluirTodasLasPaginasEnPdf);
            // Same key the constructor reads.
            SetearValorAppSettings<string>("PathCarpetaPdfLocal", this.PathCarpetaPdfLocal);
            SetearValorAppSettings<int>("DatosDescripcionPorDefecto", this.DatosDescripcionPorDefecto);
            SetearValorAppSettings<string>("NombreUsuarioAfip", this.NombreUsuarioAfip);
            SetearValorAppSettings<string>("PasswordUsuarioAfip", this.PasswordAfip);
            SetearValorAppSettings<bool>("ModoLocal", this.ModoLocal);
            SetearValorAppSettings<bool>("UsarProxy", this.UsarProxy);
            SetearValorAppSettings<string>("UsuarioProxy", this.UsuarioProxy);
            SetearValorAppSettings<string>("PasswordProxy", this.PasswordProxy);
            SetearValorAppSettings<string>("HostProxy", this.HostProxy);
            SetearValorAppSettings<int>("PuertoProxy", this.PuertoProxy);
            SetearValorAppSettings<int>("FormatoExcel", this.FormatoExcel);
            SetearValorAppSettings<bool>("VistaPreviaHabilitada", this.VistaPreviaHabilitada);

            // Full mode writes all properties of the configuration out; the refreshes drop the
            // cached sections so later ConfigurationManager reads see the saved values.
            config.Save(ConfigurationSaveMode.Full);
            ConfigurationManager.RefreshSection("appSettings");
            ConfigurationManager.RefreshSection("connectionStrings");


            // Called only after the file is saved and the sections refreshed; the second call gets
            // the current UsarDatosZaltano flag.
            cliente.DA.AccesoDatosAplicacion.Inicializar();
            DAL.AccesoDatos.Inicializar(this.UsarDatosZaltano);
        }


    }
}
