/*
 * Annex X data: Descrip_merca and Chas share one field, while Norma, Organismo and Certificado get
 * their own, filling the anexo10.pdf form. agregarPaginas adds the value 9.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoX : Simi
	{
		private string descrip_merca;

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
		/// This is the only auto-property in the class. It is never coalesced; concatenation
		/// renders null as empty text.
		/// </summary>
		public string Chas { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_9"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_8"].SetValue(base.Exportador.StringParaForm());
			// Two lines are joined by CRLF. Descrip_merca "M" and Chas "7" give "M\r\n7"; with
			// Chas unset the result is "M\r\n", leaving the second line blank.
			formFields["CHAS N de corresponder"].SetValue(descrip_merca + "\r\n" + Chas);
			formFields["fill_9_6"].SetValue(norma ?? "");
			formFields["fill_11_7"].SetValue(organismo ?? "");
			formFields["fill_13_7"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo10.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(9);
		}
	}
}
