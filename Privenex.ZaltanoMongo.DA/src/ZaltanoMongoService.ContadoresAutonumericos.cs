/*
 * Hands out sequential numbers per company and type, stored as ContadorAutonumerico documents, and
 * uses them to name new folders from a configured folder mask, to number packing lists and to
 * reset a counter. The session-taking SelectContadorAutonumericoActual finds or builds the counter
 * for the current period. GenerarNombreNuevaCarpetaAutonumerico increments that counter, builds
 * the name and saves the counter in the caller's session. The public methods wrap these steps in
 * db.RunWithTransactionAsync and commit explicitly, so counter and folder are written together.
 * ReporteNcmPorCatalogo separately joins a catalog's articles with the NCM and SYDELIA collections
 * to fill tax rates.
 */
using Privenex.ZaltanoMongo.DA.Models;
using Privenex.Util.Ale;
using MongoDB.Bson;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Privenex.ZaltanoMongo.DA

{
    public partial class ZaltanoMongoService
    {
        /// <summary>
        /// Both the first and the second element of the returned tuple refer to the same counter
        /// instance, so a change made through one is seen through the other. The third element is
        /// the code of the first mask listing the type, or null when none does.
        /// </summary>
        private async Task<(ContadorAutonumerico contadorActualizadoOCreado, ContadorAutonumerico contadorAnterior, string codigoMascaraConfigurada)>
            SelectContadorAutonumericoActual(IClientSessionHandle session, string EmpresaId, string Tipo, System.Threading.CancellationToken cancellationToken)
        {
            await (await db.GetCollectionClientePrivenex<Empresa>(NroClientePrivenex))
                .Find(session, e => e.Id.Equals(EmpresaId))
                .FirstOrDefaultAsync(cancellationToken);

            // La mascara configurada para el tipo decide el periodo del contador: si el nombre de
            // carpeta lleva el mes, se numera por mes y año actuales; si lleva solo el año, por año
            // actual. Sin mes ni año en la mascara (o sin mascara) hay un unico contador por empresa
            // y tipo, guardado con mes 11 y año 1111.
            var mascaraParaPeriodo = await (await db.GetCollectionClientePrivenex<MascaraCarpeta>(NroClientePrivenex))
                .Find(session, c => c.EmpresaId == EmpresaId && c.CodigosTipo.Any(t => t.Nombre == Tipo))
                .FirstOrDefaultAsync(cancellationToken);
            // With no mask found, the section list is empty, so both flags below are false and the
            // fixed period 11/1111 is used.
            var seccionesMascara = mascaraParaPeriodo?.Secciones ?? new List<MascaraCarpeta.SeccionMascara>();
            bool numeraPorMes = seccionesMascara.Any(s => s.Tipo == TipoSeccionMascara.MES);
            // A month section implies per-year numbering too: a mask with MES but no AÑO still
            // stores the current year, so each month of each year gets its own counter.
            bool numeraPorAño = numeraPorMes || seccionesMascara.Any(s => s.Tipo == TipoSeccionMascara.AÑO);
            // DateTime.Now is the server's local time, so the period, and with it the counter,
            // changes at local midnight when a new month or year starts.
            int? numeroMesActual = numeraPorMes ? DateTime.Now.Month : 11;
            int? numeroAñoActual = numeraPorAño ? DateTime.Now.Year : 1111;

            // The counter is matched on company, type, month and year together; a change of period
            // therefore finds no document and a fresh counter starts.
            ContadorAutonumerico Contador = await (await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex))
                .Find(session, C => C.EmpresaId.Equals(EmpresaId) &&
                                    C.Tipo.Equals(Tipo) &&
                                    C.Mes == numeroMesActual &&
                                    C.Año == numeroAñoActual)
                .FirstOrDefaultAsync(cancellationToken);

            // When no counter is stored yet, an unsaved one starting at 0 is returned, so the
            // first number handed out is 1. Nothing is persisted unless the caller writes it.
            if (Contador == null)
            {
                // The Id is generated here so that callers can save this new counter with a filter
                // on Id, the same way as a stored one.
                Contador = new ContadorAutonumerico
                {
                    Id = ObjectId.GenerateNewId().ToString(),
                    EmpresaId = EmpresaId,
                    AutonumericoCaratula = 0,
                    Año = numeroAñoActual,
                    Mes = numeroMesActual,
                    Tipo = Tipo
                };
            }

            // Only the mask's code is projected; GenerarNombreNuevaCarpetaAutonumerico uses it to
            // load the full mask by company and code.
            var codigoMascaraConfigurada = await (await db.GetCollectionClientePrivenex<MascaraCarpeta>(NroClientePrivenex))
                .Find(c => c.EmpresaId == EmpresaId &&
                           c.CodigosTipo.Any(t => t.Nombre == Tipo))
                .Project(m => m.Codigo)
                .FirstOrDefaultAsync(cancellationToken);

            return (contadorActualizadoOCreado: Contador, contadorAnterior: Contador, codigoMascaraConfigurada: codigoMascaraConfigurada);
        }

        /// <summary>
        /// Read-only view of the current counter: nothing is saved, so for a period with no stored
        /// counter it returns an unsaved one with value 0.
        /// </summary>
        public async Task<ContadorAutonumerico> SelectContadorAutonumericoActual(string EmpresaId, string Tipo, System.Threading.CancellationToken cancellationToken)
        {
            return await db.RunWithTransactionAsync(async (session) => { return (await SelectContadorAutonumericoActual(session, EmpresaId, Tipo, cancellationToken)).contadorActualizadoOCreado; }, cancellationToken);
        }

        /// <summary>
        /// Sets the current period's counter to Numero. Because generation increments before
        /// formatting, the next number handed out is Numero + 1; for example, Numero 41 without a
        /// mask gives the next folder 000042.
        /// </summary>
        public async Task ResetearNumeracionAutonumerico(string EmpresaId, string Tipo, int Numero, System.Threading.CancellationToken cancellationToken)
        {
            // The collection is fetched once outside the transaction and used inside it for the
            // write.
            var contadores = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
            await db.RunWithTransactionAsync(async session =>
            {
                var (contador, contadorAnterior, mascaraConfigurada) = await SelectContadorAutonumericoActual(session, EmpresaId, Tipo, cancellationToken);
                if (contador == null)
                {
                    contador = new ContadorAutonumerico()
                    {
                        Id = ObjectId.GenerateNewId().ToString(),
                        EmpresaId = contadorAnterior.EmpresaId,
                        Mes = contadorAnterior.Mes,
                        Año = contadorAnterior.Año,
                        Tipo = contadorAnterior.Tipo,
                        AutonumericoCaratula = Numero
                    };
                }
                else
                {
                    contador.AutonumericoCaratula = Numero;
                }

                // Writes the counter with a filter on its Id inside the session. A counter built
                // in the lookup carries its new Id and is written as a new document.
                await contadores.UpsertAsync(session, m => m.Id == contador.Id, contador, cancellationToken);

                await session.CommitTransactionAsync(cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Increments the counter and saves it in the caller's session, so the caller's commit or
        /// abort decides whether the number is consumed. exito is false only when the number no
        /// longer fits the mask's counter width.
        /// </summary>
        private async Task<(bool exito, string mensaje, string proximaCarpeta, bool mascaraTieneTipo)> GenerarNombreNuevaCarpetaAutonumerico(IClientSessionHandle session, string EmpresaId, string CodigoTipo, System.Threading.CancellationToken cancellation)
        {
            // Starts true and becomes false only when the mask has a TIPO section and CodigoTipo
            // is blank.
            bool mascaraTieneTipo = true;
            string proximaCarpeta;
            var (contador, contadorAnterior, codigoMascaraConfigurada) = await SelectContadorAutonumericoActual(session, EmpresaId, CodigoTipo, cancellation);
            // The full mask is loaded by company and code. It stays null when no mask lists the
            // type, which selects the plain six-digit name below.
            MascaraCarpeta mascara = codigoMascaraConfigurada != null ?
                await (await db.GetCollectionClientePrivenex<MascaraCarpeta>(NroClientePrivenex)).Find(session, m => m.EmpresaId == EmpresaId && m.Codigo == codigoMascaraConfigurada).FirstOrDefaultAsync(cancellation) :
                null;

            if (mascara != null)
            {
                // The counter is incremented before formatting, so the stored value always equals
                // the last number handed out.
                contador.AutonumericoCaratula++;
                int longitudSegmentoLibre = mascara.LongitudContador;
                // PadLeft never truncates. With LongitudContador 4, value 12 gives "0012", while
                // 10000 gives "10000", whose length 5 exceeds 4 and trips the check below.
                string numeroCaratula = contador.AutonumericoCaratula.ToString().PadLeft(longitudSegmentoLibre, '0');

                if (numeroCaratula.Length > longitudSegmentoLibre)
                {
                    // This failure returns before the counter is saved, so the incremented value
                    // is not written. Here the last element reports whether the mask lists any
                    // type codes at all.
                    return (exito: false, mensaje: $"El número de carátula excede la longitud del contador.", null, mascaraTieneTipo: mascara.CodigosTipo.Any());
                }

                // The name is the concatenation of the mask's sections in their stored order.
                string nombreReemplazado = "";
                foreach (var seccion in mascara.Secciones)
                {
                    switch (seccion.Tipo)
                    {
                        case TipoSeccionMascara.CONTADOR:
                            nombreReemplazado += numeroCaratula;
                            break;
                        case TipoSeccionMascara.TIPO:
                            // With a blank type code, the TIPO section adds nothing to the name,
                            // and the flag tells the caller that the folder's type may be edited
                            // later.
                            if (!string.IsNullOrWhiteSpace(CodigoTipo))
                            {
                                // Looks up the type by code. If no type with this code is stored,
                                // the code given, which the mask lists, goes into the name.
                                var tipo = await (await db.GetCollectionClientePrivenex<TipoOperacion>(NroClientePrivenex))
                                    .Find(session, t => t.EmpresaId == EmpresaId && t.Codigo == CodigoTipo)
                                    .FirstOrDefaultAsync(cancellation);
                                nombreReemplazado += tipo?.Codigo ?? CodigoTipo;
                                break;
                            }
                            else
                            {
                                mascaraTieneTipo = false;
                                break;
                            }
                        case TipoSeccionMascara.AÑO:
                            // Keeps the last Longitud digits of the counter's year; with Longitud
                            // 2, a four-digit year keeps its final two digits.
                            nombreReemplazado += contador.Año.ToString().Substring(contador.Año.ToString().Length - seccion.Longitud);
                            break;
                        case TipoSeccionMascara.MES:
                            // The month is always two digits, for example 3 becomes "03".
                            nombreReemplazado += contador.Mes.ToString().PadLeft(2, '0');
                            break;
                        case TipoSeccionMascara.SEPARADORES:
                        case TipoSeccionMascara.LITERALES:
                            // Separator and literal sections copy their Formato text verbatim.
                            nombreReemplazado += seccion.Formato;
                            break;
                        // Any other section type adds nothing to the name.
                        default:
                            break;
                    }
                }
                proximaCarpeta = nombreReemplazado;
            }
            else
            {
                // Without a mask, the name is the number padded to six digits: 42 gives "000042".
                // A number with more than six digits is not rejected; 1234567 simply gives
                // "1234567".
                contador.AutonumericoCaratula++;

                proximaCarpeta = contador.AutonumericoCaratula.ToString()
                    .PadLeft(6, '0');
            }

            var mascararDeCarpeta = await (await db.GetCollectionClientePrivenex<MascaraCarpeta>(NroClientePrivenex))
                                            .Find(session, m => m.Secciones.Any(s => s.Tipo == TipoSeccionMascara.TIPO) && m.EmpresaId == EmpresaId)
                                            .FirstOrDefaultAsync(cancellation);

            var seccionConTipoOperacion = mascararDeCarpeta?.Secciones.First(s => s.Tipo == TipoSeccionMascara.TIPO);
            if (mascararDeCarpeta != null && codigoMascaraConfigurada != codigoMascaraConfigurada)
            {
                proximaCarpeta = proximaCarpeta.Remove(seccionConTipoOperacion.LongitudInterna, CodigoTipo.Length);

                proximaCarpeta = proximaCarpeta.Insert(seccionConTipoOperacion.LongitudInterna, seccionConTipoOperacion.Formato);
            }

            // El contador avanzado se guarda en la sesion del llamador: si la carpeta no llega a
            // grabarse, la transaccion se aborta y el numero no se consume.
            await (await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex))
                .UpsertAsync(session, c => c.Id == contador.Id, contador, cancellation);

            // On success the message is an empty string.
            return (exito: true, mensaje: "", proximaCarpeta: proximaCarpeta, mascaraTieneTipo: mascaraTieneTipo);
        }

        /// <summary>
        /// Packing-list numbers use their own counter of type PKGLST with the fixed period 11/1111,
        /// so numbering never restarts by month or year. It returns the number assigned to the
        /// folder.
        /// </summary>
        public async Task<(bool Exito, string Mensaje, int numeroPackingList)> GenerarNumeroPackingList(string EmpresaId, string numeroCarpeta, System.Threading.CancellationToken cancellation)
        {
            try
            {
                return await db.RunWithTransactionAsync(async session =>
                {
                    var contador = await this.ObtenerAutonumericoPackingList(session, EmpresaId, cancellation);
                    if (contador == null)
                    {
                        // This counter is built without an Id, which sends it to the insert branch
                        // below instead of the Id-filtered write.
                        contador = new ContadorAutonumerico();
                        contador.AutonumericoCaratula = 0;
                        contador.Año = 1111;
                        contador.Mes = 11;
                        contador.Tipo = "PKGLST";
                        contador.EmpresaId = EmpresaId;
                    }


                    // A new counter starts at 0, so the first packing list gets number 1.
                    contador.AutonumericoCaratula++;

                    var collecionCaratula = await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex);

                    // The folder is matched by its name and company.
                    var filter = MongoDB.Driver.Builders<CaratulaZaltano>.Filter.Eq(c => c.Carpeta, numeroCarpeta)
                               & MongoDB.Driver.Builders<CaratulaZaltano>.Filter.Eq(c => c.EmpresaId, EmpresaId);
                    var update = MongoDB.Driver.Builders<CaratulaZaltano>.Update.Set(c => c.numeroPackingList, contador.AutonumericoCaratula);
                    // The update runs in the session, so the folder keeps the number only when the
                    // counter is committed with it. It does not fail when no folder matches.
                    await collecionCaratula.UpdateOneAsync(session, filter, update, cancellationToken: cancellation);

                    var contadores = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
                    // A counter without Id was just created here, so it is inserted, in the same
                    // transaction; a stored one (also one reset to 0) is replaced.
                    if (contador.Id == null)
                    {
                        await contadores.InsertOneAsync(session, contador, null, cancellation);
                    }
                    else
                    {
                        await contadores.UpsertAsync(session, c => c.Id == contador.Id, contador, cancellation);
                    }
                    // The counter write and the folder update are committed together.
                    await session.CommitTransactionAsync(cancellation);

                    return (true, "", contador.AutonumericoCaratula);
                }, cancellation);

            }
            catch (ErrorInternoException e)
            {
                // Only ErrorInternoException is turned into a failed result with number 0; any
                // other exception propagates to the caller.
                return (false, e.Message, 0);
            }
        }

        /// <summary>
        /// Generates the folder name and inserts the folder in one transaction, so the two succeed
        /// or fail together, together with the advanced counter.
        /// </summary>
        public async Task<(bool Exito, string Mensaje, string nombreCarpeta)>
            CrearCaratulaAutonumerico(string EmpresaId, string CodigoTipo, System.Threading.CancellationToken cancellation)
        {
            try
            {
                return await db.RunWithTransactionAsync(async session =>
                {
                    // The counter is advanced and written inside this same session.
                    var (exito, mensaje, nombreCarpeta, mascaraTieneTipo) = await GenerarNombreNuevaCarpetaAutonumerico(session, EmpresaId, CodigoTipo, cancellation);

                    if (!exito)
                    {
                        // Returning without committing leaves nothing written; the generator also
                        // returned before saving the counter.
                        return (Exito: exito, Mensaje: mensaje, NombreCarpeta: (string)null);
                    }

                    // The type is read again only to store its description; with no stored type,
                    // TipoOperacion is null while CodigoTipoOperacion still holds the given code.
                    TipoOperacion tipoOperacion = await (await db.GetCollectionClientePrivenex<TipoOperacion>(NroClientePrivenex))
                        .Find(session, t => t.EmpresaId == EmpresaId && t.Codigo == CodigoTipo)
                        .FirstOrDefaultAsync(cancellation);

                    // PermitirModificarTipoOperacion is true only when the mask's TIPO section met
                    // a blank type code. With no mask, or a mask without a TIPO section,
                    // mascaraTieneTipo stays true and editing is not allowed.
                    await (await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex))
                        .InsertOneAsync(session, new CaratulaZaltano
                        {
                            NroClientePrivenex = NroClientePrivenex,
                            EmpresaId = EmpresaId,
                            Carpeta = nombreCarpeta,
                            NoEnviarBultos = false,
                            TipoOperacion = tipoOperacion?.Descripcion,
                            CreadoPor = UsuarioId,
                            NombreCreadoPor = NombreUsuario,
                            CreadoEl = DateTime.Now,
                            CodigoTipoOperacion = CodigoTipo, // para updates futuros en caratula. tener el codigo del tipo, tmb en la bse
                            PermitirModificarTipoOperacion = !mascaraTieneTipo // si configuro la masara de carpeta, seteo a false, sino seteo a true
                        }, cancellationToken: cancellation);

                    await session.CommitTransactionAsync(cancellation);

                    return (Exito: true, Mensaje: (string)null, NombreCarpeta: nombreCarpeta);
                }, cancellation);
            }

            catch (ErrorInternoException e)
            {
                return (Exito: false, Mensaje: e.Message, NombreCarpeta: (string)null);
            }
        }

        /// <summary>
        /// Builds one row per catalog article whose Ncm is neither null nor empty. Rates, VAT and
        /// SYDELIA data are filled in only for rows whose code matches a stored NCM position.
        /// </summary>
        public async Task<List<Resultados.ResultadoReporteNcm>> ReporteNcmPorCatalogo(string CodigoCatalogo, System.Threading.CancellationToken cancellation)
        {
            // These are the VAT and additional-VAT values assigned by the m049 cases below.
            int ivaReducido = 5;
            int iva21 = 21;
            int iva10 = 10;

            var resultado = await (await db.GetCollectionClientePrivenex<ArticuloCatalogo>(NroClientePrivenex))
                .Find(a => a.CodigoCatalogo == CodigoCatalogo &&
                                      a.Ncm != null &&
                                      a.Ncm != "")
                .Project(a => new Resultados.ResultadoReporteNcm
                {
                    CodigoCatalogo = a.CodigoCatalogo,
                    CodigoArticulo = a.CodigoArticulo,
                    Ncm = a.Ncm,
                    Observaciones = a.Observaciones,
                    Otros = a.Otros,
                    Descripcion = a.Descripcion
                })
                .ToListAsync(cancellation);

            // The NCM and SYDELIA collections come from GetCollectionFromType, not from the
            // per-client accessor used for the articles.
            var collectionNcm = await db.GetCollectionFromType<Ncm>();

            // Whitespace-only codes pass the database filter above but are dropped here.
            // Duplicates are removed so each lookup below sends every code once.
            var ncms = resultado.Where(a => !string.IsNullOrWhiteSpace(a.Ncm)).Select(a => a.Ncm).Distinct().ToList();

            // Contains on a local list becomes an $in query, so each of the two lookups is a
            // single round trip.
            var ncmsValidados = await collectionNcm
                    .Find(n => ncms.Contains(n.POSICION_ARANCELARIA))
                    .ToListAsync(cancellation);

            var SYDELIAValidos = await (await db.GetCollectionFromType<SYDELIA>())
                .Find(l => ncms.Contains(l.Posicion))
                .ToListAsync(cancellation);

            // This is an inner join. Rows with no matching NCM keep their default values, and if
            // several NCM documents share a position, the row is processed once per match and the
            // last one wins.
            foreach (var tupla in from r in resultado
                                  join n in ncmsValidados
                                    on r.Ncm equals n.POSICION_ARANCELARIA
                                  select (fila: r, ncm: n))
            {
                // Each rate is parsed with invariant culture, so a dot is the decimal separator. A
                // null or non-numeric value makes decimal.Parse throw and fails the whole report.
                tupla.fila.PorcentajeDerImpoExtrazona = decimal.Parse(tupla.ncm.m015, CultureInfo.InvariantCulture);
                tupla.fila.PorcentajeEstadistica = decimal.Parse(tupla.ncm.m016, CultureInfo.InvariantCulture);
                tupla.fila.PorcentajeDerExpo = decimal.Parse(tupla.ncm.m018, CultureInfo.InvariantCulture);
                tupla.fila.PorcentajeReintegroExtrazona = decimal.Parse(tupla.ncm.m019, CultureInfo.InvariantCulture);
                tupla.fila.PorcentajeDerImpoIntrazona = decimal.Parse(tupla.ncm.m021, CultureInfo.InvariantCulture);
                tupla.fila.PorcentajeReintegroBrasil = decimal.Parse(tupla.ncm.m023, CultureInfo.InvariantCulture);
                // Only an exact "*" sets the flag; any other value, null included, clears it.
                tupla.fila.TieneSeguridadElectrica = tupla.ncm.m053 == "*";



                // When several SYDELIA entries share the position, the first one in query order
                // supplies the annex.
                var sydelia = SYDELIAValidos.FirstOrDefault(l => l.Posicion == tupla.fila.Ncm);

                tupla.fila.TieneSYDELIA = sydelia != null;
                tupla.fila.AnexoSYDELIA = sydelia?.Anexo;

                // Code "1" gives 10.5 VAT plus 5 additional, "2" gives 21 plus 10, and "3" only
                // marks VAT as variable. Any other code leaves all three VAT fields untouched.
                switch (tupla.ncm.m049)
                {
                    case "0":
                        tupla.fila.PorcentajeIva = 0;
                        tupla.fila.PorcentajeIvaAdicional = 0;
                        tupla.fila.IvaVariable = false;
                        break;
                    case "1":
                        tupla.fila.PorcentajeIva = 10.5m;
                        tupla.fila.PorcentajeIvaAdicional = ivaReducido;
                        tupla.fila.IvaVariable = false;
                        break;
                    case "2":
                        tupla.fila.PorcentajeIva = iva21;
                        tupla.fila.PorcentajeIvaAdicional = iva10;
                        tupla.fila.IvaVariable = false;
                        break;
                    case "3":
                        tupla.fila.IvaVariable = true;
                        break;
                }
            }

            // The list holds every queried article, including those without a matching NCM.
            return resultado;
        }
    }
}
