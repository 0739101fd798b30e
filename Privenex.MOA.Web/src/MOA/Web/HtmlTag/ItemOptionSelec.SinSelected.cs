/*
 * Pairs a value with a description, both stored as plain strings.
 */
namespace Privenex.MOA.Web.HtmlTag
{
    using System;

    public class ItemOptionSelec
    {
        private String value = "";
        private String descripcion = "";


        /// <summary>
        /// Both fields keep their empty-string initialisers.
        /// </summary>
        public ItemOptionSelec()
        {

        }

        /// <summary>
        /// Arguments are stored as given, so null is kept.
        /// </summary>
        public ItemOptionSelec(String value, String descripcion)
        {
            this.value = value;
            this.descripcion = descripcion;
        }

        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public String Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        /// <summary>
        /// Returns only the description, never the value.
        /// </summary>
        public override string ToString()
        {
            return this.descripcion;
        }
    }
}
