namespace Privenex.ZaltanoMongo.DA.Models
{
    public class OpcionesArmadoItems
    {
        /// <summary>
        /// Both CaratulaId and NroClientePrivenex are optional here; only EmpresaId and Carpeta carry
        /// Required, so validation fails only when one of those two is missing.
        /// </summary>
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string EmpresaId { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string Carpeta { get; set; }

        public OrdenamientoArmadoItems Ordenamiento { get; set; }
        public bool AgruparPorNroArticulo { get; set; }
        public bool CalcularCoeficienteExpo { get; set; }
        public bool CalcularMultas { get; set; }
        public bool CalcularImpuestosInternos { get; set; }

        #region Opciones CalculoMina

        /// <summary>
        /// The CalculoMina options are nullable, so null (not set) stays distinct from an explicit
        /// false.
        /// </summary>
        public bool? PaisCooperanteAnticipoGanancias { get; set; }
        public bool? CalcularRegimenMineria { get; set; }
        public bool? AgregarReduccionIva { get; set; }
        public bool? AgregarReduccionGanancias { get; set; }

        #endregion Opciones CalculoMina

        #region Opciones de proveedores

        public AgrupamientoDescripcionSimiArmadoItems? AgrupamientoDescripcionSimi { get; set; }

        #endregion Opciones de proveedores

    }
}
