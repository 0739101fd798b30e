/*
 * Annex XVII holder for Denominacion_tecnicaycomercial, Norma, Lcm, Organismo and Certificado, in
 * private fields that default to null. getArchivo returns anexo17.pdf as its template name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXVII : Simi
	{
		private string denominacion_tecnicaycomercial;

		private string norma;

		/// <summary>
		/// Lcm is backed by a field here, whereas anexoXIV exposes it as an auto-property.
		/// </summary>
		private string lcm;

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

		public string Lcm
		{
			get
			{
				return lcm;
			}
			set
			{
				lcm = value;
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
		}

		public override string getArchivo()
		{
			return "anexo17.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			// A null list is rejected with ArgumentNullException.
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
		}
	}
}
