/*
 * Annex VI data: Descripcion and Compo_merca with Norma, Organismo and Certificado, filling the
 * anexo6.pdf form. agregarPaginas adds the value 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoVI : Simi
	{
		/// <summary>
		/// Fields start null. setCampos passes each through ?? "", so an unassigned one writes an
		/// empty field.
		/// </summary>
		private string descripcion;

		private string norma;

		private string organismo;

		private string certificado;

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

		public string Compo_merca { get; set; }

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
			formFields["1Domicilio Especial  2Teléfono  3Correo Electrónico_5"].SetValue(base.Importador.StringParaForm());
			formFields["1Apellido y Nombre  Razón Social  2Domicilio  3País_4"].SetValue(base.Exportador.StringParaForm());
			// Descripcion goes to fill_7_5 and Compo_merca to fill_8_2, while the last three use
			// the unsuffixed fill_10, fill_12 and fill_14, so key suffixes follow no single
			// pattern across annexes.
			formFields["fill_7_5"].SetValue(descripcion ?? "");
			formFields["fill_8_2"].SetValue(Compo_merca ?? "");
			formFields["fill_10"].SetValue(norma ?? "");
			formFields["fill_12"].SetValue(organismo ?? "");
			formFields["fill_14"].SetValue(certificado ?? "");
		}

		public override string getArchivo()
		{
			return "anexo6.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			// A null list is rejected before anything is added.
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
			listaPaginas.Add(5);
		}
	}
}
