/*
 * Renders the objects in ParametrosLista as a scrollable table: a header row, one row per object,
 * per-row action buttons, and a page selector in the footer. The caller sets ParametrosLista,
 * calls Inicializar for the titles, then calls CargarObjetos whenever the data changes; each call
 * disposes and rebuilds everything. Columns and cells come from properties whose
 * WebUtilsListaAtributo has MostrarEnLista set. CargarColumnas must run before CargarFilas,
 * because the rows take their width from AnchoTotal, which the header pass accumulates. The
 * page-group arrows change Paginador.GrupoPaginas and redraw only the page selector. The scroll
 * and wheel handlers move the header row back to Y = 0.
 */
using GarneRen.FontAwesome;
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Listas;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.General.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GarneRen.General.Controles
{
    public partial class ctrlLista : UserControl
    {
        #region Atributos

        /// <summary>
        /// InitializeComponent in the designer part creates these three controls. The search box
        /// and its icon button sit inside panelListaBuscador.
        /// </summary>
        private System.Windows.Forms.TextBox txtListaBuscar;
        private IconButton iconButtonBuscar;
        private Panel panelListaBuscador;
        /// <summary>
        /// CargarColumnas builds this as the sum of the visible column widths, plus the Funciones
        /// column when present, plus a fixed 100. Rows, separator lines, panelLista and
        /// panelListaColumnas all take this width.
        /// </summary>
        public int AnchoTotal { get; set; }
        /// <summary>
        /// The header pass adds the cell height plus 90, and each row adds one cell height. The
        /// total becomes panelLista.Height.
        /// </summary>
        public int AltoTotal { get; set; }

        #endregion

        #region Propiedades

        /// <summary>
        /// Must be set before Inicializar or CargarObjetos, since both dereference it without a
        /// null check.
        /// </summary>
        public ParametrosLista ParametrosLista { get; set; }

        #endregion

        #region Constructores

        public ctrlLista()
        {
            // Creates the designer controls and wires the Load and panelResultados.Scroll
            // handlers.
            InitializeComponent();
        }

        #endregion

        #region Eventos
        
        private void ctrlLista_Load(object sender, EventArgs e)
        {

        }
        
        #endregion

        #region Metodos

        /// <summary>
        /// Shows the plural name in the header and in the footer. CargarObjetos later overwrites
        /// the footer with the record count when a Paginador is present.
        /// </summary>
        public void Inicializar()
        {
            lblTitulo.Text = this.ParametrosLista.NombreIdentificadorPlural;
            lblNombreElementosPie.Text = this.ParametrosLista.NombreIdentificadorPlural;
        }

        public void CargarObjetos()
        {
            try
            {
                // Each collection is copied to a list first, because disposing a control removes
                // it from its parent's Controls while the loop is enumerating. Clear then empties
                // anything that is left.
                foreach (Control Control in panelLista.Controls.Cast<Control>().ToList()) Control.Dispose();
                foreach (Control Control in panelListaColumnas.Controls.Cast<Control>().ToList()) Control.Dispose();
                foreach (Control Control in panelPaginas.Controls.Cast<Control>().ToList()) Control.Dispose();
                panelLista.Controls.Clear();
                panelListaColumnas.Controls.Clear();
                panelPaginas.Controls.Clear();

                // Default cell width and height, used wherever an attribute's Ancho is 0.
                int AnchoTotalCeldas = 100;
                int AltoTotalCeldas = 55;
                int AnchoFila = panelLista.Width - 25;

                // Fonts and padding are 7 for both the header and the rows.
                int TamañoLetraFilas = 7;
                int PaddingFilas = 7;
                int TamañoLetraColumnas = 7;
                int PaddingColumnas = 7;

                // AutoScroll is off while the content is rebuilt and turned back on after
                // panelLista has its final height. The totals are reset because both build passes
                // add to them.
                this.panelResultados.AutoScroll = false;
                this.AnchoTotal = 0;
                this.AltoTotal = 0;

                List<InformacionPropiedad> Propiedades = new List<InformacionPropiedad>();
                // A null or empty Objetos builds nothing: no header, no rows and no page buttons,
                // and panelLista's height drops to 0. Otherwise the columns come only from the
                // first object's properties, and every row is read through that same property
                // list.
                if (this.ParametrosLista.Objetos != null && this.ParametrosLista.Objetos.Count > 0)
                {
                    Propiedades = ObjetoUtils.ObtenerPropiedades(this.ParametrosLista.Objetos.First());
                    CargarColumnas(Propiedades, AnchoFila, AnchoTotalCeldas, AltoTotalCeldas, TamañoLetraFilas, PaddingColumnas);
                    CargarFilas(Propiedades, AnchoFila, AnchoTotalCeldas, AltoTotalCeldas, PaddingFilas, TamañoLetraColumnas);

                    // Pages are drawn only when there is at least one object to show.
                    CargarPaginas();
                    if(this.ParametrosLista.Paginador != null)
                    {
                        // For example, "Clientes: 42", using the plural name and
                        // Paginador.CantidadRegistros.
                        lblNombreElementosPie.Text =  this.ParametrosLista.NombreIdentificadorPlural + ": " + this.ParametrosLista.Paginador.CantidadRegistros;
                    }
                }

                // With the 55 px cell height and three rows: 55 + 90 + 3 × 55 = 310.
                panelLista.Height = this.AltoTotal;
                this.panelResultados.AutoScroll = true;

                // Runs the same header reset as the Scroll handler, for mouse-wheel scrolling.
                this.panelResultados.MouseWheel += new MouseEventHandler(panelResultados_MouseWheel);

                // Puts the header row back at the top-left after the rebuild.
                this.panelListaColumnas.Location = new System.Drawing.Point(0, 0);
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds the single header row and sets AnchoTotal, AltoTotal and the widths of
        /// panelListaColumnas and panelLista. Example: three visible columns with Ancho 0, 150 and
        /// 0, plus the Modificar button, give 100 + 150 + 100 + 100 (Funciones) + 100 = 550.
        /// </summary>
        private void CargarColumnas(List<InformacionPropiedad> Propiedades, int AnchoFila, int AnchoCelda, int AltoCelda, int TamañoLetraColumnas, int PaddingColumnas)
        {
            if (this.ParametrosLista.Objetos.Count > 0)
            {
                // Reassigning the parameter changes only this method's copy. CargarFilas receives
                // the caller's list, which is read from the same first object.
                Propiedades = ObjetoUtils.ObtenerPropiedades(this.ParametrosLista.Objetos.FirstOrDefault());

                System.Windows.Forms.FlowLayoutPanel FilaColumnas = new System.Windows.Forms.FlowLayoutPanel();
                FilaColumnas.Padding = new System.Windows.Forms.Padding(PaddingColumnas);
                FilaColumnas.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                FilaColumnas.Height = AltoCelda;

                foreach (var Propiedad in Propiedades)
                {
                    WebUtilsListaAtributo ListaAtributo = ObjetoUtils.ObtenerListaAtributo(Propiedad);

                    // Header visibility and width must match the test in CargarFilas; otherwise
                    // the cells stop lining up under their headings.
                    if (ListaAtributo != null && ListaAtributo.MostrarEnLista)
                    {
                        Panel PanelCelda = new Panel();
                        if (ListaAtributo.Ancho == 0)
                        {
                            PanelCelda.Width = AnchoCelda;
                        }
                        else
                        {
                            PanelCelda.Width = ListaAtributo.Ancho;
                        }
                        this.AnchoTotal += PanelCelda.Width;
                        PanelCelda.Height = AltoCelda;

                        Label lblColumna = new Label();
                        // A blank or whitespace-only NombreColumna falls back to the property
                        // name.
                        if (ListaAtributo != null && ListaAtributo.NombreColumna != null && ListaAtributo.NombreColumna.Trim() != "")
                        {

                            lblColumna.Text = ListaAtributo.NombreColumna;
                        }
                        else
                        {
                            lblColumna.Text = Propiedad.Nombre;
                        }
                        lblColumna.Size = new System.Drawing.Size(PanelCelda.Width, PanelCelda.Height);
                        lblColumna.Font = new System.Drawing.Font("Microsoft JhengHei", TamañoLetraColumnas, System.Drawing.FontStyle.Bold);
                        PanelCelda.Controls.Add(lblColumna);

                        FilaColumnas.Controls.Add(PanelCelda);
                    }
                }

                // BotonesFila must not be null. A single Funciones column of default width covers
                // all the row buttons, whatever their number.
                if (this.ParametrosLista.BotonesFila.Count > 0 || this.ParametrosLista.MostrarBotonModificar || this.ParametrosLista.MostrarBotonEliminar || this.ParametrosLista.MostrarBotonDescargar)
                {
                    Panel PanelCeldaFunciones = new Panel();
                    PanelCeldaFunciones.Width = AnchoCelda;
                    PanelCeldaFunciones.Height = AltoCelda;
                    this.AnchoTotal += AnchoCelda;

                    Label lblColumna = new Label();
                    lblColumna.Text = "Funciones";
                    lblColumna.Size = new System.Drawing.Size(PanelCeldaFunciones.Width, PanelCeldaFunciones.Height);
                    lblColumna.Font = new System.Drawing.Font("Microsoft JhengHei", TamañoLetraColumnas, System.Drawing.FontStyle.Bold);
                    PanelCeldaFunciones.Controls.Add(lblColumna);

                    FilaColumnas.Controls.Add(PanelCeldaFunciones);
                }

                // The extra 100 px of width and 90 px of height are added once, beyond the cells.
                this.AnchoTotal += 100;
                this.AltoTotal += AltoCelda + 90;

                FilaColumnas.Width = this.AnchoTotal;

                // A 1 px high label with a single border serves as the separator line under the
                // header.
                System.Windows.Forms.Label lblLinea = new System.Windows.Forms.Label();
                lblLinea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lblLinea.ForeColor = ColorUtils.ObtenerColor("#cccccc");
                lblLinea.Width = this.AnchoTotal;
                lblLinea.Height = 1;

                // Widening both panels to AnchoTotal aligns the header with the rows. It also lets
                // panelResultados scroll sideways when the table is wider than the view.
                this.panelListaColumnas.Width = this.AnchoTotal;
                this.panelLista.Width = this.AnchoTotal;

                this.panelListaColumnas.Controls.Add(FilaColumnas);
                this.panelListaColumnas.Controls.Add(lblLinea);
            }
        }

        /// <summary>
        /// Adds one fixed-height row per object and increases AltoTotal by AltoCelda each time.
        /// Cells follow the header's property order and widths. Then come the buttons: custom
        /// BotonesFila first, followed by Modificar, Descargar and Eliminar, and finally a
        /// separator line.
        /// </summary>
        private void CargarFilas(List<InformacionPropiedad> Propiedades, int AnchoFila, int AnchoCelda, int AltoCelda, int TamañoLetraCeldas, int PaddingCeldas)
        {
            foreach (var Objeto in this.ParametrosLista.Objetos)
            {
                System.Windows.Forms.FlowLayoutPanel FilaObjeto = new System.Windows.Forms.FlowLayoutPanel();
                FilaObjeto.Padding = new System.Windows.Forms.Padding(PaddingCeldas);
                FilaObjeto.FlowDirection = System.Windows.Forms.FlowDirection.LeftToRight;
                FilaObjeto.Width = this.AnchoTotal;
                FilaObjeto.Height = AltoCelda;
                this.AltoTotal +=  AltoCelda;

                foreach (var Propiedad in Propiedades)
                {
                    WebUtilsListaAtributo ListaAtributo = null;

                    // If a property carries several WebUtilsListaAtributo attributes, the last one
                    // wins.
                    foreach (var Atributo in Propiedad.Atributos)
                    {
                        if (Atributo is WebUtilsListaAtributo)
                        {
                            ListaAtributo = (WebUtilsListaAtributo)Atributo;
                        }
                    }

                    if (ListaAtributo != null && ListaAtributo.MostrarEnLista)
                    {
                        Panel PanelCelda = new Panel();
                        if (ListaAtributo.Ancho == 0)
                        {
                            PanelCelda.Width = AnchoCelda;
                        }
                        else
                        {
                            PanelCelda.Width = ListaAtributo.Ancho;
                        }
                        PanelCelda.Height = FilaObjeto.Height;

                        // MapeosIconoID must not be null. A property with a mapping shows an icon
                        // and a text instead of its plain value.
                        MapeoListaIconoID MapeoIconoID = this.ParametrosLista.MapeosIconoID.Where(M => M.Propiedad == Propiedad.Nombre).FirstOrDefault();
                        
                        if(MapeoIconoID == null)
                        {
                            Label lblPropiedad = new Label();
                            lblPropiedad.Text = ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, Objeto);
                            lblPropiedad.Size = new System.Drawing.Size(PanelCelda.Width, FilaObjeto.Height);
                            lblPropiedad.Font = new System.Drawing.Font("Microsoft JhengHei", TamañoLetraCeldas);
                            PanelCelda.Controls.Add(lblPropiedad);
                        }
                        else
                        {
                            try
                            {
                                FlowLayoutPanel FilaMapeoIconoID = new FlowLayoutPanel();
                                FilaMapeoIconoID.FlowDirection = FlowDirection.TopDown;
                                FilaMapeoIconoID.Height = PanelCelda.Height;
                                FilaMapeoIconoID.Width = PanelCelda.Width;
                                FilaMapeoIconoID.WrapContents = false;
                                // The value must parse as an int. A non-numeric value throws
                                // before the icon panel is added, so the exception is caught and
                                // the cell stays empty.
                                int ID = int.Parse(ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, Objeto));
                                // IDs are compared as strings. An ID missing from the mapping
                                // leaves an empty icon panel in the cell.
                                WebUtilsListaCampoIcono CampoIcono = MapeoIconoID.Iconos.Where(I => I.ID.ToString() == ID.ToString()).FirstOrDefault();

                                if (CampoIcono != null)
                                {
                                    IconButton btnIcono = new IconButton();
                                    btnIcono.Width = 20;
                                    btnIcono.Height = 20;
                                    btnIcono.Left = FilaMapeoIconoID.Width / 2;

                                    // If the name matches no IconType, TryParse returns false and
                                    // the icon keeps the enum's default value.
                                    Enum.TryParse(CampoIcono.IconoFontAwesome, out GarneRen.FontAwesome.IconType IconType);
                                    btnIcono.IconType = IconType;

                                    btnIcono.InActiveColor = ColorUtils.ObtenerColor(CampoIcono.ColorHexadecimalIcono);
                                    btnIcono.ActiveColor = ColorUtils.ObtenerColor(CampoIcono.ColorHexadecimalIcono);
                                    FilaMapeoIconoID.Controls.Add(btnIcono);

                                    Label lblTextoIcono = new Label();
                                    lblTextoIcono.Text = CampoIcono.Texto;
                                    lblTextoIcono.Size = new System.Drawing.Size(PanelCelda.Width, 12);

                                    lblTextoIcono.ForeColor = ColorUtils.ObtenerColor(CampoIcono.ColorHexadecimalTexto);

                                    lblTextoIcono.Font = new System.Drawing.Font("Microsoft JhengHei", TamañoLetraCeldas);
                                    FilaMapeoIconoID.Controls.Add(lblTextoIcono);
                                }

                                PanelCelda.Controls.Add(FilaMapeoIconoID);
                            }
                            catch (Exception ex)
                            {

                            }
                            
                        }

                        FilaObjeto.Controls.Add(PanelCelda);
                    }
                }

                foreach (var BotonFila in this.ParametrosLista.BotonesFila)
                {
                    // Each row button is built with a list holding only this row's object,
                    // alongside the click function from the parameters.
                    ctrlBotonCirculo btnBotonFila = new ctrlBotonCirculo(BotonFila.Icono, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", new List<object>() { Objeto });
                    btnBotonFila.FuncionClick = BotonFila.FuncionClick;
                    FilaObjeto.Controls.Add(btnBotonFila);
                }

                if (this.ParametrosLista.MostrarBotonModificar)
                {
                    ctrlBotonCirculo btnModificar = new ctrlBotonCirculo(GarneRen.FontAwesome.IconType.Pencil, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", new List<object>() { Objeto });
                    btnModificar.FuncionClick = this.ParametrosLista.FuncionClickBotonModificar;
                    FilaObjeto.Controls.Add(btnModificar);
                }

                if (this.ParametrosLista.MostrarBotonDescargar)
                {
                    ctrlBotonCirculo btnDescargar = new ctrlBotonCirculo(GarneRen.FontAwesome.IconType.Download, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", new List<object>() { Objeto });
                    btnDescargar.FuncionClick = this.ParametrosLista.FuncionClickBotonDescargar;
                    FilaObjeto.Controls.Add(btnDescargar);
                }

                if (this.ParametrosLista.MostrarBotonEliminar)
                {
                    ctrlBotonCirculo btnEliminar = new ctrlBotonCirculo(GarneRen.FontAwesome.IconType.TrashO, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", new List<object>() { Objeto });
                    btnEliminar.FuncionClick = this.ParametrosLista.FuncionClickBotonEliminar;
                    FilaObjeto.Controls.Add(btnEliminar);
                }

                System.Windows.Forms.Label lblLinea = new System.Windows.Forms.Label();
                lblLinea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                lblLinea.ForeColor = ColorUtils.ObtenerColor("#cccccc");
                lblLinea.Width = this.AnchoTotal;
                lblLinea.Height = 1;

                this.panelLista.Controls.Add(FilaObjeto);
                this.panelLista.Controls.Add(lblLinea);
            }
        }

        /// <summary>
        /// Rebuilds only the page selector. The previous arrow appears when GrupoPaginas &gt; 1,
        /// and the next arrow appears while the group is below ObtenerCantidadGruposPaginas.
        /// Between them comes one ctrlPagina per page of the current group, flagged when it equals
        /// Paginador.Pagina. Example: in group 2 of 3, both arrows show.
        /// </summary>
        private void CargarPaginas()
        {
            if(this.ParametrosLista.Paginador != null)
            {
                panelPaginas.Controls.Clear();

                List<int> Paginas = this.ParametrosLista.Paginador.ObtenerPaginasGrupo();

                if (this.ParametrosLista.Paginador.GrupoPaginas > 1)
                {
                    ctrlBotonCirculo btnAnterior = new ctrlBotonCirculo(IconType.ChevronLeft, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", null);
                    btnAnterior.FuncionClick = this.AnteriorGrupoPaginas;
                    panelPaginas.Controls.Add(btnAnterior);
                }

                foreach(var Pagina in Paginas)
                {
                    ctrlPagina ctrlPagina = new ctrlPagina();
                    bool PaginaActual = false;

                    PaginaActual = this.ParametrosLista.Paginador.Pagina == Pagina;

                    ctrlPagina.Inicializar(Pagina, PaginaActual, this.ParametrosLista);
                    panelPaginas.Controls.Add(ctrlPagina);
                }

                if (this.ParametrosLista.Paginador.GrupoPaginas < this.ParametrosLista.Paginador.ObtenerCantidadGruposPaginas())
                {
                    ctrlBotonCirculo btnProximo = new ctrlBotonCirculo(IconType.ChevronRight, "", "#326a85", "#659db8", "#4e89a6", "#ffffff", "#ffffff", "#ffffff", null);
                    btnProximo.FuncionClick = this.ProximoGrupoPaginas;
                    panelPaginas.Controls.Add(btnProximo);
                }
            }
        }

        /// <summary>
        /// Parametros is ignored, since the arrow buttons are built with null. Moving one group
        /// back redraws only the page buttons, while the rows stay as they are. The arrow is drawn
        /// only when GrupoPaginas &gt; 1, so the group number cannot drop below 1.
        /// </summary>
        private void AnteriorGrupoPaginas(List<object> Parametros = null)
        {
            this.ParametrosLista.Paginador.GrupoPaginas = this.ParametrosLista.Paginador.GrupoPaginas - 1;
            CargarPaginas();
        }

        /// <summary>
        /// Moves one group forward in the same way. Once the last group is reached, CargarPaginas
        /// no longer draws the next arrow.
        /// </summary>
        private void ProximoGrupoPaginas(List<object> Parametros = null)
        {
            this.ParametrosLista.Paginador.GrupoPaginas = this.ParametrosLista.Paginador.GrupoPaginas + 1;
            CargarPaginas();
        }

        /// <summary>
        /// Passes this control to FormUtils to show the loading indicator.
        /// </summary>
        public void MostrarCargando()
        {
            FormUtils.MostrarCargando(this);
        }

        public void OcultarCargando()
        {
            FormUtils.OcultarCargando(this);
        }

        private void panelLista_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps the header's X and sets Y to 0, so the header stays at the top of the visible
        /// area.
        /// </summary>
        private void panelResultados_MouseWheel(object sender, EventArgs e)
        {
            this.panelListaColumnas.Location = new System.Drawing.Point(this.panelListaColumnas.Location.X, 0);
        }

        private void panelResultados_Scroll(object sender, ScrollEventArgs e)
        {
            this.panelListaColumnas.Location = new System.Drawing.Point(this.panelListaColumnas.Location.X, 0);
        }

        #endregion
    }
}
