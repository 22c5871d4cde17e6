/*
 * Carries the header record and one detail record to the detail change events. Both are fixed at
 * construction, and the detail is null when the raiser has none to pass.
 */
using System;
using Market.Model.Entity;

namespace Market.Base.Forms.View.UserControls.Detalhe {
	public class DetailEventArgs : EventArgs {
		private readonly IBaseDado objCabecalho;
		private readonly IBaseDado objDetalhe;

		public DetailEventArgs(IBaseDado objCabecalho, IBaseDado objDetalhe) {
			this.objCabecalho = objCabecalho;
			this.objDetalhe = objDetalhe;
		}

		public IBaseDado ObjCabecalho {
			get { return this.objCabecalho; }
		}

		public IBaseDado ObjDetalhe {
			get { return this.objDetalhe; }
		}
	}
}
