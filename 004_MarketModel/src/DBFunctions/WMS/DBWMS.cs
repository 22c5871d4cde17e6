/*
 * Gives callers one shared QueryCadastro instance, which the Cadastro getter creates on first read
 * and returns on every later read.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib;
using Market.Model.DBFunctions.WMS.Query;
using Market.Lib.Functions;
using Market.Model.Entity.WMS;
using Market.Model.Entity.WMS.Cadastro;

namespace Market.Model.DBFunctions.WMS
{
	public static class DBWMS
	{
		private static QueryCadastro cadastro;
		public static QueryCadastro Cadastro
		{
			get
			{
				if (cadastro == null)
					cadastro = new QueryCadastro();
				return cadastro;
			}
		}
	}
}
