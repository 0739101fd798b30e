/*
 * Shows a list of T in a grid and exports it to Excel, with each column chosen ahead of time by a
 * property path such as "Cliente.Nombre". The AgregarColumna methods fill a dictionary keyed by
 * that path; OnLoad turns each entry into a grid column, and the export turns each entry into a
 * sheet column. Columns that have a format function are unbound string columns whose cells are
 * computed on demand by GridView_CustomUnboundColumnData. Columns must be registered before the
 * form loads. Ones added later are left out of the grid but still reach the export.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.ControlesPersonalisados;
using Privenex.LibReporteExcel4;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Privenex.Zaltano4.Forms
{
    public class GrillaForm<T>:GrillaForm
    {
        /// <summary>
        /// Rows are copied once at construction, so the grid and the export both index this list
        /// rather than the caller's sequence.
        /// </summary>
        readonly List<T> lista;
        /// <summary>
        /// Keyed by property path, so registering the same path twice throws.
        /// </summary>
        readonly Dictionary<string, Columna> columnas;

        public GrillaForm(string titulo, IEnumerable<T> lista):this(titulo, null,lista)
        {
        }

        public GrillaForm(string titulo, string mensaje, IEnumerable<T> lista)
        {
            Text = titulo;
            LabelMensaje.Text = mensaje?.Trim();
            LabelMensaje.Visible = !string.IsNullOrWhiteSpace(mensaje);
            // ToList takes a snapshot of the rows, and a null sequence throws here, after the
            // title and message have already been set.
            this.lista = (lista?.ToList())?? throw new ArgumentNullException(nameof(lista));
            columnas = new Dictionary<string, Columna>();
        }

        public void AgregarColumna(string Propiedad)
        {
            if (string.IsNullOrWhiteSpace(Propiedad)) throw new ArgumentException("Falta la propiedad", nameof(Propiedad));
            if (columnas.ContainsKey(Propiedad)) throw new InvalidOperationException("Ya está la propiedad " + Propiedad);

            // With no name given, the header is the property path itself.
            columnas.Add(Propiedad, new Columna { Propiedad = Propiedad, Nombre = Propiedad });
        }

        public void AgregarColumna(string Propiedad, string Nombre)
        {
            if (string.IsNullOrWhiteSpace(Propiedad)) throw new ArgumentException("Falta la propiedad", nameof(Propiedad));
            if (columnas.ContainsKey(Propiedad)) throw new InvalidOperationException("Ya está la propiedad " + Propiedad);

            // A blank name becomes a single space instead of an empty header.
            columnas.Add(Propiedad, new Columna { Propiedad = Propiedad, Nombre = string.IsNullOrWhiteSpace(Nombre)?" ":Nombre});
        }
        public void AgregarColumnaConFormatoExcel(string Propiedad, string Nombre,string FormatoExcel)
        {
            if (string.IsNullOrWhiteSpace(Propiedad)) throw new ArgumentException("Falta la propiedad", nameof(Propiedad));
            if (string.IsNullOrWhiteSpace(FormatoExcel)) throw new ArgumentException("Falta el formato excel", nameof(FormatoExcel));
            if (columnas.ContainsKey(Propiedad)) throw new InvalidOperationException("Ya está la propiedad " + Propiedad);

            columnas.Add(Propiedad, new Columna { 
                Propiedad = Propiedad, 
                Nombre = string.IsNullOrWhiteSpace(Nombre)?" ":Nombre,
                FormatoExcel=FormatoExcel,
            });
        }

        /// <summary>
        /// Same as the overload below, with the property path used as the header.
        /// </summary>
        public void AgregarColumnaConFuncionFormato<TProp>(string Propiedad, Func<TProp, string> Funcion)
        {
            AgregarColumnaConFuncionFormato<TProp>(Propiedad, Propiedad, Funcion);
        }

        public void AgregarColumnaConFuncionFormato<TProp>(string Propiedad, string Nombre, Func<TProp, string> Funcion)
        {
            // These argument checks throw directly; only failures inside the try are wrapped.
            if (string.IsNullOrWhiteSpace(Propiedad)) throw new ArgumentException("Falta la propiedad",nameof(Propiedad));
            if (Funcion==null) throw new ArgumentNullException(nameof(Funcion));
            if (columnas.ContainsKey(Propiedad)) throw new InvalidOperationException("Ya está la propiedad " + Propiedad);

            try
            {
                var parametroExpresion = System.Linq.Expressions.Expression.Parameter(typeof(T), "x");
                // Each dot-separated segment becomes a nested property access on T; an unknown
                // segment throws, which is rewrapped below with the same message as a type
                // mismatch. The path's properties are kept to read the cells' values.
                var ruta = new List<PropertyInfo>();
                // For "Cliente.Nombre", Aggregate builds x.Cliente and then x.Cliente.Nombre. ruta
                // becomes [Cliente, Nombre], and the final member, Nombre, is the property whose
                // type is checked.
                var propertyInfo = (PropertyInfo)
                    ((System.Linq.Expressions.MemberExpression)
                    Propiedad.Split('.').Aggregate((System.Linq.Expressions.Expression)parametroExpresion, 
                        (c,m)=> { var acceso = System.Linq.Expressions.Expression.Property(c, m); ruta.Add((PropertyInfo)acceso.Member); return acceso; })
                    ).Member;

                // Nullable properties are checked against their underlying type. For example, an
                // int? property accepts TProp int, and TProp object accepts any property.
                var tipo = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;
                if (!typeof(TProp).IsAssignableFrom(tipo))
                    throw new Exception($"El tipo del parametro de la funcion es {typeof(TProp)} no corresponde al tipo de la propiedad de la columa que es {tipo}");
                // The wrapper casts the boxed cell value back to TProp before calling the caller's
                // function.
                columnas.Add(Propiedad, new Columna { Propiedad = Propiedad, Nombre = Nombre, Ruta = ruta, FuncFormato = (obj) => Funcion((TProp)obj) });
            }
            catch (Exception e)
            {
                throw new Exception("Error al crear columna con funcion de formato", e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Needed so that the unbound columns added below get their cell values from this form.
            GridView.CustomUnboundColumnData += GridView_CustomUnboundColumnData;

            foreach(var c in columnas.Values)
            {
                if (c.FuncFormato != null)
                    GridView.Columns.Add(new GridColumn
                    {
                        FieldName = "-" + c.Propiedad,
                        Caption = c.Nombre,
                        UnboundType = DevExpress.Data.UnboundColumnType.String,
                        Visible = true,
                        VisibleIndex = GridView.VisibleColumns.Count,
                    });
                else
                    GridView.Columns.AddVisible(c.Propiedad, c.Nombre);
            }
            // The data source is attached only after every column exists.
            GridControl.DataSource = lista;
            GridView.BestFitColumns();
            base.OnLoad(e);
        }

        void GridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // Removes the leading "-" that OnLoad put in front of the path, which recovers the
                // dictionary key.
                var propiedad = e.Column.FieldName.Substring(1);
                var columna = columnas[propiedad];
                if (columna.FuncFormato != null)
                {
                    // The path's properties were resolved when the column was added; a null along
                    // the path gives a null value.
                    object valor = lista[e.ListSourceRowIndex];
                    foreach (var pi in columna.Ruta)
                        valor = valor == null ? null : pi.GetValue(valor);
                    // When the value is null, e.Value is left unset and the cell stays empty; the
                    // format function never receives null.
                    if (valor != null)
                    {
                        e.Value = columna.FuncFormato(valor);
                    }
                }
                
            }
        }

        protected async override Task ClickExportarAExcel()
        {
            // Cancelling the dialog skips the export completely.
            if (SaveFileDialog.ShowDialog()== DialogResult.OK)
            {
                await Util.Try(async () =>
                {
                    await this.EjecutarConProgressDialog("Generando Excel...", Task.Run(() =>
                    {
                        // Only an exact ".xlsx" extension chooses Xlsx. ".XLSX", ".xls" or no
                        // extension at all produce Xls.
                        var libro = new LibroReporteExcel(Path.GetExtension(SaveFileDialog.FileName) == ".xlsx" ? FormatoExcel.Xlsx : FormatoExcel.Xls);
                        var hoja = libro.AgregarReporte(lista, Nombre: "Hoja1", Titulo: Text
                            , AgregarColumnasAutomáticamente: true);
                        // The sheet gets the same column setup as the grid: the format function
                        // comes first, then the Excel format, then a plain column.
                        foreach (var c in columnas.Values)
                        {
                            if (c.FuncFormato != null)
                                hoja.AgregarColumnaConFuncionFormato(c.Nombre, c.Propiedad, c.FuncFormato);
                            else if (!string.IsNullOrWhiteSpace(c.FormatoExcel))
                                hoja.AgregarColumna(c.Nombre, c.Propiedad,c.FormatoExcel);
                            else
                                hoja.AgregarColumna(c.Nombre, c.Propiedad);
                        }
                        // Runs on a worker thread inside Task.Run, while the progress dialog stays
                        // on screen.
                        libro.GenerarExcel(SaveFileDialog.FileName);
                    }));

                    // Runs only after the generation task has been awaited, so the file is
                    // complete before it is opened.
                    Process.Start(SaveFileDialog.FileName);
                }, "Error al exportar Excel");
                
            }
        }

        /// <summary>
        /// One registered column. Ruta and FuncFormato are set only by
        /// AgregarColumnaConFuncionFormato, and FormatoExcel only by AgregarColumnaConFormatoExcel.
        /// </summary>
        class Columna
        {
            public string Propiedad { get; set; }
            public string Nombre { get; set; }
            public string FormatoExcel { get; set; }
            public List<PropertyInfo> Ruta { get; set; }
            public Func<object, string> FuncFormato { get; set; }
        }
    }

    
}
