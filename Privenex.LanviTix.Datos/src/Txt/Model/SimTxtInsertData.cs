using Privenex.LanviTix.Modelo.Atributos;
using Privenex.LanviTix.Modelo.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Privenex.LanviTix.Txt.Model
{
    /// <summary>
    /// One unit of a SIM TXT: a "[XXX]" header and its "key=value" lines. ParseTable turns the lines
    /// into the typed columns of the LanviTix_XXX row (Values: line number, column, value; generated
    /// columns carry line 0).
    /// </summary>
    public class SimTxtInsertData
    {
        /// <summary>
        /// Maps the raw header ("[ART]") to the table the unit is inserted into ("LanviTix_ART").
        /// </summary>
        public static Func<string, string> DatabaseReadyTableNameFunc { get; set; } = raw => "LanviTix_" + raw.Trim().TrimStart('[').TrimEnd(']').Trim().ToUpperInvariant();

        private readonly List<(int, string, string)> lines = new List<(int, string, string)>();
        private readonly List<(int, string, object)> values = new List<(int, string, object)>();

        public SimTxtInsertData(string RawTableName)
        {
            this.RawTableName = RawTableName;
        }

        public string RawTableName { get; }
        public string DatabaseReadyTableName => DatabaseReadyTableNameFunc(RawTableName);
        /// <summary>
        /// Item number the unit belongs to (NART, or NARTEXT for the items); null for declaration-level units.
        /// </summary>
        public string Nart => lines.Where(x => x.Item2.Equals("NART", StringComparison.OrdinalIgnoreCase) || x.Item2.Equals("NARTEXT", StringComparison.OrdinalIgnoreCase)).Select(x => x.Item3).FirstOrDefault();
        public List<string> TableErrors { get; } = new List<string>();
        public List<string> FatalErrors { get; } = new List<string>();
        public IEnumerable<(int, string, object)> Values => values;

        /// <summary>
        /// Splits a SIM TXT into its units, in file order.
        /// </summary>
        public static List<SimTxtInsertData> FromFile(string Path)
        {
            var units = new List<SimTxtInsertData>();
            SimTxtInsertData unit = null;
            var fileLines = File.ReadAllLines(Path);
            for (int i = 0; i < fileLines.Length; i++)
            {
                var line = fileLines[i].Trim();
                if (line == "") { continue; }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    unit = new SimTxtInsertData(line);
                    units.Add(unit);
                    continue;
                }
                if (unit == null) { continue; }
                int k = line.IndexOf('=');
                if (k <= 0)
                {
                    unit.TableErrors.Add($"Línea {i + 1}: se esperaba campo=valor ({line}).");
                    continue;
                }
                unit.lines.Add((i + 1, line.Substring(0, k).Trim(), line.Substring(k + 1).Trim()));
            }
            return units;
        }

        /// <summary>
        /// Parses the declaration unit itself; ID is the id the row is expected to get.
        /// </summary>
        public object ParseTable(int ID)
        {
            var row = Parse();
            SetGenerated(row, "ID", ID);
            return row;
        }

        /// <summary>
        /// Parses a unit of the declaration: ParentIdFields take the DDT id and IDDT takes the
        /// declaration's IDDTEXT when the file does not give it.
        /// </summary>
        public object ParseTable(int ParentId, string IDDTEXT, string[] ParentIdFields)
        {
            var row = Parse();
            foreach (var field in ParentIdFields ?? new string[0])
            {
                SetGenerated(row, field, ParentId);
            }
            if (!values.Any(x => x.Item2.Equals("IDDT", StringComparison.OrdinalIgnoreCase)))
            {
                SetGenerated(row, "IDDT", IDDTEXT);
            }
            return row;
        }

        private static readonly Assembly modelo = typeof(LanviTix_DDT).Assembly;

        private object Parse()
        {
            values.Clear();
            var type = modelo.GetType(typeof(LanviTix_DDT).Namespace + "." + DatabaseReadyTableName, false, true);
            if (type == null)
            {
                FatalErrors.Add($"La tabla {RawTableName} no es una tabla del SIM conocida.");
                return null;
            }
            var row = Activator.CreateInstance(type);
            foreach (var (lineNumber, field, text) in lines)
            {
                var property = Column(type, field);
                if (property == null)
                {
                    TableErrors.Add($"Línea {lineNumber}: el campo {field} no pertenece a la tabla {RawTableName} y se ignora.");
                    continue;
                }
                if (!TryConvert(text, property.PropertyType, out object value))
                {
                    FatalErrors.Add($"Línea {lineNumber}: el valor '{text}' del campo {field} no es válido ({NombreTipo(property.PropertyType)}).");
                    continue;
                }
                var maxLength = property.GetCustomAttribute<MaxLengthAttribute>();
                if (value is string s && maxLength != null && s.Length > maxLength.Length)
                {
                    FatalErrors.Add($"Línea {lineNumber}: el campo {field} admite hasta {maxLength.Length} caracteres ('{s}').");
                    continue;
                }
                if (property.GetCustomAttributes<SimTxtCustomValidationAttribute>().Any(a => !a.IsValid(value)))
                {
                    FatalErrors.Add($"Línea {lineNumber}: el valor '{text}' del campo {field} no es válido.");
                    continue;
                }
                property.SetValue(row, value);
                values.Add((lineNumber, property.Name, value));
            }
            return row;
        }

        private void SetGenerated(object row, string field, object value)
        {
            var property = row == null ? null : Column(row.GetType(), field);
            if (property == null) { return; }
            values.RemoveAll(x => x.Item2.Equals(property.Name, StringComparison.OrdinalIgnoreCase));
            property.SetValue(row, value);
            values.Add((0, property.Name, value));
        }

        /// <summary>
        /// A table column: a public scalar property that is not [NotMapped].
        /// </summary>
        private static PropertyInfo Column(Type type, string field)
        {
            var property = type.GetProperty(field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite || property.GetCustomAttribute<NotMappedAttribute>() != null) { return null; }
            var t = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) ? property : null;
        }

        private static bool TryConvert(string text, Type type, out object value)
        {
            value = null;
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string)) { value = text; return true; }
            if (text == "") { return t != type; }
            var inv = CultureInfo.InvariantCulture;
            if (t == typeof(bool))
            {
                if (text == "S" || text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase)) { value = true; return true; }
                if (text == "N" || text == "0" || text.Equals("false", StringComparison.OrdinalIgnoreCase)) { value = false; return true; }
                return false;
            }
            if (t == typeof(DateTime))
            {
                if (DateTime.TryParseExact(text, new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyyMMdd", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss" }, inv, DateTimeStyles.None, out DateTime fecha))
                {
                    value = fecha;
                    return true;
                }
                return false;
            }
            if (t == typeof(int) && int.TryParse(text, NumberStyles.Integer, inv, out int entero)) { value = entero; return true; }
            if (t == typeof(long) && long.TryParse(text, NumberStyles.Integer, inv, out long largo)) { value = largo; return true; }
            if (t == typeof(double) && double.TryParse(text, NumberStyles.Float, inv, out double real)) { value = real; return true; }
            if (t == typeof(decimal) && decimal.TryParse(text, NumberStyles.Float, inv, out decimal dec)) { value = dec; return true; }
            return false;
        }

        private static string NombreTipo(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(DateTime)) { return "fecha dd/mm/aaaa"; }
            if (t == typeof(bool)) { return "S/N"; }
            return t == typeof(int) || t == typeof(long) ? "número entero" : "número";
        }
    }
}
