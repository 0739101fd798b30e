// Stand-in for SQL Server (stubs/SqlServer): TDS packets and the response tokens the server sends
// (LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE*, ERROR, INFO, RETURNSTATUS, RETURNVALUE).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStub
{
    /// <summary>A SQL Server error raised to the client as an ERROR token (SqlException when the class is above 10).</summary>
    sealed class ErrorSql : Exception
    {
        public int Numero;
        public byte Clase;
        public byte Estado;
        public string Procedimiento = "";
        public int Linea;

        public ErrorSql(int numero, string mensaje, byte clase = 16, byte estado = 1) : base(mensaje)
        {
            Numero = numero; Clase = clase; Estado = estado;
        }
    }

    sealed class MensajeTds
    {
        public byte Tipo;
        public byte Estado;
        public byte[] Datos;
    }

    /// <summary>Reads whole TDS messages (several packets up to EOM) and writes responses split in packets.</summary>
    sealed class CanalTds
    {
        readonly Stream stream;
        public int TamanoPaquete = 4096;

        public CanalTds(Stream stream) { this.stream = stream; }

        public MensajeTds Leer()
        {
            var datos = new MemoryStream();
            var cabecera = new byte[8];
            var msg = new MensajeTds();
            while (true)
            {
                if (!LeerExacto(cabecera, 8)) { return null; }
                msg.Tipo = cabecera[0];
                msg.Estado |= (byte)(cabecera[1] & ~1);
                int largo = (cabecera[2] << 8) | cabecera[3];
                var cuerpo = new byte[largo - 8];
                if (!LeerExacto(cuerpo, cuerpo.Length)) { return null; }
                datos.Write(cuerpo, 0, cuerpo.Length);
                if ((cabecera[1] & 1) != 0) { break; }
            }
            msg.Datos = datos.ToArray();
            return msg;
        }

        bool LeerExacto(byte[] b, int n)
        {
            int leido = 0;
            while (leido < n)
            {
                int k = stream.Read(b, leido, n - leido);
                if (k <= 0) { return false; }
                leido += k;
            }
            return true;
        }

        public void Escribir(byte tipo, byte[] datos)
        {
            int max = TamanoPaquete - 8;
            int pos = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, datos.Length - pos);
                bool ultimo = pos + n >= datos.Length;
                var paquete = new byte[n + 8];
                paquete[0] = tipo;
                paquete[1] = (byte)(ultimo ? 1 : 0);
                paquete[2] = (byte)((n + 8) >> 8);
                paquete[3] = (byte)(n + 8);
                paquete[6] = id++;
                Buffer.BlockCopy(datos, pos, paquete, 8, n);
                stream.Write(paquete, 0, paquete.Length);
                pos += n;
            } while (pos < datos.Length);
            stream.Flush();
        }
    }

    /// <summary>One column of a result set.</summary>
    sealed class Columna
    {
        public string Nombre;
        public TipoSql Tipo;
        public Columna(string nombre, TipoSql tipo) { Nombre = nombre ?? ""; Tipo = tipo; }
    }

    /// <summary>Builds the token stream of one response.</summary>
    sealed class RespuestaTds
    {
        public const ushort DoneFinal = 0x00, DoneMas = 0x01, DoneError = 0x02, DoneEnTransaccion = 0x04, DoneCuenta = 0x10, DoneAtencion = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdOtro = 0x00;
        public const string NombreServidor = "PRIVENEX-STANDIN";

        readonly MemoryStream ms = new MemoryStream();
        public readonly BinaryWriter W;
        public bool HuboError;
        public string UltimoErrorTexto;

        public RespuestaTds() { W = new BinaryWriter(ms, Encoding.Unicode); }

        public byte[] ToArray() { W.Flush(); return ms.ToArray(); }

        void BVarChar(string s) { s = s ?? ""; W.Write((byte)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s = s ?? ""; W.Write((ushort)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }

        public void LoginAck(string programa, byte mayor, byte menor, ushort build)
        {
            var nombre = Encoding.Unicode.GetBytes(programa);
            W.Write((byte)0xAD);
            W.Write((ushort)(1 + 4 + 1 + nombre.Length + 4));
            W.Write((byte)1);
            W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            W.Write((byte)programa.Length); W.Write(nombre);
            W.Write(mayor); W.Write(menor); W.Write((byte)(build >> 8)); W.Write((byte)build);
        }

        public void EnvChangeTexto(byte tipo, string nuevo, string viejo)
        {
            W.Write((byte)0xE3);
            W.Write((ushort)(1 + 1 + (nuevo ?? "").Length * 2 + 1 + (viejo ?? "").Length * 2));
            W.Write(tipo); BVarChar(nuevo); BVarChar(viejo);
        }

        public void EnvChangeBytes(byte tipo, byte[] nuevo, byte[] viejo)
        {
            nuevo = nuevo ?? new byte[0]; viejo = viejo ?? new byte[0];
            W.Write((byte)0xE3);
            W.Write((ushort)(1 + 1 + nuevo.Length + 1 + viejo.Length));
            W.Write(tipo);
            W.Write((byte)nuevo.Length); W.Write(nuevo);
            W.Write((byte)viejo.Length); W.Write(viejo);
        }

        public void Done(byte token, ushort estado, ushort comando, long filas)
        {
            W.Write(token); W.Write(estado); W.Write(comando); W.Write(filas);
        }

        public void Mensaje(bool error, int numero, byte estado, byte clase, string texto, string procedimiento, int linea)
        {
            if (error) { HuboError = true; UltimoErrorTexto = texto; }
            texto = texto ?? "";
            procedimiento = procedimiento ?? "";
            W.Write((byte)(error ? 0xAA : 0xAB));
            W.Write((ushort)(4 + 1 + 1 + 2 + texto.Length * 2 + 1 + NombreServidor.Length * 2 + 1 + procedimiento.Length * 2 + 4));
            W.Write(numero); W.Write(estado); W.Write(clase);
            UsVarChar(texto); BVarChar(NombreServidor); BVarChar(procedimiento);
            W.Write(linea);
        }

        public void Error(ErrorSql e) { Mensaje(true, e.Numero, e.Estado, e.Clase, e.Message, e.Procedimiento, e.Linea); }

        public void ColMetadata(IList<Columna> columnas)
        {
            W.Write((byte)0x81);
            W.Write((ushort)columnas.Count);
            foreach (var c in columnas)
            {
                W.Write(0);              // user type
                W.Write((ushort)0x0009); // nullable, updateable unknown
                c.Tipo.EscribirTypeInfo(W);
                BVarChar(c.Nombre);
            }
        }

        public void Fila(IList<Columna> columnas, object[] valores)
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < columnas.Count; i++) { columnas[i].Tipo.EscribirValor(W, valores[i]); }
        }

        public void ReturnStatus(int valor) { W.Write((byte)0x79); W.Write(valor); }

        public void ReturnValue(int ordinal, string nombre, TipoSql tipo, object valor)
        {
            W.Write((byte)0xAC);
            W.Write((ushort)ordinal);
            BVarChar(nombre);
            W.Write((byte)0x01);
            W.Write(0);
            W.Write((ushort)0x0009);
            tipo.EscribirTypeInfo(W);
            tipo.EscribirValor(W, valor);
        }
    }
}
