/*
 * Annex III counterpart of anexoII, with Denominacion_tecnicaycomercial in place of Descripcion.
 * It fills the anexo3.pdf form and adds the value 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoIII : Simi
	{
		/// <summary>
		/// Defaults are empty strings, so getters return "" rather than null until a caller assigns
		/// null.
		/// </summary>
		private string denominacion_tecnicaycomercial = "";

		private string norma = "";

		private string organismo = "";

		private string certificado = "";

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

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Field names carry a _2 suffix, and the exporter key has no space after 1, unlike
			// anexoII's keys, so keys cannot be copied between annex classes unchanged. Importador
			// and Exportador must be set first, since Simi leaves them null.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_2"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_2"].SetValue(denominacion_tecnicaycomercial ?? "");
			formFields["fill_9_2"].SetValue(norma ?? "");
			formFields["fill_11_2"].SetValue(organismo ?? "");
			formFields["fill_13_2"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo3.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(2);
		}
	}
}
