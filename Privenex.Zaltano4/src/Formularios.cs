/*
 * Builds a Word form for one caratula from stored data. It loads the caratula, its importer, its
 * subitems and the country, unit and currency lookup lists, and stops with a (false, message)
 * result if any required record is missing. Word is opened only after every query has succeeded.
 * The subitems are written into a bookmarked range as tab-separated text, turned into a table, and
 * the importer and total values go into custom document properties. The result is saved to
 * FileName.
 */
using System.Linq;
using System.Text;

namespace Privenex.Zaltano4 {
    public static class Formularios {
        /// <summary>
        /// Success returns (true, null). Exceptions thrown by Word still pass through the finally
        /// block, so Word is shut down before they reach the caller.
        /// </summary>
        public static async System.Threading.Tasks.Task<(bool Resultado, string Mensaje)> GenerarFormularioMineria(string Carpeta, string FileName) {
            System.Collections.Generic.List<Entidades.Pais> paisesZaltano;
            System.Collections.Generic.List<Entidades.Unidad> unidadesZaltano;
            System.Collections.Generic.List<Entidades.Moneda> monedasZaltano;
            NetOffice.WordApi.Application app;
            var caratula = await Program.GetMongoDA().SelectCaratula(Carpeta);
            if (caratula == null) {
                return (false, $"La caratula {Carpeta} no existe");
            }

            if (string.IsNullOrWhiteSpace(caratula.CuitImportador)) {
                return (false, $"La caratula no tiene importador");
            }

            var importador = await Program.GetMongoDA().SelectImportador(caratula.CuitImportador);
            if (importador == null) {
                return (false, $"El importador con cuit {caratula.CuitImportador} no existe");
            }

            var subitems = await Program.GetMongoDA().SelectSubitemsDeCaratulaCompleto(Carpeta);
            if (subitems == null || !subitems.Any()) {
                return (false, $"La caratula {Carpeta} no tiene subitems");
            }

            paisesZaltano = await Program.GetMongoDA().BuscarDatosGenericos<Entidades.Pais>();
            // ToDictionary throws if the lookup list repeats a code, so codes must be unique.
            var dictPaises = paisesZaltano.ToDictionary(p => p.Codigo, p => p.Descripcion);

            unidadesZaltano = await Program.GetMongoDA().BuscarDatosGenericos<Entidades.Unidad>();
            var dictUnidades = unidadesZaltano.ToDictionary(u => u.Codigo, u => u.Descripcion);

            monedasZaltano = await Program.GetMongoDA().BuscarDatosGenericos<Entidades.Moneda>();

            // Starting Word this late means no early return can leave a Word process running.
            app = new NetOffice.WordApi.Application() { Visible = false };
            try {
                // The template path is relative, so it resolves against the process's current
                // directory.
                var document = app.Documents.Open(System.IO.Path.GetFullPath(@"DocFormularios\Formulario mineria.docx"));

                StringBuilder campos = new StringBuilder();
                // Tabs separate the cells and \r\n separates the rows, because ConvertToTable
                // splits on tabs and paragraphs. The header defines ten columns, and every row
                // must also produce ten cells.
                campos.Append("N° de Item\tCANT\tUN\tCODIGO / N° DE PARTE\tDESCRIPCION\tVALOR UNITARIO\tFOB\tDESTINO MINERO\tPAIS DE ORIGEN\tN.C.M\r\n");
                for (int i = 0; i < subitems.Count; i++) {
                    Entidades.Subitem s = subitems[i];
                    // Item numbers start at 1, so subitems[0] is printed as 1.
                    campos.Append(i + 1);
                    campos.Append("\t");
                    // "f2" gives two decimals in the current culture, so 3.5 prints as "3.50", or
                    // "3,50" where a comma is the decimal separator.
                    campos.Append(s.CantidadDeclarada.ToString("f2"));
                    campos.Append("\t");
                    // An unknown unit code is printed as the raw code.
                    campos.Append(dictUnidades.TryGetValue(s.CodigoUnidadDeclarada, out var unidadTxt) ? unidadTxt : s.CodigoUnidadDeclarada);
                    campos.Append("\t");
                    string modelo = DA.ValidadorSufijos.ObtenerSufijoModelo(s.Sufijos);
                    // A model suffix takes priority; the article id is used only when no suffix is
                    // found.
                    campos.Append(string.IsNullOrWhiteSpace(modelo) ? s.IdArticulo : modelo);
                    campos.Append("\t");
                    campos.Append(s.Descripcion);
                    campos.Append("\t");
                    campos.Append(s.PrecioUnitario.ToString("f2"));
                    campos.Append("\t");
                    campos.Append(s.TotalFob.ToString("f2"));
                    campos.Append("\t");
                    // The second tab leaves the DESTINO MINERO cell empty so the later columns
                    // stay aligned.
                    campos.Append("\t");
                    campos.Append(dictPaises.TryGetValue(s.CodigoPaisOrigen, out var paisTxt) ? paisTxt : s.CodigoPaisOrigen);
                    campos.Append("\t");
                    campos.Append(s.Ncm);
                    campos.Append("\r\n");
                }

                // The template must contain a bookmark named Tabla.
                var rangeTabla = document.Bookmarks["Tabla"].Range;
                rangeTabla.Style = "ContenidoTabla";
                rangeTabla.Text = campos.ToString();
                var table = rangeTabla.ConvertToTable(NetOffice.WordApi.Enums.WdTableFieldSeparator.wdSeparateByTabs);
                // Row 1 is the header row; -1 is Word's true value.
                table.Rows[1].Range.Bold = -1;
                table.Borders.InsideLineStyle = NetOffice.WordApi.Enums.WdLineStyle.wdLineStyleSingle;
                table.Borders.OutsideLineStyle = NetOffice.WordApi.Enums.WdLineStyle.wdLineStyleSingle;
                table.AutoFitBehavior(NetOffice.WordApi.Enums.WdAutoFitBehavior.wdAutoFitContent);
                // A value of 0 stops a row from splitting across a page break.
                table.Rows.AllowBreakAcrossPages = 0;

                // Each property named below must already exist in the template.
                dynamic propiedadesDocumento = document.CustomDocumentProperties;
                propiedadesDocumento["Nombre empresa"].Value = importador.Nombre;
                propiedadesDocumento["Cuit empresa"].Value = caratula.CuitImportador;
                propiedadesDocumento["Domicilio empresa"].Value = importador.Domicilio + " " + importador.Localidad;
                propiedadesDocumento["Telefono empresa"].Value = importador.Telefono;
                // For example, FOB values of 100.5 and 20 give "120.50".
                propiedadesDocumento["Valor total"].Value = subitems.Sum(s => s.TotalFob).ToString("f2");
                propiedadesDocumento["Condicion venta"].Value = caratula.CondicionVenta;
                // An unknown currency code falls back to the raw code.
                propiedadesDocumento["Moneda"].Value = monedasZaltano.FirstOrDefault(m => m.Codigo == caratula.CodigoDivisaFob)?.Descripcion ?? caratula.CodigoDivisaFob;
                // This refreshes the document's fields so that any that display the properties
                // show the new values.
                document.Fields.Update();

                document.SaveAs(FileName);
            } finally {
                // The changes were already written by SaveAs, so the opened template itself is
                // left unsaved.
                app.Quit(NetOffice.WordApi.Enums.WdSaveOptions.wdDoNotSaveChanges);
            }
            return (true, null);
        }
    }
}
