/*
 * Plain holders for values taken from HTML pages: forms, hidden inputs, option lists and an image
 * source. Each field starts as an empty object or list, so parsers can assign members such as
 * myForm.Action without creating them first.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    using System.Collections.Generic;

    public class EntradaUsuarioExterno
    {
        public HtmlForm form = new HtmlForm();
        /// <summary>
        /// These are named after the ASP.NET WebForms postback fields that such pages carry.
        /// </summary>
        public InputHidden __EVENTTARGET = new InputHidden();
        public InputHidden __EVENTARGUMENT = new InputHidden();
        public InputHidden __LASTFOCUS = new InputHidden();
        public InputHidden __VIEWSTATE = new InputHidden();
        public InputHidden __EVENTVALIDATION = new InputHidden();
        public List<ItemOptionSelec> itemsCuitDespachantes = new List<ItemOptionSelec>();
    }
    public class CaptchaReporte
    {
        public HtmlForm myForm = new HtmlForm();
        public ImageTag myimage = new ImageTag();
        /// <summary>
        /// parsePedidoCaptcha and parseRespuestaCaptcha fill this only from __VIEWSTATE.
        /// </summary>
        public InputHidden hiddenviewstate = new InputHidden();
    }
    public class FormAudiencias
    {
        public HtmlForm form = new HtmlForm();
        public List<ItemOptionSelec> itemsCuitSolicitantes = new List<ItemOptionSelec>();
        public List<ItemOptionSelec> itemsTipoEmpresa = new List<ItemOptionSelec>();
    }

    public class ImageTag
    {
        public string src;
    }
}
