/*
 * Annex IV data, including Capellada, Fondo, Forro and Cip, mapped into the anexo4.pdf form.
 * agregarPaginas adds the value 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoIV : Simi
	{
		/// <summary>
		/// Backing fields start null, unlike in anexoII and anexoIII. setCampos turns each single
		/// value into "" before writing it.
		/// </summary>
		private string denominacion_tecnicaycomercial;

		private string norma;

		private string organismo;

		private string certificado;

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

		/// <summary>
		/// These auto-properties are also null by default. The first three are written together as
		/// one multi-line field.
		/// </summary>
		public string Capellada { get; set; }

		public string Fondo { get; set; }

		public string Forro { get; set; }

		public string Cip { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_3"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_2"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_3"].SetValue(denominacion_tecnicaycomercial ?? "");
			// String concatenation renders null as empty text without ??, so missing parts only
			// leave blank lines. Capellada "A", Fondo null and Forro "C" give "A\r\n\r\nC"; all
			// three null give "\r\n\r\n".
			formFields["21 Capellada  22 Fondo  23 Forro"].SetValue(Capellada + "\r\n" + Fondo + "\r\n" + Forro);
			formFields["fill_11_3"].SetValue(Cip ?? "");
			// With Cip in fill_11_3, Norma, Organismo and Certificado go to fill_13_3, fill_15 and
			// fill_17.
			formFields["fill_13_3"].SetValue(norma ?? "");
			formFields["fill_15"].SetValue(organismo ?? "");
			formFields["fill_17"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo4.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(3);
		}
	}
}
