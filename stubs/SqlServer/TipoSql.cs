// Stand-in for SQL Server (stubs/SqlServer): the SQL Server data types, how they travel in TDS and how they are
// kept in SQLite (integers as INTEGER, decimals and floats as REAL, dates as 'yyyy-MM-dd HH:mm:ss.fff' text,
// uniqueidentifier as upper-case text, strings as TEXT, binaries as BLOB).
using System;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub
{
    enum Familia { Entero, Bit, Decimal, Flotante, FechaHora, Fecha, FechaHora2, Hora, Texto, Binario, Guid }

    sealed class TipoSql
    {
        public string Nombre;      // lower-case T-SQL name
        public int Longitud;       // characters or bytes; -1 = max
        public byte Precision;
        public byte Escala;

        public static readonly TipoSql Int = new TipoSql("int");
        public static readonly TipoSql BigInt = new TipoSql("bigint");
        public static readonly TipoSql Bit = new TipoSql("bit");
        public static readonly TipoSql Float = new TipoSql("float");
        public static readonly TipoSql DateTime = new TipoSql("datetime");
        public static readonly TipoSql Guid = new TipoSql("uniqueidentifier");
        public static readonly TipoSql NVarCharMax = new TipoSql("nvarchar", -1);
        public static readonly TipoSql VarBinaryMax = new TipoSql("varbinary", -1);
        public static readonly TipoSql Nombre128 = new TipoSql("nvarchar", 128);
        public static readonly TipoSql Decimal38 = new TipoSql("numeric", 0, 38, 0);

        public TipoSql(string nombre, int longitud = 0, int precision = 0, int escala = 0)
        {
            Nombre = nombre.ToLowerInvariant();
            Longitud = longitud;
            Precision = (byte)precision;
            Escala = (byte)escala;
            switch (Nombre)
            {
                case "sysname": Nombre = "nvarchar"; Longitud = 128; break;
                case "integer": Nombre = "int"; break;
                case "double": Nombre = "float"; break;
                case "money": Nombre = "decimal"; Precision = 19; Escala = 4; break;
                case "smallmoney": Nombre = "decimal"; Precision = 10; Escala = 4; break;
                case "numeric": case "decimal":
                    if (Precision == 0) { Precision = 18; }
                    break;
                case "nvarchar": case "varchar": case "nchar": case "char": case "varbinary": case "binary":
                    if (Longitud == 0) { Longitud = (Nombre == "nvarchar" || Nombre == "varchar" || Nombre == "varbinary") ? 30 : 1; }
                    break;
                case "ntext": case "text": case "xml": case "sql_variant": Longitud = -1; break;
                case "image": Longitud = -1; break;
                case "timestamp": case "rowversion": Nombre = "binary"; Longitud = 8; break;
            }
        }

        public Familia Familia
        {
            get
            {
                switch (Nombre)
                {
                    case "int": case "bigint": case "smallint": case "tinyint": return Familia.Entero;
                    case "bit": return Familia.Bit;
                    case "decimal": case "numeric": return Familia.Decimal;
                    case "float": case "real": return Familia.Flotante;
                    case "datetime": case "smalldatetime": return Familia.FechaHora;
                    case "date": return Familia.Fecha;
                    case "datetime2": case "datetimeoffset": return Familia.FechaHora2;
                    case "time": return Familia.Hora;
                    case "varbinary": case "binary": case "image": return Familia.Binario;
                    case "uniqueidentifier": return Familia.Guid;
                    default: return Familia.Texto;
                }
            }
        }

        public bool EsTexto { get { return Familia == Familia.Texto; } }
        public bool EsNumerico { get { var f = Familia; return f == Familia.Entero || f == Familia.Bit || f == Familia.Decimal || f == Familia.Flotante; } }

        /// <summary>Declared type of a SQLite column: the T-SQL name (SQLite takes its affinity from it), max written as -1.</summary>
        public string Declaracion { get { return ToString().Replace("(max)", "(-1)"); } }

        public override string ToString()
        {
            switch (Nombre)
            {
                case "decimal": case "numeric": return Nombre + "(" + Precision + "," + Escala + ")";
                case "nvarchar": case "varchar": case "nchar": case "char": case "varbinary": case "binary":
                    return Nombre + "(" + (Longitud < 0 ? "max" : Longitud.ToString()) + ")";
                default: return Nombre;
            }
        }

        /// <summary>Parses a type written as T-SQL text: "nvarchar(50)", "decimal(18, 2)", "varbinary(max)".</summary>
        public static TipoSql Parse(string texto)
        {
            texto = texto.Trim().Replace("[", "").Replace("]", "");
            int p = texto.IndexOf('(');
            if (p < 0) { return new TipoSql(texto); }
            string nombre = texto.Substring(0, p).Trim();
            string[] args = texto.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            int a0 = args[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(args[0].Trim(), CultureInfo.InvariantCulture);
            int a1 = args.Length > 1 ? int.Parse(args[1].Trim(), CultureInfo.InvariantCulture) : 0;
            switch (nombre.ToLowerInvariant())
            {
                case "decimal": case "numeric": return new TipoSql(nombre, 0, a0, a1);
                case "datetime2": case "time": case "datetimeoffset": case "float": return new TipoSql(nombre);
                default: return new TipoSql(nombre, a0);
            }
        }

        public static TipoSql Desde(DataTypeReference dt)
        {
            var sdt = dt as SqlDataTypeReference;
            string nombre = dt.Name.BaseIdentifier.Value;
            if (sdt == null || sdt.Parameters.Count == 0) { return new TipoSql(nombre); }
            Func<int, int> arg = i => sdt.Parameters[i] is MaxLiteral ? -1 : int.Parse(sdt.Parameters[i].Value, CultureInfo.InvariantCulture);
            switch (nombre.ToLowerInvariant())
            {
                case "decimal": case "numeric": return new TipoSql(nombre, 0, arg(0), sdt.Parameters.Count > 1 ? arg(1) : 0);
                case "datetime2": case "time": case "datetimeoffset": return new TipoSql(nombre);
                case "float": return new TipoSql(arg(0) <= 24 ? "real" : "float");
                default: return new TipoSql(nombre, arg(0));
            }
        }

        // ------------------------------------------------------------------ TDS metadata and values

        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        public static byte[] CollationServidor { get { return Collation; } }

        int BytesEntero
        {
            get { switch (Nombre) { case "bigint": return 8; case "smallint": return 2; case "tinyint": return 1; default: return 4; } }
        }

        bool EsMax { get { return Longitud < 0 || (EsTexto && Longitud > 4000) || (Familia == Familia.Binario && Longitud > 8000); } }

        /// <summary>Writes TYPE_INFO (the type byte and what follows it).</summary>
        public void EscribirTypeInfo(BinaryWriter w)
        {
            switch (Familia)
            {
                case Familia.Entero: w.Write((byte)0x26); w.Write((byte)BytesEntero); break;
                case Familia.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                case Familia.Decimal: w.Write((byte)0x6A); w.Write((byte)17); w.Write(Precision); w.Write(Escala); break;
                case Familia.Flotante: w.Write((byte)0x6D); w.Write((byte)(Nombre == "real" ? 4 : 8)); break;
                case Familia.FechaHora: w.Write((byte)0x6F); w.Write((byte)8); break;
                case Familia.Fecha: w.Write((byte)0x28); break;
                case Familia.FechaHora2: w.Write((byte)0x2A); w.Write((byte)7); break;
                case Familia.Hora: w.Write((byte)0x29); w.Write((byte)7); break;
                case Familia.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
                case Familia.Binario:
                    w.Write((byte)0xA5); w.Write((ushort)(EsMax ? 0xFFFF : Longitud)); break;
                default:
                    w.Write((byte)0xE7); w.Write((ushort)(EsMax ? 0xFFFF : Longitud * 2)); w.Write(Collation); break;
            }
        }

        /// <summary>Writes one value (already converted with AValorNet) in the TDS form of this type.</summary>
        public void EscribirValor(BinaryWriter w, object v)
        {
            bool nulo = v == null || v is DBNull;
            switch (Familia)
            {
                case Familia.Entero:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)BytesEntero);
                    long l = Convert.ToInt64(v);
                    switch (BytesEntero) { case 1: w.Write((byte)l); break; case 2: w.Write((short)l); break; case 4: w.Write((int)l); break; default: w.Write(l); break; }
                    break;
                case Familia.Bit:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                case Familia.Decimal:
                    if (nulo) { w.Write((byte)0); break; }
                    var sd = SqlDecimal.ConvertToPrecScale(new SqlDecimal((decimal)v), Precision, Escala);
                    w.Write((byte)17); w.Write((byte)(sd.IsPositive ? 1 : 0));
                    foreach (int parte in sd.Data) { w.Write(parte); }
                    break;
                case Familia.Flotante:
                    if (nulo) { w.Write((byte)0); break; }
                    if (Nombre == "real") { w.Write((byte)4); w.Write((float)(double)v); } else { w.Write((byte)8); w.Write((double)v); }
                    break;
                case Familia.FechaHora:
                    if (nulo) { w.Write((byte)0); break; }
                    var sdt = new SqlDateTime((System.DateTime)v);
                    w.Write((byte)8); w.Write(sdt.DayTicks); w.Write(sdt.TimeTicks); break;
                case Familia.Fecha:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)3); EscribirDias(w, (System.DateTime)v); break;
                case Familia.FechaHora2:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)8); EscribirHora(w, ((System.DateTime)v).TimeOfDay); EscribirDias(w, (System.DateTime)v); break;
                case Familia.Hora:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)5); EscribirHora(w, (TimeSpan)v); break;
                case Familia.Guid:
                    if (nulo) { w.Write((byte)0); break; }
                    w.Write((byte)16); w.Write(((System.Guid)v).ToByteArray()); break;
                case Familia.Binario:
                    EscribirBytes(w, nulo ? null : (byte[])v); break;
                default:
                    EscribirBytes(w, nulo ? null : Encoding.Unicode.GetBytes((string)v)); break;
            }
        }

        void EscribirBytes(BinaryWriter w, byte[] b)
        {
            if (!EsMax)
            {
                if (b == null) { w.Write((ushort)0xFFFF); return; }
                w.Write((ushort)b.Length); w.Write(b); return;
            }
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
            w.Write(0);
        }

        static void EscribirDias(BinaryWriter w, System.DateTime d)
        {
            int dias = (int)(d.Date - System.DateTime.MinValue).TotalDays;
            w.Write((byte)dias); w.Write((byte)(dias >> 8)); w.Write((byte)(dias >> 16));
        }

        static void EscribirHora(BinaryWriter w, TimeSpan t)
        {
            long ticks = t.Ticks;
            for (int i = 0; i < 5; i++) { w.Write((byte)(ticks >> (8 * i))); }
        }

        /// <summary>Largest byte length the values need; used to move an nvarchar(n) column to max when a value is longer.</summary>
        public TipoSql AjustarA(int largoMaximo)
        {
            if (!EsMax && (EsTexto || Familia == Familia.Binario) && largoMaximo > Longitud)
            {
                return new TipoSql(Nombre, largoMaximo <= (EsTexto ? 4000 : 8000) ? Math.Max(largoMaximo, 1) : -1);
            }
            return this;
        }

        static readonly string[] Precedencia = { "datetimeoffset", "datetime2", "datetime", "smalldatetime", "date", "time", "float", "real", "decimal", "numeric", "bigint", "int", "smallint", "tinyint", "bit", "ntext", "text", "image", "uniqueidentifier", "nvarchar", "nchar", "varchar", "char", "varbinary", "binary" };

        /// <summary>Type of a UNION column: the one of higher precedence, strings/binaries with the longest length, decimals widened.</summary>
        public static TipoSql Unir(TipoSql a, TipoSql b)
        {
            if (a == null || b == null) { return a ?? b; }
            if ((a.EsTexto && b.EsTexto) || (a.Familia == Familia.Binario && b.Familia == Familia.Binario))
            {
                string nombre = a.Nombre == b.Nombre ? a.Nombre : a.EsTexto ? (a.Nombre[0] == 'n' || b.Nombre[0] == 'n' ? "nvarchar" : "varchar") : "varbinary";
                return new TipoSql(nombre, a.Longitud < 0 || b.Longitud < 0 ? -1 : Math.Max(a.Longitud, b.Longitud));
            }
            if (a.Familia == Familia.Decimal && b.Familia == Familia.Decimal)
            {
                int escala = Math.Max(a.Escala, b.Escala);
                return new TipoSql("decimal", 0, Math.Min(38, Math.Max(a.Precision - a.Escala, b.Precision - b.Escala) + escala), escala);
            }
            return Array.IndexOf(Precedencia, b.Nombre) < Array.IndexOf(Precedencia, a.Nombre) ? b : a;
        }

        // ------------------------------------------------------------------ conversions

        public const string FormatoFecha = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] FormatosFecha =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd",
            "yyyyMMdd HH:mm:ss.FFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz", "HH:mm:ss.FFFFFFF",
            "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "yyyy/MM/dd", "dd-MM-yyyy", "dd.MM.yyyy"
        };

        public static bool TryParseFecha(string s, out System.DateTime d)
        {
            return System.DateTime.TryParseExact(s.Trim(), FormatosFecha, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        /// <summary>Turns a .NET value (from TDS or from a conversion) into what SQLite keeps.</summary>
        public static object ASqlite(object v)
        {
            if (v == null || v is DBNull) { return DBNull.Value; }
            switch (v)
            {
                case bool b: return b ? 1L : 0L;
                case byte _: case short _: case int _: case long _: case sbyte _: case ushort _: case uint _: return Convert.ToInt64(v);
                case decimal m: return (double)m;
                case float f: return (double)f;
                case double _: return v;
                case System.DateTime d: return d.ToString(FormatoFecha, CultureInfo.InvariantCulture);
                case DateTimeOffset o: return o.DateTime.ToString(FormatoFecha, CultureInfo.InvariantCulture);
                case TimeSpan t: return new System.DateTime(1900, 1, 1).Add(t).ToString(FormatoFecha, CultureInfo.InvariantCulture);
                case System.Guid g: return g.ToString("D").ToUpperInvariant();
                case string _: case byte[] _: return v;
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Converts a stored (SQLite) or .NET value to the .NET value of this type, as SQL Server's CONVERT would.</summary>
        public object AValorNet(object v)
        {
            if (v == null || v is DBNull) { return null; }
            var ci = CultureInfo.InvariantCulture;
            switch (Familia)
            {
                case Familia.Entero:
                    if (v is string se) { return (long)decimal.Truncate(decimal.Parse(se.Trim(), NumberStyles.Float, ci)); }
                    if (v is double dd) { return (long)Math.Truncate(dd); }
                    if (v is decimal md) { return (long)decimal.Truncate(md); }
                    if (v is bool bb) { return bb ? 1L : 0L; }
                    return Convert.ToInt64(v, ci);
                case Familia.Bit:
                    if (v is string sb)
                    {
                        if (sb.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)) { return true; }
                        if (sb.Trim().Equals("false", StringComparison.OrdinalIgnoreCase)) { return false; }
                        return decimal.Parse(sb.Trim(), NumberStyles.Float, ci) != 0;
                    }
                    return Convert.ToDouble(v, ci) != 0;
                case Familia.Decimal:
                    decimal m;
                    if (v is string sm) { m = decimal.Parse(sm.Trim(), NumberStyles.Float, ci); }
                    else if (v is double d) { m = (decimal)d; }
                    else { m = Convert.ToDecimal(v, ci); }
                    return Math.Round(m, Escala, MidpointRounding.AwayFromZero);
                case Familia.Flotante:
                    if (v is string sf) { return double.Parse(sf.Trim(), NumberStyles.Float, ci); }
                    return Convert.ToDouble(v, ci);
                case Familia.FechaHora: case Familia.Fecha: case Familia.FechaHora2:
                    System.DateTime f;
                    if (v is System.DateTime vd) { f = vd; }
                    else if (v is DateTimeOffset vo) { f = vo.DateTime; }
                    else if (v is string s && TryParseFecha(s, out f)) { }
                    else if (v is long || v is double) { f = new System.DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, ci)); }
                    else { throw new ErrorSql(241, "Conversion failed when converting date and/or time from character string."); }
                    if (Familia == Familia.Fecha) { return f.Date; }
                    if (Nombre == "smalldatetime") { return new System.DateTime(f.Year, f.Month, f.Day, f.Hour, f.Minute, 0); }
                    return f;
                case Familia.Hora:
                    if (v is TimeSpan ts) { return ts; }
                    if (v is System.DateTime hd) { return hd.TimeOfDay; }
                    if (v is string hs && TryParseFecha(hs, out var hf)) { return hf.TimeOfDay; }
                    return TimeSpan.Parse(Convert.ToString(v, ci), ci);
                case Familia.Guid:
                    if (v is System.Guid g) { return g; }
                    if (v is byte[] gb && gb.Length == 16) { return new System.Guid(gb); }
                    System.Guid gp;
                    if (System.Guid.TryParse(Convert.ToString(v, ci).Trim(), out gp)) { return gp; }
                    throw new ErrorSql(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
                case Familia.Binario:
                    if (v is byte[]) { return v; }
                    if (v is string sbin) { return Encoding.UTF8.GetBytes(sbin); }
                    if (v is long lb) { var r = BitConverter.GetBytes(lb); Array.Reverse(r); return r; }
                    return Encoding.UTF8.GetBytes(Convert.ToString(v, ci));
                default:
                    string texto = ATexto(v);
                    if (Longitud > 0 && texto.Length > Longitud && Nombre != "ntext" && Nombre != "text") { texto = texto.Substring(0, Longitud); }
                    return texto;
            }
        }

        public static string ATexto(object v)
        {
            var ci = CultureInfo.InvariantCulture;
            switch (v)
            {
                case string s: return s;
                case double d:
                    if (Math.Abs(d) < 1e15 && d == Math.Floor(d)) { return ((long)d).ToString(ci); }
                    return ((decimal)d).ToString(ci);
                case decimal m: return m.ToString(ci);
                case bool b: return b ? "1" : "0";
                case System.DateTime f: return f.ToString(FormatoFecha, ci);
                case System.Guid g: return g.ToString("D").ToUpperInvariant();
                case byte[] bytes: return "0x" + BitConverter.ToString(bytes).Replace("-", "");
                default: return Convert.ToString(v, ci);
            }
        }

        // ------------------------------------------------------------------ reading RPC parameters

        /// <summary>Reads TYPE_INFO then the value of one RPC parameter; returns its type and .NET value.</summary>
        public static TipoSql LeerTypeInfoYValor(BinaryReader r, out object valor)
        {
            byte tipo = r.ReadByte();
            valor = null;
            switch (tipo)
            {
                case 0x1F: return Int;
                case 0x30: valor = (long)r.ReadByte(); return new TipoSql("tinyint");
                case 0x32: valor = r.ReadByte() != 0; return Bit;
                case 0x34: valor = (long)r.ReadInt16(); return new TipoSql("smallint");
                case 0x38: valor = (long)r.ReadInt32(); return Int;
                case 0x7F: valor = r.ReadInt64(); return BigInt;
                case 0x3B: valor = (double)r.ReadSingle(); return new TipoSql("real");
                case 0x3E: valor = r.ReadDouble(); return Float;
                case 0x3D: valor = new SqlDateTime(r.ReadInt32(), r.ReadInt32()).Value; return DateTime;
                case 0x3A: { int dias = r.ReadUInt16(); int min = r.ReadUInt16(); valor = new System.DateTime(1900, 1, 1).AddDays(dias).AddMinutes(min); return new TipoSql("smalldatetime"); }
                case 0x3C: valor = LeerMoney(r, 8); return new TipoSql("money");
                case 0x7A: valor = LeerMoney(r, 4); return new TipoSql("smallmoney");
                case 0x26:
                    {
                        r.ReadByte(); int n = r.ReadByte();
                        switch (n) { case 1: valor = (long)r.ReadByte(); return new TipoSql("tinyint"); case 2: valor = (long)r.ReadInt16(); return new TipoSql("smallint"); case 4: valor = (long)r.ReadInt32(); return Int; case 8: valor = r.ReadInt64(); return BigInt; }
                        return Int;
                    }
                case 0x68: r.ReadByte(); if (r.ReadByte() == 1) { valor = r.ReadByte() != 0; } return Bit;
                case 0x6D:
                    {
                        int max = r.ReadByte(); int n = r.ReadByte();
                        if (n == 4) { valor = (double)r.ReadSingle(); } else if (n == 8) { valor = r.ReadDouble(); }
                        return max == 4 ? new TipoSql("real") : Float;
                    }
                case 0x6E: { r.ReadByte(); int n = r.ReadByte(); if (n > 0) { valor = LeerMoney(r, n); } return new TipoSql("money"); }
                case 0x6F:
                    {
                        int max = r.ReadByte(); int n = r.ReadByte();
                        if (n == 8) { valor = new SqlDateTime(r.ReadInt32(), r.ReadInt32()).Value; }
                        else if (n == 4) { int dias = r.ReadUInt16(); int min = r.ReadUInt16(); valor = new System.DateTime(1900, 1, 1).AddDays(dias).AddMinutes(min); }
                        return max == 4 ? new TipoSql("smalldatetime") : DateTime;
                    }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    {
                        r.ReadByte(); byte prec = r.ReadByte(); byte escala = r.ReadByte();
                        int n = r.ReadByte();
                        if (n > 0)
                        {
                            bool positivo = r.ReadByte() == 1;
                            var partes = new int[4];
                            for (int i = 0; i < (n - 1) / 4; i++) { partes[i] = r.ReadInt32(); }
                            valor = new SqlDecimal(prec, escala, positivo, partes).Value;
                        }
                        return new TipoSql("decimal", 0, prec, escala);
                    }
                case 0x24: { r.ReadByte(); int n = r.ReadByte(); if (n == 16) { valor = new System.Guid(r.ReadBytes(16)); } return Guid; }
                case 0x28: { int n = r.ReadByte(); if (n == 3) { valor = LeerDias(r); } return new TipoSql("date"); }
                case 0x29:
                    {
                        int escala = r.ReadByte(); int n = r.ReadByte();
                        if (n > 0) { valor = new TimeSpan(LeerHora(r, n, escala)); }
                        return new TipoSql("time");
                    }
                case 0x2A: case 0x2B:
                    {
                        int escala = r.ReadByte(); int n = r.ReadByte();
                        if (n > 0)
                        {
                            int largoHora = n - 3 - (tipo == 0x2B ? 2 : 0);
                            long ticks = LeerHora(r, largoHora, escala);
                            var fecha = LeerDias(r).AddTicks(ticks);
                            if (tipo == 0x2B) { short offset = r.ReadInt16(); fecha = fecha.AddMinutes(offset); }
                            valor = fecha;
                        }
                        return new TipoSql("datetime2");
                    }
                case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    {
                        int max = r.ReadUInt16();
                        bool texto = tipo == 0xA7 || tipo == 0xAF || tipo == 0xE7 || tipo == 0xEF;
                        if (texto) { r.ReadBytes(5); }
                        byte[] b = max == 0xFFFF ? LeerPlp(r) : LeerCorto(r);
                        bool unicode = tipo == 0xE7 || tipo == 0xEF;
                        if (b != null) { valor = texto ? (object)(unicode ? Encoding.Unicode.GetString(b) : Encoding.GetEncoding(1252).GetString(b)) : b; }
                        string nombre = tipo == 0xA5 ? "varbinary" : tipo == 0xAD ? "binary" : tipo == 0xA7 ? "varchar" : tipo == 0xAF ? "char" : tipo == 0xE7 ? "nvarchar" : "nchar";
                        int largo = max == 0xFFFF ? -1 : (unicode ? max / 2 : max);
                        return new TipoSql(nombre, largo);
                    }
                case 0x23: case 0x63: case 0x22:
                    {
                        r.ReadInt32();
                        if (tipo != 0x22) { r.ReadBytes(5); }
                        int n = r.ReadInt32();
                        if (n >= 0)
                        {
                            var b = r.ReadBytes(n);
                            valor = tipo == 0x63 ? (object)Encoding.Unicode.GetString(b) : tipo == 0x23 ? (object)Encoding.GetEncoding(1252).GetString(b) : b;
                        }
                        return tipo == 0x22 ? VarBinaryMax : NVarCharMax;
                    }
                case 0xF1:
                    {
                        if (r.ReadByte() != 0) { r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadByte() * 2); r.ReadBytes(r.ReadUInt16() * 2); }
                        var b = LeerPlp(r);
                        if (b != null) { valor = Encoding.Unicode.GetString(b); }
                        return new TipoSql("xml");
                    }
                default:
                    throw new ErrorSql(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x" + tipo.ToString("X2") + " is not supported.");
            }
        }

        static decimal LeerMoney(BinaryReader r, int n)
        {
            long v = n == 4 ? r.ReadInt32() : (((long)r.ReadInt32()) << 32) | r.ReadUInt32();
            return v / 10000m;
        }

        static System.DateTime LeerDias(BinaryReader r)
        {
            int dias = r.ReadByte() | (r.ReadByte() << 8) | (r.ReadByte() << 16);
            return System.DateTime.MinValue.AddDays(dias);
        }

        static long LeerHora(BinaryReader r, int n, int escala)
        {
            long v = 0;
            for (int i = 0; i < n; i++) { v |= ((long)r.ReadByte()) << (8 * i); }
            for (int i = escala; i < 7; i++) { v *= 10; }
            return v;
        }

        static byte[] LeerCorto(BinaryReader r)
        {
            int n = r.ReadUInt16();
            return n == 0xFFFF ? null : r.ReadBytes(n);
        }

        static byte[] LeerPlp(BinaryReader r)
        {
            ulong total = r.ReadUInt64();
            if (total == ulong.MaxValue) { return null; }
            var ms = new MemoryStream();
            while (true)
            {
                int n = r.ReadInt32();
                if (n == 0) { break; }
                var b = r.ReadBytes(n); ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }
    }
}
