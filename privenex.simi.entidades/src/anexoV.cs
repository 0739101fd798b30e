/*
 * Annex V data: Denominacion_tecnicaycomercial, Compo_merca and Cip plus Norma, Organismo and
 * Certificado, filling the anexo5.pdf form. agregarPaginas adds the value 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoV : Simi
	{
		private string denominacion_tecnicaycomercial;

		/// <summary>
		/// Cip has a backing field here, while anexoIV uses an auto-property; callers see the same
		/// behavior from both.
		/// </summary>
		private string cip;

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

		public string Cip
		{
			get
			{
				return cip;
			}
			set
			{
				cip = value;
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
		/// This auto-property is declared after the backed ones and is written to fill_8, between
		/// fill_7_4 and fill_9_3.
		/// </summary>
		public string Compo_merca { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			// Importador and Exportador come from Simi and are null unless assigned. An unset
			// Importador throws NullReferenceException before any field is written; an unset
			// Exportador throws after the importer field is set.
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_4"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_3"].SetValue(base.Exportador.StringParaForm());
			formFields["fill_7_4"].SetValue(denominacion_tecnicaycomercial ?? "");
			formFields["fill_8"].SetValue(Compo_merca ?? "");
			formFields["fill_9_3"].SetValue(cip ?? "");
			formFields["fill_11_4"].SetValue(norma ?? "");
			formFields["fill_13_4"].SetValue(organismo ?? "");
			formFields["fill_15_2"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo5.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(4);
		}
	}
}
