/*
 * Defines how an import file is read in two steps. GetFilasSeleccion lists the file's entries as
 * FilaSeleccion rows, then ImportarCaratulas loads only the entries whose Interno values are
 * passed in and returns caratulas, subitems and cancelaciones together. Crear picks the concrete
 * reader from the file extension.
 */
using Privenex.Zaltano4.Entidades;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

namespace Privenex.Zaltano4
{
	public abstract class ImportadorArchivoZaltano
	{
		/// <summary>
		/// One selectable entry. Only Habilitado raises PropertyChanged, and it does so on every
		/// set, even when the value is unchanged, so a bound view refreshes for that property
		/// alone.
		/// </summary>
		public class FilaSeleccion : INotifyPropertyChanged
		{
			private bool _habilitado;

			public bool Habilitado
			{
				get { return _habilitado; }
				set
				{
					_habilitado = value;
					NotifyPropertyChanged("Habilitado");
				}
			}
			public string Interno { get; set; }
			public string Subregimen { get; set; }
			public string Aduana { get; set; }
			public string Despachante { get; set; }
			public string Cliente { get; set; }
			public string Vendedor { get; set; }
			public DateTime Fecha { get; set; }

			public event PropertyChangedEventHandler PropertyChanged;
			private void NotifyPropertyChanged(string propertyName)
			{
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		/// <summary>
		/// Only the exact extension ".sint2" picks ImportadorArchivoZaltano3; any other path,
		/// including one with no extension or an upper-case ".SINT2", falls to
		/// ImportadorArchivoZaltano4.
		/// </summary>
		public static ImportadorArchivoZaltano Crear(string pathArchivo)
		{
			return Path.GetExtension(pathArchivo) == ".sint2"
				? (ImportadorArchivoZaltano)new ImportadorArchivoZaltano3(pathArchivo)
				: new ImportadorArchivoZaltano4(pathArchivo);
		}
		public abstract List<FilaSeleccion> GetFilasSeleccion();
		public abstract (List<CaratulaZaltano> Caratulas, List<Subitem> Subitems, List<CancelacionSubitem> Cancelaciones) ImportarCaratulas(IEnumerable<string> internos);
	}
}
