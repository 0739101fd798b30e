/*
 * Holds a local login account: user name, password and salt strings, first and last name, mail and
 * a profile image as a Base64 string. Only ID carries Sql flags, and no property has list column
 * settings.
 */
namespace GarneRen.General.Entidades.WebUtils.Login {
    using System;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Enums.WebUtils;

    public class WebUtilsUsuarioLoginLocal {

        [Sql(PK = true, Identidad = true, Insert = false, Actualizable = false, WhereExiste = true, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }

        public String Usuario { get; set; }
        public String Password { get; set; }
        public String Password_Salt { get; set; }
        public String Nombre { get; set; }
        public String Apellido { get; set; }
        public String Mail { get; set; }
        public String ImagenPerfilBase64 { get; set; }
    }
}
