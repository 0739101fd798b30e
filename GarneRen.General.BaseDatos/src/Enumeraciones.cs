namespace GarneRen.General.BaseDatos
{
    /// <summary>
    /// Tipos de ordenacion de una consulta
    /// </summary>
    public enum TIpoOrderByEnum
    {
        /// <summary>
        /// Values start at 1, so default(TIpoOrderByEnum) is 0, which matches no named member; an
        /// uninitialized field or a cast from 0 yields neither direction, and callers must treat it
        /// as unset.
        /// </summary>
        Ascendente = 1,
        /// <summary>
        /// The numbers are explicit, so renumbering changes any value already stored or sent as an
        /// integer and makes it read as a different direction.
        /// </summary>
        Descendente = 2,
        // Otras grafías de los mismos órdenes
        ASC = Ascendente,
        DESC = Descendente
    }

    /// <summary>
    /// Tipos de comparacion que aplicarán en un filtro where
    /// </summary>
    public enum TipoComparacionFiltroWhereEnum
    {
        /// <summary>
        /// El valor de la propiedad es igual al valor de comparación
        /// </summary>
        Igual = 1,
        /// <summary>
        /// El valor de la propiedad es distinto al valor de comparación
        /// </summary>
        Distinto = 2,
        /// <summary>
        /// El valor de la propiedad es mayor que el valor de comparación
        /// </summary>
        Mayor = 3,
        /// <summary>
        /// El valor de la propiedad es menor que el valor de comparación
        /// </summary>
        Menor = 4,
        /// <summary>
        /// El valor de la propiedad empieza con el valor de comparación
        /// </summary>
        EmpiezaCon = 5,
        /// <summary>
        /// El valor de la propiedad termina con el valor de comparación
        /// </summary>
        TerminaCon = 6,
        /// <summary>
        /// El valor de la propiedad contiene el valor de comparación
        /// </summary>
        Contiene = 7,

        /// <summary>
        /// El valor de la propiedad está dentro de un array de valores
        /// </summary>
        Dentro = 8,
        /// <summary>
        /// El valor de una propiedad es nulo
        /// </summary>
        EsNULL = 9,
        /// <summary>
        /// El valor de una propiedad no es nulo
        /// </summary>
        NoEsNULL = 10,
        // Otras grafías de Igual
        IgualA = Igual,
        IgualQue = Igual
    }
}
