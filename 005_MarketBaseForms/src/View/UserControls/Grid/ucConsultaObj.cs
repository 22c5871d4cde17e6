/*
 * Makes BaseConsultaObj<T> usable as a class of its own, adding only a public parameterless
 * constructor.
 */
using Market.Model.Entity;
using Market.Model.Search;

namespace Market.Base.Forms.View.UserControls.Grid {
	public class ucConsultaObj<T> : BaseConsultaObj<T> where T : class, IBaseDado, new() {
		public ucConsultaObj() {
		}
	}
}
