/*
 * Bundles an HtmlForm and two InputHidden fields as public fields, each created at construction
 * for callers to fill.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Privenex.MOA.Web.HtmlTag
{
	public class SelectSystem
	{
      
		public HtmlForm myform=new HtmlForm();
      public InputHidden hiddenToken=new InputHidden();
      public InputHidden hiddenSign=new InputHidden();
   		
		
		public SelectSystem()
		{
		}
	}
}
