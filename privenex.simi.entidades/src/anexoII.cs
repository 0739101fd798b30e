/*
 * Annex II data: Descripcion, Norma, Organismo and Certificado plus the inherited importer and
 * exporter. They are written into the anexo2.pdf form, and agregarPaginas adds the single value 1
 * to the caller's list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoII : Simi
	{
		/// <summary>
		/// These fields start as empty strings, but setCampos still applies ?? because a setter can
		/// store null.
		/// </summary>
		private string descripcion = "";

		private string norma = "";

		private string organismo = "";

		private string certificado = "";

		public string Descripcion
		{
			get
			{
				return descripcion;
			}
			set
			{
				descripcion = value;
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
			// Keys must match the template's field names exactly, double spaces and accents
			// included. A missing name makes the dictionary indexer throw KeyNotFoundException.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico"].SetValue(base.Importador.StringParaForm());
			formFields["1 Apellido y Nombre  Razón Social  2Domicilio  3País"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7"].SetValue(descripcion ?? "");
			formFields["fill_9"].SetValue(norma ?? "");
			formFields["fill_11"].SetValue(organismo ?? "");
			formFields["fill_13"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo2.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(1);
		}
	}
}
