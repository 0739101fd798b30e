/*
 * Edits annex "XVII" with five Campo fields: a multiline denominación, Lcm, Norma, Organismo and
 * Certificado. The constructor creates them after InitializeComponent, and OnLoad passes them to
 * the ControlAnexo base with AgregarCampo. The data methods copy text between the fields and
 * DatosWebService or DatosSYDELIA records. CargarDatos fills only the denominación. The remaining
 * methods handle all five fields, and the Obtener methods also write the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXVII : ControlAnexo
    {

        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDenominacion;
        public Campo CampoLcm;
       

        /// <summary>
        /// "XVII" goes to the base. All five fields must be assigned here because OnLoad passes
        /// them to AgregarCampo without checks.
        /// </summary>
        public ControlAnexoXVII()
            : base("XVII")
        {
            InitializeComponent();
            CampoNorma = new Campo("Norma");
            CampoLcm = new Campo("Lcm");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;
           
        }

        /// <summary>
        /// Subscribes the empty Load handler and sets the name and scaling. ResumeLayout(false)
        /// resumes layout without an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXVII";
            this.Load += new System.EventHandler(this.ControlAnexoXVII_Load);
            this.ResumeLayout(false);

        }

        private void ControlAnexoXVII_Load(object sender, EventArgs e)
        {

        }

        protected override void OnLoad(EventArgs e)
        {
            // Lcm is registered right after denominación, ahead of Norma, Organismo and
            // Certificado.
            AgregarCampo(this.CampoDenominacion);
            AgregarCampo(this.CampoLcm);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);

            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Lcm and the certificate fields are not filled from web-service data.
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            this.CampoLcm.TextoTextBox = datos.Lcm;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;

        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Writes Anexo first, then the five field texts under the same property names that
            // CargarDatosGuardados reads.
            datos.Anexo = this.anexo;
             datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
             datos.Lcm = this.CampoLcm.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Lcm = this.CampoLcm.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
           
        }
    }
}
