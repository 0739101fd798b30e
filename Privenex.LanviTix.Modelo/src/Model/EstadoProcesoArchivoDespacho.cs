/*
 * ID and name lookup row that each ProcesoArchivoDespacho references through a required key.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    public class EstadoProcesoArchivoDespacho
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
