/*
 * Exposes one shared QueryBem through a static property that creates it on first read and reuses
 * it afterwards.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib;
using Market.Model.DBFunctions.Patrimonial.Query;

namespace Market.Model.DBFunctions.Patrimonial
{
	public static class DBPatrimonial
	{
		private static QueryBem bem;
		public static QueryBem Bem
		{
			get
			{
				if (bem == null)
					bem = new QueryBem();
				return bem;
			}
		}
	}
}
