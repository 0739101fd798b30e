/*
 * Ties an EmpresaPeltetor to an Area, a Cargo, a FechaIngreso, a list of NumerosLegajo and an
 * optional UserId. Empresa and the list start null, and FechaIngreso defaults to
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Peltetor
{
    public class EmpresaPersonaPeltetor
    {
        public EmpresaPeltetor Empresa
        {
            get;
            set;
        }
        public string Area
        {
            get;
            set;
        }
        public string Cargo
        {
            get;
            set;
        }
        public DateTime FechaIngreso
        {
            get;
            set;
        }
        public List<int> NumerosLegajo
        {
            get;
            set;
        }
        public int? UserId
        {
            get;
            set;
        }
    }
}
