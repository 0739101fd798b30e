using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.ZaltanoMongo.DA.Models;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA
{
  /// <summary>
  /// Servicios de subitems de MongoDB
  /// </summary>
  public partial class ZaltanoMongoService
  {
    /// <summary>
    /// Guarda un subitem.
    /// </summary>
    /// <param name="subitem">SubItem. Si tiene Id, realiza UPDATE. Si no tiene, realiza INSERT</param>
    public async Task<Subitem> InsertSubitem(Subitem subitem, bool modificarCatalogo, CancellationToken CancelToken)
    {
      subitem.NroClientePrivenex = NroClientePrivenex;

      return await db.RunWithTransactionAsync<Subitem>(async (session) =>
      {
        // The lock is checked before any write, so a user without it changes nothing.
        if (!await ObtenerLockInterno(subitem.EmpresaId, subitem.Carpeta, null, TipoLock.Caratula, CancelToken))
        {
          throw new UsuarioNoObtuvoLockException();
        }
        // Suffixes are kept upper case so they match the catalogue copy written above.
        subitem.Sufijos = subitem.Sufijos?.ToUpperInvariant();
        // Math.Round on two decimals rounds half to even, so 12.345 becomes 12.34 and 12.355
        // becomes 12.36.
        subitem.TotalFob = Math.Round(subitem.TotalFob, 2);
        // The Id is fixed before the lookup, so a new subitem finds no stored match and is
        // inserted under this Id.
        subitem.Id = subitem.Id ?? ObjectId.GenerateNewId().ToString();
        Ncm ncm = await ValidarNCM(subitem.Ncm, CancelToken);
        if (ncm != null)
        {
          subitem.CodigoUnidadEstadistica = ncm.m012;
        }

        var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
        if (modificarCatalogo && !string.IsNullOrWhiteSpace(subitem.IdCatalogo) &&
          !string.IsNullOrWhiteSpace(subitem.IdArticulo))
        {
          var colConfiguracion = await db.GetCollectionClientePrivenex<ConfiguracionZaltano>(NroClientePrivenex);
          // When the client has no stored configuration the defaults decide whether the article is
          // updated.
          var config = await colConfiguracion.Find(_ => true).FirstOrDefaultAsync() ?? ConfiguracionZaltano.ConfiguracionPorDefecto;
          if (config.ModificarArticuloAlGuardarSubitem)
          {
            var colCatalogo = await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex);
            // The upsert creates the catalogue article when no article matches both codes. BienUso
            // is stored as "S" only when true; false and null both give "N".
            await colCatalogo.UpdateOneAsync(session, a => a.CodigoCatalogo == subitem.IdCatalogo &&
            a.CodigoArticulo == subitem.IdArticulo,
            Builders<ArticuloCatalogo>.Update
              .Set(a => a.Otros, subitem.Otros)
              .Set(a => a.Descripcion, subitem.Descripcion)
              .Set(a => a.DescripcionRensatix, subitem.DescripcionRensatix)
              .Set(a => a.KgUnitario, subitem.KgNetoUnitario)
              .Set(a => a.Ncm, subitem.Ncm)
              .Set(a => a.Naladisa, subitem.Naladisa)
              .Set(a => a.CodigoUnidadDeclarada, subitem.CodigoUnidadDeclarada)
              .Set(a => a.PrecioUnitario, subitem.PrecioUnitario)
              .Set(a => a.CodigoPaisOrigen, subitem.CodigoPaisOrigen)
              .Set(a => a.BienUso, subitem.BienUso == true ? "S" : "N")
              .Set(a => a.CodigoEstadoMercaderia, subitem.CodigoEstadoMercaderia)
              .Set(a => a.Sufijos, subitem.Sufijos),
              new UpdateOptions
              {
                IsUpsert = true
              }, CancelToken);
          }
        }

        var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
        // FirstAsync throws when the caratula does not exist. The catalogue write above is in the
        // same session and is only kept on commit.
        CaratulaZaltano caratula = await caratulas.Find(session, c => c.EmpresaId == subitem.EmpresaId &&
        c.Carpeta == subitem.Carpeta).FirstAsync(CancelToken);
        await EliminarArmadoItems(session, caratula, CancelToken);

        // Como se está modificando un subitem, se cambia el estado
        // a Ninguno. Esto es para hacer que en la caratula, que el
        // boton guardar move al estado ninguno, asi se puede enviar
        // normalmente sin estar "desactivado"
        await caratulas.UpdateOneAsync(session, c => c.EmpresaId == subitem.EmpresaId && c.Carpeta == subitem.Carpeta,
          Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

        subitem.Id = subitem.Id ?? ObjectId.GenerateNewId().ToString();
        var subitemExistente = await subitems.Find(session, s => s.Id == subitem.Id).FirstOrDefaultAsync(CancelToken);

        if (subitemExistente != null) //Es UPDATE
        {
          #region UPDATE
          // Creation audit data comes from the stored document, so a client cannot overwrite it on
          // update.
          subitem.CreadoPor = subitemExistente.CreadoPor;
          subitem.NombreCreadoPor = subitemExistente.NombreCreadoPor;
          subitem.CreadoEl = subitemExistente.CreadoEl;
          subitem.ModificadoPor = UsuarioId;
          subitem.NombreModificadoPor = NombreUsuario;
          subitem.ModificadoEl = DateTime.Now;
          // ReturnDocument.After makes the method return the document as stored after the replace.
          subitem = await subitems.FindOneAndReplaceAsync(session,
            Builders<Subitem>.Filter.Eq(s => s.Id, subitem.Id), subitem, new FindOneAndReplaceOptions<Subitem>
            {
              ReturnDocument = ReturnDocument.After
            }, CancelToken);
          #endregion
        }
        else
        {
          #region INSERT
          // With no subitems in the folder the projected query yields 0, so the first line gets
          // Orden 1; if the highest stored Orden is 7, the new line gets 8.
          subitem.Orden //Si ya hay subitems, obtiene el mayor orden y le suma 1 para el nuevo item
            = (await (await subitems.FindAsync(session, Builders<Subitem>.Filter.Where(s => s.EmpresaId == subitem.EmpresaId && s.Carpeta == subitem.Carpeta),
            new FindOptions<Subitem, int>
            {
              Limit = 1,
              Sort = Builders<Subitem>.Sort.Descending(s => s.Orden),
              Projection = Builders<Subitem>.Projection.Expression(s => s.Orden)
            }, CancelToken)).FirstOrDefaultAsync(CancelToken)) + 1;
          subitem.CreadoPor = UsuarioId;
          subitem.NombreCreadoPor = NombreUsuario;
          subitem.CreadoEl = DateTime.Now;
          subitem.ModificadoPor = UsuarioId;
          subitem.NombreModificadoPor = NombreUsuario;
          subitem.ModificadoEl = DateTime.Now;
          await subitems.InsertOneAsync(session, subitem, null, CancelToken);
          #endregion
        }
        // The commit runs inside the callback, after every write, so nothing is kept if any
        // earlier step throws.
        await session.CommitTransactionAsync(CancelToken);
        return subitem;
      }, CancelToken);
    }

    private async Task<List<Subitem>> InsertSubitemsImpl(IClientSessionHandle session, string EmpresaId, string Carpeta,
      IEnumerable<Subitem> subitems, CancellationToken CancelToken)
    {
      var colSubitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
      var subitemsExistentes = await colSubitems.Find(session, s => s.EmpresaId == EmpresaId && s.Carpeta == Carpeta).ToListAsync(CancelToken);

      // New lines are numbered after the highest stored Orden: with a maximum of 4 and three new
      // lines they get 5, 6 and 7. Updated lines keep whatever Orden they carry.
      var orden = 0;
      if (subitemsExistentes?.Any() == true)
      {
        orden = subitemsExistentes.Max(s => s.Orden);
      }
      var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
      var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
        .FirstOrDefaultAsync(CancelToken);
      // Unlike the single save and the delete, the bulk save carries on when the caratula is
      // missing, and then skips the state reset.
      if (caratula != null)
      {
        await EliminarArmadoItems(session, caratula, CancelToken);

        // Como se está modificando un subitem, se cambia el estado
        // a Ninguno. Esto es para hacer que en la caratula, que el
        // boton guardar move al estado ninguno, asi se puede enviar
        // normalmente sin estar "desactivado"
        await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
          Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

      }
      var listaResult = new List<Subitem>();
      // A null result is cached too, so an Ncm that does not validate is looked up only once per
      // batch. A null Ncm is validated on each line and is not cached.
      var dictionaryNcm = new Dictionary<string, Ncm>(); //Puede tener NCMs repetidos, de manera que para no ir a buscar el ncm a la coleccion, se guarda el ncm ya buscado
      var ahora = DateTime.Now;
      // The stored match is null when no stored subitem in this folder shares the Id, and that
      // line takes the insert branch.
      foreach (var (subitem, subitemExistente) in subitems.LeftJoin(subitemsExistentes, s => s.Id, s2 => s2.Id))
      {
        subitem.Sufijos = subitem.Sufijos?.ToUpperInvariant();
        subitem.NroClientePrivenex = NroClientePrivenex;
        // EmpresaId and Carpeta are always overwritten with the arguments, so every line is saved
        // under this folder.
        subitem.EmpresaId = EmpresaId;
        subitem.Carpeta = Carpeta;
        subitem.TotalFob = Math.Round(subitem.TotalFob, 2);
        if (subitem.Ncm != null && dictionaryNcm.TryGetValue(subitem.Ncm, out var ncm))
        {
          if(ncm != null)
          {
            subitem.CodigoUnidadEstadistica = ncm.m012;
          }
        }
        else
        {
          ncm = await ValidarNCM(subitem.Ncm, CancelToken);
          if (subitem.Ncm != null)
          {
            dictionaryNcm.Add(subitem.Ncm, ncm);
          }
          if (ncm != null)
          {
            subitem.CodigoUnidadEstadistica = ncm.m012;
          }
        }
        subitem.ModificadoPor = UsuarioId;
        subitem.NombreModificadoPor = NombreUsuario;
        // One timestamp is shared by the whole batch, so every line saved together carries the
        // same ModificadoEl.
        subitem.ModificadoEl = ahora;
        if (subitemExistente != null)
        {
          #region UPDATE
          // Creation audit data comes from the stored document, as in the single save.
          subitem.CreadoPor = subitemExistente.CreadoPor;
          subitem.NombreCreadoPor = subitemExistente.NombreCreadoPor;
          subitem.CreadoEl = subitemExistente.CreadoEl;
          var subitemActualizado = await colSubitems.FindOneAndReplaceAsync(session,
            Builders<Subitem>.Filter.Eq(s => s.Id, subitem.Id), subitem, new FindOneAndReplaceOptions<Subitem>
            {
              ReturnDocument = ReturnDocument.After
            }, CancelToken);
          listaResult.Add(subitemActualizado);
          #endregion
        }
        else
        {
          #region INSERT
          // The counter is incremented before use, so numbering continues from the previous
          // maximum without gaps.
          subitem.Orden = ++orden;
          subitem.CreadoPor = UsuarioId;
          subitem.NombreCreadoPor = NombreUsuario;
          subitem.CreadoEl = ahora;
          await colSubitems.InsertOneAsync(session, subitem, null, CancelToken);
          listaResult.Add(subitem);
          #endregion
        }
      }
      return listaResult;
    }
    /// <summary>
    /// Inserta una lista de subitems. Aquellos que tengan Id, haran UPDATE. 
    /// Aquellos sin Id haran INSERT.
    /// </summary>
    /// <param name="EmpresaId">Id de empresa para los que no tengan</param>
    /// <param name="Carpeta">Carpeta para los que no tengan</param>
    /// <param name="subitems">Subitems</param>
    public async Task<List<Subitem>> InsertSubitems(string EmpresaId, string Carpeta, IEnumerable<Subitem> subitems, CancellationToken CancelToken)
    {
      return await db.RunWithTransactionAsync<List<Subitem>>(async (session) =>
      {
        if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken))
        {
          throw new UsuarioNoObtuvoLockException();
        }
        // The lock is checked before the bulk work starts, so no line is written without it.
        var listaResult = await InsertSubitemsImpl(session, EmpresaId, Carpeta, subitems, CancelToken);
        await session.CommitTransactionAsync(CancelToken);
        return listaResult;
      }, CancelToken);
    }

    /// <summary>
    /// Elimina un subitem de una caratula
    /// </summary>
    public async Task DeleteSubitem(string EmpresaId, string Carpeta, string SubitemId, CancellationToken CancelToken)
    {
      var subitems = await db.GetCollectionClientePrivenex<Subitem>(NroClientePrivenex);
      var caratulas = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);
      await db.RunWithTransactionAsync(async (session) =>
      {
        if (!await ObtenerLockInterno(EmpresaId, Carpeta, null, TipoLock.Caratula, CancelToken))
        {
          throw new UsuarioNoObtuvoLockException();
        }
        var caratula = await caratulas.Find(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta)
          .FirstAsync(CancelToken);
        await EliminarArmadoItems(session, caratula, CancelToken);

        // Como se está modificando un subitem, se cambia el estado
        // a Ninguno. Esto es para hacer que en la caratula, que el
        // boton guardar move al estado ninguno, asi se puede enviar
        // normalmente sin estar "desactivado"
        await caratulas.UpdateOneAsync(session, c => c.EmpresaId == EmpresaId && c.Carpeta == Carpeta,
        Builders<CaratulaZaltano>.Update.Set(c => c.Estado, EstadoCaratula.Ninguno), null, CancelToken);

        // Filtering also on EmpresaId and Carpeta means an Id from another folder deletes nothing.
        // An Id that matches nothing still gives an acknowledged result.
        var deleteResult = await subitems.DeleteOneAsync(session,
        s => s.Id == SubitemId && s.EmpresaId == EmpresaId && s.Carpeta == Carpeta, null, CancelToken);
        if (!deleteResult.IsAcknowledged)
        {
          throw new Exception($"Error al eliminar subitem en {Carpeta} de empresa {EmpresaId} de cliente privenex {NroClientePrivenex}");
        }
        await session.CommitTransactionAsync(CancelToken);
        return;
      }, CancelToken);
    }
  }
}
