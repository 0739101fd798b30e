/*
 * Writes a declaration's records to a text stream as a series of sections, each one a bracketed
 * table name, then name=value lines, then a blank line. The public entry points check and clean
 * the input collections first. They then write the header records, the general complementary data
 * and documents tagged with item "0000", and the packages record. After that comes each item, with
 * its related records grouped under it. The layout of each section comes from a per-type cache
 * that reads table and field names from attributes once, by reflection, the first time a type is
 * written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Privenex.GenerarTxtRensatix
{
    public static class TXTRensatix
    {
        /// <summary>
        /// Creates or truncates the file and hands it to the stream overload, and the file is
        /// closed whether writing succeeds or throws.
        /// </summary>
        public static async Task GenerarTxt(
            string pathArchivo,
            DeclaracionDetallada declaracionDetallada,
            Bultos bultos,
            IEnumerable<CuentaTerceros> terceros,
            IEnumerable<Item> items,
            IEnumerable<Subitem> subitems,
            IEnumerable<Cancelacion> cancelaciones,
            IEnumerable<InformacionComplementaria> informacionComplementaria,
            IEnumerable<Documento> documentos,
            IEnumerable<Ventaja> ventajas,
            IngresosBrutos ingresosBrutos,
            IEnumerable<DistribucionIngresosBrutos> distribucionIngresosBrutos)
        {
            using (var stream = File.Open(pathArchivo, FileMode.Create))
            {
                await GenerarTxt(
                    stream,
                    declaracionDetallada,
                    bultos,
                    terceros,
                    items,
                    subitems,
                    cancelaciones,
                    informacionComplementaria,
                    documentos,
                    ventajas,
                    ingresosBrutos,
                    distribucionIngresosBrutos);
            }
        }

        public static async Task GenerarTxt(
            Stream stream,
            DeclaracionDetallada declaracionDetallada,
            Bultos bultos,
            IEnumerable<CuentaTerceros> terceros,
            IEnumerable<Item> items,
            IEnumerable<Subitem> subitems,
            IEnumerable<Cancelacion> cancelaciones,
            IEnumerable<InformacionComplementaria> informacionComplementaria,
            IEnumerable<Documento> documentos,
            IEnumerable<Ventaja> ventajas,
            IngresosBrutos ingresosBrutos,
            IEnumerable<DistribucionIngresosBrutos> distribucionIngresosBrutos)
        {
            // Only the declaration, items and subitems are required, and both item lists must keep
            // at least one non-null entry after nulls are dropped, otherwise an exception is
            // raised before anything is written.
            declaracionDetallada = declaracionDetallada ?? throw new ArgumentNullException(nameof(declaracionDetallada));
            items = items?.Where(i => i != null).ToList();
            if (items?.Any() != true)
            {
                throw new ArgumentException("Debe haber items", nameof(items));
            }

            subitems = subitems?.Where(s => s != null).ToList();
            if (subitems?.Any() != true)
            {
                throw new ArgumentNullException(nameof(subitems), "Debe haber subitems");
            }

            // Optional collections are filtered and materialized once so the repeated per-item
            // Where calls below don't re-run the caller's enumerables, and a null collection
            // becomes an empty sequence.
            terceros = terceros?.Where(t => t != null).ToList() ?? Enumerable.Empty<CuentaTerceros>();
            cancelaciones = cancelaciones?.Where(c => c != null).ToList() ?? Enumerable.Empty<Cancelacion>();
            informacionComplementaria = informacionComplementaria?.Where(i => i != null).ToList() ?? Enumerable.Empty<InformacionComplementaria>();
            ventajas = ventajas?.Where(v => v != null).ToList() ?? Enumerable.Empty<Ventaja>();
            documentos = documentos?.Where(d => d != null).ToList() ?? Enumerable.Empty<Documento>();
            distribucionIngresosBrutos = distribucionIngresosBrutos?.Where(d => d != null).ToList() ?? Enumerable.Empty<DistribucionIngresosBrutos>();

            // Disposing the StreamWriter also disposes the stream passed in, so callers can't keep
            // using it afterwards.
            using (var writer = new StreamWriter(stream))
            {
                await GenerarTabla(declaracionDetallada, writer);

                // Distribution records are written only when the gross-income record exists;
                // otherwise they are skipped.
                if (ingresosBrutos != null)
                {
                    await GenerarTabla(ingresosBrutos, writer);
                    foreach (var d in distribucionIngresosBrutos)
                    {
                        await GenerarTabla(d, writer);
                    }
                }

                // Records whose NroItem is "0000" belong to the declaration as a whole rather than
                // to an item, so they come before any item.
                foreach (var inf in informacionComplementaria.Where(i => i.NroItem == "0000"))
                {
                    await GenerarTabla(inf, writer);
                }

                foreach (var doc in documentos.Where(d => d.NroItem == "0000"))
                {
                    await GenerarTabla(doc, writer);
                }

                if (bultos != null)
                {
                    await GenerarTabla(bultos, writer);
                }

                // Each item is followed by its own records, matched by equal NroItem, so a related
                // record whose NroItem is neither "0000" nor any item's number is never written.
                foreach (var item in items.OrderBy(i => i.NroItem))
                {
                    await GenerarTabla(item, writer);

                    foreach (var inf in informacionComplementaria.Where(i => i.NroItem == item.NroItem))
                    {
                        await GenerarTabla(inf, writer);
                    }

                    foreach (var doc in documentos.Where(d => d.NroItem == item.NroItem))
                    {
                        await GenerarTabla(doc, writer);
                    }

                    foreach (var v in ventajas.Where(v => v.NroItem == item.NroItem))
                    {
                        await GenerarTabla(v, writer);
                    }

                    foreach (var c in cancelaciones.Where(c => c.NroItem == item.NroItem))
                    {
                        await GenerarTabla(c, writer);
                    }

                    // Within an item, subitems are sorted by NroSubitem.
                    foreach (var s in subitems.Where(s => s.NroItem == item.NroItem).OrderBy(s => s.NroSubitem))
                    {
                        await GenerarTabla(s, writer);
                    }
                }
            }
        }

        /// <summary>
        /// T is inferred from the compile-time type at each call site, so the layout used is that
        /// of the argument's declared type.
        /// </summary>
        private static Task GenerarTabla<T>(T item, TextWriter textWriter)
        {
            return GeneradorTabla<T>.GenerarTabla(item, textWriter);
        }

        /// <summary>
        /// Caches the layout per closed generic type. The static constructor runs once per T, and
        /// if it throws, every later use of that T fails with TypeInitializationException.
        /// </summary>
        private static class GeneradorTabla<T>
        {
            private static readonly IReadOnlyDictionary<string, PropertyInfo> propiedades;
            private static readonly string nombreTabla;

            static GeneradorTabla()
            {
                // Maps each attributed property's field name to the property, ignoring properties
                // without the attribute or with a blank name; two properties sharing a field name
                // make ToDictionary throw.
                propiedades = typeof(T)
                    .GetProperties()
                    .Select(p => new
                    {
                        NombreCampo = p.GetCustomAttribute<CampoTXTRensatixAttribute>()?.NombreCampo,
                        Propiedad = p
                    })
                    .Where(p => !string.IsNullOrWhiteSpace(p.NombreCampo))
                    .ToDictionary(p => p.NombreCampo, p => p.Propiedad);

                nombreTabla = typeof(T)
                    .GetCustomAttribute<TablaTXTRensatixAttribute>()
                    ?.NombreTabla;

                if (string.IsNullOrWhiteSpace(nombreTabla))
                {
                    throw new InvalidOperationException("El tipo " + typeof(T).Name + " no tiene nombre de tabla");
                }

                if (propiedades.Count == 0)
                {
                    throw new InvalidOperationException("El tipo " + typeof(T).Name + " no tiene campos rensatix");
                }
            }

            /// <summary>
            /// Writes one record's section, leaving out nulls, zero numbers and strings that end up
            /// empty, so a record with nothing to write still produces its header and blank line.
            /// </summary>
            public static async Task GenerarTabla(T item, TextWriter writer)
            {
                await writer.WriteLineAsync($"[{nombreTabla}]");
                foreach (var p in propiedades)
                {
                    var valor = p.Value.GetValue(item, null);
                    if (valor != null)
                    {
                        string valorString;
                        switch (valor)
                        {
                            case decimal d:
                                if (d == decimal.Zero)
                                {
                                    continue;
                                }

                                // Decimals use the property's PrecisionDecimal count, defaulting
                                // to 2, in invariant culture: 12.5 gives "12.50", or "12.5000"
                                // with a count of 4.
                                var precision = p.Value.GetCustomAttribute<PrecisionDecimalAttribute>()?.CantidadDecimales ?? 2;
                                valorString = d.ToString(string.Format("f{0}", precision), CultureInfo.InvariantCulture);
                                break;

                            case int i:
                                if (i == default(int))
                                {
                                    continue;
                                }

                                valorString = i.ToString();
                                break;

                            // Booleans are always written, with false as "N", because this case
                            // has no skip.
                            case bool b:
                                valorString = b ? "S" : "N";
                                break;

                            // Dates are written as day/month/four-digit year with slashes,
                            // whatever the current culture.
                            case DateTime dt:
                                valorString = dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
                                break;

                            default:
                                // Other values are flattened to one line: '=' becomes a space so
                                // the value adds no extra separator, line breaks become spaces,
                                // and the listed symbols are replaced or removed before trimming.
                                valorString = valor.ToString().SacarTildes().Replace("²", "2").Replace("³", "3").Replace("º", "").Replace("°", "").Replace("±", "").Replace("'", "").Replace("`", "").Replace("=", " ").Replace("\r\n", " ").Replace("\r", " ").Replace("\n", " ").Trim();
                                if (valorString == "")
                                {
                                    continue;
                                }
                                break;
                        }

                        await writer.WriteLineAsync($"{p.Key}={valorString}");
                    }
                }

                // The blank line ends the section.
                await writer.WriteLineAsync();
            }
        }
    }
}
