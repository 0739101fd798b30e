/*
 * Edits annex "X" with five Campo fields: a multiline merchandise description, Norma, Organismo,
 * Certificado and Chas. There is no InitializeComponent or Load handler. The constructor only
 * builds the fields, and OnLoad registers them before calling the base. CargarDatos takes two
 * values from a DatosWebService, the description and Chas, while the remaining methods move all
 * five.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoX : ControlAnexo
    {

        public Campo CampoDescMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoChas;

        /// <summary>
        /// Only the base setup and field creation happen here. No designer properties such as Name
        /// or AutoScaleDimensions are set.
        /// </summary>
        public ControlAnexoX()
            : base("X")
        {

            CampoDescMerca = new Campo("Desc. Mercadería");
            CampoDescMerca.Multilinea = true;
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoChas = new Campo("Chas");
        }

        protected override void OnLoad(EventArgs e)
        {
            AgregarCampo(this.CampoDescMerca);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
            AgregarCampo(this.CampoChas);
            base.OnLoad(e);
        }

        /// <summary>
        /// Chas is refreshed from the web-service record along with the description. Norma,
        /// Organismo and Certificado keep their text.
        /// </summary>
        public override void CargarDatos(DatosWebService datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            this.CampoChas.TextoTextBox = datos.Chas;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
            this.CampoChas.TextoTextBox = datos.Chas;
        }

        /// <summary>
        /// Writes Anexo plus the five field texts. ObtenerDatosCargadosParaGuardar below must list
        /// the same properties.
        /// </summary>
        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Chas = this.CampoChas.TextoTextBox;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Chas = this.CampoChas.TextoTextBox;
        }
    }
}
