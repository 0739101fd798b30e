namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Posicion de la nomenclatura (coleccion global "Ncm"). m001..m082 son los campos del tarifario
    /// de ancho fijo en su orden (m001 posicion "dddd.dd.dd", m002 subposicion, m003 letra, m004..m010
    /// descripcion, m012 unidad estadistica, m064 fecha de version ddMMyy).
    /// </summary>
    public class Ncm
    {
        public string m001 { get; set; }
        public string m002 { get; set; }
        public string m003 { get; set; }
        public string m004 { get; set; }
        public string m005 { get; set; }
        public string m006 { get; set; }
        public string m007 { get; set; }
        public string m008 { get; set; }
        public string m009 { get; set; }
        public string m010 { get; set; }
        public string m011 { get; set; }
        public string m012 { get; set; }
        public string m013 { get; set; }
        public string m014 { get; set; }
        public string m015 { get; set; }
        public string m016 { get; set; }
        public string m017 { get; set; }
        public string m018 { get; set; }
        public string m019 { get; set; }
        public string m020 { get; set; }
        public string m021 { get; set; }
        public string m022 { get; set; }
        public string m023 { get; set; }
        public string m024 { get; set; }
        public string m025 { get; set; }
        public string m026 { get; set; }
        public string m027 { get; set; }
        public string m028 { get; set; }
        public string m029 { get; set; }
        public string m030 { get; set; }
        public string m031 { get; set; }
        public string m032 { get; set; }
        public string m033 { get; set; }
        public string m034 { get; set; }
        public string m035 { get; set; }
        public string m036 { get; set; }
        public string m037 { get; set; }
        public string m038 { get; set; }
        public string m039 { get; set; }
        public string m040 { get; set; }
        public string m041 { get; set; }
        public string m042 { get; set; }
        public string m043 { get; set; }
        public string m044 { get; set; }
        public string m045 { get; set; }
        public string m046 { get; set; }
        public string m047 { get; set; }
        public string m048 { get; set; }
        public string m049 { get; set; }
        public string m050 { get; set; }
        public string m051 { get; set; }
        public string m052 { get; set; }
        public string m053 { get; set; }
        public string m054 { get; set; }
        public string m055 { get; set; }
        public string m056 { get; set; }
        public string m057 { get; set; }
        public string m058 { get; set; }
        public string m059 { get; set; }
        public string m060 { get; set; }
        public string m061 { get; set; }
        public string m062 { get; set; }
        public string m063 { get; set; }
        public string m064 { get; set; }
        public string m065 { get; set; }
        public string m066 { get; set; }
        public string m067 { get; set; }
        public string m068 { get; set; }
        public string m069 { get; set; }
        public string m070 { get; set; }
        public string m071 { get; set; }
        public string m072 { get; set; }
        public string m073 { get; set; }
        public string m074 { get; set; }
        public string m075 { get; set; }
        public string m076 { get; set; }
        public string m077 { get; set; }
        public string m078 { get; set; }
        public string m079 { get; set; }
        public string m080 { get; set; }
        public string m081 { get; set; }
        public string m082 { get; set; }

        public string POSICION_ARANCELARIA { get; set; }

        public TipoNcm Tipo { get; set; }
    }
}
