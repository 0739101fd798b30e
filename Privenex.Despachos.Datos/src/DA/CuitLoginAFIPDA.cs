/*
 * Loads every CuitLoginAFIP row through a short-lived DespachosContext, materialising the list
 * with ToList before the context is disposed.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Maestras;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using GarneRen.General.BaseDatos;

namespace Privenex.Despachos.Datos.DA
{
    public static class CuitLoginAFIPDA
    {
        public static List<CuitLoginAFIP> Seleccionar()
        {
            using(DespachosContext c=new DespachosContext())
            {
                return c.CuitsLoginAFIP.ToList();
            }
        }                 
    }
}
