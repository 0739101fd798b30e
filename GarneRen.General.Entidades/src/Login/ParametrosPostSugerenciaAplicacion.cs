/*
 * Holds a suggestion's Texto with its UserId and AplicacionID; both ids are non-nullable, so unset
 * ones read as 0.
 */
namespace GarneRen.General.Entidades.Login
{
    public class ParametrosPostSugerenciaAplicacion
    {
        //----------------------------------------------------------------------------------
        public string Texto { get; set; }
        public int UserId { get; set; }
        public int AplicacionID { get; set; }
        //----------------------------------------------------------------------------------
    }
}
