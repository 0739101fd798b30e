/*
 * Holds one set of contact-form values as public string fields with no logic. Nothing initialises
 * or checks them, so each is null until a caller assigns it. IdProvincia and MotivoContacto are
 * single strings here, whereas FormularioDeContacto keeps ListProvincias and ListMotivoContacto as
 * option lists.
 */
using System;
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.Afip.Upload.Sydelia.HtmlTag
{
    public class Contacto
    {
        public String CamaraPerteneceEmpresa;
        public String PersonaFisica;
        public String Dni;
        public String Direccion;
        public String PersonaJuridica;
        public String Localidad;
        public String DomicilioEspecialCaba;
        public String MailContacto;
        public String TelefonoContacto;
        public String ApellidoContacto;
        public String NombreContacto;
        public String DniRepresentanteLegal;
        public String CuitRepresentanteLegal;
        public String ApellidoApoderado;
        public String NombreApoderado;
        public String CuitApoderado;
        public String DniApoderado;
        public String IdProvincia;
        public String MotivoContacto;
        public String Cuit;
        public String TipoEmpresa;


    }
}
