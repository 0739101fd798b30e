/*
 * Edits annex "XII" with seven Campo fields: a multiline merchandise description, Norma,
 * Organismo, Certificado, and the three company details objeto social, domicilio real and
 * actividad. The constructor builds them, and OnLoad registers each one with the ControlAnexo base
 * through AgregarCampo. The data methods copy the field text to and from a DatosWebService or a
 * DatosSYDELIA record. CargarDatos fills only the description. The other methods cover all seven
 * fields, and both Obtener methods also record the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXII : ControlAnexo
    {

        public Campo CampoDescMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
     
        public Campo CampoObjeto;
        public Campo CampoDomicilioReal;
        public Campo CampoActividad;
      
        /// <summary>
        /// "XII" goes to the base. The fields are created after the designer setup and must be in
        /// place before OnLoad runs.
        /// </summary>
        public ControlAnexoXII()
            : base("XII")
        {
            InitializeComponent();
            CampoDescMerca = new Campo("Desc. Mercadería");
            CampoDescMerca.Multilinea = true;
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
    
            CampoObjeto = new Campo("Objeto Social");
            CampoDomicilioReal = new Campo("Domicilio Real");
            CampoActividad = new Campo("Actividad");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXII";
            this.Load += new System.EventHandler(this.ControlAnexoXII_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Empty Load handler wired in InitializeComponent; nothing happens here on load.
        /// </summary>
        private void ControlAnexoXII_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // Registration order matches declaration order. base.OnLoad comes last, so the Load
            // event fires after all seven fields are added.
            AgregarCampo(this.CampoDescMerca);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
          
            AgregarCampo(this.CampoObjeto);
            AgregarCampo(this.CampoDomicilioReal);
            AgregarCampo(this.CampoActividad);

            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Web-service data fills only the description. The company details and the certificate
            // fields are kept as they were.
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
        
            // CampoObjeto reads Objeto_soc and CampoDomicilioReal reads Domicilio_real, which are
            // the same properties the save methods write.
            this.CampoObjeto.TextoTextBox = datos.Objeto_soc;
            this.CampoDomicilioReal.TextoTextBox = datos.Domicilio_real;
            this.CampoActividad.TextoTextBox = datos.Actividad;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Anexo comes from the base, so it is set even when every field is blank.
            datos.Anexo = this.anexo;
            datos.Descrip_merca = this.CampoDescMerca.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
          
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
         
            datos.Objeto_soc = this.CampoObjeto.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
        }
    }
}
