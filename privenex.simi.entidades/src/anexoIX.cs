/*
 * Annex IX data: Descrip_merca and Compo_merca alongside Norma, Organismo and Certificado, written
 * into the anexo9.pdf form. agregarPaginas adds the value 8.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoIX : Simi
	{
		/// <summary>
		/// All five fields start null. setCampos replaces null with "" field by field, so each form
		/// field receives "" rather than null.
		/// </summary>
		private string descrip_merca;

		private string compo_merca;

		private string norma;

		private string organismo;

		private string certificado;

		public string Descrip_merca
		{
			get
			{
				return descrip_merca;
			}
			set
			{
				descrip_merca = value;
			}
		}

		public string Compo_merca
		{
			get
			{
				return compo_merca;
			}
			set
			{
				compo_merca = value;
			}
		}

		public string Norma
		{
			get
			{
				return norma;
			}
			set
			{
				norma = value;
			}
		}

		public string Organismo
		{
			get
			{
				return organismo;
			}
			set
			{
				organismo = value;
			}
		}

		public string Certificado
		{
			get
			{
				return certificado;
			}
			set
			{
				certificado = value;
			}
		}

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// The two party keys end in different suffixes, _8 and _7. Each key must match the
			// template exactly, or the indexer throws KeyNotFoundException and every later field
			// stays unwritten.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_8"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_7"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_8"].SetValue(descrip_merca ?? "");
			formFields["fill_8_3"].SetValue(compo_merca ?? "");
			formFields["fill_10_2"].SetValue(norma ?? "");
			formFields["fill_12_2"].SetValue(organismo ?? "");
			formFields["fill_14_2"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo9.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			// Only the value 8 is added. Whether duplicates survive depends on the collection the
			// caller passes.
			listaPaginas.Add(8);
		}
	}
}
