/*
 * Read-only, internal view of an article's code, brand, model and suffix values; SufijoZA,
 * SufijoZB and SufijoZC are nullable integers and every other member is a string.
 */
namespace Privenex.ZaltanoMongo.DA
{
    interface IArticuloSufijosParcial
    {
        string Codigo { get; }
        string Marca { get; }
        string Modelo { get; }
        string FechaVencimiento { get; }
        string Presentacion { get; }
        string SufijoABAI { get; }
        string SufijoAS { get; }
        int? SufijoZA { get; }
        int? SufijoZB { get; }
        int? SufijoZC { get; }
        string SufijosParcial { get; }
    }
}
