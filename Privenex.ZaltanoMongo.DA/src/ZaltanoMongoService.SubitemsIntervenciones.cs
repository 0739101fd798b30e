/*
 * Builds a per-subitem report for one company and folder by loading its subitems and filling in
 * advantage codes and intervention labels. The cover record is read first because its Id links the
 * advantage records. Three passes then change the same row objects: rows grouped by item number
 * get comma-joined advantage codes, rows grouped by Ncm get labels from tariff data and a set of
 * mining positions, and rows grouped by catalog and article get the client's intervention
 * descriptions appended. The catalog pass must run after the Ncm pass because it extends the
 * labels that pass wrote.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.ZaltanoMongo.DA.Resultados;
using AutoMapper;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA
{
  public partial class ZaltanoMongoService
    {

     public async Task<List<ResultadoReporteSubitemIntervenciones>> SelectSubitemsIntervenciones( string EmpresaId, string Carpeta, CancellationToken CancelToken) {
      // FirstAsync throws when no cover matches, so a folder without a cover fails instead of
      // yielding an empty report.
      var caratula = await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex)).Find(c=> c.EmpresaId == EmpresaId && c.Carpeta == Carpeta).FirstAsync(CancelToken);

      // The projection runs in the database and copies only these fields, so Ventajas and
      // Intervenciones start unset.
      var listaResponse = await (await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex)).AsQueryable().Where(s=> s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).Select( s => new ResultadoReporteSubitemIntervenciones(){
       CodigoUnidadDeclarada= s.CodigoUnidadDeclarada,
       Catalogo = s.IdCatalogo,
       Articulo = s.IdArticulo,
       Ncm = s.Ncm,
       PrecioUnitario = s.PrecioUnitario,
       CodigoPaisOrigen =  s.CodigoPaisOrigen,
       Orden = s.Orden,
       Sufijos = s.Sufijos,
       CodigoEAN = s.CodigoEAN,
       CantidadDeclarada = s.CantidadDeclarada,
       DescripcionRensatix = s.DescripcionRensatix,
       Filler = s.Filler,
       Id = s.Id,
       KgNeto = s.KgNeto,
       TotalFob = s.TotalFob,
       NroItemRensatix = s.NroItemRensatix,
       NroSubitemRensatix = s.NroSubitemRensatix
      }).ToListAsync(CancelToken);
      
      //buscamos ventajas del zaltano y las insertamos en resultado

      var ventajasPrivenex = await (await db.GetCollectionClientePrivenex<VentajaItem>(NroClientePrivenex)).Find(v => v.CaratulaId == caratula.Id).ToListAsync(CancelToken);

      // Rows missing either item or subitem number get no advantages. Example: if item 3 has
      // advantage codes A and B, every subitem of item 3 gets "A,B", and an item with no
      // advantages gets an empty string.
      foreach (var grupo in listaResponse.Where(s=> s.NroItemRensatix.HasValue && s.NroSubitemRensatix.HasValue).GroupBy(s => s.NroItemRensatix)){
        var ventajasItem = string.Join(",",ventajasPrivenex.Where(v => v.NroItem == grupo.Key).Select(v=> v.Codigo));
        foreach(var subitemGrupo in grupo){
          subitemGrupo.Ventajas = ventajasItem;
        }
      }

      //consultamos ncms para consultar mineria
      var coleccionNcm = await db.GetCollectionFromType<Ncm>();
      // Null Ncms are dropped so the query below only looks up real positions.
      var ncmsSubitems = listaResponse.Select(s => s.Ncm).Where(n => n != null).Distinct().ToList();
      var ncms =await coleccionNcm.Find(n => ncmsSubitems.Contains(n.POSICION_ARANCELARIA)).ToListAsync(CancelToken);
      // ToDictionary throws if two tariff documents share a position.
      var ncmsDictionary = ncms.ToDictionary(n => n.POSICION_ARANCELARIA);
      
      var coleccionMineria = await db.GetCollectionFromType<NcmMineria>();
      // Mining positions are matched on the first 10 characters, so every non-null Ncm must be at
      // least that long.
      var ncmsMineriaSubitems = ncmsSubitems.Select(n => n.Substring(0,10)).Distinct().ToList();
      var ncmsMineriaId = await coleccionMineria.Find(n => ncmsMineriaSubitems.Contains(n.Posicion)).Project(n => n.Posicion).ToListAsync(CancelToken);

      var ncmsMineria = ncmsMineriaId.ToHashSet();
      
      //groupby con manejo de multiples interv
      foreach (var grupoNcm in listaResponse.GroupBy(s=> s.Ncm)){
            // Ncms absent from the tariff data leave Intervenciones unset on their rows.
            if (grupoNcm.Key == null || !ncmsDictionary.TryGetValue(grupoNcm.Key, out var ncm)) continue;

            var intervenciones = new List<string>();

            // Labels come out in a fixed order. For example, "*" in m053 and "2.5" in m019 give
            // "Seguridad Electrica,Reintegros".
            if (ncm.m053 == "*") intervenciones.Add("Seguridad Electrica");
            if (Decimal.TryParse(ncm.m019, out var reintegro) && reintegro > 0) intervenciones.Add("Reintegros");
            if (ncmsMineria.Contains(grupoNcm.Key.Substring(0,10))) 
                intervenciones.Add("Minería");

            var intervencionesTexto = String.Join(",", intervenciones);

            foreach (var subitem in grupoNcm)
            {
                subitem.Intervenciones = intervencionesTexto;
            }
      }
      
      //consultamos articulo-catalogo para recuperar la intervencion
      var intervencionesPrivenex =await (await db.GetCollectionClientePrivenex<Intervencion>(NroClientePrivenex)).Find(_ => true).ToListAsync(CancelToken);
      // The distinct pairs still include blank ones, which the grouping below skips.
      var catArtList = listaResponse.Select(s => (s.Catalogo, s.Articulo)).Distinct();
      var articulosCatalogo = await SelectArticulosCatalogo(catArtList,CancelToken);
      
      foreach (var grupo in listaResponse
               .Where(s => !string.IsNullOrWhiteSpace(s.Catalogo) 
                        && !string.IsNullOrWhiteSpace(s.Articulo))
               .GroupBy(s => new { s.Catalogo, s.Articulo }))
      {
            // Groups match an article by exact codes, and only the first match is used.
            var articuloCatalogo = articulosCatalogo
                .FirstOrDefault(a =>
                    a.CodigoCatalogo == grupo.Key.Catalogo &&
                    a.CodigoArticulo == grupo.Key.Articulo);

            if (articuloCatalogo?.IdsIntervencion?.Any() == true)
            {
                // Join keeps the order of IdsIntervencion and drops ids that have no matching
                // client intervention.
                var intervencionesTexto = string.Join(",",
                    articuloCatalogo.IdsIntervencion.Join(intervencionesPrivenex, i => i , i2 => i2.Id , (i,i2) => i2).Select(i2 => i2.Descripcion));

                foreach (var s in grupo)
                {
                    // Appending keeps any Ncm-derived labels ahead of the catalog ones.
                    if (!string.IsNullOrWhiteSpace(s.Intervenciones))
                        s.Intervenciones += "," + intervencionesTexto;
                    else
                        s.Intervenciones = intervencionesTexto;
                }
            }
        }

      return listaResponse;
    }
    }
}
