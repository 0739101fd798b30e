
/*
 * Carries the settings for building the items of one caratula. These are the identifying keys, the
 * item ordering, grouping by article number, and switches for which calculations and additions to
 * apply.
 */
namespace Privenex.Zaltano4.Entidades
{
    
    public class OpcionesArmadoItems
    {
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public OrdenItems Ordenamiento { get; set; }
        public bool AgruparPorNroArticulo { get; set; }
        public bool CalcularCoeficienteExpo { get; set; }
        public bool CalcularMultas { get; set; }
        public bool CalcularImpuestosInternos { get; set; }
        public bool ImpuestoPaisMercaderiasCBUSKD { get; set; }
        public bool? PaisCooperanteAnticipoGanancias { get; set; }
        public bool? CalcularRegimenMineria { get; set; }
        public bool? AgregarReduccionIva { get; set; }
        public bool? AgregarReduccionGanancias { get; set; }
        /// <summary>
        /// New instances start as NoUsarDescripcion; because the property is nullable, it can still
        /// be set to null explicitly.
        /// </summary>
        public AgrupamientoDescripcionSimi? AgrupamientoDescripcionSimi { get; set; } = Entidades.AgrupamientoDescripcionSimi.NoUsarDescripcion;
    }
}
