/*
 * Pairs an HTML form with one hidden input; both start out null.
 */
using Privenex.SetiUploader.Http;

namespace Privenex.SetiUploader.HtmlTag
{
    public class SelectPortalCf
    {
        public HtmlForm form = null;
        public InputHidden input = null;
    }
}
