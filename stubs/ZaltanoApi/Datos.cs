// Stands in for the Zaltano "mongo" Web API server: the generic data the server holds, loaded at start from a folder
// (--datos): datos-genericos.json holds the documents of each shared collection (subregímenes, CamposSubregimen, aduanas,
// monedas, países, unidades, ...) in MongoDB extended JSON; tarifa.txt and sufijos.txt are the NCM tariff and its
// suffixes, read by 002's ArchivoTarifar (with the rules file reglasCorrecionNcm.xml copied beside the stand-in) and
// written by 012's InsertNcmYSufijos, as a server loads them.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.CargarNcmMongoLocal;
using Privenex.ZaltanoMongo.DA;

namespace ZaltanoApiStandIn
{
    public static class Datos
    {
        static readonly MethodInfo getCollection = typeof(MongoServiceDatabase).GetMethod(nameof(MongoServiceDatabase.GetCollection));

        public static async Task Cargar(string carpeta, MongoServiceDatabase db, ZaltanoAdminService admin)
        {
            var ct = CancellationToken.None;
            carpeta = Path.GetFullPath(carpeta);
            foreach (var coleccion in BsonDocument.Parse(File.ReadAllText(Path.Combine(carpeta, "datos-genericos.json"))))
            {
                // Through 012's model, when there is one, so the collection gets its indexes.
                var modelo = Modelos.Buscar(coleccion.Name);
                if (modelo != null) await (Task)getCollection.MakeGenericMethod(modelo).Invoke(db, new object[] { coleccion.Name });
                var documentos = await db.GetCollection<BsonDocument>(coleccion.Name);
                await documentos.DeleteManyAsync(FilterDefinition<BsonDocument>.Empty, ct);
                await documentos.InsertManyAsync(coleccion.Value.AsBsonArray.Select(d => d.AsBsonDocument), cancellationToken: ct);
            }

            // ArchivoTarifar reads its rules from the working directory.
            var anterior = Environment.CurrentDirectory;
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                var ncms = (await ArchivoTarifar.CargarNcmDeArchivo(Path.Combine(carpeta, "tarifa.txt"), ct)).ToList();
                var sufijos = (await ArchivoTarifar.CargarSufijosDeArchivo(Path.Combine(carpeta, "sufijos.txt"), ct)).ToList();
                // As the route Ncm/InsertarNcmYSufijos splits them: codes starting with "00" are AFIP codes.
                await admin.InsertNcmYSufijos(ncms.Where(n => !n.m001.StartsWith("00")).ToList(), ncms.Where(n => n.m001.StartsWith("00")).ToList(), sufijos, ct);
            }
            finally
            {
                Environment.CurrentDirectory = anterior;
            }
        }
    }
}
