/*
 * Builds tariff position (Ncm) and suffix (Sufijo) lists from three sources: an Excel sheet, a
 * fixed-width Ncm text file and a fixed-width Sufijo text file. The two text loaders first read
 * every record and then pass the whole list to a correction step. That step reads
 * reglasCorrecionNcm.xml from the working directory. Ncm corrections overwrite fields of matching
 * records in place, while suffix corrections only append missing entries. The Excel loader applies
 * no XML corrections and sets m012 itself. Nothing is kept between calls, so each call reloads its
 * file and the XML.
 */
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;
using ClosedXML.Excel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Privenex.CargarNcmMongoLocal;

public static class ArchivoTarifar
{
    /// <summary>
    /// Loads all four rule groups up front, then applies them group by group in a fixed order: m048
    /// rules, m012 rules, m020 rules, then the three-key rules. A later group overwrites fields set
    /// by an earlier one, so an m048 written by the first group is replaced if a three-key rule
    /// also matches that record. Within a group, the last matching XML entry wins. Records are
    /// changed in place, so ncms must yield the same objects on each pass, as a List does.
    /// </summary>
    static void CorregirNcms(IEnumerable<Ncm> ncms)
    {
        /*Para que no tengamos que hardcodear algunos items, 
         nos creamos un xml con reglas de correcion, (ej: el iva de ciertos ncm deberia decir concepto no gravado, 
        o hay algunos que la unidad estadistica es 13 en vez de 10 o algun otro valor)
        con la idea de que vuelvan a cambiar mas adelante siempre se pueden corregir*/
        XDocument reglas = XDocument.Load("reglasCorrecionNcm.xml");

        // m001 and m048 are required: if either is missing, .Value throws NullReferenceException
        // and the whole load fails. m002 may be absent and is then null.
        List<ReglaCorregirIva> correcionIva = new List<ReglaCorregirIva>();
        foreach (var regla in reglas.Root!.Elements("correccionesIva").SelectMany(e => e.Elements("correccionIva")))
        {
            correcionIva.Add(new()
            {
                m001 = regla.Attribute("m001")!.Value.Trim(),
                m002 = regla.Attribute("m002")?.Value?.Trim() ?? null,
                m048 = regla.Attribute("m048")!.Value.Trim()
            });
        }

        // Same shape as the m048 rules, with m012 as the value to write.
        List<ReglaCorregirUnidadEstadistica> correcionUnidadEstadistica = new();
        foreach (var regla in reglas.Root!.Elements("correccionesUnidadEstadistica").SelectMany(e => e.Elements("correccionUnidadEstadistica")))
        {
            correcionUnidadEstadistica.Add(new()
            {
                m001 = regla.Attribute("m001")!.Value.Trim(),
                m002 = regla.Attribute("m002")?.Value?.Trim() ?? null,
                m012 = regla.Attribute("m012")!.Value.Trim()
            });
        }

        List<ReglaCorregirDerechoEspecifico> correcionDerechoEspecifico = new();
        // The element names here include "Unidad", so entries under any other name are not read.
        foreach (var regla in reglas.Root!.Elements("correccionesUnidadDerechoEspecifico").SelectMany(e => e.Elements("correccionUnidadDerechoEspecifico")))
        {
            correcionDerechoEspecifico.Add(new()
            {
                m001 = regla.Attribute("m001")!.Value.Trim(),
                m020 = regla.Attribute("m020")!.Value.Trim()
            });
        }

        List<ReglaCorregirDerImp> correcionDerImp = new();
        foreach (var regla in reglas.Root!.Elements("correccionesDerImp").SelectMany(e => e.Elements("correccionDerImp")))
        {
            // All seven attributes are required for this group.
            correcionDerImp.Add(new()
            {
                m001 = regla.Attribute("m001")!.Value.Trim(),
                m002 = regla.Attribute("m002")!.Value.Trim(),
                m003 = regla.Attribute("m003")!.Value.Trim(),
                m015 = regla.Attribute("m015")!.Value.Trim(),
                m016 = regla.Attribute("m016")!.Value.Trim(),
                m021 = regla.Attribute("m021")!.Value.Trim(),
                m048 = regla.Attribute("m048")!.Value.Trim()
            });
        }

        // Each rule scans every record, so the cost is the number of rules times the number of
        // records.
        foreach (var regla in correcionIva)
        {
            foreach (var ncm in ncms)
            {
                // Comparison is exact and case-sensitive against the trimmed rule text.
                if (ncm.m001 == regla.m001)
                    if (string.IsNullOrWhiteSpace(regla.m002) || regla.m002 == ncm.m002) //No todas tienen que tener el m002, podemos saltearlo perfectamente
                        ncm.m048 = regla.m048;
            }
        }

        foreach (var regla in correcionUnidadEstadistica)
        {
            foreach (var ncm in ncms)
            {
                // A null or blank m002 in the rule matches every record sharing m001; otherwise
                // both codes must be equal.
                if (ncm.m001 == regla.m001)
                    if (string.IsNullOrWhiteSpace(regla.m002) || regla.m002 == ncm.m002)
                        ncm.m012 = regla.m012;
            }
        }

        foreach (var regla in correcionDerechoEspecifico)
        {
            foreach (var ncm in ncms)
            {
                // There is no m002 filter here: the m020 value goes to every record with this
                // m001.
                if (ncm.m001 == regla.m001)
                    ncm.m020 = regla.m020;
            }
        }

        foreach(var regla in correcionDerImp)
        {
            foreach(var ncm in ncms)
            {
                // All three keys must match, so a rule for m001 "X" with m002 "A" leaves a record
                // with the same m001 and m002 "B" untouched.
                if (ncm.m001 == regla.m001 && ncm.m002 == regla.m002 && ncm.m003 == regla.m003)
                {
                    ncm.m015 = regla.m015;
                    ncm.m016=regla.m016;
                    ncm.m021=regla.m021;
                    ncm.m048=regla.m048;
                }
            }
        }
    }

    /// <summary>
    /// Reads only the first worksheet and skips its first used row as a header. It returns a fully
    /// built list, which matters because the workbook is disposed when the method returns.
    /// </summary>
    public static IEnumerable<Ncm> CargarCodigosAfipDeExcel(string pathExcel, TipoNcm tipo, bool conUnidadDeclarada=false)
    {
        using XLWorkbook wb = new (pathExcel);
        var workSheet = wb.Worksheets.First();
        List<Ncm> excel=new();
        foreach (var row in workSheet.RowsUsed().Skip(1))
        {
            string valor = row.Cell(1).GetValue<string>().Trim();
            string desc = row.Cell(2).GetValue<string>().Trim();
            Ncm ncm = new();
            // The code in column 1 must be at least 15 characters long, or Substring throws
            // ArgumentOutOfRangeException; the character at index 10 is skipped. For
            // "AAAAAAAAAA.BBBC" this gives m001 "AAAAAAAAAA", m002 "BBB" and m003 "C".
            ncm.m001 = valor.Substring(0, 10);
            ncm.m002 = valor.Substring(11, 3);
            ncm.m003 = valor.Substring(14, 1);
            ncm.POSICION_ARANCELARIA = valor;
            // Each part fills one of m004 to m010 in order; missing parts become empty strings and
            // any part after the seventh is dropped.
            var listDesc=desc.SplitInParts(254).ToList();
            ncm.m004 = listDesc.Count>0?listDesc[0]:"";
            ncm.m005 = listDesc.Count > 1 ? listDesc[1] : "";
            ncm.m006 = listDesc.Count > 2 ? listDesc[2] : "";
            ncm.m007 = listDesc.Count > 3 ? listDesc[3] : "";
            ncm.m008 = listDesc.Count > 4 ? listDesc[4] : "";
            ncm.m009 = listDesc.Count > 5 ? listDesc[5] : "";
            ncm.m010 = listDesc.Count > 6 ? listDesc[6] : "";
            if (conUnidadDeclarada)
            {
                // Pads to two characters, so "7" becomes "07" and a blank cell becomes "00"; a
                // longer value is kept as is.
                var unidad = row.Cell(3).GetValue<string>().Trim().PadLeft(2,'0');
                ncm.m012 = unidad;
            }
            else
            {
                // Without a unit column, every row gets "07".
                ncm.m012 = "07";
            }
            ncm.Tipo = tipo;
            excel.Add(ncm);
        }
        return excel;
    }

    /// <summary>
    /// Reads one fixed-width record per line and checks cancellation before each record;
    /// corrections run only after the whole file is read.
    /// </summary>
    public static async Task<IEnumerable<Ncm>> CargarNcmDeArchivo(string pathTxt, CancellationToken cancellation)
    {
        using var stream = File.OpenRead(pathTxt);
        using var reader = new StreamReader(stream);
        List<Ncm>ncms = new List<Ncm>();
        while (!reader.EndOfStream)
        {
            cancellation.ThrowIfCancellationRequested();
            // The field widths, read in declaration order, add up to 2134 characters. This order
            // must match the file layout, because each read continues where the previous one
            // stopped.
            Ncm ncm = new()
            {
                m001 = await reader.ReadStringAsync(10),
                m002 = await reader.ReadStringAsync(3),
                m003 = await reader.ReadStringAsync(1),
                m004 = await reader.ReadStringAsync(254),
                m005 = await reader.ReadStringAsync(254),
                m006 = await reader.ReadStringAsync(254),
                m007 = await reader.ReadStringAsync(254),
                m008 = await reader.ReadStringAsync(254),
                m009 = await reader.ReadStringAsync(254),
                m010 = await reader.ReadStringAsync(254),
                m011 = await reader.ReadStringAsync(1),
                m012 = await reader.ReadStringAsync(2),
                m013 = await reader.ReadStringAsync(1),
                m014 = await reader.ReadStringAsync(1),
                m015 = await reader.ReadStringAsync(5),
                m016 = await reader.ReadStringAsync(5),
                m017 = await reader.ReadStringAsync(5),
                m018 = await reader.ReadStringAsync(5),
                m019 = await reader.ReadStringAsync(5),
                m020 = await reader.ReadStringAsync(10),
                m021 = await reader.ReadStringAsync(5),
                m022 = await reader.ReadStringAsync(5),
                m023 = await reader.ReadStringAsync(5),
                m024 = await reader.ReadStringAsync(5),
                m025 = await reader.ReadStringAsync(5),
                m026 = await reader.ReadStringAsync(5),
                m027 = await reader.ReadStringAsync(1),
                m028 = await reader.ReadStringAsync(1),
                m029 = await reader.ReadStringAsync(3),
                m030 = await reader.ReadStringAsync(18),
                m031 = await reader.ReadStringAsync(18),
                m032 = await reader.ReadStringAsync(18),
                m033 = await reader.ReadStringAsync(18),
                m034 = await reader.ReadStringAsync(18),
                m035 = await reader.ReadStringAsync(18),
                m036 = await reader.ReadStringAsync(18),
                m037 = await reader.ReadStringAsync(18),
                m038 = await reader.ReadStringAsync(18),
                m039 = await reader.ReadStringAsync(35),
                m040 = await reader.ReadStringAsync(1),
                m041 = await reader.ReadStringAsync(1),
                m042 = await reader.ReadStringAsync(1),
                m043 = await reader.ReadStringAsync(1),
                m044 = await reader.ReadStringAsync(1),
                m045 = await reader.ReadStringAsync(1),
                m046 = await reader.ReadStringAsync(1),
                m047 = await reader.ReadStringAsync(1),
                m048 = await reader.ReadStringAsync(1),
                m049 = await reader.ReadStringAsync(1),
                m050 = await reader.ReadStringAsync(1),
                m051 = await reader.ReadStringAsync(1),
                m052 = await reader.ReadStringAsync(1),
                m053 = await reader.ReadStringAsync(1),
                m054 = await reader.ReadStringAsync(1),
                m055 = await reader.ReadStringAsync(1),
                m056 = await reader.ReadStringAsync(1),
                m057 = await reader.ReadStringAsync(1),
                m058 = await reader.ReadStringAsync(1),
                m059 = await reader.ReadStringAsync(1),
                m060 = await reader.ReadStringAsync(1),
                m061 = await reader.ReadStringAsync(1),
                m062 = await reader.ReadStringAsync(1),
                m063 = await reader.ReadStringAsync(1),
                m064 = await reader.ReadStringAsync(6),
                m065 = await reader.ReadStringAsync(1),
                m066 = await reader.ReadStringAsync(11),
                m067 = await reader.ReadStringAsync(5),
                m068 = await reader.ReadStringAsync(5),
                m069 = await reader.ReadStringAsync(1),
                m070 = await reader.ReadStringAsync(1),
                m071 = await reader.ReadStringAsync(1),
                m072 = await reader.ReadStringAsync(1),
                m073 = await reader.ReadStringAsync(1),
                m074 = await reader.ReadStringAsync(1),
                m075 = await reader.ReadStringAsync(1),
                m076 = await reader.ReadStringAsync(1),
                m077 = await reader.ReadStringAsync(1),
                m078 = await reader.ReadStringAsync(1),
                m079 = await reader.ReadStringAsync(1),
                m080 = await reader.ReadStringAsync(1),
                m081 = await reader.ReadStringAsync(1),
                m082 = await reader.ReadStringAsync(5),
                //Seguramente no sea la mejor idea, pero le diremos que esto pertenece a la posicion arancelaria completa
                Tipo = TipoNcm.Afip
            };
            // Discards whatever remains of the line, including the line break, so the next record
            // starts on a fresh line even if the line holds more than the fields read.
            await reader.ReadLineAsync();
            ncms.Add(ncm);
        }

        // Runs corrections on the full list; a missing or malformed rules file throws here, after
        // the text file has been fully read.
        CorregirNcms(ncms);

        return ncms;
    }

    /// <summary>
    /// Uses the same one-record-per-line scheme as CargarNcmDeArchivo, with four fields totalling
    /// 166 characters.
    /// </summary>
    public static async Task<IEnumerable<Sufijo>> CargarSufijosDeArchivo(string pathTxt, CancellationToken cancellation)
    {
        using var stream = File.OpenRead(pathTxt);
        using var reader = new StreamReader(stream);
        List<Sufijo> sufijos = new List<Sufijo>();
        while (!reader.EndOfStream)
        {
            cancellation.ThrowIfCancellationRequested();
            Sufijo sufijo = new()
            {
                SIM = await reader.ReadStringAsync(14),
                Codigo = await reader.ReadStringAsync(4),
                Norma = await reader.ReadStringAsync(13),
                Detalle = await reader.ReadStringAsync(135)
            };
            // Skips the rest of the line so the next suffix starts at the next line.
            await reader.ReadLineAsync();
            sufijos.Add(sufijo);
        }

        // Appends suffixes from the rules file that the text file lacks.
        CorregirSufijos(sufijos);

        return sufijos;
    }

    /// <summary>
    /// Only adds entries; existing suffixes keep the values read from the file.
    /// </summary>
    static void CorregirSufijos(List<Sufijo> sufijos)
    {
        XDocument reglas = XDocument.Load("reglasCorrecionNcm.xml");
        // Built once from the file's entries and not updated in the loop, so two XML entries with
        // the same pair are both added when the file lacks that pair.
        HashSet<(string codigo, string sim)> existentes = sufijos.Select(s => (s.Codigo, s.SIM)).ToHashSet();

        //Hay algunos sufijos que faltan
        foreach (var item in reglas.Root!.Elements("sufijos").SelectMany(s => s.Elements("sufijo")))
        {
            // The codigo, sim and detalle elements are required, and Norma stays unset for added
            // suffixes.
            Sufijo sufijo = new()
            {
                Codigo = item.Element("codigo")!.Value.Trim(),
                SIM = item.Element("sim")!.Value.Trim(),
                Detalle = item.Element("detalle")!.Value.Trim()
            };
            // The match is exact, so a file value with surrounding spaces does not equal the
            // trimmed XML value, and the XML entry is added alongside it.
            if (!existentes.Contains((sufijo.Codigo, sufijo.SIM)))
                sufijos.Add(sufijo);
        }
    }

    /// <summary>
    /// One m048 rule; a null or blank m002 makes it apply to every m002 under that m001.
    /// </summary>
    private class ReglaCorregirIva
    {
        public string m001 { get; set; }
        public string m002 { get; set; }
        public string m048 { get; set; }
    }

    /// <summary>
    /// One m012 rule, with the same optional m002 filter.
    /// </summary>
    private class ReglaCorregirUnidadEstadistica
    {
        public string m001 { get; set; }
        public string m002 { get; set; }
        public string m012 { get; set; }
    }

    /// <summary>
    /// One m020 rule, keyed only on m001.
    /// </summary>
    private class ReglaCorregirDerechoEspecifico
    {
        public string m001 { get; set; }
        public string m020 { get; set; }
    }

    /// <summary>
    /// One rule writing m015, m016, m021 and m048, keyed on m001, m002 and m003 together.
    /// </summary>
    private class ReglaCorregirDerImp
    {
        public string m001 { get; set; }
        public string m002 { get; set; }
        public string m003 { get; set; }
        public string m015 { get; set; }
        public string m016 { get; set; }
        public string m021 { get; set; }
        public string m048 { get; set; }
    }
}
