/*
 * Arguments for BeforeMSearch. Both properties are writable because MTextBoxSearch reads them back
 * after the handlers run. This lets a handler replace the query object set on the search form and
 * the record passed on.
 */
using System;
using Market.Model.Entity;
using Market.Model.Search;

namespace Market.Base.Forms.Componentes.SELRANEXSearch
{
	public class MSearchEventArgs : EventArgs
	{
		private IBaseDado baseDado;

		public IBaseDado BaseDado
		{
			get { return baseDado; }
			set { baseDado = value; }
		}
		private IBaseConsulta objConsulta;

		public IBaseConsulta ObjConsulta
		{
			get { return objConsulta; }
			set { objConsulta = value; }
		}

		/// <summary>
		/// Evento disparado Antes da consulta.
		/// </summary>
		/// <param name="objConsulta"></param>
		/// <param name="baseDado"></param>
		public MSearchEventArgs(IBaseConsulta objConsulta, IBaseDado baseDado)
		{
			this.objConsulta = objConsulta;
			this.baseDado = baseDado;
		}
	}
}
