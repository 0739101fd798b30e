/*
 * Form for annex IV whose fields are built in the constructor without designer setup and then
 * placed by OnLoad: a multi-line Denominacion field followed by Capellada, Fondo, Forro, DJCP,
 * Organismo and Certificado. CargarDatos copies only the name from a DatosWebService.
 * CargarDatosGuardados and the two Obtener methods move those seven values between the fields and
 * DatosSYDELIA or DatosWebService, and the Obtener methods stamp anexo as "IV".
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Control Anexo IV
    /// </summary>
    /// <seealso cref="privenex.simi.cliente.ControlAnexo" />
    public class ControlAnexoIV : ControlAnexo
    {

        private Campo CampoDenominacion;
        private Campo CampoCapellada;
        private Campo CampoFondo;
        private Campo CampoForro;
        /// <summary>
        /// Labelled DJCP on screen, but stored in and read from the Cip property of the data
        /// objects.
        /// </summary>
        private Campo CampoCip;
        private Campo CampoNorma;
        private Campo CampoOrganismo;
        private Campo CampoCertificado;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexoIV"/> class.
        /// </summary>
        public ControlAnexoIV(): base("IV")
        {
            CampoDenominacion = new Campo("Denominacion");
            CampoDenominacion.Multilinea = true;

            CampoCapellada = new Campo("Capellada");
            CampoFondo = new Campo("Fondo");
            CampoForro = new Campo("Forro");
            CampoCip = new Campo("DJCP");
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
        }

        /// <summary>
        /// On load
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Each field is added before base.OnLoad so that row heights and tab stops cover it;
            // the call order is the display and tab order, with Denominacion first at tab index 9.
            AgregarCampo(CampoDenominacion);
            AgregarCampo(CampoCapellada);
            AgregarCampo(CampoFondo);
            AgregarCampo(CampoForro);
            AgregarCampo(CampoCip);
            AgregarCampo(CampoOrganismo);
            AgregarCampo(CampoCertificado);

            base.OnLoad(e);
        }




        /// <summary>
        /// Cargars the datos.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatos(DatosWebService datos)
        {
            // Only the name is refreshed from the service; the remaining fields keep their current
            // text.
            CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        /// <summary>
        /// Cargars the datos guardados.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            CampoCapellada.TextoTextBox = datos.Capellada;
            CampoFondo.TextoTextBox = datos.Fondo;
            CampoForro.TextoTextBox = datos.Forro;
            CampoCip.TextoTextBox = datos.Cip;
            CampoOrganismo.TextoTextBox = datos.Organismo;
            CampoCertificado.TextoTextBox = datos.Certificado;
        }

        /// <summary>
        /// Obtiene los datos cargados
        /// </summary>
        /// <param name="datos">-- a llenar los datos</param>
        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            // Uses the same mapping as ObtenerDatosCargadosParaGuardar, but writes into the
            // web-service data object.
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Capellada = CampoCapellada.TextoTextBox;
            datos.Fondo = CampoFondo.TextoTextBox;
            datos.Forro = CampoForro.TextoTextBox;
            datos.Cip = CampoCip.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }

        /// <summary>
        /// obtiene datos cargados para guardar
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Capellada = CampoCapellada.TextoTextBox;
            datos.Fondo = CampoFondo.TextoTextBox;
            datos.Forro = CampoForro.TextoTextBox;
            datos.Cip = CampoCip.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }
    }
}
