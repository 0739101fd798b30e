/*
 * Edits an annex whose identifier is supplied by the caller, using seven Campo fields: a multiline
 * denominación, domicilio real, objeto social, actividad, Norma, Organismo and Certificado. The
 * constructor forwards that identifier to the ControlAnexo base, and both Obtener methods write
 * the base's anexo value as the tag. OnLoad registers the fields through AgregarCampo. CargarDatos
 * fills only the denominación from a DatosWebService, while CargarDatosGuardados and the Obtener
 * methods cover all seven fields.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXV : ControlAnexo
    {

        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;

        public Campo CampoDenominacion;
        public Campo CampoObjetoSoc;
        public Campo CampoDomicilioReal;
        public Campo CampoActividad;
       
        /// <summary>
        /// The annex string is passed unchanged to the base; this class hardcodes none.
        /// </summary>
        public ControlAnexoXV(string anexo)
            : base(anexo)
        {

            InitializeComponent();
            // Actividad is created first, but the order of the AgregarCampo calls in OnLoad does
            // not depend on the creation order here.
            CampoActividad = new Campo("Actividad");
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;
            CampoObjetoSoc = new Campo("Objeto Soc.");
            CampoDomicilioReal = new Campo("Domicilio Real");
            
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXV";
            this.Load += new System.EventHandler(this.ControlAnexoXV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Empty handler subscribed to Load in InitializeComponent.
        /// </summary>
        private void ControlAnexoXV_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // Registration order is denominación, domicilio real, objeto social, actividad, then
            // Norma, Organismo and Certificado. base.OnLoad is called after all seven.
            AgregarCampo(this.CampoDenominacion);
            AgregarCampo(this.CampoDomicilioReal);
            AgregarCampo(this.CampoObjetoSoc);
            AgregarCampo(this.CampoActividad);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);

            
            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Only the denominación is taken from web-service data. The other six fields keep
            // their current text.
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            this.CampoDomicilioReal.TextoTextBox = datos.Domicilio_real;
            this.CampoObjetoSoc.TextoTextBox = datos.Objeto_soc;
            this.CampoActividad.TextoTextBox = datos.Actividad;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Anexo is taken from the base, then the seven texts are written in the same order
            // that CargarDatosGuardados reads them.
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Objeto_soc = this.CampoObjetoSoc.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;


        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Objeto_soc = this.CampoObjetoSoc.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
        }
    }
}
