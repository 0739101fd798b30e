/*
 * Holds one file attached to a notification: its name, its content as a Base64 string, a hash of
 * that content and the name of the hash method.
 */
using GarneRen.General.Entidades.Atributos.SQL;


namespace GarneRen.General.Entidades.WebUtils.Notificaciones
{
    public class WebUtilsNotificacionAdjunto
    {
        /// <summary>
        /// ID carries the same Sql flags as the other keyed entities: Identidad and PK set, Insert
        /// and Actualizable off, and all three Where flags on.
        /// </summary>
        [Sql(Actualizable = false, Identidad = true, Insert = false, PK = true, WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public int ID { get; set; }

        public int WebUtilsNotificacionID { get; set; }
        public string NombreArchivo { get; set; }
        public string ArchivoBase64 { get; set; }
        public string HashArchivo { get; set; }
        public string MetodoHashArchivo { get; set; }
    }
}
