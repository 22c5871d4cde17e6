/*
 * Carries one grid cell's data to a style handler: the row object, the cell's attribute name, raw
 * value and display text, the cell's row number and the selected row number. All of these are
 * fixed at construction, and EstiloCelula is the only member a handler can set.
 */
using System;
using Market.Base.Forms.Functions.Grid;

namespace Market.Base.Forms.View.UserControls.Grid {
	public class RowCellStyleEventArgs : EventArgs {
		private readonly object objLinha;
		private readonly string atributoCelula;
		private readonly object valorCelula;
		private readonly string textoCelula;
		private readonly int nrLinhaCelula;
		private readonly int nrLinhaSelecionada;

		/// <summary>
		/// The constructor does not set this, so it holds the enum's default value until a handler
		/// assigns one.
		/// </summary>
		private TipoEstiloConsulta estiloCelula;

		public RowCellStyleEventArgs(object objLinha, string atributoCelula, object valorCelula, string textoCelula, int nrLinhaCelula, int nrLinhaSelecionada) {
			this.objLinha = objLinha;
			this.atributoCelula = atributoCelula;
			this.valorCelula = valorCelula;
			this.textoCelula = textoCelula;
			this.nrLinhaCelula = nrLinhaCelula;
			this.nrLinhaSelecionada = nrLinhaSelecionada;
		}

		public object ObjLinha {
			get { return this.objLinha; }
		}

		public string AtributoCelula {
			get { return this.atributoCelula; }
		}

		public object ValorCelula {
			get { return this.valorCelula; }
		}

		public string TextoCelula {
			get { return this.textoCelula; }
		}

		public int NrLinhaCelula {
			get { return this.nrLinhaCelula; }
		}

		public int NrLinhaSelecionada {
			get { return this.nrLinhaSelecionada; }
		}

		public TipoEstiloConsulta EstiloCelula {
			get { return this.estiloCelula; }
			set { this.estiloCelula = value; }
		}
	}

}
