/*
 * Carries login input: UserName, Password and RememberMe, plus TokenLogin, TokenLoginFirmado,
 * ClavePublica and NroSerie. Every field is text except RememberMe, a bool that defaults to false.
 */
namespace GarneRen.General.Entidades.Peltetor
{
    public class LoginPeltetor
    {
        public string UserName
        {
            get;
            set;
        }
        public string Password
        {
            get;
            set;
        }
        public bool RememberMe
        {
            get;
            set;
        }
        public string TokenLogin
        {
            get;
            set;
        }
        public string TokenLoginFirmado
        {
            get;
            set;
        }
        public string ClavePublica
        {
            get;
            set;
        }
        public string NroSerie
        {
            get;
            set;
        }
    }
}
