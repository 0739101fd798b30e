namespace Privenex.Despachos.Modelo.Model
{
    /// <summary>
    /// Totales ya calculados (Totales_Calcular) por despachante, importador/exportador y día.
    /// </summary>
    public class Totales
    {
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public int Año { get; set; }
        public int Mes { get; set; }
        public int Dia { get; set; }
    }

    /// <summary>
    /// Totales por día y subrégimen (Totales_CalcularSubregimen).
    /// </summary>
    public class Totales_SubRegimen : Totales
    {
        public string SubRegimen { get; set; }
    }

    /// <summary>
    /// Totales por día, concepto de liquidación y destinación (Totales_CalcularLiquidacion).
    /// </summary>
    public class Totales_ConceptosLiquidacion : Totales
    {
        public string CodigoConcepto { get; set; }
        public string Destinacion { get; set; }
    }

    /// <summary>
    /// Totales sin período (Totales_CalcularSinPeriodo).
    /// </summary>
    public class TotalesSinPeriodo
    {
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
    }

    /// <summary>
    /// Totales sin período por subrégimen (Totales_CalcularSinPeriodo_SubRegimen).
    /// </summary>
    public class TotalesSinPeriodo_Subregimen : TotalesSinPeriodo
    {
        public string SubRegimen { get; set; }
    }

    /// <summary>
    /// Par despachante / importador-exportador para el que se calculan los totales.
    /// </summary>
    public class Totales_Configuracion
    {
        public int ID { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
    }
}
