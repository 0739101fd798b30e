/*
 * Adds the whole list of DespachosListaPendientesGOPEstados entities to a fresh context and writes
 * them with one SaveChanges call.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA
{
    public static class DespachosListaPendientesGOPEstadosDA
    {
        public static void Insertar(List<DespachosListaPendientesGOPEstados> Despachos)
        {
            using (DespachosContext context = new DespachosContext())
            {
                context.DespachosListaPendientesGOPEstados.AddRange(Despachos);
                context.SaveChanges();
            }
        }
    }
}
