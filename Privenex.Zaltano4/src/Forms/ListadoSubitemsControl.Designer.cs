using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Diseñador de ListadoSubitemsControl (falta en el proyecto): la barra (filtros, reportes, utilidades, selección,
    /// orden y página), los totales, y el divisor con el panel de carga del subitem arriba y la grilla con el paginador
    /// abajo; conecta los manejadores del código. Los rótulos y paneles de diseño que el código no usa no se crean.
    /// </summary>
    public partial class ListadoSubitemsControl
    {
        private void InitializeComponent()
        {
            components = new Container();
            barManager1 = new BarManager(components) { Form = this };
            ((ISupportInitialize)barManager1).BeginInit();
            standaloneBarDockControl1 = new StandaloneBarDockControl { Dock = DockStyle.Top, Height = 28 };

            bsiFiltroConKilos = Boton("Con kilos", bsiFiltroConKilos_ItemClick);
            bsiFiltroSinKilos = Boton("Sin kilos", bsiFiltroSinKilos_ItemClick);
            bsiFiltroConPaisOrigen = Boton("Con país de origen", bsiFiltroConPaisOrigen_ItemClick);
            bsiFiltroSinPaisOrigen = Boton("Sin país de origen", bsiFiltroSinPaisOrigen_ItemClick);
            bsiFiltroPorPaisOrigen = Boton("Por país de origen...", bsiFiltroPorPaisOrigen_ItemClick);
            bsiFiltroConEstadoMercaderia = Boton("Con estado de mercadería", bsiFiltroConEstadoMercaderia_ItemClick);
            bsiFiltroSinEstadoMercaderia = Boton("Sin estado de mercadería", bsiFiltroSinEstadoMercaderia_ItemClick);
            bsiFiltroPorPosicion = Boton("Por posición...", bsiFiltroPorPosicion_ItemClick);
            bsiFiltroFormatoNCMIncorrecto = Boton("Formato de NCM incorrecto", bsiFiltroFormatoNCMIncorrecto_ItemClick);
            bsiFiltroPosicionesNCMInexistentes = Boton("Posiciones NCM inexistentes", bsiFiltroPosicionesNCMInexistentes_ItemClick);
            bsiFiltroSinSufijosCargados = Boton("Sin sufijos cargados", bsiFiltroSinSufijosCargados_ItemClick);
            bsiFiltroCantidadEstadisticaEnCero = Boton("Sufijos con cantidad estadística en cero", bsiFiltroCantidadEstadisticaEnCero_ItemClick);
            bsiConAlgunSufijoSinValor = Boton("Con algún sufijo sin valor", bsiConAlgunSufijoSinValor_ItemClick);
            bsiFiltroSufijosConteniendoTexto = Boton("Sufijos conteniendo texto...", (s, e) => BuscarPorSufijo());
            bsiFiltroPorDescripcionArticulo = Boton("Por descripción del artículo...", bsiFiltroPorDescripcionArticulo_ItemClick);
            bsiFiltroAfectadasPorSYDELIA = Boton("Afectadas por SYDELIA", bsiFiltroAfectadasPorSYDELIA_ItemClick);
            bsiFiltroConFiller = Boton("Con filler", bsiFiltroConFiller_ItemClick);
            bsiMostrarTodo = Boton("Mostrar todo", bsiMostrarTodo_ItemClick);
            barSubItem1 = Menu("Filtros", bsiFiltroConKilos, bsiFiltroSinKilos, bsiFiltroConPaisOrigen, bsiFiltroSinPaisOrigen, bsiFiltroPorPaisOrigen,
                bsiFiltroConEstadoMercaderia, bsiFiltroSinEstadoMercaderia, bsiFiltroPorPosicion, bsiFiltroFormatoNCMIncorrecto, bsiFiltroPosicionesNCMInexistentes,
                bsiFiltroSinSufijosCargados, bsiFiltroCantidadEstadisticaEnCero, bsiConAlgunSufijoSinValor, bsiFiltroSufijosConteniendoTexto,
                bsiFiltroPorDescripcionArticulo, bsiFiltroAfectadasPorSYDELIA, bsiFiltroConFiller, bsiMostrarTodo);

            bsiReporteArticulo = Boton("Artículos", bsiReporteArticulo_ItemClick);
            bsiReporteImpresora = Boton("Impresora", bsiReporteImpresora_ItemClick);
            bsiReporteArticulosYGravamenes = Boton("Artículos y gravámenes", bsiReporteArticulosYGravamenes_ItemClick);
            bsiReporteValorCriterio = Boton("Valor criterio", bsiReporteValorCriterio_ItemClick);
            bsiReporteMineria = Boton("Minería", bsiReporteMineria_ItemClick);
            bbiSubitemsIntervenciones = Boton("Subitems con intervenciones", bbiSubitemsIntervenciones_ItemClick);
            barSubItem2 = Menu("Reportes", bsiReporteArticulo, bsiReporteImpresora, bsiReporteArticulosYGravamenes, bsiReporteValorCriterio, bsiReporteMineria, bbiSubitemsIntervenciones);

            bsiEstablecerKilosEnCero = Boton("Establecer kilos en cero", bsiEstablecerKilosEnCero_ItemClick);
            bsiEstablecerKilosYCantidadEstadistica = Boton("Establecer kilos y cantidad estadística", bsiEstablecerKilosYCantidadEstadistica_ItemClick);
            bsiVaciarPaisOrigen = Boton("Vaciar país de origen", bsiVaciarPaisOrigen_ItemClick);
            bsiEstablecerPaisOrigen = Boton("Establecer país de origen", bsiEstablecerPaisOrigen_ItemClick);
            bsiEstablecerPaisProcedencia = Boton("Establecer país de procedencia", bsiEstablecerPaisProcedencia_ItemClick);
            bsiEstablecerFiller = Boton("Establecer filler", bsiEstablecerFiller_ItemClick);
            bsiVaciarFiller = Boton("Vaciar filler", bsiVaciarFiller_ItemClick);
            bsiEstablecerFillerDistintos = Boton("Establecer filler distintos", bsiEstablecerFillerDistintos_ItemClick);
            bsiEstablecerFillerPorCodigoArticulo = Boton("Establecer filler por código de artículo", bsiEstablecerFillerPorCodigoArticulo_ItemClick);
            bsiEstablecerFillerPorNroFactura = Boton("Establecer filler por número de factura", bsiEstablecerFillerPorNroFactura_ItemClick);
            bsiVaciarCodigoProrrateo = Boton("Vaciar código de prorrateo", bsiVaciarCodigoProrrateo_ItemClick);
            bsiCambiarNCM = Boton("Cambiar NCM", bsiCambiarNCM_ItemClick);
            bsiEstablecerSufijo = Boton("Establecer sufijo", bsiEstablecerSufijo_ItemClick);
            bsiUtilidadesSubitems = Menu("Utilidades", bsiEstablecerKilosEnCero, bsiEstablecerKilosYCantidadEstadistica, bsiVaciarPaisOrigen, bsiEstablecerPaisOrigen,
                bsiEstablecerPaisProcedencia, bsiEstablecerFiller, bsiVaciarFiller, bsiEstablecerFillerDistintos, bsiEstablecerFillerPorCodigoArticulo,
                bsiEstablecerFillerPorNroFactura, bsiVaciarCodigoProrrateo, bsiCambiarNCM, bsiEstablecerSufijo);

            bbiMaximizarGrilla = Boton("Maximizar Grilla", bbiMaximizarGrilla_ItemClick);
            bbiEliminarVariosSubitems = Boton("Eliminar seleccionados", bbiEliminarVariosSubitems_ItemClick);
            bbiSeleccionarTodos = Boton("Seleccionar todos", bbiSeleccionarTodos_ItemClick);
            bbiLimpiarSeleccion = Boton("Limpiar selección", bbiLimpiarSeleccion_ItemClick);
            repositoryBeiOrden = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit { DisplayMember = "Value", ValueMember = "Key" };
            beiOrden = new BarEditItem { Caption = "Orden", Name = nameof(beiOrden), Edit = repositoryBeiOrden };
            repositoryBeiSentidoOrden = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            beiSentidoOrden = new BarEditItem { Caption = "Sentido", Name = nameof(beiSentidoOrden), Edit = repositoryBeiSentidoOrden };
            repositoryBeiPagina = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            beiPagina = new BarEditItem { Caption = "Página", Name = nameof(beiPagina), Edit = repositoryBeiPagina };
            bbiCambiarPagina = Boton("Ir a la página", bbiCambiarPagina_ItemClick);

            bar1 = new Bar { BarName = "Subitems", DockStyle = BarDockStyle.Standalone, StandaloneBarDockControl = standaloneBarDockControl1 };
            foreach (var item in new BarItem[] { barSubItem1, barSubItem2, bsiUtilidadesSubitems, bbiMaximizarGrilla, bbiEliminarVariosSubitems, bbiSeleccionarTodos,
                bbiLimpiarSeleccion, beiOrden, beiSentidoOrden, beiPagina, bbiCambiarPagina })
                bar1.LinksPersistInfo.Add(new LinkPersistInfo(item));
            barManager1.Bars.Add(bar1);

            // Totales de la carpeta
            lblTotalCaratula = Total(nombre: nameof(lblTotalCaratula)); lblNetoTotal = Total(nombre: nameof(lblNetoTotal));
            lblTotalSubitemsCargados = Total(nombre: nameof(lblTotalSubitemsCargados)); lblDiferencia = Total(nombre: nameof(lblDiferencia));
            lblCantidadSubitems = Total(nombre: nameof(lblCantidadSubitems));
            var totales = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            totales.Controls.AddRange(new Control[] { Total("FOB carátula:"), lblTotalCaratula, Total("FOB subitems:"), lblTotalSubitemsCargados,
                Total("Diferencia:"), lblDiferencia, Total("Kg neto:"), lblNetoTotal, Total("Subitems:"), lblCantidadSubitems });

            // Panel de carga arriba, grilla y paginador abajo
            subitemForm1 = new SubitemForm { Name = nameof(subitemForm1), Dock = DockStyle.Fill };
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOrden = Columna("Orden", "Orden"); colCodigoArticulo = Columna("IdArticulo", "Artículo"); colNcm = Columna("Ncm", "NCM");
            colUnidadDeclarada = Columna("CodigoUnidadDeclarada", "Unidad"); colCantidadDeclarada = Columna("CantidadDeclarada", "Cantidad");
            colPrecioUnitario = Columna("PrecioUnitario", "Unitario"); gridColumn7 = Columna("TotalFob", "FOB"); gridColumn8 = Columna("KgNeto", "Kg neto");
            gridColumn3 = Columna("Sufijos", "Sufijos"); gridColumn4 = Columna("CodigoPaisOrigen", "País origen"); gridColumn6 = Columna("Filler", "Filler");
            gridColumn10 = Columna("CodigoUnidadEstadistica", "Unidad est."); gridColumn11 = Columna("CantidadEstadistica", "Cantidad est.");
            gridColumn1 = Columna("NroItemRensatix", "Item"); gridColumn2 = Columna("NroSubitemRensatix", "Subitem"); gridColumn5 = Columna("DJCP", "DJCP");
            gridColumn9 = Columna("DescripcionRensatix", "Descripción Rensatix");
            gridView1.Columns.AddRange(new[] { colOrden, colCodigoArticulo, colNcm, colUnidadDeclarada, colCantidadDeclarada, colPrecioUnitario, gridColumn7,
                gridColumn8, gridColumn3, gridColumn4, gridColumn6, gridColumn10, gridColumn11, gridColumn1, gridColumn2, gridColumn5, gridColumn9 });
            gridControl1 = new DevExpress.XtraGrid.GridControl { Name = nameof(gridControl1), Dock = DockStyle.Fill, MainView = gridView1 };
            paginador1 = new Paginador { Name = nameof(paginador1), Dock = DockStyle.Bottom, Visible = false };
            customSplitContainer1 = new Privenex.ControlesPersonalisados.CustomSplitContainer { Name = nameof(customSplitContainer1), Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            customSplitContainer1.Panel1.Controls.Add(subitemForm1);
            customSplitContainer1.Panel2.Controls.Add(gridControl1);
            customSplitContainer1.Panel2.Controls.Add(paginador1);

            Controls.Add(customSplitContainer1);
            Controls.Add(totales);
            Controls.Add(standaloneBarDockControl1);
            Name = nameof(ListadoSubitemsControl);
            Size = new System.Drawing.Size(1100, 650);
            customSplitContainer1.SplitterDistance = 300;
            ((ISupportInitialize)barManager1).EndInit();

            Load += ListadoSubitemsControl_Load;
            KeyDown += ListadoSubitemsControl_KeyDown;
            VisibleChanged += ListadoSubitemsControl_VisibleChanged;
            customSplitContainer1.SplitterMoved += customSplitContainer1_SplitterMoved;
            customSplitContainer1.SplitterMoving += customSplitContainer1_SplitterMoving;
            subitemForm1.SubitemGuardado += subitemForm1_SubitemGuardado;
            subitemForm1.EnabledChanged += subitemForm1_EnabledChanged;
            gridControl1.Enter += gridControl1_Enter;
            gridControl1.Leave += gridControl1_Leave;
            gridControl1.Layout += gridControl1_Layout;
            gridControl1.Resize += gridControl1_Resize;
            gridView1.DoubleClick += GridView1_DoubleClick;
            gridView1.CustomUnboundColumnData += gridView1_CustomUnboundColumnData;
        }

        private BarButtonItem Boton(string caption, ItemClickEventHandler click)
        {
            var boton = new BarButtonItem { Caption = caption };
            boton.ItemClick += click;
            barManager1.Items.Add(boton);
            return boton;
        }

        private BarSubItem Menu(string caption, params BarItem[] items)
        {
            var menu = new BarSubItem { Caption = caption };
            foreach (var item in items)
                menu.LinksPersistInfo.Add(new LinkPersistInfo(item));
            barManager1.Items.Add(menu);
            return menu;
        }

        private static GridColumn Columna(string campo, string titulo) => new GridColumn { FieldName = campo, Caption = titulo, Visible = true };

        private static Label Total(string texto = "", string nombre = "") => new Label { Name = nombre, Text = texto, AutoSize = true };
    }
}
