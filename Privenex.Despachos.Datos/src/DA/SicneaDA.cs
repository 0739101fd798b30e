/*
 * Reads Sicnea rows through the generic SqlUtils selector, using the despachos connection string
 * and a single where-filter.
 */
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
	public static class SicneaDA
	{
		
		public static List<Sicnea> Seleccionar(List<string> CuitsLoginAFIP)
		{

            List<FiltroWhere> Filtro = new List<FiltroWhere>();


            // The filter targets the Cuit column with an equality comparison.
            Filtro.Add(new FiltroWhere() { NombreColumna = "Cuit", TipoComparacion = TipoComparacionFiltroWhereEnum.IgualA });



         

            return SqlUtils.Seleccionar<Sicnea>(new Sicnea(),  ConnectionString.Despachos(),Filtro);

        }
        
	}
}
