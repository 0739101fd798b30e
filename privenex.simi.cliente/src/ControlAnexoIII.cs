/*
 * Form for annex III with four text fields: a multi-line Denominación, Norma, Organismo and
 * Certificado. Its annex code comes from the constructor argument, which the factory passes as
 * "III". OnLoad adds the fields in display order before the base layout runs. CargarDatos fills
 * only the name from a DatosWebService, CargarDatosGuardados fills every field from a
 * DatosSYDELIA, and both Obtener methods write all four back along with anexo.
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace privenex.simi.cliente
{
    /// <summary>
    /// Control anexo III
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public class ControlAnexoIII : ControlAnexo
    {
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDenominacion;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexoIII"/> class.
        /// </summary>
        /// <param name="anexo">NÚMERO DE ANEXO</param>
        public ControlAnexoIII(string anexo) : base(anexo)
        {
            // Designer setup runs first; the Campo fields are created afterwards in code, not in
            // InitializeComponent.
            InitializeComponent();
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");

            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;

        }

        private void ControlAnexoIII_Load(object sender, EventArgs e)
        { 
        }

        protected override void OnLoad(EventArgs e)
        {
            // Adding the fields before base.OnLoad lets the base size each row and number tab
            // stops for them; the call order here is the on-screen and tab order.
            AgregarCampo(CampoDenominacion);
            AgregarCampo(CampoNorma);
            AgregarCampo(CampoOrganismo);
            AgregarCampo(CampoCertificado);

            base.OnLoad(e);
        }

        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            CampoNorma.TextoTextBox = datos.Norma;
            CampoCertificado.TextoTextBox = datos.Certificado;
            CampoOrganismo.TextoTextBox = datos.Organismo;
        }

        public override void CargarDatos(DatosWebService datos)
        {
            // Leaves Norma, Organismo and Certificado unchanged.
            CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
        }

        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // Stores whatever string was given to the constructor, not a fixed "III".
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }

        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlAnexoIII
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ControlAnexoIII";
            this.Load += new System.EventHandler(this.ControlAnexoIII_Load);
            this.ResumeLayout(false);
        }
    }
}
