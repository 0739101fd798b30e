/*
 * Adds the whole list of DespachosListaPendientesGOPCaratula entities to a fresh context and
 * writes them with one SaveChanges call.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA
{
    public static class DespachosListaPendientesGOPCaratulaDA
    {
        public static void Insertar(List<DespachosListaPendientesGOPCaratula> Despachos)
        {
            using (DespachosContext context = new DespachosContext())
            {
                context.DespachosListaPendientesGOPCaratula.AddRange(Despachos);
                context.SaveChanges();
            }
        }
    }
}
