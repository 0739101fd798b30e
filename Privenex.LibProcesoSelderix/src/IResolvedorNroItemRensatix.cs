namespace Privenex.LibProcesoSelderix
{
	/// <summary>
	/// Resolves a Selderix line number to item, subitem and proration percentage.
	/// </summary>
	public interface IResolvedorNroItemRensatix
	{
		void BuscarNroItemYSubitemRensatix(string NroLineaSelderix, out decimal PorcProrrateoSubitem, out string NroItemRensatix, out string NroSubitemRensatix);
	}
}
