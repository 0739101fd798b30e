/*
 * Declares SicneaTipoDA as an internal class with no members.
 */
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.BaseDatos;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA
{
    internal class SicneaTipoDA
    {
    }
}
