using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.ResultadoApi;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms;

public partial class ListadoSubitemsControl : UserControl
{
    private const int itemsPorPagina = 50;
    private string codigoSubregimen = "";
    private BindingList<ResultadoBusquedaSubitem> bindingListSubitems;
    public string Carpeta { get; private set; }
    private TipoBusquedaSubitems tipoBusquedaSubitems;
    private string valorBusquedaSubitems;
    private OrdenBusquedaSubitems ordenBusquedaSubitems;
    private Ordenamiento sentidoOrdenBusquedaSubitems;

    bool moviendoSplitter;
    int alturaSplitContainerAnterior;

    /// <summary>
    /// Colores originales de la grilla, antes de recibir el foco.
    /// </summary>
    private Color colorGrillaVacio, colorGrillaPar, colorGrillaImpar;

    /// <summary>
    /// Si es <c>true</c>, luego de cargar el siguiente subitem se pondrá foco en el ingreso de subitems.
    /// </summary>
    private bool ponerFocoEnSubitemForm;

    /// <summary>
    /// Los subitems seleccionados en el gridcontrol.
    /// </summary>
    private HashSet<string> seleccion = new HashSet<string>();

    /// <summary>
    /// El nombre de la columna de selección.
    /// </summary>
    private const string nombreColumnaSeleccion = ".";

    private int cantidadsubitems;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label3;
    private CustomSplitContainer customSplitContainer1;
    private SubitemForm subitemForm1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblTotalCaratula;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label lblNetoTotal;
    private System.Windows.Forms.Label lblTotalSubitemsCargados;
    private System.Windows.Forms.Label lblDiferencia;
    private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl1;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarSubItem barSubItem1;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroConKilos;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroSinKilos;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroConPaisOrigen;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroSinPaisOrigen;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroConEstadoMercaderia;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroSinEstadoMercaderia;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroPorPosicion;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroFormatoNCMIncorrecto;
    private DevExpress.XtraBars.BarSubItem barSubItem2;
    private DevExpress.XtraBars.BarSubItem bsiUtilidadesSubitems;
    private DevExpress.XtraBars.BarButtonItem bbiMaximizarGrilla;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroSinSufijosCargados;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroCantidadEstadisticaEnCero;
    private DevExpress.XtraBars.BarButtonItem bsiConAlgunSufijoSinValor;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroPorPaisOrigen;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroPorDescripcionArticulo;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroPosicionesNCMInexistentes;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroSufijosConteniendoTexto;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroAfectadasPorSYDELIA;
    private DevExpress.XtraBars.BarButtonItem bsiMostrarTodo;
    private DevExpress.XtraBars.BarButtonItem bsiReporteArticulo;
    private DevExpress.XtraBars.BarButtonItem bsiReporteImpresora;
    private DevExpress.XtraBars.BarButtonItem bsiReporteArticulosYGravamenes;
    private DevExpress.XtraBars.BarButtonItem bsiReporteValorCriterio;
    private DevExpress.XtraBars.BarButtonItem bsiReporteMineria;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerKilosEnCero;
    private DevExpress.XtraBars.BarButtonItem bsiVaciarPaisOrigen;
    private DevExpress.XtraBars.BarButtonItem bsiVaciarFiller;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerFiller;
    private DevExpress.XtraBars.BarButtonItem bsiVaciarCodigoProrrateo;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerPaisOrigen;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerPaisProcedencia;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerFillerDistintos;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerFillerPorCodigoArticulo;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerKilosYCantidadEstadistica;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerFillerPorNroFactura;
    private DevExpress.XtraBars.BarButtonItem bsiCambiarNCM;
    private DevExpress.XtraBars.BarButtonItem bsiFiltroConFiller;
    private DevExpress.XtraBars.BarButtonItem bbiSubitemsIntervenciones;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label lblCantidadSubitems;
    private DevExpress.XtraBars.BarButtonItem bbiEliminarVariosSubitems;
    private DevExpress.XtraBars.BarButtonItem bbiSeleccionarTodos;
    private DevExpress.XtraBars.BarButtonItem bbiLimpiarSeleccion;
    private Paginador paginador1;
    private DevExpress.XtraBars.BarEditItem beiPagina;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryBeiPagina;
    private DevExpress.XtraBars.BarButtonItem bbiCambiarPagina;
    private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private GridColumn colOrden;
    private GridColumn colCodigoArticulo;
    private GridColumn colNcm;
    private GridColumn colUnidadDeclarada;
    private GridColumn colCantidadDeclarada;
    private GridColumn colPrecioUnitario;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn6;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn9;
    private GridColumn gridColumn5;
    private DevExpress.XtraBars.BarEditItem beiOrden;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryBeiOrden;
    private DevExpress.XtraBars.BarEditItem barEditItem1;
    private DevExpress.XtraBars.BarEditItem beiSentidoOrden;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryBeiSentidoOrden;
    private GridColumn gridColumn10;
    private GridColumn gridColumn11;
    private DevExpress.XtraBars.BarButtonItem bsiEstablecerSufijo;

    public ListadoSubitemsControl()
    {
        InitializeComponent();
        BringToFront();
        alturaSplitContainerAnterior = customSplitContainer1.SplitterDistance;
        moviendoSplitter = false;

        // The grid's original colors are saved here because gridControl1_Enter overwrites them
        // with PaleGreen when the grid gets focus.
        colorGrillaVacio = gridView1.Appearance.Empty.BackColor;
        colorGrillaPar = gridView1.Appearance.EvenRow.BackColor;
        colorGrillaImpar = gridView1.Appearance.OddRow.BackColor;

        paginador1.OnCambioPagina = CargarPagina;

        var ordenamientos = new List<KeyValuePair<OrdenBusquedaSubitems, string>>
        {
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Orden, "Orden"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.CodigoArticulo, "Cod Articulo"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Ncm, "Ncm"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Unidad, "Unidad"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Cantidad, "Cantidad"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Unitario, "Unitario"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.FOB, "FOB"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.CantidadSufijos, "Sufijos"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.PaisOrigen, "Pais Origen"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Filler, "Filler"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.KgNeto, "Kg Neto"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.Item, "Item"),
            new KeyValuePair<OrdenBusquedaSubitems, string>(OrdenBusquedaSubitems.DescripcionRensatix, "Descripción Rensatix"),
        };

        repositoryBeiOrden.DataSource = ordenamientos;
        // If no sort was saved, ReadInt's result falls back to Orden, and Ascendente is the
        // fallback below. The handlers are attached only after both edit values are set, so
        // restoring the saved choices does not save them again or reload the list during
        // construction.
        beiOrden.EditValue = (OrdenBusquedaSubitems?)RegistryHelper.ReadInt(nameof(OrdenBusquedaSubitems))
            ?? OrdenBusquedaSubitems.Orden;


        repositoryBeiSentidoOrden.Items.Clear();
        repositoryBeiSentidoOrden.Items.Add(Ordenamiento.Ascendente);
        repositoryBeiSentidoOrden.Items.Add(Ordenamiento.Descendente);
        beiSentidoOrden.EditValue = (Ordenamiento?)RegistryHelper.ReadInt("SentidoOrdenBusquedaSubitems")
            ?? Ordenamiento.Ascendente;

        beiOrden.EditValueChanged += BeiOrden_EditValueChanged;
        beiSentidoOrden.EditValueChanged += BeiSentidoOrden_EditValueChanged;
    }

    /// <summary>
    /// The choice is saved before reloading so that it is remembered between sessions. The null
    /// check is needed because unboxing a null edit value to int would throw.
    /// </summary>
    private async void BeiSentidoOrden_EditValueChanged(object sender, EventArgs e)
    {
        if (beiSentidoOrden.EditValue is not null)
            RegistryHelper.SaveInt("SentidoOrdenBusquedaSubitems", (int)beiSentidoOrden.EditValue);
        await CargarSubitems(true);
    }

    /// <summary>
    /// Same as the sort direction: the chosen column is saved to the registry as an int under the
    /// enum's name and then the list reloads. A null edit value is not saved.
    /// </summary>
    private async void BeiOrden_EditValueChanged(object sender, EventArgs e)
    {
        if (beiOrden.EditValue is not null)
            RegistryHelper.SaveInt(nameof(OrdenBusquedaSubitems), (int)beiOrden.EditValue);
        await CargarSubitems(true);
    }

    /// <summary>
    /// Sets a flag so that focus goes to the entry panel after the next item loads, besides
    /// selecting the panel now.
    /// </summary>
    public void PonerFocoEnParteEdicion()
    {
        Focus();
        subitemForm1.Select();
        ponerFocoEnSubitemForm = true;
    }

    /// <summary>
    /// Called by the pager whenever the page changes. It uses the current filter, search value and
    /// sort, so these must already be set when the page changes. It replaces the grid's binding
    /// list rather than adding to it.
    /// </summary>
    private async Task CargarPagina(int pagina)
    {
        var (desde, hasta) = GetDesdeHastaParaPagina(pagina);
        var (subitems, cantidad) = await FindForm().EjecutarConProgressDialog("Cargando subitems...", Program.GetMongoDA().BusquedaSubitemsDeCaratulaPaginado(
            Carpeta,
            desde, 
            hasta, 
            tipoBusquedaSubitems, 
            valorBusquedaSubitems,
            sentidoOrdenBusquedaSubitems,
            ordenBusquedaSubitems));

        
        bindingListSubitems = new BindingList<ResultadoBusquedaSubitem>(subitems);
        gridControl1.DataSource = bindingListSubitems;
        gridView1.BestFitColumns();
    }

    /// <summary>
    /// Turns a 1-based page number into an inclusive 1-based range of positions. For example, page
    /// 1 gives 1 to 50 and page 3 gives 101 to 150. Page 0 would give -49 to 0.
    /// </summary>
    private static (int desde, int hasta) GetDesdeHastaParaPagina(int pagina)
    {
        int desde = ((pagina - 1) * itemsPorPagina) + 1;
        int hasta = pagina * itemsPorPagina;
        return (desde, hasta);
    }

    /// <summary>
    /// Rounds up, so any partial page counts as a full one. For example, 0 items gives 0 pages, 50
    /// gives 1 and 51 gives 2. The decimal cast keeps the division from being done as integers,
    /// which would round down before Ceiling is applied.
    /// </summary>
    private static int CalcularCantidadPaginas(int cantidadTotal)
    {
        return (int)Math.Ceiling(cantidadTotal / (decimal)itemsPorPagina);
    }

    /// <summary>
    /// Keeps the pager and the page combo in step. The combo holds the page numbers 1 to
    /// cantidadPaginas as strings, so the edit value is set as a string to match. With zero pages
    /// the combo is left empty.
    /// </summary>
    private void SetCantidadPaginas(int pagina, int cantidadPaginas)
    {
        // Cambiar la página actual
        paginador1.Reset(pagina, cantidadPaginas);

        // Actualizar la lista de páginas
        repositoryBeiPagina.Items.Clear();
        for (var i = 1; i <= cantidadPaginas; i++)
            repositoryBeiPagina.Items.Add(i.ToString());
        beiPagina.EditValue = pagina.ToString();
    }

#if VERSION_SIN_PAGINADO // other-version unpaged load (BusquedaSubitemsDeCaratula paged by row, GetCantidadSubitemsCaratula): replaced by the paged CargarSubitems in ListadoSubitemsControl.CargaPaginada.cs
    /// <summary>
    /// Every step runs inside Util.Try, and the method returns true only when the load finishes.
    /// Callers use the result to decide whether to reset the entry panel. The grid source is
    /// cleared before the query starts. When mantenerPagina is true, the focused row handle is sent
    /// to the query, and it is read before the source is cleared.
    /// </summary>
    private async Task<bool> CargarSubitems(bool mantenerPagina = true)
    {
        return await Util.Try(async () =>
        {
            gridControl1.DataSource = null;

            var (subitems, total) = await FindForm().EjecutarConProgressDialog("Cargando subitems...", Program.GetMongoDA().BusquedaSubitemsDeCaratula(
                Carpeta,
                mantenerPagina ? gridView1.FocusedRowHandle : 0,
                tipoBusquedaSubitems,
                valorBusquedaSubitems,
                sentidoOrdenBusquedaSubitems,
                ordenBusquedaSubitems));

            // The total from the query is kept in cantidadsubitems, which is separate from the
            // number of rows now in the list.
            cantidadsubitems = total;
            bindingListSubitems = new BindingList<ResultadoBusquedaSubitem>(subitems);
            gridControl1.DataSource = bindingListSubitems;
            gridView1.BestFitColumns();
            var cantidad = await Program.GetMongoDA().GetCantidadSubitemsCaratula(Carpeta);
            return true;
        }, "Error al cargar los subitems de la carpeta " + Carpeta);
    }
#endif

    /// <summary>
    /// Public entry point for opening a folder: it resets the filter to all items and clears the
    /// search value before loading, so a filter chosen for the previous folder never carries over.
    /// The entry panel is only reset to a new item when the load succeeds.
    /// </summary>
    public async Task<bool> CargarSubitems(string Carpeta, bool mantenerPagina = true)
    {
        this.Carpeta = Carpeta;
        tipoBusquedaSubitems = TipoBusquedaSubitems.Todos;
        valorBusquedaSubitems = null;

        if (FindForm() is MainForm mainForm)
            mainForm.Titulo = $"Carpeta: {Carpeta}";
        bool exito = await CargarSubitems(mantenerPagina);

        if (exito)
        {
            await subitemForm1.CargarSubitemNuevo(Carpeta);
            SetAlturaSplitter(subitemForm1.Altura);
            subitemForm1.Select();
        }

        return exito;
    }

    /// <summary>
    /// The flag is raised around the assignment so that SplitterMoved treats this change as made by
    /// code. The target height is saved first, so any later undo returns to this height.
    /// </summary>
    private void SetAlturaSplitter(int altura)
    {
        moviendoSplitter = true;
        alturaSplitContainerAnterior = altura;
        customSplitContainer1.SplitterDistance = altura;
        moviendoSplitter = false;
    }

    /// <summary>
    /// Keyboard control for the screen. Insert, Enter and Delete act only when the grid has focus,
    /// and they return true to consume the key even when no row is selected. F9 toggles between the
    /// entry panel and the grid. F11 and F12 save from any focus. Escape is consumed only when the
    /// panel is neither locked nor focused, and otherwise passes to the base class.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Si se presiona Insert estando la grilla enfocada, cargar nuevo subitem
        if (keyData == Keys.Insert)
        {
            if (this.FindFocusedControl() == gridControl1)
            {
                // The load is not awaited here because ProcessCmdKey must return at once. The
                // continuation may run off the UI thread, so the control work is marshalled back
                // through BeginInvoke.
                subitemForm1.CargarSubitemNuevo(Carpeta).ContinueWith((t =>
                    MetodosExtension.BeginInvoke(this, () =>
                    {
                        subitemForm1.Enabled = true;
                        subitemForm1.Select();
                        SetAlturaSplitter(subitemForm1.Altura);
                    })));
                return true;
            }
        }
        // Si se presiona Enter estando la grilla enfocada, abrir el subitem
        else if (keyData == Keys.Return)
        {
            if (this.FindFocusedControl() == gridControl1)
            {
                if (gridView1.SelectedRowsCount > 0)
                {
                    // The row is read from the focused handle, not from the selection, so with
                    // several rows selected only the focused one opens.
                    var subitem = (ResultadoBusquedaSubitem)gridView1.GetRow(gridView1.FocusedRowHandle);
                    if (subitem != null)
                        subitemForm1.CargarSubitem(Carpeta, subitem.Id).ContinueWith((t =>
                            MetodosExtension.BeginInvoke(this, () =>
                            {
                                subitemForm1.Enabled = true;
                                subitemForm1.Select();
                                SetAlturaSplitter(subitemForm1.Altura);
                            })));
                }
                return true;
            }
        }
        else if (keyData == Keys.Delete)
        {
            if (this.FindFocusedControl() == gridControl1)
            {
                if (gridView1.SelectedRowsCount > 0)
                {
                    // The focused row is used without a null check, unlike Enter and double-click.
                    // The No button is the default, so pressing Enter at the prompt does not
                    // delete.
                    var subitem = (ResultadoBusquedaSubitem)gridView1.GetRow(gridView1.FocusedRowHandle);
                    if (MessageBox.Show($"¿Está seguro que desea eliminar el subitem {subitem.IdArticulo}?",
                            "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        DeleteSubitem(subitem);
                    }
                }
                return true;
            }
        }
        else if (keyData == Keys.F9)
        {
            if (subitemForm1.ContainsFocus)
            {
                // When the panel has focus, a new blank item is loaded, focus moves to the grid
                // without triggering validation, and the panel is disabled. The disabling happens
                // after focus leaves so that focus does not get stuck in a disabled control.
                subitemForm1.CargarSubitemNuevo(Carpeta).ContinueWith((t =>
                    MetodosExtension.BeginInvoke(subitemForm1, () =>
                    {
                        subitemForm1.SelectSalteandoValidacion(gridControl1);
                        subitemForm1.Enabled = false;
                    })));
            }
            else
            {
                subitemForm1.Enabled = true;
                SetAlturaSplitter(subitemForm1.Altura);
                subitemForm1.Select();
            }
            return true;
        }
        else if (keyData == Keys.F11)
        {
            subitemForm1.GuardarSubitem(false);
            return true;
        }
        else if (keyData == Keys.F12)
        {
            subitemForm1.GuardarSubitem(true);
            return true;
        }
        else if (keyData == Keys.Escape)
        {
            if (!(subitemForm1.Bloqueado || subitemForm1.ContainsFocus))
            {
                subitemForm1.Enabled = true;
                SetAlturaSplitter(subitemForm1.Altura);
                subitemForm1.Select();
                return true;
            }
        }
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// The item is deleted from both stores, in this order, and then the folder reloads through the
    /// public overload, which also resets the filter. Any failure is caught and reported by
    /// Util.Try with the item id and folder.
    /// </summary>
    private async void DeleteSubitem(ResultadoBusquedaSubitem subitem)
    {
        await Util.Try(async () =>
        {
            await EliminarSubitem(subitem);
        }, "Error al eliminar subitem " + subitem.Id + " de carpeta " + Carpeta);
    }

    private void ListadoSubitemsControl_Load(object sender, EventArgs e)
    {

    }

    private async void GridView1_DoubleClick(object sender, EventArgs e)
    {
        if (gridView1.SelectedRowsCount > 0)
        {
            var subitem = (ResultadoBusquedaSubitem)gridView1.GetRow(gridView1.FocusedRowHandle);
            if (subitem != null)
            {
                await subitemForm1.CargarSubitem(Carpeta, subitem.Id);
                subitemForm1.Enabled = true;
                subitemForm1.Select();
                SetAlturaSplitter(subitemForm1.Altura);
            }
        }
    }

    /// <summary>
    /// After a save the list reloads while keeping the page. Only if that works is a blank item
    /// loaded. The focus and height changes are queued with BeginInvoke so they run after the
    /// current event finishes.
    /// </summary>
    private async void subitemForm1_SubitemGuardado(object sender, SubitemGuardadoEventArgs e)
    {

        if (await CargarSubitems())
        {
            await subitemForm1.CargarSubitemNuevo(Carpeta);
            MetodosExtension.BeginInvoke(this, () =>
            {
                subitemForm1.Enabled = true;
                subitemForm1.Select();
                SetAlturaSplitter(subitemForm1.Altura);
            });
        }
    }

    private void ListadoSubitemsControl_KeyDown(object sender, KeyEventArgs e)
    {

    }

    private void gridControl1_Enter(object sender, EventArgs e)
    {
        gridView1.Appearance.Empty.BackColor = Color.PaleGreen;
        gridView1.Appearance.EvenRow.BackColor = Color.PaleGreen;
        gridView1.Appearance.OddRow.BackColor = Color.PaleGreen;
    }

    /// <summary>
    /// Hiding the screen disables the entry panel so that it does not keep focus or take keys while
    /// it cannot be seen.
    /// </summary>
    private void ListadoSubitemsControl_VisibleChanged(object sender, EventArgs e)
    {
        if (!Visible)
            subitemForm1.Enabled = false;
    }

    /// <summary>
    /// The moviendoSplitter flag separates splitter moves made by code from moves made by the user.
    /// SetAlturaSplitter and the SplitterMoving handler set it, and a move made with it set updates
    /// the maximize caption, the pager and the find panel, then clears the flag. A move without the
    /// flag is undone: the flag is set and the distance goes back to alturaSplitContainerAnterior,
    /// which raises SplitterMoved again and takes the first branch.
    /// </summary>
    private void customSplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {
        if (moviendoSplitter)
        {

            // The grid counts as maximized when the first panel is at or below its minimum size.
            // Only then are the pager and the find panel shown.
            var maximizada = customSplitContainer1.SplitterDistance <= customSplitContainer1.Panel1MinSize;
            bbiMaximizarGrilla.Caption = maximizada ? "Restaurar Grilla" : "Maximizar Grilla";
            paginador1.Visible = maximizada;

            if (maximizada)
                gridView1.ShowFindPanel();
            else
                gridView1.HideFindPanel();

            moviendoSplitter = false;
        }
        else
        {
            moviendoSplitter = true;
            customSplitContainer1.SplitterDistance = alturaSplitContainerAnterior;
        }
    }

    /// <summary>
    /// SplitterMoving saves the distance from before the drag and sets the flag, so the
    /// SplitterMoved that follows is taken as a move made by code and is not undone.
    /// </summary>
    private void customSplitContainer1_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
        alturaSplitContainerAnterior = customSplitContainer1.SplitterDistance;
        moviendoSplitter = true;
    }

    private async void bsiFiltroConKilos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Filters that need no value clear valorBusquedaSubitems so that a value left from an
        // earlier text filter is not sent with them.
        tipoBusquedaSubitems = TipoBusquedaSubitems.ConKilos;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroSinKilos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.SinKilos;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroConPaisOrigen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.ConPaisOrigen;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroSinPaisOrigen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.SinPaisOrigen;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroConEstadoMercaderia_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.ConEstadoMercaderia;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroSinEstadoMercaderia_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.SinEstadoMercaderia;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroPorPosicion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string pos;
        // The filter changes only if the user confirms the dialog. Cancelling keeps the current
        // filter and list.
        if (IngresoCriterioBusqueda.Mostrar(FindForm(), out pos) == DialogResult.OK)
        {
            using var _ = new CursorWait();

            tipoBusquedaSubitems = TipoBusquedaSubitems.Posicion;
            valorBusquedaSubitems = pos;
            await CargarSubitems();
        }
    }

    private async void bsiFiltroFormatoNCMIncorrecto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.FormatoNcmIncorrecto;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroSinSufijosCargados_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.SinSufijosCargados;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroCantidadEstadisticaEnCero_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.SufijosConCantidadEstadisticaEnCero;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiConAlgunSufijoSinValor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.ConAlgunSufijoSinValor;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }

    private async void bsiFiltroPorPaisOrigen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string pais;

        if (IngresoPais.Mostrar(out pais) == DialogResult.OK)
        {
            tipoBusquedaSubitems = TipoBusquedaSubitems.PorPaisOrigen;
            valorBusquedaSubitems = pais;
            await CargarSubitems();
        }
    }

    private async void bsiFiltroPorDescripcionArticulo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        string descrip;
        if (IngresoCriterioBusqueda.Mostrar(FindForm(), out descrip) == DialogResult.OK)
        {
            using var _ = new CursorWait();

            tipoBusquedaSubitems = TipoBusquedaSubitems.DescripcionArticulo;
            valorBusquedaSubitems = descrip;
            await CargarSubitems();
        }
    }

    private async void bsiFiltroPosicionesNCMInexistentes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        tipoBusquedaSubitems = TipoBusquedaSubitems.PosicionesInexistentes;
        valorBusquedaSubitems = null;
        await CargarSubitems();
    }
}
