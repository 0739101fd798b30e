using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Asignaciones de unidades de planillas Excel a unidades del sistema.
    /// </summary>
    public class ListadoMapeosUnidadForm : ListadoMapeosForm<MapeoUnidadCargaMasiva, Unidad>
    {
        public ListadoMapeosUnidadForm() : base("Asignaciones de unidades")
        {
        }

        protected override Task<List<MapeoUnidadCargaMasiva>> Cargar() => Program.GetMongoDA().SelectMapeosUnidad("");
        protected override string Valor(MapeoUnidadCargaMasiva mapeo) => mapeo.Valor;
        protected override string Codigo(MapeoUnidadCargaMasiva mapeo) => mapeo.CodigoUnidad;
        protected override Task Borrar(string valor) => Program.GetMongoDA().DeleteMapeoUnidadCargaMasiva(valor);

        protected override Task<(bool, string)> Insertar(string valor, string codigo) => Program.GetMongoDA().InsertMapeosCargaMasiva(null, new[]
        {
            new MapeoUnidadCargaMasiva { NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex, Valor = valor, CodigoUnidad = codigo }
        }, null);
    }
}
