namespace GarneRen.General.Entidades.WebService.Enums
{
    /// <summary>
    /// Email sender identities; NoResponder is value 5.
    /// </summary>
    public enum RemitenteEmailEnum
    {
        /// <summary>
        /// Privenex 2000 - Clasifica
        /// </summary>
        Clasifica = 1,

        /// <summary>
        /// Peltetor S.A.
        /// </summary>
        Peltetor = 2,

        /// <summary>
        /// Privenex Sistemas Aduaneros
        /// </summary>
        Privenex2000 = 3,

        /// <summary>
        /// Value 4; no description is given.
        /// </summary>
        Ralmetia = 4,

        /// <summary>
        /// Value 5, after the named senders.
        /// </summary>
        NoResponder = 5,
        /// <summary>
        /// Sistema de prueba y seguridad
        /// </summary>
        SistemaPruebaYSeguridad = 6
    }
}
