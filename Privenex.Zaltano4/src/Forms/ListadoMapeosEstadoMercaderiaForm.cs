using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Asignaciones de estados de mercadería de planillas Excel a estados del sistema.
    /// </summary>
    public class ListadoMapeosEstadoMercaderiaForm : ListadoMapeosForm<MapeoEstadoMercaderiaCargaMasiva, EstadoMercaderia>
    {
        public ListadoMapeosEstadoMercaderiaForm() : base("Asignaciones de estados de mercadería")
        {
        }

        protected override Task<List<MapeoEstadoMercaderiaCargaMasiva>> Cargar() => Program.GetMongoDA().SelectMapeosEstadoMercaderia("");
        protected override string Valor(MapeoEstadoMercaderiaCargaMasiva mapeo) => mapeo.Valor;
        protected override string Codigo(MapeoEstadoMercaderiaCargaMasiva mapeo) => mapeo.CodigoEstadoMercaderia;
        protected override Task Borrar(string valor) => Program.GetMongoDA().DeleteMapeoEstadoMercaderiaCargaMasiva(valor);

        protected override Task<(bool, string)> Insertar(string valor, string codigo) => Program.GetMongoDA().InsertMapeosCargaMasiva(null, null, new[]
        {
            new MapeoEstadoMercaderiaCargaMasiva { NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex, Valor = valor, CodigoEstadoMercaderia = codigo }
        });
    }
}
