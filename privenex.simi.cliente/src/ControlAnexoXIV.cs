/*
 * Edits annex "XIV" with five Campo fields: a multiline denominación, Norma, Organismo,
 * Certificado and LCM. OnLoad registers them with the ControlAnexo base through AgregarCampo.
 * CargarDatos takes only the denominación from a DatosWebService. CargarDatosGuardados and the two
 * Obtener methods move all five values, and the Obtener methods also write the anexo tag.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public class ControlAnexoXIV : ControlAnexo
    {
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDenominacion;
        public Campo CampoLcm;
      
       
        /// <summary>
        /// "XIV" goes to the base. The designer setup runs before the fields are created, and
        /// OnLoad relies on all five being set.
        /// </summary>
        public ControlAnexoXIV()
            : base("XIV")
        {
            InitializeComponent();
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");
            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;
            CampoLcm = new Campo("LCM");
          
        }

        /// <summary>
        /// Sets only the name and the scaling. No Load handler is subscribed, so OnLoad is the only
        /// load-time hook in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoXIV";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnLoad(EventArgs e)
        {
            // Denominación is added first and LCM last. All five are in place before base.OnLoad
            // raises Load.
            AgregarCampo(this.CampoDenominacion);
            AgregarCampo(this.CampoNorma);
            AgregarCampo(this.CampoOrganismo);
            AgregarCampo(this.CampoCertificado);
            AgregarCampo(this.CampoLcm);

            base.OnLoad(e);
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Norma, Organismo, Certificado and LCM are not touched by web-service data.
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            this.CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            this.CampoNorma.TextoTextBox = datos.Norma;
            this.CampoOrganismo.TextoTextBox = datos.Organismo;
            this.CampoCertificado.TextoTextBox = datos.Certificado;
            this.CampoLcm.TextoTextBox = datos.Lcm;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Lcm = this.CampoLcm.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
             datos.Anexo = this.anexo;
            datos.Denominacion_tecnicaycomercial = this.CampoDenominacion.TextoTextBox;
            datos.Norma = this.CampoNorma.TextoTextBox;
            datos.Organismo = this.CampoOrganismo.TextoTextBox;
            datos.Certificado = this.CampoCertificado.TextoTextBox;
            datos.Lcm = this.CampoLcm.TextoTextBox;
        }
    }
}
