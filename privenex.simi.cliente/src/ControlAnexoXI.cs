/*
 * Edits annex "XI" through eight Campo fields: the merchandise description, Norma, Organismo,
 * Certificado, Comp. Sisco, and three company details (objeto social, domicilio real and
 * actividad). The constructor creates them, and OnLoad passes them to the ControlAnexo base with
 * AgregarCampo in declaration order. The data methods then copy text between the fields and two
 * record types. CargarDatos fills only the description from a DatosWebService.
 * CargarDatosGuardados and both Obtener methods cover all eight fields, and the Obtener methods
 * also set the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXI : ControlAnexo
    {

        public Campo CampoDescMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoCompSisco;
        public Campo CampoObjeto;
        public Campo CampoDomicilioReal;
        public Campo CampoActividad;
      
        /// <summary>
        /// The base gets "XI". Only the description field is made multiline; the other seven use
        /// the Campo default.
        /// </summary>
        public ControlAnexoXI()
            : base("XI")
        {
            InitializeComponent();

            CampoDescMerca = new Campo("Desc. Mercadería");
            CampoDescMerca.Multilinea = true;
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoCompSisco = new Campo("Comp. Sisco");
            CampoObjeto = new Campo("Objeto Social");
            CampoDomicilioReal = new Campo("Domicilio Real");
            CampoActividad = new Campo("Actividad");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXI";
            this.Load += new System.EventHandler(this.ControlAnexoXI_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Subscribed to Load by InitializeComponent but empty, because field registration happens
        /// in the OnLoad override.
        /// </summary>
        private void ControlAnexoXI_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // The fields are added in declaration order, before base.OnLoad raises Load, so Load
            // subscribers see every field.
            AgregarCampo(this.CampoDescMerca);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
            AgregarCampo(this.CampoCompSisco);
            AgregarCampo(this.CampoObjeto);
            AgregarCampo(this.CampoDomicilioReal);
            AgregarCampo(this.CampoActividad);

            base.OnLoad(e);
        }

        /// <summary>
        /// Only the description comes from the web service. Comp. Sisco and the company details are
        /// filled only through CargarDatosGuardados; otherwise they keep their text.
        /// </summary>
        public override void CargarDatos(DatosWebService datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
            // CampoCompSisco maps to Comprobante_sisco and CampoObjeto maps to Objeto_soc. The
            // property names differ from the field names, so check both when renaming.
            this.CampoCompSisco.TextoTextBox = datos.Comprobante_sisco;
            this.CampoObjeto.TextoTextBox = datos.Objeto_soc;
            this.CampoDomicilioReal.TextoTextBox = datos.Domicilio_real;
            this.CampoActividad.TextoTextBox = datos.Actividad;

        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
             // Anexo is written before the eight field texts. The same mapping appears in
             // ObtenerDatosCargados and must be kept in step.
             datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Comprobante_sisco = this.CampoCompSisco.TextoTextBox;
            datos.Objeto_soc = this.CampoObjeto.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Comprobante_sisco = this.CampoCompSisco.TextoTextBox;
            datos.Objeto_soc = this.CampoObjeto.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
        }
    }
}
