/*
 * Holds one user: a numeric UserId, a user name, names, CUIT, Mail, an Autorizado flag, an
 * AutoridadRegistroID, an optional document number, a Rol, the linked PersonaPeltetor, and a list
 * of CertificadoPeltetor in CertificadosVigentes.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Peltetor
{
    public class UsuarioPeltetor
    {
        public int UserId
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string Apellido
        {
            get;
            set;
        }
        public string CUIT
        {
            get;
            set;
        }
        public string Mail
        {
            get;
            set;
        }
        public bool Autorizado
        {
            get;
            set;
        }
        public int AutoridadRegistroID
        {
            get;
            set;
        }
        public int? NumeroDocumento
        {
            get;
            set;
        }
        public string Rol
        {
            get;
            set;
        }
        /// <summary>
        /// The class has no constructor, so Persona and CertificadosVigentes start null and need a
        /// check before use.
        /// </summary>
        public PersonaPeltetor Persona
        {
            get;
            set;
        }
        public List<CertificadoPeltetor> CertificadosVigentes
        {
            get;
            set;
        }
    }
}
