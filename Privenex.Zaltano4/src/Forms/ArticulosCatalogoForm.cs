/*
 * Shows the articles of one catalog in a modal grid where the user can filter, tick rows, and run
 * edits, deletes, moves, copies, Excel imports, Ncm replacement, intervention changes, Excel
 * export and reports. Mostrar builds the form for one catalog code, and both Load and the Buscar
 * button go through CargarArticulos. CargarArticulos fills the bound articulos list, the
 * dictPaises lookup and a seleccion array that runs parallel to the list. The unbound checkbox
 * column reads and writes seleccion by list-source index, so every path that changes the row count
 * rebuilds that array, which also clears all ticks. Deletes, Ncm replacement and moves first take
 * a catalog lock through ObtenerLock, then either patch the bound list in place or reload
 * everything through CargarArticulos.
 */
using Privenex.LibReporteExcel4;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.ResultadoApi;
using Privenex.Util.Ale;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms {
    public partial class ArticulosCatalogoForm : BaseForm {
        /// <summary>
        /// Catalog code fixed for the life of this form instance. It is the only catalog searched,
        /// locked and reported on, and it is shown in the title.
        /// </summary>
        private string catalogo;

        /// <summary>
        /// Rows bound to the grid, in list-source order. Insert, edit and delete change this list
        /// in place, and the other actions replace it through CargarArticulos.
        /// </summary>
        private BindingList<ResultadoBusquedaArticuloCatalogo> articulos;
        /// <summary>
        /// Maps country codes to descriptions. It is filled by CargarArticulos and read by
        /// gridView1_CustomUnboundColumnData for the Pais Origen column.
        /// </summary>
        private Dictionary<string, string> dictPaises;

        /// <summary>
        /// Tick state of the checkbox column, one entry per element of articulos at the same index.
        /// It stays null until the first load, and the bar-item handlers check for that.
        /// </summary>
        private bool[] seleccion;
        /// <summary>
        /// Field name of the unbound selection column. It is used both to find the column, so it is
        /// added only once, and to recognise it in gridView1_CustomUnboundColumnData.
        /// </summary>
        private const string nombreColumnaSeleccion = ".";

        /// <summary>
        /// Private so that callers go through Mostrar. The grid is filled later, on Load, not here.
        /// </summary>
        private ArticulosCatalogoForm(string catalogo) {
            InitializeComponent();

            this.catalogo = catalogo;

            titulo1.TextoTitulo = "Catalogo " + catalogo;
            // The default range runs from midnight one month back up to the last second of today.
            // For example, if today starts at 00:00, Hasta becomes 23:59:59 of the same day.
            dateModificadoDesde.Value = DateTime.Now.Date.AddMonths(-1);
            dateModificadoHasta.Value = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            // The date pickers follow the checkbox from the start. The checkbox then keeps them in
            // sync through checkBuscarFechaModificacion_CheckedChanged.
            dateModificadoDesde.Enabled = checkBuscarFechaModificacion.Checked;
            dateModificadoHasta.Enabled = checkBuscarFechaModificacion.Checked;

            // Users in the Operador role lose the four bar items that change catalog contents. The
            // Insert and Delete keys repeat the same role check separately in ProcessCmdKey.
            if (Program.UsuarioActual.ClaimsIdentity.IsInRole("Operador")) {
                bbiCargarExcel.Enabled = false;
                bbiReemplazarNCM.Enabled = false;
                bbiMoverArticulosACatalogo.Enabled = false;
                bbiCopiarArticulo.Enabled = false;
            }

            // Restores the saved preference. If the stored value differs from the unchecked
            // default, the assignment raises checkIgnorarLimite_CheckedChanged, which writes the
            // same value back.
            checkIgnorarLimite.Checked = RegistryHelper.ReadBool("IgnorarLimiteArticulosCatalogo");
        }

        /// <summary>
        /// Creates the form for the given catalog and shows it modally. The using block disposes
        /// the form as soon as the dialog returns its result.
        /// </summary>
        public static DialogResult Mostrar(string catalogo) {
            using (var form = new ArticulosCatalogoForm(catalogo)) {
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Loads the company configuration, then the countries, then the filtered articles, each
        /// under its own progress dialog. It then rebinds the grid and resets the count label and
        /// the selection.
        /// </summary>
        private async Task CargarArticulos() {
            // Close is passed to Util.Try as its extra argument, together with the error caption
            // for a failed load.
            await Util.Try(async () => {
                (var configuracionEmpresa, _) = await FindForm().EjecutarConProgressDialog("Cargando configuración empresa...", Program.GetMongoDA().SelectConfiguracionEmpresa());

                var paises = await FindForm().EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());
                // Builds the country lookup again on every search, so it stays current for the
                // unbound Pais Origen column.
                dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);
                
                await FindForm().EjecutarConProgressDialog("Cargando articulos...", async () => {
                    // Only this form's catalog is searched. The text filters are trimmed, the date
                    // bounds are sent only while the checkbox is ticked and are null otherwise,
                    // and the last argument carries the ignore-limit flag.
                    var result = await Program.GetMongoDA().BusquedaArticulos(new[] { catalogo }, txtCodigoArticulo.Text?.Trim(), txtDescripcion.Text?.Trim(), txtNcm.Text?.Trim(), checkBuscarFechaModificacion.Checked ? (DateTime?)dateModificadoDesde.Value : null, checkBuscarFechaModificacion.Checked ? (DateTime?)dateModificadoHasta.Value : null, checkIgnorarLimite.Checked);
                    articulos = new BindingList<ResultadoBusquedaArticuloCatalogo>(result);
                    lblCantidad.Text = articulos.Count.ToString();
                    // A new array of all false matches the new row count, so every earlier tick is
                    // dropped after a search.
                    seleccion = new bool[articulos.Count];

                    // Grid binding and column setup are posted with BeginInvoke to run on the
                    // form's UI thread, separately from the progress-dialog callback.
                    this.BeginInvoke(() => {
                        gridControl1.DataSource = articulos;

                        // The selection column is created only on the first load. Later searches
                        // find it by field name and skip this whole block, including the choice of
                        // whether the estado column is shown.
                        if (gridView1.Columns.ColumnByFieldName(nombreColumnaSeleccion) == null) {
                            GridColumn col = new GridColumn();
                            col.FieldName = nombreColumnaSeleccion;
                            col.UnboundType = UnboundColumnType.Boolean;
                            col.Visible = true;
                            col.VisibleIndex = 0;
                            // Inserting at position 0 makes the checkbox the first column in the
                            // view's collection. The loop below relies on that position.
                            gridView1.Columns.Insert(0, col);
                            // Posting the editor and updating the row on every change sends a tick
                            // straight through CustomUnboundColumnData into seleccion. Without
                            // this, the value would be stored only when the cell loses focus.
                            col.RealColumnEdit.EditValueChanged += (s, e) => { gridView1.PostEditor(); gridView1.UpdateCurrentRow(); };

                            // Starts at 1 so only the checkbox stays editable. This also locks
                            // Sufijos and Pais Origen, which the designer had left editable.
                            for (int i = 1; i < gridView1.Columns.Count; i++) {
                                gridView1.Columns[i].OptionsColumn.AllowEdit = false;
                            }

                            // The estado column is shown only when the company configuration sets
                            // this flag to true. A null configuration or a false flag hides it.
                            if (configuracionEmpresa?.MostrarEstadoEnGrillaArticuloCatalogo == true) {
                                colEstadoArticulo.Visible = true;
                                colEstadoArticulo.VisibleIndex = 6;
                            } else {
                                colEstadoArticulo.Visible = false;
                            }
                        }
                        gridView1.BestFitColumns();
                        Enabled = true;
                        // Selects the first row only when there is one, so an empty result leaves
                        // nothing selected.
                        if (articulos.Count > 0)
                            gridView1.SelectRow(0);
                    });
                });
            }, "Error al cargar articulos de catalogo", () => Close());
        }

        /// <summary>
        /// Runs the first search as soon as the form loads, using the default filters set in the
        /// constructor.
        /// </summary>
        private async void BusquedaArticuloForm_Load(object sender, EventArgs e) {
            await CargarArticulos();
        }

        /// <summary>
        /// Keyboard commands for the form. Escape cancels, and Enter edits the focused row only
        /// when the grid has focus. Insert creates an article, F6 either looks up an Ncm or edits
        /// the focused row, and Delete removes the ticked rows.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape) {
                // Setting DialogResult on a modal form closes it, and Mostrar then returns Cancel.
                DialogResult = DialogResult.Cancel;
                return true;
            }

            if (keyData == Keys.Enter) {
                Util.Try(() => {
                    if (gridView1.FocusedRowHandle > -1 && ActiveControl == gridControl1) {
                        var articuloResultado = (ResultadoBusquedaArticuloCatalogo)gridView1.GetRow(gridView1.FocusedRowHandle);
                        ModificarArticulo(articuloResultado);
                    }
                });
                // Enter is always consumed, even when the grid does not have focus, so it never
                // reaches the base handling.
                return true;
            }

            if (keyData == Keys.Insert) {
                Util.Try(() => {
                    if (Program.UsuarioActual.ClaimsIdentity.IsInRole("Operador")) {
                        MessageBox.Show("No está autorizado a modificar el catalogo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    (var result, var articulo) = ArticuloForm.MostrarCrear(catalogo);
                    if (result == DialogResult.OK) {
                        // Adds the created article to the bound list so it shows without a reload.
                        // The count label is not changed here.
                        articulos.Add(new ResultadoBusquedaArticuloCatalogo() {
                            CodigoArticulo = articulo.CodigoArticulo,
                            CodigoCatalogo = articulo.CodigoCatalogo,
                            Descripcion = articulo.Descripcion,
                            Ncm = articulo.Ncm,
                            Sufijos = articulo.Sufijos,
                            CodigoPaisOrigen = articulo.CodigoPaisOrigen,
                            NroClientePrivenex = articulo.NroClientePrivenex,
                            CreadoPor = articulo.CreadoPor,
                            NombreCreadoPor = articulo.NombreCreadoPor,
                            CreadoEl = articulo.CreadoEl,
                            ModificadoEl = articulo.ModificadoEl,
                            ModificadoPor = articulo.ModificadoPor,
                            NombreModificadoPor = articulo.NombreModificadoPor,
                        });
                        // Resizes seleccion to the new row count, which also clears any existing
                        // ticks.
                        seleccion = new bool[articulos.Count];
                    }
                });
            } else if (keyData == Keys.F6) {
                Util.Try(() => {
                    // F6 depends on focus. In the Ncm text box it opens the Ncm search with three
                    // Ncm types and the current text, and on OK it writes back the chosen value.
                    // Elsewhere it edits the focused grid row.
                    if (ActiveControl == txtNcm) {
                        (var result, var ncm) = BusquedaNcmForm.Mostrar(new[] { TipoNcm.CodigoNcm, TipoNcm.CodigoNcmDeclarado, TipoNcm.NcmNaladisa }, txtNcm.Text);
                        if (result == DialogResult.OK) {
                            txtNcm.Text = ncm;
                        }
                    } else if (gridView1.FocusedRowHandle > -1) {
                        var articuloResultado = (ResultadoBusquedaArticuloCatalogo)gridView1.GetRow(gridView1.FocusedRowHandle);
                        ModificarArticulo(articuloResultado);
                    }
                });
            } else if (keyData == Keys.Delete && !(ActiveControl is TextBoxBase)) {
                Util.Try(() => {
                    // Deletes act on the ticked rows, not on the focused row. With nothing ticked,
                    // or before the first load, the user is only warned.
                    if (seleccion != null && seleccion.Any(s => s)) {
                        if (Program.UsuarioActual.ClaimsIdentity.IsInRole("Operador")) {
                            MessageBox.Show("No está autorizado a modificar el catalogo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        var resultados = new List<ResultadoBusquedaArticuloCatalogo>();
                        // Collects the rows by list-source index, which is the same index used by
                        // seleccion.
                        for (int i = 0; i < seleccion.Length; i++) {
                            if (seleccion[i]) {
                                resultados.Add(articulos[i]);
                            }
                        }
                        // Asks for confirmation in two ways: a general prompt when several rows
                        // are ticked, and a prompt naming the article code when one is ticked.
                        // Button2 makes No the default answer.
                        if (resultados.Count > 1) {
                            var res = resultados.First();
                            if (System.Windows.Forms.MessageBox.Show("¿Está seguro que desea eliminar los articulos seleccionados?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                                DeleteArticulo(resultados);
                            }
                        } else {
                            var res = resultados.First();
                            if (System.Windows.Forms.MessageBox.Show("¿Está seguro que desea eliminar el articulo " + res.CodigoArticulo + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                                DeleteArticulo(resultados);
                            }
                        }
                    } else {
                        System.Windows.Forms.MessageBox.Show("Debe seleccionar un articulo para eliminarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                });
            }
            // Insert, F6 and Delete fall through to the base handling after their action runs, so
            // those keys are not marked as handled here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the edit dialog for the row's catalog and article code. On OK it swaps the grid
        /// row for a new result object built from the saved article. The row count does not change,
        /// so seleccion stays valid.
        /// </summary>
        private void ModificarArticulo(ResultadoBusquedaArticuloCatalogo articuloResultado) {
            Util.Try(() => {
                (var result, var articulo) = ArticuloForm.MostrarModificar(articuloResultado.CodigoCatalogo, articuloResultado.CodigoArticulo);
                if (result == DialogResult.OK) {
                    articulos.Replace(articuloResultado, new ResultadoBusquedaArticuloCatalogo {
                        CodigoArticulo = articulo.CodigoArticulo,
                        CodigoCatalogo = articulo.CodigoCatalogo,
                        Descripcion = articulo.Descripcion,
                        Ncm = articulo.Ncm,
                        Sufijos = articulo.Sufijos,
                        CodigoPaisOrigen = articulo.CodigoPaisOrigen,
                        NroClientePrivenex = articulo.NroClientePrivenex,
                        CreadoPor = articulo.CreadoPor,
                        NombreCreadoPor = articulo.NombreCreadoPor,
                        CreadoEl = articulo.CreadoEl,
                        ModificadoPor = articulo.ModificadoPor,
                        ModificadoEl = articulo.ModificadoEl,
                        NombreModificadoPor = articulo.NombreModificadoPor,
                    });
                }
            });
        }

        /// <summary>
        /// Deletes a group of articles on the server and then removes them from the bound list. The
        /// first item's catalog code is used for both the lock and the delete, so every item is
        /// expected to belong to that catalog.
        /// </summary>
        private async void DeleteArticulo(IEnumerable<ResultadoBusquedaArticuloCatalogo> resultados)
        {
            await Util.Try(async () => {
                // Takes the catalog lock before deleting. If ObtenerLock returns false, nothing is
                // deleted and the user is told that the catalog is busy.
                if (await FindForm().EjecutarConProgressDialog("Obteniendo acceso", Program.GetMongoDA().ObtenerLock(TipoLock.CatalogoOrden, resultados.First().CodigoCatalogo))) {
                    (var resultado, var msg) = await FindForm().EjecutarConProgressDialog("Eliminando articulos...", Program.GetMongoDA().DeleteVariosArticulos(resultados.First().CodigoCatalogo, resultados.Select(r => r.CodigoArticulo)));
                    // The server call returns a success flag and a message. Local rows are removed
                    // only on success; on failure the message is shown and the list is left
                    // untouched.
                    if (resultado) {
                        foreach (var r in resultados) {
                            articulos.Remove(r);
                        }
                        lblCantidad.Text = articulos.Count.ToString();
                        // Rows were removed, so seleccion is rebuilt to the new length, which also
                        // drops the remaining ticks.
                        seleccion = new bool[articulos.Count];
                    } else {
                        MessageBox.Show(msg, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                } else {
                    MessageBox.Show("No se pudo eliminar el articulo porque otro usuario esta modificando el catalogo " + resultados.First().CodigoCatalogo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }, "Error al eliminar articulos de catalogo");
        }

        /// <summary>
        /// Reruns the search with the filters currently set on the panel.
        /// </summary>
        private async void btnBuscar_Click(object sender, EventArgs e) {
            await CargarArticulos();
        }

        /// <summary>
        /// A double-click edits the focused row. A handle of -1 or less means no data row has
        /// focus, and then nothing happens.
        /// </summary>
        private void gridControl1_DoubleClick(object sender, EventArgs e) {
            if (gridView1.FocusedRowHandle > -1) {
                var articuloResultado = (ResultadoBusquedaArticuloCatalogo)gridView1.GetRow(gridView1.FocusedRowHandle);
                ModificarArticulo(articuloResultado);
            }
        }

        /// <summary>
        /// Provides the values of both unbound columns: the checkbox column, which reads and writes
        /// seleccion, and Pais Origen, which is read only and gets its text from dictPaises.
        /// </summary>
        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e) {
            if (e.Column.FieldName == nombreColumnaSeleccion) {
                // The index is checked against the array length, so a row with no matching
                // seleccion entry neither shows a tick nor stores one.
                if (e.ListSourceRowIndex < seleccion.Length) {
                    if (e.IsGetData)
                        e.Value = seleccion[e.ListSourceRowIndex];
                    else
                        seleccion[e.ListSourceRowIndex] = (bool)e.Value;
                }
            } else if (e.Column == colPaisOrigen && e.ListSourceRowIndex < articulos.Count && e.IsGetData) {
                // Pais Origen is filled only when the grid reads data. The country code comes from
                // the bound row at the same list-source index.
                var codigoPais = articulos[e.ListSourceRowIndex].CodigoPaisOrigen;
                // A blank code leaves the value unset. A code missing from dictPaises is shown as
                // it stands; for example, a code "Z" that has no entry displays "Z".
                if (!string.IsNullOrWhiteSpace(codigoPais)) {
                    e.Value = dictPaises.TryGetValue(codigoPais, out var nombrePais) ? nombrePais : codigoPais;
                }
            }
        }

        /// <summary>
        /// Keeps both date pickers enabled only while searching by modification date is turned on.
        /// </summary>
        private void checkBuscarFechaModificacion_CheckedChanged(object sender, EventArgs e) {
            dateModificadoDesde.Enabled = checkBuscarFechaModificacion.Checked;
            dateModificadoHasta.Enabled = checkBuscarFechaModificacion.Checked;
        }

        /// <summary>
        /// Bulk import from Excel. The dialog returns the workbook, the row range, the Ncm
        /// validation flag and the field mapping. The parsed articles then go to a preview form,
        /// and the grid is reloaded only when the preview returns OK.
        /// </summary>
        private async void bbiCargarExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (FormCargarExcelCargaMasiva.Mostrar(catalogo, out IWorkbook datosExcel, out int primeraFila, out int? ultimaFila, out bool validarNcm, out var campos) == DialogResult.OK) {
                await Util.Try(async () => {
                    (var resultado, var articulos, var paises, var unidades, var estadosMercaderia) = await this.FindForm().EjecutarConProgressDialog("Importando articulos desde Excel...", global::Privenex.Zaltano4.ProcesoExcel.ImportarDatosExcelCargaMasiva(primeraFila, ultimaFila, catalogo, datosExcel, campos));
                    if (resultado) {
                        if (VistaPreviaCargaMasivaForm.Mostrar(articulos, campos.Keys, validarNcm, paises, unidades, estadosMercaderia) == DialogResult.OK) {
                            await CargarArticulos();
                        }
                    }
                }, "Hubo un error al guardar los articulos de carga masiva");
            }
        }

        /// <summary>
        /// Replaces one Ncm with another on the articles of this catalog through a server call made
        /// under the catalog lock. The grid is reloaded only on success, and the server message is
        /// shown on failure.
        /// </summary>
        private async void bbiReemplazarNCM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            (var res, var ncm, var ncmNuevo) = EstablecerNcmForm.Mostrar(new[] { TipoNcm.CodigoNcm, TipoNcm.CodigoNcmDeclarado, TipoNcm.NcmNaladisa });
            if (res == DialogResult.OK) {
                await Util.Try(async () => {
                    // If the lock cannot be obtained, no replacement is attempted and the user is
                    // told why.
                    if (await this.FindForm().EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.CatalogoOrden, catalogo))) {
                        (var resultado, var msg) = await this.FindForm().EjecutarConProgressDialog("Reemplazando ncm...", Program.GetMongoDA().EstablecerNcmArticulos(catalogo, ncm, ncmNuevo));
                        if (resultado) {

                            await CargarArticulos();
                        } else {
                            MessageBox.Show(msg);
                        }
                    } else {
                        MessageBox.Show("No se pueden reemplazar los ncm de los articulos del catalogo " + catalogo + " porque otro usuario esta modificandolo");
                    }
                }, "Error al reemplazar ncm en articulos");
            }
        }

        /// <summary>
        /// Moves the ticked articles to another catalog chosen from a list. A null seleccion,
        /// meaning nothing was loaded yet, and an empty selection both give the same warning.
        /// </summary>
        private async void bbiMoverArticulosACatalogo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // A local list that hides the field articulos for the rest of this method.
            List<ResultadoBusquedaArticuloCatalogo> articulos = new List<ResultadoBusquedaArticuloCatalogo>();
            if (seleccion != null) {
                for (int i = 0; i < seleccion.Length; i++) {
                    if (seleccion[i]) {
                        // The loop index is a list-source index, so GetRowHandle turns it into a
                        // view handle before the row is fetched.
                        articulos.Add((ResultadoBusquedaArticuloCatalogo)gridView1.GetRow(gridView1.GetRowHandle(i)));
                    }
                }
                if (articulos.Count > 0) {
                    (var res, var catalogoDestino) = ListboxCatalogos.Mostrar();
                    if (res == DialogResult.OK) {
                        await Util.Try(async () => {
                            // The source catalog is locked first and the destination second. If
                            // either lock fails, the method stops before anything is moved.
                            if (!await this.FindForm().EjecutarConProgressDialog<bool>("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.CatalogoOrden, catalogo))) {
                                MessageBox.Show("No se pudo mover los articulos porque otro usuario esta modificando el catalogo " + catalogo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            
                            if (!await this.FindForm().EjecutarConProgressDialog<bool>("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(TipoLock.CatalogoOrden, catalogoDestino.Codigo))) {
                                MessageBox.Show("No se pudo mover los articulos porque otro usuario esta modificando el catalogo " + catalogoDestino.Codigo, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                            (bool resultado, string mensaje) = await this.FindForm().EjecutarConProgressDialog("Moviendo articulos de catalogo...", Program.GetMongoDA().MoverArticulosACatalogo(catalogo, articulos.Select(a => a.CodigoArticulo), catalogoDestino.Codigo));
                            if (resultado) {
                                // After a successful move the rows have left this catalog, so a
                                // full reload refreshes the grid, the count and the selection.
                                await CargarArticulos();
                            } else {
                                MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }, "Error al mover articulos a otro catalogo");
                    }
                } else {
                    MessageBox.Show("Debe seleccionar al menos un articulo para moverlo a otro catalogo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } else {
                MessageBox.Show("Debe seleccionar al menos un articulo para moverlo a otro catalogo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies exactly one ticked article through CopiarArticuloCatalogoForm. No ticks and more
        /// than one tick each give their own warning, and the grid reloads only when the copy form
        /// returns OK.
        /// </summary>
        private async void bbiCopiarArticulo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            List<ResultadoBusquedaArticuloCatalogo> articulos = new List<ResultadoBusquedaArticuloCatalogo>();
            if (seleccion != null) {
                for (int i = 0; i < seleccion.Length; i++) {
                    if (seleccion[i]) {
                        articulos.Add((ResultadoBusquedaArticuloCatalogo)gridView1.GetRow(gridView1.GetRowHandle(i)));
                    }
                }
                if (articulos.Count == 1) {
                    // The form is created with new and shown without a using block, unlike the
                    // forms shown through their static Mostrar methods.
                    var form = new CopiarArticuloCatalogoForm(articulos[0].CodigoCatalogo, articulos[0].CodigoArticulo);
                    if (form.ShowDialog() == DialogResult.OK) {
                        await CargarArticulos();
                    }
                } else if (articulos.Count == 0) {
                    MessageBox.Show("Debe seleccionar un articulo para copiar", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    MessageBox.Show("Debe seleccionar solamente un articulo para copiar", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            } else {
                MessageBox.Show("Debe seleccionar un articulo para copiar", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Exports to the file chosen in the save dialog. It runs the search again through
        /// BusquedaArticulosCompleto with the same panel filters, so the find panel inside the grid
        /// does not affect what is exported.
        /// </summary>
        private async void bbiExportarExcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                await Util.Try(async () => {
                    var articulosCompleto = await this.FindForm().EjecutarConProgressDialog("Cargando articulos...", Program.GetMongoDA().BusquedaArticulosCompleto(new[] { catalogo }, txtCodigoArticulo.Text?.Trim(), txtDescripcion.Text?.Trim(), txtNcm.Text?.Trim(), checkBuscarFechaModificacion.Checked ? (DateTime?)dateModificadoDesde.Value : null, checkBuscarFechaModificacion.Checked ? (DateTime?)dateModificadoHasta.Value : null, checkIgnorarLimite.Checked));

                    var unidades = await this.FindForm().EjecutarConProgressDialog("Cargando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                    // Each lookup below turns a code into its description and falls back to the
                    // raw code when the code is unknown. This dictPaises is a local that hides the
                    // field.
                    var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);
                    Func<string, string> formatoUnidades = (str) => { return dictUnidades.TryGetValue(str, out var descripcion) ? descripcion : str; };

                    var paises = await this.FindForm().EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());
                    var dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);
                    Func<string, string> formatoPaises = (str) => { return dictPaises.TryGetValue(str, out var descripcion) ? descripcion : str; };

                    var estadosMercaderia = await this.FindForm().EjecutarConProgressDialog("Cargando estados mercaderia...", Program.GetMongoDA().BuscarDatosGenericos<EstadoMercaderia>());
                    var dictEstadosMerc = estadosMercaderia.ToDictionary(es => es.Codigo, es => es.Descripcion);
                    Func<string, string> formatoEstadosMerc = (str) => { return dictEstadosMerc.TryGetValue(str, out var descripcion) ? descripcion : str; };

                    // Observaciones are joined with commas here. The detailed report joins them
                    // with spaces.
                    Func<IEnumerable<string>, string> formatoLista = (lista) => { return string.Join(",", lista); };

                    // The workbook is built on a thread-pool task inside the progress dialog.
                    await this.FindForm().EjecutarConProgressDialog("Generando Excel...", Task.Run(() => {
                        // Only the exact extension ".xlsx" selects the 2007 format. Any other
                        // extension, including ".xls", produces the 97-2003 format.
                        var libro = new LibroReporteExcel(Path.GetExtension(saveFileDialog1.FileName) == ".xlsx" ? FormatoExcel.Excel_2007 : FormatoExcel.Excel_97_2003);
                        var reporte = libro.AgregarReporte(articulosCompleto, "Hoja1");
                        reporte.AgregarColumna("Catalogo", "CodigoCatalogo");
                        reporte.AgregarColumna("Articulo", "CodigoArticulo");
                        reporte.AgregarColumna("Descripcion Catalogo", "Descripcion");
                        reporte.AgregarColumna("Descripcion Rensatix", "DescripcionRensatix");
                        reporte.AgregarColumna("Ncm");
                        reporte.AgregarColumna("Sufijos");
                        reporte.AgregarColumnaConFuncionFormato("Unidad Declarada", "CodigoUnidadDeclarada", formatoUnidades);
                        reporte.AgregarColumna("Precio Unitario", "PrecioUnitario");
                        reporte.AgregarColumna("Kg Neto", "KgNeto");
                        reporte.AgregarColumnaConFuncionFormato("Pais Origen", "CodigoPaisOrigen", formatoPaises);
                        reporte.AgregarColumnaConFuncionFormato("Estado Mercaderia", "CodigoEstadoMercaderia", formatoEstadosMerc);
                        reporte.AgregarColumna("Naladisa");
                        reporte.AgregarColumna("Bien de Uso", "BienUso");
                        reporte.AgregarColumnaConFuncionFormato<IEnumerable<string>>("Observaciones", formatoLista);
                        reporte.AgregarColumna("Creado Por", "NombreCreadoPor");
                        reporte.AgregarColumna("Fecha Creación", "CreadoEl");
                        reporte.AgregarColumna("Modificado Por", "NombreModificadoPor");
                        reporte.AgregarColumna("Fecha Modificación", "ModificadoEl");
                        libro.GenerarExcel(saveFileDialog1.FileName);
                    }));

                    // The finished file path is handed to Process.Start after generation
                    // completes.
                    Process.Start(saveFileDialog1.FileName);
                }, "Error al exportar catalogo a Excel");
            }
        }

        /// <summary>
        /// Shows the SYDELIA report for this catalog in a grid form. The unit codes are turned into
        /// descriptions with the same raw-code fallback used in the export.
        /// </summary>
        private async void bbiReporteSYDELIA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await Util.Try(async () => {
                var reporte = await FindForm().EjecutarConProgressDialog("Generando reporte SYDELIA...", Program.GetMongoDA().ReporteSYDELIA(catalogo));

                var unidades = await this.FindForm().EjecutarConProgressDialog("Buscando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);
                Func<string, string> formatoUnidades = (str) => { return dictUnidades.TryGetValue(str, out var descripcion) ? descripcion : str; };

                var form = GrillaForm.Crear("Reporte SYDELIA de catalogo " + catalogo, reporte);
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.CodigoArticulo), "Codigo Articulo");
                form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteSYDELIA.CodigoUnidadDeclarada), "Unidad Declarada", formatoUnidades);
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.Ncm));
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.TextoAnexoSYDELIA), "Anexo Actual");
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.TextoAnexoSYDELIAAnterior), "Anexo Anterior");
                form.ShowDialog();
            }, "Error al generar reporte SYDELIA");
        }

        /// <summary>
        /// Same grid layout as the SYDELIA report, but filled from ReporteSYDELIAConNovedades for
        /// this catalog.
        /// </summary>
        private async void bbiReporteNovedadesSYDELIA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await Util.Try(async () => {
                var reporte = await FindForm().EjecutarConProgressDialog("Generando reporte novedades SYDELIA...", Program.GetMongoDA().ReporteSYDELIAConNovedades(catalogo));

                var unidades = await this.FindForm().EjecutarConProgressDialog("Buscando unidades...", Program.GetMongoDA().BuscarDatosGenericos<Unidad>());
                var dictUnidades = unidades.ToDictionary(u => u.Codigo, u => u.Descripcion);
                Func<string, string> formatoUnidades = (str) => { return dictUnidades.TryGetValue(str, out var descripcion) ? descripcion : str; };

                var form = GrillaForm.Crear("Reporte Novedades SYDELIA de catalogo " + catalogo, reporte);
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.CodigoArticulo), "Codigo Articulo");
                form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteSYDELIA.CodigoUnidadDeclarada), "Unidad Declarada", formatoUnidades);
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.Ncm));
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.TextoAnexoSYDELIA), "Anexo Actual");
                form.AgregarColumna(nameof(ResultadoReporteSYDELIA.TextoAnexoSYDELIAAnterior), "Anexo Anterior");
                form.ShowDialog();
            }, "Error al generar reporte novedades SYDELIA");
        }

        /// <summary>
        /// Builds the detailed report. conSydelia limits it to articles that have an annex. The
        /// modification date range applies only while the checkbox is ticked.
        /// </summary>
        private async Task ReporteDetallado(bool conSydelia) {
            await Util.Try(async () => {
                // With the checkbox ticked, the date range is sent to the server and written into
                // the report title. Without it, the overload that takes no dates is used.
                if (checkBuscarFechaModificacion.Checked) {
                    var desde = dateModificadoDesde.Value.Date;
                    // The time of day on Hasta is dropped and replaced by the day's last second.
                    // For example, any time picked on a given day becomes 23:59:59 of that day.
                    var hasta = dateModificadoHasta.Value.Date.AddDays(1).AddSeconds(-1);
                    var lista = await FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteArticulosCatalogo(catalogo, conSydelia, desde, hasta));
                    GenerarGrillaReporteDetallado("Reporte de articulos de catalogo " + catalogo + " desde " + desde.ToShortDateString() + " hasta " + hasta.ToShortDateString(), lista);
                } else {
                    var lista = await FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteArticulosCatalogo(catalogo, conSydelia));
                    GenerarGrillaReporteDetallado("Reporte de articulos de catalogo " + catalogo, lista);
                }
            }, "Error al generar reporte detallado de articulos catalogo");
        }

        /// <summary>
        /// Runs the detailed report without the SYDELIA restriction.
        /// </summary>
        private async void bbiReporteDetallado_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await ReporteDetallado(false);
        }

        /// <summary>
        /// Shows the detailed report in a grid form. Some columns carry Excel number formats, some
        /// use formatting functions, and the rest are plain columns.
        /// </summary>
        private void GenerarGrillaReporteDetallado(string nombreReporte, List<ResultadoReporteArticuloCatalogo> lista) {
            var form = GrillaForm.Crear(nombreReporte, lista);
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.CodigoCatalogo), "Catalogo");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.CodigoArticulo), "Articulo");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.Descripcion), "Descripcion Catalogo");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.DescripcionRensatix), "Descripcion Rensatix");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.Otros));
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.NCM));
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.Naladisa));
            // The "0.00000" format shows the unit price with five decimals when the grid is
            // exported to Excel; the same format is used for Kg Neto Unitario below.
            form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteArticuloCatalogo.PrecioUnitario), "Unitario", "0.00000");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.CodigoPaisOrigen), "Pais");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.Sufijos));
            form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteArticuloCatalogo.KgNeto), "Kg Neto", "0.00");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.NombreModificadoPor), "Usuario Modificacion");
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.ModificadoEl), "Fecha Modificacion");
            // Turns the boolean columns into "Sí" or "No". It is shared by Tiene SYDELIA and
            // Dumping.
            Func<bool, string> formatoSiNo = (b) => { return b ? "Sí" : "No"; };
            form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteArticuloCatalogo.TieneSYDELIA), "Tiene SYDELIA", formatoSiNo);
            // The integer annex number is displayed through RomanNumeral's ToString.
            form.AgregarColumnaConFuncionFormato<int>(nameof(ResultadoReporteArticuloCatalogo.AnexoSYDELIA), "Anexo SYDELIA", (i) => new RomanNumeral(i).ToString());
            form.AgregarColumnaConFuncionFormato(nameof(ResultadoReporteArticuloCatalogo.Dumping), "Dumping", formatoSiNo);
            form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogo.DJCP));
            form.AgregarColumnaConFormatoExcel(nameof(ResultadoReporteArticuloCatalogo.KgUnitario), "Kg Neto Unitario", "0.00000");
            form.AgregarColumnaConFuncionFormato<IEnumerable<string>>(nameof(ResultadoReporteArticuloCatalogo.Observaciones), (obs) => { return (string.Join(" ", obs)); });
            form.ShowDialog();
        }

        /// <summary>
        /// Runs the detailed report limited to articles that have SYDELIA.
        /// </summary>
        private async void bbiReporteDetalladoConSYDELIA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await ReporteDetallado(true);
        }

        private async void bbiReporteArticulosNCMNoVigente_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await Util.Try(async () => {
                // The report is for the whole catalog, but it runs only while the grid has a
                // focused row; with an empty or unfocused grid the user gets a warning instead.
                if (gridView1.FocusedRowHandle > -1) {
                    var lista = await FindForm().EjecutarConProgressDialog("Generando reporte...", Program.GetMongoDA().SelectReporteArticulosCatalogoNcmNoVigente(catalogo));
                    var form = GrillaForm.Crear("Articulos con NCM no vigente de catalogo " + catalogo, lista);
                    form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogoNcmNoVigente.CodigoCatalogo), "Catalogo");
                    form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogoNcmNoVigente.CodigoArticulo), "Articulo");
                    form.AgregarColumna(nameof(ResultadoReporteArticuloCatalogoNcmNoVigente.NCM));
                    form.ShowDialog();
                } else {
                    MessageBox.Show("Debe seleccionar un catalogo para hacer el reporte", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }, "Error al generar reporte de articulos con ncm no vigente");
        }

        /// <summary>
        /// Saves the flag under the same registry key the constructor reads, so the choice carries
        /// over to the next time the form opens.
        /// </summary>
        private void checkIgnorarLimite_CheckedChanged(object sender, EventArgs e) {
            RegistryHelper.SaveBool("IgnorarLimiteArticulosCatalogo", checkIgnorarLimite.Checked);
        }

        /// <summary>
        /// Adds an intervention to this catalog's articles using the type code, number and
        /// observation from the dialog. The grid is not reloaded afterwards, and the server message
        /// is shown on failure.
        /// </summary>
        private async void bbiAgregarIntervencion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await Util.Try(async () => {
                (var res, var codigoTipoInterv, var nroInterv, var observacionArticulo) = AgregarEliminarIntervencionArticulosForm.MostrarAgregar(catalogo);
                if (res == DialogResult.OK) {
                    (bool resultado, string mensaje) = await this.FindForm().EjecutarConProgressDialog("Agregando intervención a articulos...", Program.GetMongoDA().AgregarIntervencionArticulos(catalogo, codigoTipoInterv, nroInterv, observacionArticulo));
                    if (resultado) {
                        MessageBox.Show("Se agregó la intervención a los articulos exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        MessageBox.Show(mensaje, "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }, "Error al agregar intervención a articulos");
        }

        /// <summary>
        /// Mirror of the add handler: it removes the intervention described in the dialog through
        /// EliminarIntervencionArticulos, with the same result handling and no grid reload.
        /// </summary>
        private async void bbiEliminarIntervencion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            await Util.Try(async () => {
                (var res, var codigoTipoInterv, var nroInterv, var observacionArticulo) = AgregarEliminarIntervencionArticulosForm.MostrarEliminar(catalogo);
                if (res == DialogResult.OK) {
                    (bool resultado, string mensaje) = await this.FindForm().EjecutarConProgressDialog("Eliminando intervención de articulos...", Program.GetMongoDA().EliminarIntervencionArticulos(catalogo, codigoTipoInterv, nroInterv, observacionArticulo));
                    if (resultado) {
                        MessageBox.Show("Se eliminó la intervención de los articulos exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        MessageBox.Show(mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }, "Error al eliminar intervención de articulos");

        }
    }
}
