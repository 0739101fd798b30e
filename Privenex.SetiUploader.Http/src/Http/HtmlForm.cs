/*
 * Holds a form's name, action and target as public fields and has no behaviour of its own.
 */
using System;




namespace Privenex.SetiUploader.Http
{
    public class HtmlForm
    {
        public string Name;
        public string Action;
        public string Target;

        public HtmlForm()
        {

        }

    }
}
