/*
 * Pairs an HtmlForm with one InputHidden; both start null.
 */
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.Afip.Upload.Sydelia.HtmlTag
{
    public class SelectPortalCf
    {
        public HtmlForm form;
        public InputHidden input;
    }
}
