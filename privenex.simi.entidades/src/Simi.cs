/*
 * Abstract base for the annex classes: each one names its PDF template, fills that template's form
 * fields and adds fixed numbers to a caller's list.
 */
using System.Collections;
using System.Collections.Generic;
using iText.Forms;
using iText.Forms.Fields;

namespace privenex.simi.entidades
{
	public abstract class Simi
	{
		/// <summary>
		/// Both records stay null until assigned, and most annex setCampos methods dereference
		/// them.
		/// </summary>
		private importador _importador;

		private exportador _exportador;

		public importador Importador
		{
			get
			{
				return _importador;
			}
			set
			{
				_importador = value;
			}
		}

		public exportador Exportador
		{
			get
			{
				return _exportador;
			}
			set
			{
				_exportador = value;
			}
		}

		public abstract string getArchivo();

		public abstract void setCampos(IDictionary<string, PdfFormField> formFields);

		public abstract void agregarPaginas(ICollection<int> listaPaginas);
	}
}
