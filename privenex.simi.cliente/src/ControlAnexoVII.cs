/*
 * Edits annex "VII" through five Campo fields, led by a multiline denominación field, which are
 * handed to the ControlAnexo base through AgregarCampo during OnLoad. CargarDatos fills only the
 * denominación from a DatosWebService. CargarDatosGuardados and the two Obtener methods move all
 * five values, and the Obtener methods also write the anexo tag. The save list and the reload list
 * cover the same properties, so they must be edited together.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoVII : ControlAnexo
    {

        public Campo CampoDenominacion;
        public Campo CampoCompoMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;

        /// <summary>
        /// InitializeComponent runs before the fields are created, which works because it only sets
        /// designer properties. The fields must be assigned before OnLoad uses them.
        /// </summary>
        public ControlAnexoVII()
            : base("VII")
        {
            InitializeComponent();
            this.CampoDenominacion = new Campo("Denominación");
            this.CampoDenominacion.Multilinea = true;
            this.CampoCompoMerca = new Campo("Comp. Mercadería");
            this.CampoNorma = new Campo("Norma");
            this.CampoOrganismo = new Campo("Organismo");
            this.CampoCertificado = new Campo("Certificado");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoVII";
            this.Load += new System.EventHandler(this.ControlAnexoVIII_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Empty handler subscribed to Load in InitializeComponent; the loading work happens in
        /// OnLoad.
        /// </summary>
        private void ControlAnexoVIII_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // The order here is denominación, CompoMerca, Norma, Organismo, Certificado. All five
            // are added before base.OnLoad raises Load.
            AgregarCampo(this.CampoDenominacion);
            AgregarCampo(this.CampoCompoMerca);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);


            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Only the denominación is taken from the web-service record. The other four fields
            // keep whatever text they hold.
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            this.CampoCompoMerca.TextoTextBox = datos.Compo_merca;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Anexo comes from the base rather than from a field, so the record is tagged even if
            // every Campo is empty.
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Compo_merca = this.CampoCompoMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Compo_merca = this.CampoCompoMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
        }
    }
}
