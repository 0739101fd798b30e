/*
 * Edits annex "VIII" with four Campo fields: a multiline merchandise description plus Norma,
 * Organismo and Certificado. OnLoad registers them with the base through AgregarCampo. CargarDatos
 * copies only the description in from a DatosWebService. CargarDatosGuardados and the two Obtener
 * methods carry all four values, and the Obtener methods also add the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoVIII : ControlAnexo
    {

        public Campo CampoDescMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;

        /// <summary>
        /// The base receives "VIII". The fields are built after InitializeComponent and before any
        /// load, which OnLoad depends on.
        /// </summary>
        public ControlAnexoVIII()
            : base("VIII")
        {
            InitializeComponent();
            CampoDescMerca = new Campo("Desc. Mercadería");
            CampoDescMerca.Multilinea = true;
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
        }

        /// <summary>
        /// Sets only the name, the scaling and the Load subscription. ResumeLayout(false) resumes
        /// layout without an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoVIII";
            this.Load += new System.EventHandler(this.ControlAnexoVIII_Load);
            this.ResumeLayout(false);

        }

        private void ControlAnexoVIII_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            AgregarCampo(this.CampoDescMerca);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Web-service data supplies only the description. Norma, Organismo and Certificado are
            // left as they were.
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Writes the same four properties that CargarDatosGuardados reads, plus Anexo from the
            // base, so a saved record reloads into the same fields.
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
        }
    }
}
