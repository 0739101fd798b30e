/*
 * Models one option of a select list: a value, the text shown for it, and a selected flag, each
 * readable and writable through a property.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



namespace Privenex.MOA.Web.HtmlTag
{
	public  class ItemOptionSelec
	{
		/// <summary>
		/// New options start unselected, with empty value and description.
		/// </summary>
		private bool selected = false;
      private string value  = "";
		private string descripcion = "";
		
		public ItemOptionSelec()
		{
		}
		
		/// <summary>
		/// Sets only value and text; Selected stays false until assigned.
		/// </summary>
		public ItemOptionSelec(string value, string descripcion)
		{
			this.value = value;
			this.descripcion = descripcion;
		}

      
      public string Value{
          get { return value; }
          set { this.value = value; }
      }

		public string Descripcion
		{
			get { return descripcion; }
			set { descripcion =  value; }
		}

		/// <summary>
		/// Returns the descripcion
		/// </summary>
		public override string ToString()
		{
			// Yields the description text, not the value.
			return descripcion;
		}

		public bool Selected{
			get{return selected;} 
			set{selected=value;} 
		}

	}

}
