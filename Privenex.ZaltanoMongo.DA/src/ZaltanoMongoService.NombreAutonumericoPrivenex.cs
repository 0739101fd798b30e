/*
 * Builds the next attachment name for the Privenex client from a configured mask and a counter
 * stored in MongoDB. ObtenerNumeroAutonumericoNuevoPrivenex chooses the mask, either per company
 * or global, and narrows the counter query by company, year, month and type according to the
 * placeholders the mask contains. It returns the matching counter or null, a template holding the
 * scope keys, and the mask. GenerarNombrePrivenex fills the mask with the next number and stops
 * early if a caratula with that name already exists. Otherwise it inserts or increments the
 * counter, with every read and write going through the caller's session.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Privenex.ZaltanoMongo.DA.Models;
using MongoDB.Driver;
using MongoDB.Driver.Linq;

namespace Privenex.ZaltanoMongo.DA
{
	public partial class ZaltanoMongoService
	{
		/// <summary>
		/// Obtiene un nuevo número autonumérico y un contador correspondiente que se debe actualizar en la colección (si es el primero se debe crear)
		/// </summary>
		/// <param name="session">MongoSession sobre la que se está trabajando</param>
		public async Task<(ContadorAutonumerico,ContadorAutonumerico,string)> ObtenerNumeroAutonumericoNuevoPrivenex(IClientSessionHandle session, string EmpresaId, string Tipo, CancellationToken cancellationToken)
		{
			var configColl = await db.GetCollectionClientePrivenex<ConfiguracionZaltanoAdmin>(NroClientePrivenex);
			// Only the first admin configuration document is read; without one the default
			// configuration applies.
			var configAdmin = await configColl.Find(session, _ => true).FirstOrDefaultAsync(cancellationToken);
			if (configAdmin == null) configAdmin = ConfiguracionZaltanoAdmin.ConfiguracionPorDefecto;

			IMongoQueryable<ContadorAutonumerico> query;
			string mascaraAutonumerico;
			string EmpresaIdContador;

			var contadorColl = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
			query = contadorColl.AsQueryable(session);
			if (configAdmin.AutonumericoPorEmpresa == true)
			{
				var configEmpresaColl = await db.GetCollectionClientePrivenex<ConfiguracionZaltanoEmpresaAdmin>(NroClientePrivenex);
				var configEmpresa = await configEmpresaColl.Find(session, c => c.EmpresaId == EmpresaId).FirstOrDefaultAsync(cancellationToken);
				// A missing company configuration leaves the mask null, which throws at the check
				// below.
				mascaraAutonumerico = configEmpresa?.MascaraAutonumerico;
				EmpresaIdContador = EmpresaId;
				query = query.Where(c => c.EmpresaId == EmpresaId);
			}
			else
			{
				mascaraAutonumerico = configAdmin.MascaraAutonumerico;
				EmpresaIdContador = null;
				query = query.Where(c => c.EmpresaId == null);
			}

			if (string.IsNullOrWhiteSpace(mascaraAutonumerico))
				throw new ErrorInternoException("Falta configurar la máscara");

			//Reemplazar parámetros de la máscara
			int? año = null, mes = null;
			var hoy = DateTime.Now;
			// Counters are keyed by the placeholders present. With a year placeholder only
			// counters for the current year match, so numbering restarts each year; without one
			// only counters whose Año is null match.
			if (mascaraAutonumerico.Contains("##aniolargo##") || mascaraAutonumerico.Contains("##anio##"))
			{
				año = hoy.Year;
				query = query.Where(c => c.Año == año);
			}
			else
			{
				query = query.Where(c => c.Año == null);
			}
			// Month works like year, so a mask with ##mes## gives each month its own counter.
			if (mascaraAutonumerico.Contains("##mes##"))
			{
				mes = hoy.Month;
				query = query.Where(c => c.Mes == mes);
			}
			else
			{
				query = query.Where(c => c.Mes == null);
			}
			string Tipo2;
			if (mascaraAutonumerico.Contains("##tipo##"))
			{
				// A mask keyed by type needs a non-blank Tipo, because counters are kept
				// separately per type.
				if (string.IsNullOrWhiteSpace(Tipo))
					throw new ErrorInternoException("La máscara tiene tipo pero no hay ningún tipo creado");
				query = query.Where(c => c.Tipo == Tipo);
				Tipo2 = Tipo;
			}
			else
			{
				query = query.Where(c => c.Tipo == null);
				Tipo2 = null;
			}

			//Obtener el contador
			var contador = await query.FirstOrDefaultAsync(cancellationToken);
			// Has the same scope keys as the query and no number set. The caller copies it when no
			// counter exists yet.
			var contador2 = new ContadorAutonumerico()
			{
				EmpresaId = EmpresaIdContador,
				Mes = mes,
				Año = año,
				Tipo = Tipo2
			};

			return (contador, contador2, mascaraAutonumerico);
		}

		public async Task<(bool ok, string genNnombre, string nombre, bool yaExiste)> GenerarNombrePrivenex(
			IClientSessionHandle session,
			string EmpresaId,
			string CodigoTipo,
			CancellationToken cancellation
		)
		{
			// Duplicate names are looked up only within this fixed folder for the current client.
			var nombreCarpeta = $"Temporales Privenex Mongo\\{NroClientePrivenex.ToString()}\\ADJUNTOS";

			#region AUTONUMÉRICO
			//Preparar la query
			var (contador, contador2, mascara) = await ObtenerNumeroAutonumericoNuevoPrivenex(session, EmpresaId, CodigoTipo, cancellation);

			//Obtener el contador y reemplazar parámetros de la máscara
			var mascaraResuelta = TryReemplazarMascaraAutonumerico(1).nombre;
			// With no stored counter the name uses 1. Otherwise it uses the stored number plus
			// one, and a mask without the number token returns not ok.
			if (contador != null)
			{
				var res = TryReemplazarMascaraAutonumerico(contador.Numero + 1);
				if (!res.ok)
					return (false, null, null, false);
				mascaraResuelta = res.nombre;
			}
			#endregion

			#region COMPROBAR QUE EL NOMBRE NO EXISTA
			// Null only when no counter existed and the mask lacks the number token.
			if (mascaraResuelta == null) throw new ErrorInternoException("mascaraResuelta es null, no debería pasar");

			var existe = await ((await db.GetCollectionClientePrivenex<CaratulaZaltano>(NroClientePrivenex)).AsQueryable(session))
				.Where(c => c.NombreCarpeta == nombreCarpeta && c.NombreArchivo == mascaraResuelta)
				.FirstOrDefaultAsync(cancellation);
			// An existing name returns yaExiste without advancing the counter, so the same name
			// comes back on the next call.
			if (existe != null)
			{
				return (true, mascaraResuelta, null, true);
			}
			#endregion

			#region ALMACENAR EL CONTADOR ACTUALIZADO
			var contadorNuevo = false;
			if (contador == null)
			{
				//Todavía no hay ninguno en colección
				contadorNuevo = true;
				// The new counter starts from its default number, so after the increment it stores
				// the 1 already used in the name.
				contador = new ContadorAutonumerico
				{
					Año = contador2.Año,
					Mes = contador2.Mes,
					Tipo = contador2.Tipo,
					EmpresaId = contador2.EmpresaId
				};
			}
			//Se actualiza el contador. Si todavía no estaba creado, se crea
			contador.Numero = contador.Numero + 1;

			var contadorColl = await db.GetCollectionClientePrivenex<ContadorAutonumerico>(NroClientePrivenex);
			if (contadorNuevo)
				await contadorColl.InsertOneAsync(session, contador, (InsertOneOptions)null, cancellation);
			else
			{
				var filterBuilder2 = Builders<ContadorAutonumerico>.Filter;
				// Only Numero is overwritten, matched by the counter's _id.
				var filter2 = filterBuilder2.Eq(c => c._id, contador._id);
				var updateBuilder2 = Builders<ContadorAutonumerico>.Update;
				var update2 = updateBuilder2.Set(c => c.Numero, contador.Numero);
				var contadorResult = contadorColl.UpdateOne(session, filter2, update2, null, cancellation);
			}

			var nombre = mascaraResuelta;
			return (true, nombre, nombre, false);
			#endregion

			//(ok,nombre), si !ok significa que la máscara no tenía #x#
			(bool ok, string nombre) TryReemplazarMascaraAutonumerico(int numero)
			{
				// The zeros between the pipes set the minimum width. For example,
				// "EXP-##numero##|0000|" with 7 gives "EXP-0007", while 12345 stays "12345"
				// because it is never cut.
				const string patronNumero = "##numero##\\|(0+)\\|";
				var match = System.Text.RegularExpressions.Regex.Match(mascara, patronNumero);
				if (match.Success)
				{
					//anio
					var mascaraResueltaLocal = mascara.Replace("##anio##", DateTime.Now.Year.ToString().Substring(2));
					mascaraResueltaLocal = mascaraResueltaLocal.Replace("##aniolargo##", DateTime.Now.Year.ToString());
					mascaraResueltaLocal = mascaraResueltaLocal.Replace("##mes##", DateTime.Now.Month.ToString().PadLeft(2,'0'));
					mascaraResueltaLocal = mascaraResueltaLocal.Replace("##tipo##", CodigoTipo ?? "");
					//numero -> Hay que rellenar con 0 a la izquierda si falta algún dígito
					var lenNumero = match.Groups[1].Length;
					// Every occurrence of the number token, including its pipes and zeros, is
					// replaced with the padded number.
					mascaraResueltaLocal = System.Text.RegularExpressions.Regex.Replace(mascaraResueltaLocal, patronNumero, numero.ToString().PadLeft(lenNumero, '0'));
					return (true, mascaraResueltaLocal);
				}
				return (false, null);
			}
		}
	}
}
