/*
 * Holds one closure record for a permit number: a nullable closing date, a result message, a
 * nullable creation time and two CUIT strings, with Insert = false on the Id's SqlAttribute.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;

namespace Privenex.Despachos.Modelo.Model
{
    public class CierrePermisoEmbarque
    {
        [SqlAttribute(Insert = false)]
        public int Id { get; set; }
        public string NroPermiso { get; set; }
        public DateTime? FechaCierre { get; set; }
        public string ResultMessage { get; set; }
        public DateTime? CreatedAt { get; set; }

        public string CuitDespa { get; set; }
        public string CuitImpoExpo { get; set; }
    }

}
