// Stand-in for SQL Server (stubs/SqlServer): the T-SQL built-in functions SQLite lacks, registered on every SQLite
// connection as tsql_<name> (the Traductor renders calls to them), plus CAST/CONVERT with SQL Server's rules and styles.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    static class FuncionesTsql
    {
        static readonly CultureInfo ci = CultureInfo.InvariantCulture;
        static readonly CultureInfo ingles = CultureInfo.GetCultureInfo("en-US");
        static readonly ConcurrentDictionary<string, TipoSql> tipos = new ConcurrentDictionary<string, TipoSql>();
        static readonly Random azar = new Random();

        static void F(SqliteConnection c, string nombre, Func<object[], object> f)
        {
            c.CreateFunction<object>("tsql_" + nombre, args =>
            {
                try
                {
                    var a = args.Select(x => x is DBNull ? null : x).ToArray();
                    var v = f(a);
                    return v ?? DBNull.Value;
                }
                catch (ErrorSql e) { Errores.ErrorEnFuncion = e; throw; }
                catch (Exception e) when (!(e is ErrorSql))
                {
                    Errores.ErrorEnFuncion = new ErrorSql(8114, "Error in function " + nombre.ToUpperInvariant() + ": " + e.Message);
                    throw;
                }
            });
        }

        static string S(object v) { return v == null ? null : TipoSql.ATexto(v); }
        static long L(object v) { return Convert.ToInt64(TipoSql.BigInt.AValorNet(v)); }
        static double D(object v) { return Convert.ToDouble(TipoSql.Float.AValorNet(v)); }
        static DateTime Fecha(object v) { return (DateTime)TipoSql.DateTime.AValorNet(v); }
        static string TextoFecha(DateTime d) { return d.ToString(TipoSql.FormatoFecha, ci); }

        public static void Registrar(SqliteConnection c)
        {
            F(c, "rangodatetime", a => a[0] is string s0 && TipoSql.TryParseFecha(s0, out var d0) && d0 < new DateTime(1753, 1, 1)
                ? throw new ErrorSql(242, "The conversion of a varchar data type to a datetime data type resulted in an out-of-range value.") : (object)1L);
            F(c, "getdate", a => TextoFecha(DateTime.Now));
            F(c, "sysdatetime", a => TextoFecha(DateTime.Now));
            F(c, "getutcdate", a => TextoFecha(DateTime.UtcNow));
            F(c, "sysutcdatetime", a => TextoFecha(DateTime.UtcNow));
            F(c, "newid", a => Guid.NewGuid().ToString("D").ToUpperInvariant());
            F(c, "newsequentialid", a => Guid.NewGuid().ToString("D").ToUpperInvariant());
            F(c, "len", a => a[0] == null ? null : (object)(long)S(a[0]).TrimEnd(' ').Length);
            F(c, "datalength", a => a[0] == null ? null : a[0] is byte[] b ? b.Length : a[0] is string s ? s.Length * 2L : (object)8L);
            F(c, "charindex", a =>
            {
                if (a[0] == null || a[1] == null) { return null; }
                int desde = a.Length > 2 && a[2] != null ? Math.Max(1, (int)L(a[2])) : 1;
                string t = S(a[1]);
                if (desde > t.Length) { return 0L; }
                return (long)(t.IndexOf(S(a[0]), desde - 1, StringComparison.OrdinalIgnoreCase) + 1);
            });
            F(c, "patindex", a =>
            {
                if (a[0] == null || a[1] == null) { return null; }
                var m = Regex.Match(S(a[1]), PatronLike(S(a[0])), RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return m.Success ? (long)(m.Index + 1) : 0L;
            });
            F(c, "dateadd", a =>
            {
                if (a[1] == null || a[2] == null) { return null; }
                var d = Fecha(a[2]);
                long n = (long)Math.Truncate(D(a[1]));
                switch (Parte(S(a[0])))
                {
                    case "year": d = d.AddYears((int)n); break;
                    case "quarter": d = d.AddMonths((int)n * 3); break;
                    case "month": d = d.AddMonths((int)n); break;
                    case "dayofyear": case "day": case "weekday": d = d.AddDays(n); break;
                    case "week": d = d.AddDays(7 * n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    case "second": d = d.AddSeconds(n); break;
                    case "millisecond": d = d.AddMilliseconds(n); break;
                }
                return TextoFecha(d);
            });
            Func<object[], object> datediff = a =>
            {
                if (a[1] == null || a[2] == null) { return null; }
                DateTime x = Fecha(a[1]), y = Fecha(a[2]);
                switch (Parte(S(a[0])))
                {
                    case "year": return (long)(y.Year - x.Year);
                    case "quarter": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                    case "month": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    case "week": return (long)Math.Floor((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                    case "hour": return (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour));
                    case "minute": return (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute));
                    case "second": return (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond));
                    case "millisecond": return (long)(Trunc(y, TimeSpan.TicksPerMillisecond) - Trunc(x, TimeSpan.TicksPerMillisecond));
                    default: return (long)(y.Date - x.Date).TotalDays;
                }
            };
            F(c, "datediff", datediff);
            F(c, "datediff_big", datediff);
            F(c, "datepart", a => a[1] == null ? null : (object)ParteFecha(S(a[0]), Fecha(a[1])));
            F(c, "datename", a =>
            {
                if (a[1] == null) { return null; }
                var d = Fecha(a[1]);
                switch (Parte(S(a[0])))
                {
                    case "month": return d.ToString("MMMM", ingles);
                    case "weekday": return d.ToString("dddd", ingles);
                    default: return ParteFecha(S(a[0]), d).ToString(ci);
                }
            });
            F(c, "year", a => a[0] == null ? null : (object)(long)Fecha(a[0]).Year);
            F(c, "month", a => a[0] == null ? null : (object)(long)Fecha(a[0]).Month);
            F(c, "day", a => a[0] == null ? null : (object)(long)Fecha(a[0]).Day);
            F(c, "eomonth", a =>
            {
                if (a[0] == null) { return null; }
                var d = Fecha(a[0]).AddMonths(a.Length > 1 && a[1] != null ? (int)L(a[1]) : 0);
                return TextoFecha(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)));
            });
            F(c, "datefromparts", a => a.Any(x => x == null) ? null : TextoFecha(new DateTime((int)L(a[0]), (int)L(a[1]), (int)L(a[2]))));
            F(c, "isdate", a => { DateTime d; return a[0] is string s && TipoSql.TryParseFecha(s, out d) ? 1L : 0L; });
            F(c, "replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(S(a[0]), (int)Math.Max(0, L(a[1])))));
            F(c, "space", a => a[0] == null ? null : new string(' ', (int)Math.Max(0, L(a[0]))));
            F(c, "str", a =>
            {
                if (a[0] == null) { return null; }
                int largo = a.Length > 1 ? (int)L(a[1]) : 10, dec = a.Length > 2 ? (int)L(a[2]) : 0;
                string t = Math.Round(D(a[0]), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, ci);
                return t.Length > largo ? new string('*', largo) : t.PadLeft(largo);
            });
            F(c, "format", a =>
            {
                if (a[0] == null || a[1] == null) { return null; }
                var cultura = a.Length > 2 && a[2] != null ? CultureInfo.GetCultureInfo(S(a[2])) : ingles;
                DateTime d;
                if (a[0] is string s && s.Length >= 10 && TipoSql.TryParseFecha(s, out d)) { return d.ToString(S(a[1]), cultura); }
                if (a[0] is long l) { return l.ToString(S(a[1]), cultura); }
                if (a[0] is double x) { return ((decimal)x).ToString(S(a[1]), cultura); }
                return S(a[0]);
            });
            F(c, "concat", a => string.Concat(a.Select(x => x == null ? "" : S(x))));
            F(c, "concat_ws", a => string.Join(S(a[0]) ?? "", a.Skip(1).Where(x => x != null).Select(S)));
            F(c, "isnumeric", a => { decimal m; return a[0] is long || a[0] is double || (a[0] is string s && decimal.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowCurrencySymbol, ci, out m)) ? 1L : 0L; });
            F(c, "ceiling", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Ceiling(D(a[0])));
            F(c, "floor", a => a[0] == null ? null : a[0] is long ? a[0] : Math.Floor(D(a[0])));
            F(c, "round", a =>
            {
                if (a[0] == null || a[1] == null) { return null; }
                int n = (int)L(a[1]);
                bool truncar = a.Length > 2 && a[2] != null && L(a[2]) != 0;
                decimal v = (decimal)D(a[0]);
                decimal f = (decimal)Math.Pow(10, Math.Abs(n));
                decimal r = n >= 0 ? (truncar ? decimal.Truncate(v * f) / f : Math.Round(v, Math.Min(n, 28), MidpointRounding.AwayFromZero))
                    : (truncar ? decimal.Truncate(v / f) * f : Math.Round(v / f, MidpointRounding.AwayFromZero) * f);
                return a[0] is long ? (object)(long)r : (double)r;
            });
            F(c, "power", a => a[0] == null || a[1] == null ? null : (object)Math.Pow(D(a[0]), D(a[1])));
            F(c, "sqrt", a => a[0] == null ? null : (object)Math.Sqrt(D(a[0])));
            F(c, "square", a => a[0] == null ? null : (object)(D(a[0]) * D(a[0])));
            F(c, "sign", a => a[0] == null ? null : (object)(long)Math.Sign(D(a[0])));
            F(c, "log", a => a[0] == null ? null : (object)(a.Length > 1 && a[1] != null ? Math.Log(D(a[0]), D(a[1])) : Math.Log(D(a[0]))));
            F(c, "log10", a => a[0] == null ? null : (object)Math.Log10(D(a[0])));
            F(c, "exp", a => a[0] == null ? null : (object)Math.Exp(D(a[0])));
            F(c, "pi", a => Math.PI);
            F(c, "rand", a => { lock (azar) { return azar.NextDouble(); } });
            F(c, "char", a => a[0] == null ? null : ((char)L(a[0])).ToString());
            F(c, "nchar", a => a[0] == null ? null : ((char)L(a[0])).ToString());
            F(c, "ascii", a => string.IsNullOrEmpty(S(a[0])) ? null : (object)(long)S(a[0])[0]);
            F(c, "unicode", a => string.IsNullOrEmpty(S(a[0])) ? null : (object)(long)S(a[0])[0]);
            F(c, "reverse", a => a[0] == null ? null : new string(S(a[0]).Reverse().ToArray()));
            F(c, "stuff", a =>
            {
                if (a[0] == null || a[1] == null || a[2] == null) { return null; }
                string t = S(a[0]);
                int desde = (int)L(a[1]), largo = (int)L(a[2]);
                if (desde < 1 || desde > t.Length || largo < 0) { return null; }
                return t.Substring(0, desde - 1) + (S(a[3]) ?? "") + t.Substring(Math.Min(t.Length, desde - 1 + largo));
            });
            F(c, "right", a => a[0] == null || a[1] == null ? null : RightText(S(a[0]), (int)L(a[1])));
            F(c, "trim", a => a[0] == null ? null : S(a[0]).Trim(' '));
            F(c, "quotename", a => a[0] == null ? null : (a.Length > 1 && S(a[1]) == "'" ? "'" + S(a[0]).Replace("'", "''") + "'" : "[" + S(a[0]).Replace("]", "]]") + "]"));
            F(c, "serverproperty", a => Servidor.Propiedad(S(a[0])));
            F(c, "user_name", a => "dbo");
            F(c, "suser_sname", a => "sa");
            F(c, "suser_name", a => "sa");
            F(c, "host_name", a => Environment.MachineName);
            F(c, "app_name", a => "");
            F(c, "convert", a => Convertir(S(a[0]), a[1], a[2], a.Length > 3 && a[3] != null && L(a[3]) != 0));
        }

        static string RightText(string s, int n) { return n <= 0 ? "" : n >= s.Length ? s : s.Substring(s.Length - n); }

        static long Trunc(DateTime d, long unidad) { return d.Ticks / unidad; }

        static string Parte(string p)
        {
            switch ((p ?? "").Trim('\'').ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new ErrorSql(155, "'" + p + "' is not a recognized datepart option.");
            }
        }

        static long ParteFecha(string parte, DateTime d)
        {
            switch (Parte(parte))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return ingles.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        static string PatronLike(string patron)
        {
            var sb = new StringBuilder();
            foreach (char ch in patron)
            {
                if (ch == '%') { sb.Append(".*"); }
                else if (ch == '_') { sb.Append('.'); }
                else if (ch == '[' || ch == ']' || ch == '^') { sb.Append(ch); }
                else { sb.Append(Regex.Escape(ch.ToString())); }
            }
            string r = sb.ToString();
            if (r.StartsWith(".*")) { r = r.Substring(2); } else { r = "^" + r; }
            if (r.EndsWith(".*")) { r = r.Substring(0, r.Length - 2); } else { r += "$"; }
            return r;
        }

        static readonly System.Collections.Generic.Dictionary<int, string> estilosFecha = new System.Collections.Generic.Dictionary<int, string>
        {
            { 1, "MM/dd/yy" }, { 101, "MM/dd/yyyy" }, { 2, "yy.MM.dd" }, { 102, "yyyy.MM.dd" }, { 3, "dd/MM/yy" }, { 103, "dd/MM/yyyy" },
            { 4, "dd.MM.yy" }, { 104, "dd.MM.yyyy" }, { 5, "dd-MM-yy" }, { 105, "dd-MM-yyyy" }, { 8, "HH:mm:ss" }, { 108, "HH:mm:ss" },
            { 10, "MM-dd-yy" }, { 110, "MM-dd-yyyy" }, { 11, "yy/MM/dd" }, { 111, "yyyy/MM/dd" }, { 12, "yyMMdd" }, { 112, "yyyyMMdd" },
            { 20, "yyyy-MM-dd HH:mm:ss" }, { 120, "yyyy-MM-dd HH:mm:ss" }, { 21, "yyyy-MM-dd HH:mm:ss.fff" }, { 121, "yyyy-MM-dd HH:mm:ss.fff" },
            { 23, "yyyy-MM-dd" }, { 126, "yyyy-MM-ddTHH:mm:ss.fff" }, { 127, "yyyy-MM-ddTHH:mm:ss.fff" }, { 0, "MMM d yyyy h:mmtt" }, { 100, "MMM d yyyy h:mmtt" }
        };

        /// <summary>CAST/CONVERT/TRY_CAST/TRY_CONVERT: the value kept by SQLite for the target type.</summary>
        static object Convertir(string tipoTexto, object v, object estilo, bool intentar)
        {
            if (v == null) { return null; }
            var t = tipos.GetOrAdd(tipoTexto, TipoSql.Parse);
            try
            {
                string formato = null;
                if (estilo != null) { estilosFecha.TryGetValue((int)L(estilo), out formato); }
                DateTime d;
                if (t.EsTexto)
                {
                    string texto;
                    if (formato != null && v is string sv && sv.Length >= 8 && TipoSql.TryParseFecha(sv, out d)) { texto = d.ToString(formato, ingles); }
                    else { texto = TipoSql.ATexto(v); }
                    int largo = t.Longitud > 0 ? t.Longitud : t.Longitud < 0 ? int.MaxValue : 30;
                    return texto.Length > largo ? texto.Substring(0, largo) : texto;
                }
                if (formato != null && v is string sf && (t.Familia == Familia.FechaHora || t.Familia == Familia.Fecha || t.Familia == Familia.FechaHora2)
                    && DateTime.TryParseExact(sf.Trim(), formato, ingles, DateTimeStyles.AllowWhiteSpaces, out d))
                {
                    v = d;
                }
                return TipoSql.ASqlite(t.AValorNet(v));
            }
            catch (Exception) when (intentar) { return null; }
            catch (ErrorSql) { throw; }
            catch (Exception)
            {
                throw new ErrorSql(245, "Conversion failed when converting the value '" + TipoSql.ATexto(v) + "' to data type " + t.Nombre + ".");
            }
        }
    }
}
