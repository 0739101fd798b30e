using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Models.Informes;
using Privenex.ZaltanoMongo.DA.Models.MOA;
using Privenex.ZaltanoMongo.DA.Models.Pedidos;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
    public partial class ZaltanoAdminService
    {
        /// <summary>
        /// Elaborar las estadisticas del mes de la aduana
        /// </summary>
        /// <param name="Año"></param>
        /// <param name="Mes"></param>
        /// <returns></returns>
        public async Task ElaborarStockMetricas(int Año, int Mes)
        {
            EstadisticasInforme estadisticas = new EstadisticasInforme();
            estadisticas.Año = Año;
            estadisticas.Mes = Mes;
            estadisticas.NroClientePrivenex = NroClientePrivenex;
            estadisticas.FechaActualizacion = DateTime.Now;

            DateTime fechaDesde = new DateTime(Año, Mes, 1);
            // Half-open range: from the 1st inclusive to the 1st of next month exclusive, e.g.
            // March 2024 covers 2024-03-01 up to but not including 2024-04-01. Mes must be 1 to 12
            // or the DateTime constructor throws.
            DateTime fechaHasta = fechaDesde.AddMonths(1);

            var declaraciones = declaracionesDb.AsQueryable()
                .Where(d => d.FechaOficializacion >= fechaDesde && d.FechaOficializacion < fechaHasta);

            // SIMI and SIRA are left out here and counted separately below, so they never add to
            // Impo, Expo or Otros.
            var porTipo = await declaraciones
                .Where(d => d.Destinacion != "SIMI" && d.Destinacion != "SIRA")
                .GroupBy(d => d.TipoDestinacion)
                .Select(d => new { Tipo = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            var cantidadSimi = await declaraciones
                .Where(d => d.Destinacion == "SIMI" || d.Destinacion == "SIRA")
                .CountAsync();

            // A dispatch type with no declarations in the month has no group, so it falls back to
            // 0. Types other than "I", "E" and "O" are grouped but not counted.
            estadisticas.TipoDespacho = new EstadisticasTipoDespacho
            {
                Impo = porTipo.FirstOrDefault(t => t.Tipo == "I")?.Cantidad ?? 0,
                Expo = porTipo.FirstOrDefault(t => t.Tipo == "E")?.Cantidad ?? 0,
                Otros = porTipo.FirstOrDefault(t => t.Tipo == "O")?.Cantidad ?? 0,
                SIMI = cantidadSimi
            };

            // Channels other than "V", "N" and "R", including a missing channel, are grouped but
            // left out of the totals.
            var porCanal = await declaraciones
                .Where(d => d.Destinacion != "SIMI" && d.Destinacion != "SIRA")
                .GroupBy(d => d.Canal)
                .Select(d => new { Tipo = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            estadisticas.Canal = new EstadisticasCanal
            {
                Verde = porCanal.FirstOrDefault(t => t.Tipo == "V")?.Cantidad ?? 0,
                Naranja = porCanal.FirstOrDefault(t => t.Tipo == "N")?.Cantidad ?? 0,
                Rojo = porCanal.FirstOrDefault(t => t.Tipo == "R")?.Cantidad ?? 0
            };

            // Null or empty creator names are filtered out because they cannot serve as dictionary
            // keys.
            var porUsuario = await caratulasDb.AsQueryable()
                .Where(d => d.CreadoEl >= fechaDesde && d.CreadoEl < fechaHasta && d.NombreCreadoPor != null && d.NombreCreadoPor != "")
                .GroupBy(d => d.NombreCreadoPor)
                .Select(d => new { Usuario = d.Key, Cantidad = d.Count() })
                .ToListAsync();

            estadisticas.InternosPorUsuario = new EstadisticasInternosPorUsuario
            {
                Valor = porUsuario.ToDictionary(c => c.Usuario, c => c.Cantidad)
            };

            // Matches on year and month only, so any earlier record for the same month is
            // replaced, whatever its client number.
            await estadisticasDb.UpsertAsync<EstadisticasInforme>(e => e.Año == Año && e.Mes == Mes, estadisticas);
        }
    }
}
