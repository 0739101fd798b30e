/*
 * Groups the parts of a contact form: one HtmlForm, one InputHidden per form field, and two
 * ItemOptionSelec lists for provinces and contact reasons. Every member is created by its field
 * initialiser, so a new instance has no null members. The class has no methods, so callers fill
 * and read the fields directly.
 */
using System.Collections.Generic;
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.Afip.Upload.Sydelia.HtmlTag
{
    public class FormularioDeContacto
    {
        public HtmlForm form = new HtmlForm();

        public InputHidden camaraPerteneceEmpresa = new InputHidden();
        public InputHidden personaFisica = new InputHidden();
        public InputHidden dni = new InputHidden();
        public InputHidden direccion = new InputHidden();
        public InputHidden personaJuridica = new InputHidden();
        public InputHidden localidad = new InputHidden();
        public InputHidden domicilioEspecialCaba = new InputHidden();
        public InputHidden mailContacto = new InputHidden();
        public InputHidden telefonoContacto = new InputHidden();
        public InputHidden apellidoContacto = new InputHidden();
        public InputHidden nombreContacto = new InputHidden();
        public InputHidden dniRepresentanteLegal = new InputHidden();
        public InputHidden cuitRepresentanteLegal = new InputHidden();
        public InputHidden apellidoApoderado = new InputHidden();
        public InputHidden nombreApoderado = new InputHidden();
        public InputHidden cuitApoderado = new InputHidden();
        public InputHidden dniApoderado = new InputHidden();
        /// <summary>
        /// Both option lists start empty and, being plain Lists, keep entries in insertion order
        /// and accept duplicates; nothing here sorts or deduplicates them.
        /// </summary>
        public List<ItemOptionSelec> ListProvincias = new List<ItemOptionSelec>();
        public List<ItemOptionSelec> ListMotivoContacto = new List<ItemOptionSelec>();

        public InputHidden cuit = new InputHidden();
        public InputHidden tipoEmpresa = new InputHidden();

    }
}
