// Stands in for a MongoDB server: TCP listener on 127.0.0.1 reading OP_MSG / OP_QUERY messages and answering them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoDbStandIn
{
  public sealed class ServidorMongo : IDisposable
  {
    private const int OpReply = 1, OpQuery = 2004, OpMsg = 2013;
    private readonly TcpListener listener;
    private readonly string replicaSet;
    private readonly List<TcpClient> conexiones = new List<TcpClient>();
    private Motor motor;
    private int proximoId;
    private volatile bool detenido;

    public ServidorMongo(int puerto, string replicaSet = "rs0")
    {
      this.listener = new TcpListener(IPAddress.Loopback, puerto);
      this.replicaSet = replicaSet;
    }

    public int Puerto => ((IPEndPoint)this.listener.LocalEndpoint).Port;

    public void Iniciar()
    {
      this.listener.Start();
      this.motor = new Motor(this.replicaSet, "127.0.0.1:" + this.Puerto);
      new Thread(this.Aceptar) { IsBackground = true, Name = "mongo-accept" }.Start();
    }

    public void Dispose()
    {
      this.detenido = true;
      this.listener.Stop();
      lock (this.conexiones)
      {
        foreach (var c in this.conexiones) c.Close();
        this.conexiones.Clear();
      }
    }

    private void Aceptar()
    {
      while (!this.detenido)
      {
        TcpClient cliente;
        try { cliente = this.listener.AcceptTcpClient(); }
        catch (Exception) { return; }
        lock (this.conexiones) this.conexiones.Add(cliente);
        new Thread(() => this.Atender(cliente)) { IsBackground = true, Name = "mongo-conn" }.Start();
      }
    }

    private void Atender(TcpClient cliente)
    {
      try
      {
        cliente.NoDelay = true;
        var stream = cliente.GetStream();
        var cabecera = new byte[16];
        while (LeerExacto(stream, cabecera))
        {
          var largo = BitConverter.ToInt32(cabecera, 0);
          var idPedido = BitConverter.ToInt32(cabecera, 4);
          var opCode = BitConverter.ToInt32(cabecera, 12);
          var cuerpo = new byte[largo - 16];
          if (!LeerExacto(stream, cuerpo)) break;

          var respuesta = opCode == OpMsg ? this.AtenderOpMsg(cuerpo, idPedido)
                        : opCode == OpQuery ? this.AtenderOpQuery(cuerpo, idPedido)
                        : throw new InvalidDataException("opCode no soportado: " + opCode);
          if (respuesta != null) stream.Write(respuesta, 0, respuesta.Length);
        }
      }
      catch (Exception)
      {
        // conexión cerrada por el cliente, por Dispose o con un mensaje ilegible: se cierra sin más
      }
      finally
      {
        lock (this.conexiones) this.conexiones.Remove(cliente);
        cliente.Close();
      }
    }

    private byte[] AtenderOpMsg(byte[] b, int idPedido)
    {
      var flags = BitConverter.ToUInt32(b, 0);
      var fin = b.Length - ((flags & 1) != 0 ? 4 : 0);
      BsonDocument comando = null;
      var secuencias = new List<BsonElement>();
      for (var p = 4; p < fin;)
      {
        var tipo = b[p++];
        var largo = BitConverter.ToInt32(b, p);
        if (tipo == 0)
        {
          comando = Leer(b, p, largo);
        }
        else
        {
          var cero = Array.IndexOf(b, (byte)0, p + 4);
          var documentos = new BsonArray();
          for (var q = cero + 1; q < p + largo; q += BitConverter.ToInt32(b, q))
          {
            documentos.Add(Leer(b, q, BitConverter.ToInt32(b, q)));
          }
          secuencias.Add(new BsonElement(Encoding.UTF8.GetString(b, p + 4, cero - p - 4), documentos));
        }
        p += largo;
      }
      foreach (var s in secuencias) comando[s.Name] = s.Value;

      var respuesta = this.motor.Ejecutar(comando).ToBson();
      if ((flags & 2) != 0) return null; // moreToCome: el cliente no espera respuesta

      return this.Mensaje(OpMsg, idPedido, w => { w.Write(0u); w.Write((byte)0); w.Write(respuesta); });
    }

    private byte[] AtenderOpQuery(byte[] b, int idPedido)
    {
      var cero = Array.IndexOf(b, (byte)0, 4);
      var coleccion = Encoding.UTF8.GetString(b, 4, cero - 4);
      var p = cero + 1 + 8;
      var consulta = Leer(b, p, BitConverter.ToInt32(b, p));
      if (consulta.Contains("$query")) consulta = consulta["$query"].AsBsonDocument;
      if (!consulta.Contains("$db")) consulta["$db"] = coleccion.Split('.')[0];

      var respuesta = this.motor.Ejecutar(consulta).ToBson();
      return this.Mensaje(OpReply, idPedido, w => { w.Write(0); w.Write(0L); w.Write(0); w.Write(1); w.Write(respuesta); });
    }

    private byte[] Mensaje(int opCode, int respondeA, Action<BinaryWriter> cuerpo)
    {
      var ms = new MemoryStream();
      var w = new BinaryWriter(ms);
      w.Write(0);
      w.Write(Interlocked.Increment(ref this.proximoId));
      w.Write(respondeA);
      w.Write(opCode);
      cuerpo(w);
      w.Flush();
      var bytes = ms.ToArray();
      BitConverter.GetBytes(bytes.Length).CopyTo(bytes, 0);
      return bytes;
    }

    private static BsonDocument Leer(byte[] b, int desde, int largo) =>
      BsonSerializer.Deserialize<BsonDocument>(new MemoryStream(b, desde, largo, false));

    private static bool LeerExacto(Stream s, byte[] buffer)
    {
      for (var leido = 0; leido < buffer.Length;)
      {
        var n = s.Read(buffer, leido, buffer.Length - leido);
        if (n <= 0) return false;
        leido += n;
      }
      return true;
    }
  }
}
