/*
 * Form for annex V with seven text fields: a multi-line Denominación and Desc. Mercadería, then
 * Comp. Mercadería, DJCP, Norma, Organismo and Certificado. The constructor runs the minimal
 * designer setup and creates the fields, and OnLoad adds them to the base layout. CargarDatos
 * fills only Desc. Mercadería from a DatosWebService, CargarDatosGuardados fills all seven from a
 * DatosSYDELIA, and both Obtener methods copy all seven back, tagged with annex code "V".
 */
using privenex.simi.cliente.DA;
using privenex.simi.entidades;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Control anexo V
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    public class ControlAnexoV : ControlAnexo
    {
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;
        public Campo CampoDenominacion;
        public Campo CampoDescMerca;
        public Campo CampoCompoMerca;
        /// <summary>
        /// Shown with the label DJCP, but mapped to the Cip property.
        /// </summary>
        public Campo CampoCip;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexoV"/> class.
        /// </summary>
        public ControlAnexoV() : base("V")
        {
            // Designer setup runs before the fields exist; they are created in code right after
            // it.
            InitializeComponent();
            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");

            CampoDenominacion = new Campo("Denominación");
            CampoDenominacion.Multilinea = true;
            CampoDescMerca = new Campo("Desc. Mercadería");
            CampoDescMerca.Multilinea = true;
            CampoCompoMerca = new Campo("Comp. Mercadería");
            CampoCip = new Campo("DJCP");
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoV";
            this.Load += new EventHandler(ControlAnexoV_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ControlAnexoV_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Eventos the load.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnLoad(EventArgs e)
        {
            // All seven fields are added before base.OnLoad, which sizes rows from their heights
            // and numbers tab stops from 9; the call order is the on-screen and tab order.
            AgregarCampo(CampoDenominacion);
            AgregarCampo(CampoDescMerca);
            AgregarCampo(CampoCompoMerca);
            AgregarCampo(CampoCip);
            AgregarCampo(CampoNorma);
            AgregarCampo(CampoOrganismo);
            AgregarCampo(CampoCertificado);

            base.OnLoad(e);
        }

        /// <summary>
        /// Cargars the datos.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatos(DatosWebService datos)
        {
            // Unlike annexes III and IV, the service value used here is the goods description, not
            // the name; the other six fields keep their text.
            CampoDescMerca.TextoTextBox = datos.Descrip_merca;
        }

        /// <summary>
        /// Cargars the datos guardados.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            CampoDenominacion.TextoTextBox = datos.Denominacion_tecnicaycomercial;
            CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            CampoCompoMerca.TextoTextBox = datos.Compo_merca;
            CampoCip.TextoTextBox = datos.Cip;
            CampoNorma.TextoTextBox = datos.Norma;
            CampoOrganismo.TextoTextBox = datos.Organismo;
            CampoCertificado.TextoTextBox = datos.Certificado;
        }

        /// <summary>
        /// Obtiene los datos cargados para guardar.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // anexo is "V", set by the base constructor call.
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Descrip_merca = CampoDescMerca.TextoTextBox;
            datos.Compo_merca = CampoCompoMerca.TextoTextBox;
            datos.Cip = CampoCip.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }

        /// <summary>
        /// Obtiene los datos cargados
        /// </summary>
        /// <param name="datos">-- a llenar los datos</param>
        public override void ObtenerDatosCargados(DatosWebService datos)
        {
            // Writes the same seven values as ObtenerDatosCargadosParaGuardar, but into the
            // web-service data object.
            datos.Anexo = anexo;
            datos.Denominacion_tecnicaycomercial = CampoDenominacion.TextoTextBox;
            datos.Descrip_merca = CampoDescMerca.TextoTextBox;
            datos.Compo_merca = CampoCompoMerca.TextoTextBox;
            datos.Cip = CampoCip.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }
    }
}
