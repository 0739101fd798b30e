/*
 * Builds audit-log records for catalog articles by copying ArticuloCatalogo values through
 * reflection. The record for a new article takes every non-excluded property. The record for a
 * change keeps only the properties whose value differs between the old and new article. It then
 * compares the Ventajas, InformacionComplementaria, Observaciones and IdsIntervencion lists
 * separately and stores the whole new list when any difference is found. Properties that are not
 * copied keep their default value.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MongoDB.Bson;
using AutoMapper;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class BitacoraArticuloCatalogo
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal? PrecioUnitario { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public string Sufijos { get; set; }
        public string Descripcion { get; set; }
        public string BienUso { get; set; }
        public string CodigoProrrateo { get; set; }
        public decimal? InsumosAConsumo { get; set; }
        public decimal? InsumosTemporales { get; set; }
        public string Cancelaciones { get; set; }
        public decimal? CantidadCancelaciones { get; set; }
        public string CancelacionNroItem { get; set; }
        public string CancelacionNroSubitem { get; set; }
        public string DerechoEspecifico { get; set; }
        public decimal? ValorDerechoEspecifico { get; set; }
        public bool? Lapi { get; set; }
        public decimal? KgNeto { get; set; }
        public decimal? Fob { get; set; }
        public string Filler { get; set; }
        public string Otros { get; set; }
        public decimal? KgUnitario { get; set; }
        public string ONCAACategoria { get; set; }
        public string ONCAACortes { get; set; }
        public string Estado { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string Naladisa { get; set; }
        public string DescripcionRensatix { get; set; }
        /// <summary>
        /// In a change record, a list is assigned only when the article's list differs; otherwise
        /// it stays null.
        /// </summary>
        public List<string> Observaciones { get; set; }
        public string IdNormasOrigenNCM { get; set; }
        public string IdNormasOrigenNaladisa { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string DJCP { get; set; }
        public bool? CertificadoOrigen { get; set; }
        public List<VentajaArticulo> Ventajas { get; set; }
        public List<InformacionComplementariaArticulo> InformacionComplementaria { get; set; }
        public List<string> IdsIntervencion { get; set; }
        public string ValorPaisOrigenExcel { get; set; }
        public string ValorUnidadExcel { get; set; }
        public string ValorEstadoMercaderiaExcel { get; set; }
        public string Presentacion { get; set; }
        #region Agregar Sufijos
        public string SufijoABAI { get; set; }
        public string SufijoAS { get; set; }
        public int? SufijoZA { get; set; }
        public int? SufijoZB { get; set; }
        public int? SufijoZC { get; set; }
        #endregion

        public int UsuarioId { get; set; }
        public string NombreUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public string UsuarioExterno { get; set; }
        public string PCExterno { get; set; }

        /// <summary>
        /// Neither factory method below assigns Tipo by name; only the reflection copy could reach
        /// it.
        /// </summary>
        public TipoABM Tipo { get; set; }

        public static BitacoraArticuloCatalogo CrearBitacoraArticuloNuevo(ArticuloCatalogo articulo)
        {
            // Reads all public properties of ArticuloCatalogo. Each one that is not excluded must
            // also exist on this class with the same name and an assignable type; otherwise
            // GetProperty returns null or SetValue throws.
            var properties = typeof(ArticuloCatalogo).GetProperties();

            // Creation and modification audit fields, FechaVencimiento and SufijosParcial are
            // skipped, so they stay unset on the returned record.
            string[] excluir = new string[] { "CreadoPor", "CreadoEl", "CreadoPorExterno", "NombreCreadoPor", "PCCreadoPorExterno", "ModificadoEl", "ModificadoPor", "FechaVencimiento", "ModificadoPorExterno", "NombreModificadoPor", "PCModificadoPorExterno", "SufijosParcial" };

            var bitacora = new BitacoraArticuloCatalogo();

            foreach (var property in properties)
            {
                // Values are copied as they are, including nulls and list references, so the
                // record shares the article's list instances.
                if (!excluir.Contains(property.Name))
                    typeof(BitacoraArticuloCatalogo).GetProperty(property.Name).SetValue(bitacora, property.GetValue(articulo));
            }

            return bitacora;
        }
        public static BitacoraArticuloCatalogo CrearBitacoraArticuloModificado(ArticuloCatalogo viejo, ArticuloCatalogo nuevo)
        {
            var properties = typeof(ArticuloCatalogo).GetProperties();

            // Also skips the identity keys (client number, catalog and article codes), which
            // therefore stay unset in a change record. The four list properties are skipped here
            // too and compared below, because Equals on a list compares references, not contents.
            string[] excluir = new string[] { "NroClientePrivenex", "CodigoCatalogo", "CodigoArticulo", "Ventajas", "InformacionComplementaria", "IdsIntervencion", "Observaciones", "CreadoPor", "CreadoEl", "CreadoPorExterno", "NombreCreadoPor", "PCCreadoPorExterno", "ModificadoEl", "ModificadoPor", "FechaVencimiento", "ModificadoPorExterno", "NombreModificadoPor", "PCModificadoPorExterno", "SufijosParcial" };

            var bitacora = new BitacoraArticuloCatalogo();

            /* Este foreach guarda en la nueva bitacora todos los campos que se modificaron */
            foreach (var property in properties)
            {
                if (!excluir.Contains(property.Name))
                {
                    var oldValue = property.GetValue(viejo);
                    var newValue = property.GetValue(nuevo);
                    // A property is recorded when exactly one side is null or Equals reports a
                    // difference. Boxed decimals compare by value, so 10m versus 10.00m is not a
                    // change. A value cleared to null writes null, which is also the default of an
                    // untouched field, so the two look the same in the record.
                    if ((oldValue == null && newValue != null) || (oldValue != null && newValue == null) || (oldValue != null && !oldValue.Equals(newValue)))
                        typeof(BitacoraArticuloCatalogo).GetProperty(property.Name).SetValue(bitacora, newValue);
                }
            }

            /* Chequeamos si se modificaron las ventajas */
            if ((viejo.Ventajas == null && nuevo.Ventajas != null) || (viejo.Ventajas != null && nuevo.Ventajas == null))
            {
                // Null on one side only counts as a change, and the new list, possibly null, is
                // stored.
                bitacora.Ventajas = nuevo.Ventajas;
            }
            else if ((viejo.Ventajas != null && nuevo.Ventajas != null))
            {
                if (viejo.Ventajas.Count != nuevo.Ventajas.Count)
                {
                    /* Si el tamaño de los arrays es distinto, entonces se modificaron las ventajas */
                    bitacora.Ventajas = nuevo.Ventajas;
                }
                else
                {
                    /* Verificamos que las ventajas tengan el mismo codigo y los mismes subregimenes */
                    for (int i = 0; i < viejo.Ventajas.Count; i++)
                    {
                        // Entries are compared by position, so old [A, B] against new [B, A]
                        // differs at index 0 and counts as a change. Subregimenes are compared
                        // with SequenceEqual, which also depends on order. The loop does not stop
                        // at the first difference, but each hit only stores the same whole new
                        // list again.
                        if (viejo.Ventajas[i].Codigo != nuevo.Ventajas[i].Codigo || ((viejo.Ventajas[i].Subregimenes == null && nuevo.Ventajas[i].Subregimenes != null) || (viejo.Ventajas[i].Subregimenes != null && nuevo.Ventajas[i].Subregimenes == null) || (viejo.Ventajas[i].Subregimenes != null && !viejo.Ventajas[i].Subregimenes.SequenceEqual(nuevo.Ventajas[i].Subregimenes))))
                        {
                            bitacora.Ventajas = nuevo.Ventajas;
                        }
                    }
                }
            }

            /* Chequeamos si se modificaron las información complementaria */
            if ((viejo.InformacionComplementaria == null && nuevo.InformacionComplementaria != null) || (viejo.InformacionComplementaria != null && nuevo.InformacionComplementaria == null))
            {
                bitacora.InformacionComplementaria = nuevo.InformacionComplementaria;
            }
            else if ((viejo.InformacionComplementaria != null && nuevo.InformacionComplementaria != null))
            {
                if (viejo.InformacionComplementaria.Count != nuevo.InformacionComplementaria.Count)
                {
                    /* Si el tamaño de los arrays es distinto, entonces se modificó la información complementaria */
                    bitacora.InformacionComplementaria = nuevo.InformacionComplementaria;
                }
                else
                {
                    /* Verificamos que la información complementaria tenga el mismo codigo, valor y los mismes subregimenes */
                    for (int i = 0; i < viejo.InformacionComplementaria.Count; i++)
                    {
                        // Same positional check as for Ventajas, with Valor compared as well; a
                        // mismatch in Codigo, Valor or the Subregimenes sequence at any index
                        // stores the whole new list.
                        if (viejo.InformacionComplementaria[i].Codigo != nuevo.InformacionComplementaria[i].Codigo || viejo.InformacionComplementaria[i].Valor != nuevo.InformacionComplementaria[i].Valor || ((viejo.InformacionComplementaria[i].Subregimenes == null && nuevo.InformacionComplementaria[i].Subregimenes != null) || (viejo.InformacionComplementaria[i].Subregimenes != null && nuevo.InformacionComplementaria[i].Subregimenes == null) || (viejo.InformacionComplementaria[i].Subregimenes != null && !viejo.InformacionComplementaria[i].Subregimenes.SequenceEqual(nuevo.InformacionComplementaria[i].Subregimenes))))
                        {
                            bitacora.InformacionComplementaria = nuevo.InformacionComplementaria;
                        }
                    }
                }
            }

            // A null list and an empty list differ here: an old null with a new empty list records
            // the empty list.
            if ((viejo.Observaciones != null && nuevo.Observaciones == null) || (viejo.Observaciones == null && nuevo.Observaciones != null))
            {
                bitacora.Observaciones = nuevo.Observaciones;
            }
            else if ((viejo.Observaciones != null && nuevo.Observaciones != null) && !viejo.Observaciones.SequenceEqual(nuevo.Observaciones))
            {
                // SequenceEqual compares the strings in order, so reordered observations are
                // recorded as a change.
                bitacora.Observaciones = nuevo.Observaciones;
            }

            if ((viejo.IdsIntervencion != null && nuevo.IdsIntervencion == null) || (viejo.IdsIntervencion == null && nuevo.IdsIntervencion != null))
            {
                bitacora.IdsIntervencion = nuevo.IdsIntervencion;
            }
            else if ((viejo.IdsIntervencion != null && nuevo.IdsIntervencion != null) && !viejo.IdsIntervencion.SequenceEqual(nuevo.IdsIntervencion))
            {
                // Intervention ids follow the same rule: order matters, and null versus empty
                // counts as a change.
                bitacora.IdsIntervencion = nuevo.IdsIntervencion;
            }

            // When nothing changed, the record comes back with every field at its default; the
            // method does not report whether anything was set.
            return bitacora;
        }
    }
}
