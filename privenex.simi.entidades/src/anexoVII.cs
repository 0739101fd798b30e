/*
 * Annex VII data, with only Denominacion_tecnicaycomercial kept in a backing field and the rest as
 * auto-properties. Values are written into the anexo7.pdf form, and agregarPaginas adds the value
 * 6.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoVII : Simi
	{
		private string denominacion_tecnicaycomercial;

		public string Denominacion_tecnicaycomercial
		{
			get
			{
				return denominacion_tecnicaycomercial;
			}
			set
			{
				denominacion_tecnicaycomercial = value;
			}
		}

		public string Compo_merca { get; set; }

		public string Norma { get; set; }

		public string Organismo { get; set; }

		public string Certificado { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Keys here end in _6 and _5. A mismatch with the template throws KeyNotFoundException
			// and leaves any earlier fields already set.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_6"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_5"].SetValue(base.Exportador.StringParaForm());
			// The lone field and the properties are each coalesced to "", so null and empty values
			// produce the same blank field.
			formFields["fill_7_6"].SetValue(denominacion_tecnicaycomercial ?? "");
			formFields["fill_9_4"].SetValue(Compo_merca ?? "");
			formFields["fill_11_5"].SetValue(Norma ?? "");
			formFields["fill_13_5"].SetValue(Organismo ?? "");
			formFields["fill_15_3"].SetValue(Certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo7.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(6);
		}
	}
}
