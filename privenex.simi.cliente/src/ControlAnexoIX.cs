/*
 * Form for annex IX with five text fields built by designer code: a multi-line Desc. Mercadería
 * field, Comp.Mercadería, Norma, Organismo and Certificado. OnLoad hands them to the base layout.
 * CargarDatos fills only the description from a DatosWebService, CargarDatosGuardados fills all
 * five from a DatosSYDELIA, and both Obtener methods write all five back with the anexo code given
 * to the constructor.
 */
using System;
using System.Windows.Forms;
using privenex.simi.cliente.DA;
using privenex.simi.entidades;

namespace privenex.simi.cliente
{
    public class ControlAnexoIX : ControlAnexo
    {
        public Campo CampoDescMerca;
        public Campo CampoCompMerca;
        public Campo CampoNorma;
        public Campo CampoOrganismo;
        public Campo CampoCertificado;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexoIX"/> class.
        /// </summary>
        /// <param name="anexo">NÚMERO DEL ANEXO</param>
        public ControlAnexoIX(string anexo) : base(anexo)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.CampoDescMerca = new privenex.simi.cliente.Campo();
            this.CampoCompMerca = new privenex.simi.cliente.Campo();
            this.CampoNorma = new privenex.simi.cliente.Campo();
            this.CampoOrganismo = new privenex.simi.cliente.Campo();
            this.CampoCertificado = new privenex.simi.cliente.Campo();
            this.SuspendLayout();
            // 
            // CampoDescMerca
            // 
            this.CampoDescMerca.AutoSize = true;
            this.CampoDescMerca.Location = new System.Drawing.Point(0, 0);
            this.CampoDescMerca.Multilinea = true;
            this.CampoDescMerca.Name = "CampoDescMerca";
            this.CampoDescMerca.Size = new System.Drawing.Size(336, 23);
            this.CampoDescMerca.TabIndex = 0;
            this.CampoDescMerca.TextoLabel = "Desc. Mercadería";
            this.CampoDescMerca.TextoTextBox = "";
            // 
            // CampoCompMerca
            // 
            this.CampoCompMerca.AutoSize = true;
            this.CampoCompMerca.Location = new System.Drawing.Point(0, 0);
            this.CampoCompMerca.Multilinea = false;
            this.CampoCompMerca.Name = "CampoCompMerca";
            this.CampoCompMerca.Size = new System.Drawing.Size(336, 23);
            this.CampoCompMerca.TabIndex = 0;
            this.CampoCompMerca.TextoLabel = "Comp.Mercadería";
            this.CampoCompMerca.TextoTextBox = "";
            // 
            // CampoNorma
            // 
            this.CampoNorma.AutoSize = true;
            this.CampoNorma.Location = new System.Drawing.Point(0, 0);
            this.CampoNorma.Multilinea = false;
            this.CampoNorma.Name = "CampoNorma";
            this.CampoNorma.Size = new System.Drawing.Size(336, 23);
            this.CampoNorma.TabIndex = 0;
            this.CampoNorma.TextoLabel = "Norma";
            this.CampoNorma.TextoTextBox = "";
            // 
            // CampoOrganismo
            // 
            this.CampoOrganismo.AutoSize = true;
            this.CampoOrganismo.Location = new System.Drawing.Point(0, 0);
            this.CampoOrganismo.Multilinea = false;
            this.CampoOrganismo.Name = "CampoOrganismo";
            this.CampoOrganismo.Size = new System.Drawing.Size(336, 23);
            this.CampoOrganismo.TabIndex = 0;
            this.CampoOrganismo.TextoLabel = "Organismo";
            this.CampoOrganismo.TextoTextBox = "";
            // 
            // CampoCertificado
            // 
            this.CampoCertificado.AutoSize = true;
            this.CampoCertificado.Location = new System.Drawing.Point(0, 0);
            this.CampoCertificado.Multilinea = false;
            this.CampoCertificado.Name = "CampoCertificado";
            this.CampoCertificado.Size = new System.Drawing.Size(336, 23);
            this.CampoCertificado.TabIndex = 0;
            this.CampoCertificado.TextoLabel = "Certificado";
            this.CampoCertificado.TextoTextBox = "";
            // 
            // ControlAnexoIX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ControlAnexoIX";
            this.Load += new System.EventHandler(this.ControlAnexoIX_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void ControlAnexoIX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Eventos the load.
        /// </summary>
        /// <param name="e">The e.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Fields must be added before base.OnLoad, which sizes rows and assigns tab stops only
            // for fields already added; this order is also the tab order.
            AgregarCampo(CampoDescMerca);
            AgregarCampo(CampoCompMerca);
            AgregarCampo(CampoNorma);
            AgregarCampo(CampoOrganismo);
            AgregarCampo(CampoCertificado);

            base.OnLoad(e);
        }

        /// <summary>
        /// Cargars the datos guardados.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatosGuardados(DatosSYDELIA datos)
        {
            CampoDescMerca.TextoTextBox = datos.Descrip_merca;
            CampoCompMerca.TextoTextBox = datos.Compo_merca;
            CampoNorma.TextoTextBox = datos.Norma;
            CampoOrganismo.TextoTextBox = datos.Organismo;
            CampoCertificado.TextoTextBox = datos.Certificado;
        }

        /// <summary>
        /// Cargars the datos.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void CargarDatos(DatosWebService datos)
        {
            // Only Descrip_merca is copied; the other four fields keep their text.
            CampoDescMerca.TextoTextBox = datos.Descrip_merca;
        }

        /// <summary>
        /// Obtiene los datos cargados para guardar.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public override void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos)
        {
            // anexo holds whatever code the constructor received, which is "IX" when the control
            // is built by the factory.
            datos.Anexo = anexo;
            datos.Descrip_merca = CampoDescMerca.TextoTextBox;
            datos.Compo_merca = CampoCompMerca.TextoTextBox;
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
            datos.Anexo = anexo;
            datos.Descrip_merca = CampoDescMerca.TextoTextBox;
            datos.Compo_merca = CampoCompMerca.TextoTextBox;
            datos.Norma = CampoNorma.TextoTextBox;
            datos.Organismo = CampoOrganismo.TextoTextBox;
            datos.Certificado = CampoCertificado.TextoTextBox;
        }
    }
}
