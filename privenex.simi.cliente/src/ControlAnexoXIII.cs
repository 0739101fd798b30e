/*
 * Edits annex "XIII" with seven Campo fields: a multiline denominación, Norma, Organismo,
 * Certificado, objeto social, domicilio real and actividad. The constructor only creates the
 * fields. The designer setup in InitializeComponent runs from OnLoad, just before the fields are
 * registered with the ControlAnexo base through AgregarCampo. CargarDatos takes only the
 * denominación from a DatosWebService. CargarDatosGuardados and the two Obtener methods move all
 * seven values, and the Obtener methods also add the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXIII : ControlAnexo
    {

        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDenominacion;
        public Campo CampoObjeto;
        public Campo CampoDomicilioReal;
        public Campo CampoActividad;
       
        /// <summary>
        /// The constructor does not call InitializeComponent, so Name and AutoScaleDimensions stay
        /// at their defaults until OnLoad runs.
        /// </summary>
        public ControlAnexoXIII()
            : base("XIII")
        {
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;
            CampoObjeto = new Campo("Objeto Social");
            CampoDomicilioReal = new Campo("Domicilio Real");
            CampoActividad = new Campo("Actividad");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXIII";
            this.Load += new System.EventHandler(this.ControlAnexoXIII_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Empty handler, subscribed inside InitializeComponent, which runs during OnLoad.
        /// </summary>
        private void ControlAnexoXIII_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // Designer properties and the Load subscription are applied here, before base.OnLoad
            // raises Load at the end of this method.
            InitializeComponent();
            // Denominación is registered first although it is declared fourth. The rest follow
            // declaration order.
            AgregarCampo(this.CampoDenominacion);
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
            // Only the denominación comes from the web-service record. The other six fields keep
            // their text.
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
            this.CampoObjeto.TextoTextBox = datos.Objeto_soc;
            this.CampoDomicilioReal.TextoTextBox = datos.Domicilio_real;
            this.CampoActividad.TextoTextBox = datos.Actividad;
            
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Writes Anexo, then the same seven properties that CargarDatosGuardados reads, so
            // saved data reloads into the matching fields.
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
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
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Objeto_soc = this.CampoObjeto.TextoTextBox;
            datos.Domicilio_real = this.CampoDomicilioReal.TextoTextBox;
            datos.Actividad = this.CampoActividad.TextoTextBox;
        }
    }
}
