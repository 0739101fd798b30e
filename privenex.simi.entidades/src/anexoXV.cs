/*
 * Annex XV holder for Denominacion_tecnicaycomercial, Norma, Organismo, Certificado,
 * Domicilio_real, Objeto_soc and Actividad, each behind a private field. getArchivo returns
 * anexo15.pdf as its template name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public class anexoXV : Simi
	{
		private string denominacion_tecnicaycomercial;

		private string norma;

		private string organismo;

		private string certificado;

		/// <summary>
		/// These three fields carry the same names as the DatosWebService properties, so values can
		/// be copied across by name.
		/// </summary>
		private string domicilio_real;

		private string objeto_soc;

		private string actividad;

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

		public string Domicilio_real
		{
			get
			{
				return domicilio_real;
			}
			set
			{
				domicilio_real = value;
			}
		}

		public string Objeto_soc
		{
			get
			{
				return objeto_soc;
			}
			set
			{
				objeto_soc = value;
			}
		}

		public string Actividad
		{
			get
			{
				return actividad;
			}
			set
			{
				actividad = value;
			}
		}

		public override void setCampos(IDictionary<string, PdfFormField> formFields)
		{
		}

		public override string getArchivo()
		{
			return "anexo15.pdf";
		}

		public override void agregarPaginas(ICollection<int> listaPaginas)
		{
			// Like every annex class, it rejects a null list with ArgumentNullException.
			if (listaPaginas == null)
			{
				throw new ArgumentNullException();
			}
		}
	}
}
