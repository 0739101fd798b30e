/*
 * Annex VIII data: Descrip_merca, Norma, Organismo and Certificado plus the two parties, written
 * into the anexo8.pdf form. agregarPaginas adds the value 7.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoVIII : Simi
	{
		/// <summary>
		/// These fields are null by default. setCampos coalesces every one of them, so none needs
		/// to be set before filling.
		/// </summary>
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

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Both party records must be assigned first: Simi initializes neither, and
			// StringParaForm is called on each without a null check.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_7"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_6"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_7"].SetValue(descrip_merca ?? "");
			formFields["fill_9_5"].SetValue(norma ?? "");
			formFields["fill_11_6"].SetValue(organismo ?? "");
			formFields["fill_13_6"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo8.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			// Each call adds one value. Calling twice with the same list adds 7 twice if the list
			// allows repeats.
			listaPaginas.Add(7);
		}
	}
}
