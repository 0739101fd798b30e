using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Privenex.LibreriaProcesoEvritra
{
    /// <summary>
    /// Archivos que se intercambian con Evritra. El XML que manda Evritra (CUSRES1) trae la factura:
    /// &lt;Evritra&gt;&lt;NroFactura/&gt;&lt;NroDocTransporte/&gt;&lt;Articulo&gt;&lt;ArticuloNro/&gt;&lt;Descripcion/&gt;&lt;Cantidad/&gt;
    /// &lt;Unidad/&gt;&lt;Unitario/&gt;&lt;Total/&gt;&lt;/Articulo&gt;...&lt;/Evritra&gt; (números con punto decimal; sin Unidad vale la
    /// unidad declarada por defecto; el nro. de línea es el orden del artículo). Las respuestas CUSRES2 (interino, con
    /// el despacho) y CUSRES3 (liberación) devuelven por línea la posición, los sufijos y el ítem y subítem de la
    /// declaración, en Evritra_CUSRES_aaaammddNNNN.xml (NNNN: el contador del programa).
    /// </summary>
    public static class XMLEvritra
    {
        public static CaratulaLN ImportarXML(Stream stream, string unidadDeclaradaDefecto)
        {
            XElement raiz = XDocument.Load(stream).Root;
            CaratulaLN caratula = new CaratulaLN();
            int linea = 1;
            foreach (XElement a in raiz.Elements("Articulo"))
            {
                caratula.Articulos.Add(new ArticuloLN
                {
                    LineaNro = linea++,
                    ArticuloNro = Requerido(a, "ArticuloNro"),
                    Descripcion = (string)a.Element("Descripcion"),
                    Cantidad = Numero(a, "Cantidad"),
                    UnidadDeclarada = string.IsNullOrWhiteSpace((string)a.Element("Unidad")) ? unidadDeclaradaDefecto : ((string)a.Element("Unidad")).Trim(),
                    Unitario = Numero(a, "Unitario"),
                    Total = Numero(a, "Total"),
                    EstadoNCM = EstadoNCM.Error
                });
            }
            if (caratula.Articulos.Count == 0)
            {
                throw new FormatException("El XML no tiene artículos");
            }
            return caratula;
        }

        private static string Requerido(XElement articulo, string nombre)
        {
            string valor = ((string)articulo.Element(nombre))?.Trim();
            if (string.IsNullOrEmpty(valor))
            {
                throw new FormatException("Falta " + nombre + " en el artículo " + ((string)articulo.Element("ArticuloNro") ?? ""));
            }
            return valor;
        }

        private static decimal Numero(XElement articulo, string nombre)
        {
            return decimal.Parse(Requerido(articulo, nombre), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ítem y subítem de cada línea según el armado de ítems que hizo Zaltano.
        /// </summary>
        public static void ExportarCUSRES2Interino(CaratulaLN caratula, CARATULA_CARATULA ic04, string ruta, out string nombreArchivo, int contador)
        {
            nombreArchivo = Exportar(2, caratula, ic04, null, ruta, contador, ItemsZaltano(caratula));
        }

        public static void ExportarCUSRES3(CaratulaLN caratula, CARATULA_CARATULA ic04, DateTime fechaLiberacion, string ruta, out string nombreArchivo, int contador)
        {
            nombreArchivo = Exportar(3, caratula, ic04, fechaLiberacion, ruta, contador, ItemsZaltano(caratula));
        }

        /// <summary>
        /// Ítem y subítem que el usuario asignó a cada artículo (NroItemRensatix/NroSubitemRensatix).
        /// </summary>
        public static void ExportarCUSRES2InterinoManual(CaratulaLN caratula, CARATULA_CARATULA ic04, string ruta, ref string nombreArchivo, int contador)
        {
            nombreArchivo = Exportar(2, caratula, ic04, null, ruta, contador, ItemsAsignados(caratula));
        }

        public static void ExportarCUSRES3Manual(CaratulaLN caratula, CARATULA_CARATULA ic04, DateTime fechaLiberacion, string ruta, ref string nombreArchivo, int contador)
        {
            nombreArchivo = Exportar(3, caratula, ic04, fechaLiberacion, ruta, contador, ItemsAsignados(caratula));
        }

        private static Dictionary<int, Tuple<int, int>> ItemsZaltano(CaratulaLN caratula)
        {
            return AccesoDatos.BuscarItemsZaltano(caratula.InternoNro);
        }

        private static Dictionary<int, Tuple<int, int>> ItemsAsignados(CaratulaLN caratula)
        {
            return caratula.Articulos.Where(a => a.NroItemRensatix.HasValue && a.NroSubitemRensatix.HasValue)
                .ToDictionary(a => a.LineaNro, a => Tuple.Create(a.NroItemRensatix.Value, a.NroSubitemRensatix.Value));
        }

        private static string Exportar(int tipo, CaratulaLN caratula, CARATULA_CARATULA ic04, DateTime? fechaLiberacion, string ruta, int contador, Dictionary<int, Tuple<int, int>> items)
        {
            XElement cusres = new XElement("CUSRES",
                new XElement("Tipo", tipo),
                new XElement("InternoNro", caratula.InternoNro),
                ic04 == null ? null : new XElement("Despacho", ic04.DESPACHO),
                fechaLiberacion == null ? null : new XElement("FechaLiberacion", fechaLiberacion.Value.ToString("yyyy-MM-dd")));
            foreach (ArticuloLN articulo in caratula.Articulos)
            {
                Tuple<int, int> item;
                if (!items.TryGetValue(articulo.LineaNro, out item))
                {
                    throw new InvalidOperationException("El artículo " + articulo.ArticuloNro + " (línea " + articulo.LineaNro + ") no tiene nro. de ítem y subítem");
                }
                cusres.Add(new XElement("Articulo",
                    new XElement("LineaNro", articulo.LineaNro),
                    new XElement("ArticuloNro", articulo.ArticuloNro),
                    new XElement("NCM", articulo.NCMActual),
                    new XElement("Sufijos", articulo.Sufijos),
                    new XElement("NroItem", item.Item1),
                    new XElement("NroSubitem", item.Item2)));
            }
            string nombreArchivo = "Evritra_CUSRES_" + DateTime.Now.ToString("yyyyMMdd") + contador.ToString().PadLeft(4, '0') + ".xml";
            new XDocument(cusres).Save(Path.Combine(ruta, nombreArchivo));
            return nombreArchivo;
        }
    }
}
