/*
 * Formats decimals as text: a dot-decimal string for SQL, a fixed number of decimal places for
 * display, and quantities either as plain units or as whole boxes with leftover units.
 */
using System;

namespace Market.Lib.Functions {
	public static class DecimalHelper {

		public static string FormatoValorBD(this Decimal valor)
		{
			// Depends on the current culture: under a comma-decimal culture 1234,5 becomes 1234.5,
			// and default ToString adds no group separators, so no other comma is touched.
			return valor.ToString().Replace(",", ".");
		}

		public static string FormatoValor(this Decimal valor, int decimais = 2) {

			string simbolo = "{0:0";

			if (decimais > 0) {

				simbolo += ".";

				for (int i = 0; i < decimais; i++) {
					simbolo += "0";
				}

			}

			simbolo += "}";

			return string.Format(simbolo, valor);

		}

		public static string DsQtdUN(this Nullable<Decimal> valor, int decimais = 3) {

			if (valor == null) {
				return string.Empty;
			}

			return DsQtdUN((Decimal)valor, decimais);

		}
		public static string DsQtdUN(this Decimal valor, int decimais = 3) {

			if (Math.Truncate(valor) != valor) {
				return valor.FormatoValor(decimais);
			}
			else {
				return string.Format("{0:0}", valor);
			}

		}
		public static string DsQtdCX(this Nullable<Decimal> QtdUnitario, bool isEmbalagem, int qe, bool derivado) {

			if (QtdUnitario == null) {
				return string.Empty;
			}

			return DsQtdCX((Decimal)QtdUnitario, isEmbalagem, qe, derivado);

		}
		public static string DsQtdCX(this Decimal QtdUnitario, bool isEmbalagem, int qe, bool derivado) {

			string DsQtd = string.Empty;

			// Returning early on qe 0 keeps the division below from dividing by zero.
			if (QtdUnitario == 0 || qe == 0) {
				return DsQtd;
			}

			decimal Quantidade = QtdUnitario;

			if (isEmbalagem) {

				if (!derivado) {
					Quantidade = Quantidade / qe;
				}

				decimal parteInteira = Math.Truncate(Quantidade);
				// With qe 12 and 14 units, 14/12 = 1.1667 gives 1 box and round(0.1667*12) = 2
				// units, shown as "1/2". When rounding reaches qe, as 0.99999 boxes gives 12
				// units, it carries into the next box.
				decimal parteFracionaria = Math.Round(((Quantidade - parteInteira) * qe), 0);
				if (parteFracionaria >= qe) {
					parteInteira += 1;
					parteFracionaria = 0;
				}

				DsQtd = string.Format("{0:0}", parteInteira);
				if (parteFracionaria > 0) {
					DsQtd += "/" + string.Format("{0:0}", parteFracionaria);
				}

			}
			else {
				DsQtd = string.Format("{0:0}", Quantidade);
			}

			return DsQtd.Trim();

		}


	}
}
