/*
 * Empty class with only a parameterless constructor, holding no state.
 */
using Market.Lib.Persistence.Database.SGDB;

namespace Market.Base.Forms.Functions.Grid
{
	public class EstiloConsulta
	{
		public EstiloConsulta()
		{
		}
	}
}
