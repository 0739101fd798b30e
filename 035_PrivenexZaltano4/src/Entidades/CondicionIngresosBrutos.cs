namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Una de las 3 posibles condiciones de IIBB a seleccionar en el importador o en el cliente.
    /// </summary>
    public enum CondicionIngresosBrutos
    {
        /// <summary>
        /// Inscripto is the default value (0).
        /// </summary>
        Inscripto,
        [System.ComponentModel.DataAnnotations.Display(Name = "No Inscripto")]
        NoInscripto,
        Exento
    }
}
