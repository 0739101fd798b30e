/*
 * Form for annex II with four text fields: a multi-line Descripción, Norma, Organismo and
 * Certificado. OnLoad adds them to the base layout in a fixed order. CargarDatos fills only the
 * description from a DatosWebService, CargarDatosGuardados fills every field from a DatosSYDELIA,
 * and the two Obtener methods copy all four back along with the annex code.
 */
using System;
using System.Windows.Forms;
using privenex.simi.entidades;
using privenex.simi.cliente.DA;

namespace privenex.simi.cliente
{
    public class ControlAnexoII : ControlAnexo
    {
        public Campo CampoDescripcion;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexoII"/> class.
        /// </summary>
        public ControlAnexoII()
            : base("II")
        {
            InitializeComponent();

            CampoNorma = new Campo("Norma");
            CampoOrganismo = new Campo("Organismo");
            CampoCertificado = new Campo("Certificado");

            CampoDescripcion = new Campo("Descripción");
            CampoDescripcion.Multilinea = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoII";
            this.Load += new EventHandler(ControlAnexoII_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ControlAnexoII_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Eventos the load.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Fields must be added before base.OnLoad, which sizes rows and assigns tab indices
            // only for fields already added; this call order is also the tab order.
            AgregarCampo(CampoDescripcion);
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
            // Only the description comes from the service data; the other three fields keep
            // whatever they held.
            CampoDescripcion.TextoTextBox = datos.Descripcion;
        }

        /// <summary>
        /// Cargars the datos guardados.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            CampoDescripcion.TextoTextBox = datos.Descripcion;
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
            // anexo is "II", set by the base constructor call.
            datos.Anexo = anexo;
            datos.Descripcion = CampoDescripcion.TextoTextBox;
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
            // Writes the literal "II", the same value the constructor passed to the base as anexo.
            datos.Anexo = "II";
            datos.Descripcion = CampoDescripcion.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }
    }
}
