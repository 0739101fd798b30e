// Stand-in for SQL Server (stubs/SqlServer): one client connection speaking TDS 7.4: PRELOGIN (no encryption), LOGIN7,
// SQL batches, RPC (sp_executesql, sp_prepare/sp_prepexec/sp_execute/sp_unprepare, stored procedures by name with
// input and output parameters), transaction-manager requests, attention and the pooled-connection reset flag.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub
{
    sealed class SesionTds
    {
        readonly Servidor servidor;
        readonly TcpClient cliente;
        readonly int spid;
        CanalTds canal;
        Sesion sesion;
        string baseLogin;
        readonly Dictionary<int, KeyValuePair<string, string>> preparadas = new Dictionary<int, KeyValuePair<string, string>>();
        int ultimaPreparada;

        public SesionTds(Servidor servidor, TcpClient cliente, int spid)
        {
            this.servidor = servidor; this.cliente = cliente; this.spid = spid;
        }

        public void Atender()
        {
            try
            {
                cliente.NoDelay = true;
                canal = new CanalTds(cliente.GetStream());
                var m = canal.Leer();
                if (m == null) { return; }
                if (m.Tipo == 0x12)
                {
                    canal.Escribir(0x04, Prelogin());
                    m = canal.Leer();
                }
                if (m == null || m.Tipo != 0x10) { return; }
                Login(m);
                while ((m = canal.Leer()) != null)
                {
                    var r = new RespuestaTds();
                    if ((m.Estado & 0x18) != 0)
                    {
                        sesion.Reiniciar();
                        if (!sesion.Base.Nombre.Equals(baseLogin, StringComparison.OrdinalIgnoreCase)) { sesion.CambiarBase(baseLogin, new RespuestaTds()); }
                        r.EnvChangeBytes(18, null, null);
                    }
                    try
                    {
                        switch (m.Tipo)
                        {
                            case 0x01: Lote(m.Datos, r); break;
                            case 0x03: Rpc(m.Datos, r); break;
                            case 0x0E: Transaccion(m.Datos, r); break;
                            case 0x06: r.Done(0xFD, RespuestaTds.DoneAtencion, 0, 0); break;
                            default: throw new ErrorSql(40000, "TDS message type " + m.Tipo + " is not supported by the SQL Server stand-in.");
                        }
                    }
                    catch (Exception e)
                    {
                        var err = e as ErrorSql ?? new ErrorSql(50000, "SQL Server stand-in internal error: " + e.Message);
                        if (!(e is ErrorSql)) { Console.Error.WriteLine(e); }
                        r.Error(err);
                        r.Done(0xFD, RespuestaTds.DoneError, 0, 0);
                    }
                    canal.Escribir(0x04, r.ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("spid " + spid + ": " + e); }
            finally
            {
                sesion?.Dispose();
                cliente.Close();
            }
        }

        static byte[] Prelogin()
        {
            // VERSION 15.0.2000, ENCRYPTION = NOT_SUP, INSTOPT = 0, THREADID (empty), MARS = off
            var opciones = new List<KeyValuePair<byte, byte[]>>
            {
                new KeyValuePair<byte, byte[]>(0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                new KeyValuePair<byte, byte[]>(1, new byte[] { 2 }),
                new KeyValuePair<byte, byte[]>(2, new byte[] { 0 }),
                new KeyValuePair<byte, byte[]>(3, new byte[0]),
                new KeyValuePair<byte, byte[]>(4, new byte[] { 0 }),
            };
            var ms = new MemoryStream();
            int desplazamiento = opciones.Count * 5 + 1;
            foreach (var o in opciones)
            {
                ms.WriteByte(o.Key);
                ms.WriteByte((byte)(desplazamiento >> 8)); ms.WriteByte((byte)desplazamiento);
                ms.WriteByte((byte)(o.Value.Length >> 8)); ms.WriteByte((byte)o.Value.Length);
                desplazamiento += o.Value.Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opciones) { ms.Write(o.Value, 0, o.Value.Length); }
            return ms.ToArray();
        }

        static string Cadena(byte[] d, int posicionOffset)
        {
            int ib = BitConverter.ToUInt16(d, posicionOffset), cch = BitConverter.ToUInt16(d, posicionOffset + 2);
            return cch == 0 ? "" : Encoding.Unicode.GetString(d, ib, cch * 2);
        }

        void Login(MensajeTds m)
        {
            var d = m.Datos;
            int paquete = BitConverter.ToInt32(d, 8);
            string aplicacion = Cadena(d, 48);
            baseLogin = Cadena(d, 68);
            if (string.IsNullOrEmpty(baseLogin)) { baseLogin = "master"; }
            var r = new RespuestaTds();
            try
            {
                sesion = new Sesion(servidor, spid, baseLogin);
            }
            catch (Exception e)
            {
                r.Error(new ErrorSql(4060, "Cannot open database \"" + baseLogin + "\" requested by the login. " + e.Message, 11));
                r.Done(0xFD, RespuestaTds.DoneError, 0, 0);
                canal.Escribir(0x04, r.ToArray());
                throw new IOException("login refused");
            }
            if (servidor.Detallado) { Console.Error.WriteLine("spid " + spid + ": login to " + baseLogin + " (" + aplicacion + ")"); }
            r.EnvChangeTexto(1, sesion.Base.Nombre, "master");
            r.Mensaje(false, 5701, 2, 0, "Changed database context to '" + sesion.Base.Nombre + "'.", "", 1);
            r.EnvChangeBytes(7, TipoSql.CollationServidor, null);
            r.EnvChangeTexto(2, "us_english", "");
            r.LoginAck("Microsoft SQL Server", 15, 0, 2000);
            if (paquete >= 512 && paquete <= 32767)
            {
                r.EnvChangeTexto(4, paquete.ToString(CultureInfo.InvariantCulture), "4096");
            }
            r.Done(0xFD, RespuestaTds.DoneFinal, 0, 0);
            canal.Escribir(0x04, r.ToArray());
            if (paquete >= 512 && paquete <= 32767) { canal.TamanoPaquete = paquete; }
        }

        static int SaltarCabeceras(byte[] d)
        {
            if (d.Length < 4) { return 0; }
            int total = BitConverter.ToInt32(d, 0);
            return total >= 4 && total <= d.Length ? total : 0;
        }

        void Lote(byte[] d, RespuestaTds r)
        {
            int inicio = SaltarCabeceras(d);
            string sql = Encoding.Unicode.GetString(d, inicio, d.Length - inicio);
            if (servidor.Detallado) { Console.Error.WriteLine("spid " + spid + " batch: " + sql); }
            IList<TSqlStatement> sentencias;
            try { sentencias = Ejecutor.Parsear(sql); }
            catch (ErrorSql e)
            {
                r.Error(e);
                r.Done(0xFD, RespuestaTds.DoneError, 0, 0);
                return;
            }
            new Ejecutor(sesion, r, false).EjecutarLote(sentencias);
            r.Done(0xFD, r.HuboError ? RespuestaTds.DoneError : RespuestaTds.DoneFinal, 0, 0);
        }

        sealed class ParametroRpc
        {
            public string Nombre;
            public bool Salida;
            public TipoSql Tipo;
            public object Valor;
        }

        void Rpc(byte[] d, RespuestaTds r)
        {
            var br = new BinaryReader(new MemoryStream(d), Encoding.Unicode);
            br.BaseStream.Position = SaltarCabeceras(d);
            while (br.BaseStream.Position < d.Length)
            {
                int largo = br.ReadUInt16();
                string nombre = null;
                int id = 0;
                if (largo == 0xFFFF) { id = br.ReadUInt16(); }
                else { nombre = Encoding.Unicode.GetString(br.ReadBytes(largo * 2)); }
                br.ReadUInt16(); // option flags
                var ps = new List<ParametroRpc>();
                while (br.BaseStream.Position < d.Length)
                {
                    byte siguiente = d[br.BaseStream.Position];
                    if (siguiente == 0x80 || siguiente == 0xFF || siguiente == 0xFE) { break; }
                    int n = br.ReadByte();
                    var p = new ParametroRpc { Nombre = n == 0 ? null : Encoding.Unicode.GetString(br.ReadBytes(n * 2)) };
                    byte estado = br.ReadByte();
                    p.Salida = (estado & 1) != 0;
                    p.Tipo = TipoSql.LeerTypeInfoYValor(br, out p.Valor);
                    ps.Add(p);
                }
                bool ultimo = br.BaseStream.Position >= d.Length;
                if (!ultimo) { br.ReadByte(); }
                EjecutarRpc(nombre, id, ps, r, ultimo);
            }
        }

        void EjecutarRpc(string nombre, int id, List<ParametroRpc> ps, RespuestaTds r, bool ultimo)
        {
            if (nombre != null)
            {
                string corto = nombre.Split('.').Last().Trim('[', ']');
                switch (corto.ToLowerInvariant())
                {
                    case "sp_executesql": id = 10; break;
                    case "sp_prepexec": id = 13; break;
                    case "sp_prepare": id = 11; break;
                    case "sp_execute": id = 12; break;
                    case "sp_unprepare": id = 15; break;
                }
            }
            if (servidor.Detallado)
            {
                Console.Error.WriteLine("spid " + spid + " rpc " + (nombre ?? "#" + id) + ": " + string.Join(", ", ps.Select(p => p.Nombre + "=" + (p.Valor == null ? "NULL" : TipoSql.ATexto(p.Valor)))));
            }
            int estado = 0;
            var salidas = new Dictionary<string, object>();
            bool hubo = r.HuboError;
            r.HuboError = false;
            var ej = new Ejecutor(sesion, r, true);
            try
            {
                switch (id)
                {
                    case 0:
                        {
                            IList<ParseError> errores;
                            var parser = new TSql160Parser(true);
                            SchemaObjectName n;
                            using (var tr = new StringReader(nombre)) { n = parser.ParseSchemaObjectName(tr, out errores); }
                            if (n == null || errores.Count > 0) { throw new ErrorSql(2812, "Could not find stored procedure '" + nombre + "'."); }
                            var args = ps.Select(p => new ArgumentoProc { Nombre = p.Nombre, Valor = p.Valor, Tipo = p.Tipo, Salida = p.Salida }).ToList();
                            estado = Ejecutor.LlamarProcedimiento(sesion, r, n, args, out salidas);
                            break;
                        }
                    case 10:
                        salidas = Dinamico(ej, TipoSql.ATexto(ps[0].Valor), ps.Count > 1 ? ps[1].Valor as string : null, ps, 2);
                        break;
                    case 11: case 13:
                        {
                            string defs = ps[1].Valor as string, sql = TipoSql.ATexto(ps[2].Valor);
                            int h = ++ultimaPreparada;
                            preparadas[h] = new KeyValuePair<string, string>(sql, defs);
                            salidas["0"] = h;
                            if (id == 13)
                            {
                                foreach (var kv in Dinamico(ej, sql, defs, ps, 3)) { salidas[kv.Key] = kv.Value; }
                            }
                            break;
                        }
                    case 12:
                        {
                            KeyValuePair<string, string> prep;
                            if (!preparadas.TryGetValue(Convert.ToInt32(ps[0].Valor), out prep)) { throw new ErrorSql(8179, "Could not find prepared statement with handle " + ps[0].Valor + "."); }
                            salidas = Dinamico(ej, prep.Key, prep.Value, ps, 1);
                            break;
                        }
                    case 15: preparadas.Remove(Convert.ToInt32(ps[0].Valor)); break;
                    default: throw new ErrorSql(2812, "Could not find stored procedure with id " + id + ".");
                }
            }
            catch (ErrorSql e)
            {
                if (e.Linea == 0) { e.Linea = 1; }
                r.Error(e);
                r.Done(0xFF, (ushort)(RespuestaTds.DoneMas | RespuestaTds.DoneError), 0, 0);
            }
            bool error = r.HuboError;
            r.HuboError |= hubo;
            if (!error) { r.ReturnStatus(estado); }
            for (int i = 0; i < ps.Count; i++)
            {
                object valor;
                if (!ps[i].Salida || error) { continue; }
                salidas.TryGetValue(i.ToString(CultureInfo.InvariantCulture), out valor);
                var tipo = ps[i].Tipo;
                object v = valor == null ? null : tipo.AValorNet(valor);
                if (v is string texto) { tipo = tipo.AjustarA(texto.Length); } else if (v is byte[] b) { tipo = tipo.AjustarA(b.Length); }
                r.ReturnValue(i, ps[i].Nombre ?? "", tipo, v);
            }
            ushort fin = (ushort)((ultimo ? 0 : RespuestaTds.DoneMas) | (error ? RespuestaTds.DoneError : 0));
            r.Done(0xFE, fin, 0, 0);
        }

        /// <summary>sp_executesql-like call: the statement, its parameter definitions, then the values from parameter index 'desde'.</summary>
        Dictionary<string, object> Dinamico(Ejecutor ej, string sql, string definiciones, List<ParametroRpc> ps, int desde)
        {
            var args = new List<ArgumentoProc>();
            for (int i = desde; i < ps.Count; i++) { args.Add(new ArgumentoProc { Nombre = ps[i].Nombre, Valor = ps[i].Valor, Tipo = ps[i].Tipo, Salida = ps[i].Salida }); }
            var porArgumento = ej.EjecutarDinamico(sql, args, definiciones);
            var salidas = new Dictionary<string, object>();
            foreach (var kv in porArgumento) { salidas[(int.Parse(kv.Key) + desde).ToString(CultureInfo.InvariantCulture)] = kv.Value; }
            return salidas;
        }

        void Transaccion(byte[] d, RespuestaTds r)
        {
            var br = new BinaryReader(new MemoryStream(d));
            br.BaseStream.Position = SaltarCabeceras(d);
            int tipo = br.ReadUInt16();
            Func<string> nombre = () =>
            {
                if (br.BaseStream.Position >= d.Length) { return null; }
                int n = br.ReadByte();
                return n == 0 ? null : Encoding.Unicode.GetString(br.ReadBytes(n * 2));
            };
            switch (tipo)
            {
                case 5:
                    br.ReadByte(); nombre();
                    SqlServerStub.Transaccion.Comenzar(sesion, r);
                    break;
                case 7: case 8:
                    {
                        string n = nombre();
                        byte banderas = br.BaseStream.Position < d.Length ? br.ReadByte() : (byte)0;
                        if (tipo == 7) { SqlServerStub.Transaccion.Confirmar(sesion, r); }
                        else { SqlServerStub.Transaccion.Deshacer(sesion, r, n); }
                        if ((banderas & 1) != 0) { SqlServerStub.Transaccion.Comenzar(sesion, r); }
                        break;
                    }
                case 9: SqlServerStub.Transaccion.Guardar(sesion, nombre()); break;
                default: throw new ErrorSql(40000, "Distributed transactions are not supported by the SQL Server stand-in.");
            }
            r.Done(0xFD, RespuestaTds.DoneFinal, 0, 0);
        }
    }
}
