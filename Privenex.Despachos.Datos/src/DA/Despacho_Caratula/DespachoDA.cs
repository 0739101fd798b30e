using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    /// <summary>
    /// Carátula del despacho (tabla Despacho): existencia, lectura y actualización por NroDespacho.
    /// </summary>
    public static class DespachoDA
    {
        #region METODOS

        /// <summary>
        /// Metodo para saber si existe la carátula de un despacho
        /// </summary>
        public static bool Existe(string NroDespacho)
        {
            using (IDbConnection Cnx = new SqlConnection(ConnectionString.Despachos()))
            {
                return Cnx.Query<int>("Select count(*) from Despacho where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }).FirstOrDefault() > 0;
            }
        }

        /// <summary>
        /// Metodo para seleccionar la carátula de un despacho; null si no existe
        /// </summary>
        public static Despacho Seleccionar(string NroDespacho)
        {
            using (var db = new DespachosContext())
            {
                return db.Despacho.Where(D => D.NroDespacho == NroDespacho).FirstOrDefault();
            }
        }

        /// <summary>
        /// Metodo para actualizar todas las columnas de la carátula
        /// </summary>
        public static void Actualizar(Despacho Despacho)
        {
            using (var db = new DespachosContext())
            {
                db.Despacho.Attach(Despacho);
                db.Entry(Despacho).State = EntityState.Modified;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Metodo para guardar en la carátula la lista de documentos del despacho
        /// </summary>
        public static void ActualizarDocumentosDespacho(string NroDespacho, string ListaDocumentosDespacho)
        {
            using (IDbConnection Cnx = new SqlConnection(ConnectionString.Despachos()))
            {
                Cnx.Execute("Update Despacho set ListaDocumentosDespacho = @ListaDocumentosDespacho where NroDespacho = @NroDespacho",
                    new { NroDespacho = NroDespacho, ListaDocumentosDespacho = ListaDocumentosDespacho });
            }
        }

        #endregion METODOS
    }
}
