/*
 * Groups a form, the five standard ASP.NET WebForms postback hidden fields and a list of option
 * items.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    using System.Collections.Generic;
    

    public class EntradaUsuarioExterno
    {
        public HtmlForm form = new HtmlForm();
        
        /// <summary>
        /// Every field is created empty on construction, so callers can fill them without checking
        /// for null.
        /// </summary>
        public InputHidden __EVENTTARGET = new InputHidden();
        public InputHidden __EVENTARGUMENT = new InputHidden();
        public InputHidden __LASTFOCUS = new InputHidden();
        public InputHidden __VIEWSTATE = new InputHidden();
        public InputHidden __EVENTVALIDATION = new InputHidden();

        public List<ItemOptionSelec> itemsCuitDespachantes = new List<ItemOptionSelec>();
	}
}
