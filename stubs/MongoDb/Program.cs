// Stands in for a MongoDB server: start of the stand-in process (mono MongoDb.exe <puerto> [replicaSet]).
using System;
using System.Threading;

namespace MongoDbStandIn
{
  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length < 1 || !int.TryParse(args[0], out var puerto))
      {
        Console.Error.WriteLine("uso: mono MongoDb.exe <puerto> [nombreReplicaSet]");
        return 2;
      }

      var servidor = new ServidorMongo(puerto, args.Length > 1 ? args[1] : "rs0");
      servidor.Iniciar();
      Console.WriteLine($"MongoDB (stand-in) escuchando en 127.0.0.1:{servidor.Puerto}");
      Thread.Sleep(Timeout.Infinite);
      return 0;
    }
  }
}
