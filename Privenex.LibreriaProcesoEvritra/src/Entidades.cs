using System.Collections.Generic;

namespace Privenex.LibreriaProcesoEvritra
{
    /// <summary>
    /// Carátula de una operación Evritra (tabla CaratulaEvritra de INTERNOS). Se exporta e importa como JSON (*.evritra).
    /// </summary>
    public class CaratulaLN
    {
        public string InternoNro { get; set; }
        public string NroOficializacion { get; set; }
        public string NroCatalogo { get; set; }
        public List<ArticuloLN> Articulos { get; set; } = new List<ArticuloLN>();
    }

    /// <summary>
    /// Artículo de la factura Evritra (tabla ArticuloEvritra), con la posición y los sufijos que le dio el catálogo o
    /// el usuario.
    /// </summary>
    public class ArticuloLN
    {
        public string InternoNro { get; set; }
        public int LineaNro { get; set; }
        public string ArticuloNro { get; set; }
        public string Descripcion { get; set; }
        public decimal Cantidad { get; set; }
        public string UnidadDeclarada { get; set; }
        public decimal Unitario { get; set; }
        public decimal Total { get; set; }
        public string NCMActual { get; set; }
        public string Sufijos { get; set; }
        public string PaisOrigen { get; set; }
        public decimal? CantidadEstadistica { get; set; }
        public string UnidadEstadistica { get; set; }
        public string UnidadEspecifica { get; set; }
        public EstadoNCM EstadoNCM { get; set; }
        public int? NroItemRensatix { get; set; }
        public int? NroSubitemRensatix { get; set; }
    }

    /// <summary>
    /// OK: el artículo tiene posición y sufijos válidos; Error: hay que corregirlo (FormCaratulaErrores).
    /// </summary>
    public enum EstadoNCM
    {
        Error = 0,
        OK = 1
    }

    /// <summary>
    /// Interno dado de alta en JBA (PRIVENEX2000.dbo.JBACaratula).
    /// </summary>
    public class JBACaratula
    {
        public string Interno { get; set; }
    }

    /// <summary>
    /// Carátula de la declaración oficializada (IC04), de la base HISTORIAL.
    /// </summary>
    public class CARATULA_CARATULA
    {
        public string DESPACHO { get; set; }
        public string IDENTIFICADOR_PROPIO { get; set; }
    }

    /// <summary>
    /// Sufijo de valor que pide una posición (tabla SUFIDOS).
    /// </summary>
    public class SUFIDOS
    {
        public string SIM { get; set; }
        public string SUFIJO { get; set; }
        public string NORMA { get; set; }
        public string DETALLE { get; set; }
    }

    public class unidades
    {
        public string id { get; set; }
        public string Descripcion { get; set; }
    }

    public class PAIS
    {
        public string id { get; set; }
        public string descripcion { get; set; }
    }

    public class PosicionNCM
    {
        public string POSICION_ARANCELARIA { get; set; }
        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Subítem de la declaración oficializada, para asignarle artículos en FormCUSRESManual.
    /// </summary>
    public class FilaVistaSubitems
    {
        public string NroItem { get; set; }
        public string NroSubitem { get; set; }
        public decimal? CantidadDeclarada { get; set; }
        public decimal? PrecioUnitario { get; set; }
        public decimal? PrecioTotal { get; set; }
        public string PosicionArancelaria { get; set; }
        public string Sufijos { get; set; }
    }
}
