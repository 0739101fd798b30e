/*
 * Holds one spreadsheet row of an article being bulk-loaded into a folder, with the values it was
 * resolved to, its validation state, audit stamps and categorizer fields. Every member is a
 * settable property except NCMActual, which reads EstadoNCM to choose between the NCM taken from
 * the file and NCMCatalogo. The enum-typed states start at their first members until something
 * sets them.
 */
using System;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public class ArticuloProcesoExcel
    {

        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public int LineaNro { get; set; }
        public string Codigo { get; set; }
        public string CatalogoId { get; set; }
        public string FacturaNro { get; set; }
        public string Descripcion { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal FobTotal { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public decimal KgNeto { get; set; }
        public decimal KgNetoUnitario { get; set; }
        public string NCM { get; set; }
        /// <summary>
        /// Defaults to Archivo, the first member, so a new row's NCMActual returns NCM until this
        /// is set to Catalogo.
        /// </summary>
        public EstadoNcmArticuloProcesoExcel EstadoNCM { get; set; }
        public string NCMCatalogo { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public decimal CantidadEstadistica { get; set; }
        public string CodigoUnidadEspecifica { get; set; }
        /// <summary>
        /// Nullable, unlike CantidadDeclarada and CantidadEstadistica, so an absent value stays
        /// null instead of reading as zero.
        /// </summary>
        public decimal? CantidadEspecifica { get; set; }
        public string Sufijos { get; set; }
        public string DescripcionRensatix { get; set; }
        public string Marca { get; set; }
        public string Modelo { get; set; }
        public string FechaVencimiento { get; set; }
        public string Presentacion { get; set; }
        public string SufijoABAI { get; set; }
        public DateTime? FechaEmbarque { get; set; }
        public DateTime? FechaArribo { get; set; }
        /// <summary>
        /// Defaults to OK, the first member, so a row that nothing has checked still reads as OK.
        /// </summary>
        public EstadoArticuloProcesoExcel EstadoArticulo { get; set; }

        /// <summary>
        /// Null means no adjustment was given, which is not the same as an explicit 0.
        /// </summary>
        public decimal? AjusteIncluir { get; set; }

        public decimal? AjusteDeducir { get; set; }

        public string Otros { get; set; }

        //CAMPOS CALCULADOS

        public string NCMActual
        {
            get
            {
                // Only Catalogo switches to NCMCatalogo; Archivo and Error both fall through to
                // NCM, so when EstadoNCM is Error the value read from the file is still returned.
                if (this.EstadoNCM == EstadoNcmArticuloProcesoExcel.Catalogo)
                    return this.NCMCatalogo;

                return this.NCM;
            }
        }


        //CAMPOS DE AUDITORIA
        public string ValorPaisOrigenExcel { get; set; }
        public string ValorPaisProcedenciaExcel { get; set; }

        public string ValorUnidadDeclaradaExcel { get; set; }

        public string ValorEstadoMercaderiaExcel { get; set; }
        //Fin de campos de auditoria


        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        public string Filler { get; set; }

        //Campos Categorizador
        public string DJCP { get; set; }
        public decimal InsumosAConsumo { get; set; }
        public decimal InsumosTemporales { get; set; }
        public string EstadoMercaderia { get; set; }
        //fin de campos categorizador
        public bool? SufijosCompletoSeleccionado { get; set; }
        public string SufijosParcial { get; set; }

    }
}
