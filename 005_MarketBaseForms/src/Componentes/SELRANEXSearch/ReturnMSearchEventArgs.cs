/*
 * Read-only arguments for AfterReturnMSearch, built by MTextBoxSearch once the search form returns
 * a result. They carry the record the box was working on, the form's query object, the box's
 * binding field name as Atributo, and the returned value with its row. Handlers can use these to
 * copy further columns into the record.
 */
using System;
using Market.Model.Entity;
using Market.Model.Search;

namespace Market.Base.Forms.Componentes.SELRANEXSearch
{
	public class ReturnMSearchEventArgs : EventArgs
	{
		private readonly IBaseDado baseDado;

		private readonly IBaseConsulta objConsulta;

		private readonly string atributo;

		private readonly RetornoConsulta retornoConsulta;

		private readonly LinhaRetornoConsulta linhaRetornoConsulta;


		public ReturnMSearchEventArgs(IBaseDado baseDado, IBaseConsulta objConsulta, string atributo, RetornoConsulta retornoConsulta, LinhaRetornoConsulta linhaRetornoConsulta)
		{
			this.baseDado = baseDado;
			this.objConsulta = objConsulta;
			this.atributo = atributo;
			this.retornoConsulta = retornoConsulta;
			this.linhaRetornoConsulta = linhaRetornoConsulta;
		}

		public IBaseDado BaseDado
		{
			get { return baseDado; }
		}

		public IBaseConsulta ObjConsulta
		{
			get { return objConsulta; }
		}

		public string Atributo
		{
			get { return atributo; }

		}

		public RetornoConsulta RetornoConsulta
		{
			get { return retornoConsulta; }
		}

		public LinhaRetornoConsulta LinhaRetornoConsulta
		{
			get { return linhaRetornoConsulta; }
		}

	}
}
