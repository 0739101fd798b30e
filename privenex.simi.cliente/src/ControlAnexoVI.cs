/*
 * Edits annex "VI" as five Campo fields, which the ControlAnexo base receives through AgregarCampo
 * when the control loads. Data arrives in two ways: CargarDatos takes only the description from a
 * DatosWebService, and CargarDatosGuardados restores all five from a DatosSYDELIA. Both Obtener
 * methods write the same five texts plus the anexo tag, so CargarDatosGuardados reads back exactly
 * what ObtenerDatosCargadosParaGuardar wrote.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoVI : ControlAnexo
    {

        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDescripcion;
        public Campo CampoCompoMerca;
      


        /// <summary>
        /// Passes "VI" to the base first. The fields built below must exist before OnLoad hands
        /// them to AgregarCampo.
        /// </summary>
        public ControlAnexoVI()
            : base("VI")
        {
            InitializeComponent();


            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoDescripcion = new Campo("Descripción");
            CampoDescripcion.Multilinea = true;
            CampoCompoMerca = new Campo("Comp. Mercadería");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoVI";
            this.Load += new System.EventHandler(this.ControlAnexoVI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Subscribed to Load in InitializeComponent but empty, because the setup work lives in the
        /// OnLoad override.
        /// </summary>
        private void ControlAnexoVI_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // The fields are added before base.OnLoad raises Load, so Load subscribers already see
            // them. The description is passed first even though it is declared fourth.
            AgregarCampo(this.CampoDescripcion);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
            AgregarCampo(this.CampoCompoMerca);
            base.OnLoad(e);
        }

        /// <summary>
        /// Only the description comes from the web-service record. The other four fields keep their
        /// current text.
        /// </summary>
        public override void CargarDatos(DatosWebService datos)
        {
            this.CampoDescripcion.TextoTextBox = datos.Descripcion;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDescripcion.TextoTextBox = datos.Descripcion;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
            this.CampoCompoMerca.TextoTextBox = datos.Compo_merca;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            datos.Anexo = this.anexo;
            datos.Descripcion = this.CampoDescripcion.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Compo_merca = this.CampoCompoMerca.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Descripcion = this.CampoDescripcion.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Compo_merca = this.CampoCompoMerca.TextoTextBox;
        }
    }
}
