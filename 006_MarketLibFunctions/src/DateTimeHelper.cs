using System;
using System.Globalization;

namespace Market.Lib.Functions
{
	public static class DateTimeHelper
	{

		#region "Relativo a data atual"

		/// <summary>
		/// Data de ontem
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>ontem de dateTime</returns>
		public static DateTime Ontem(this DateTime dateTime)
		{
			return dateTime.AddDays(-1);
		}

		/// <summary>
		/// Data de amanha
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>amanha de dateTime</returns>
		public static DateTime Amanha(this DateTime dateTime)
		{
			return dateTime.AddDays(1);
		}

		/// <summary>
		/// Primeiro dia da semana
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Primeiro dia da semana de dateTime</returns>
		public static DateTime InicioSemana(this DateTime dateTime)
		{
			// Procura o primeiro dia da semana.
			DateTime dt = dateTime;
			while (dt.DayOfWeek != DayOfWeek.Sunday)
			{
				dt = dt.AddDays(-1);
			}
			return dt;
		}

		/// <summary>
		/// Último dia da semana
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Último dia da semana de dateTime</returns>
		public static DateTime FinalSemana(this DateTime dateTime)
		{
			DateTime dt = dateTime.InicioSemana().AddDays(6);
			return dt;
		}

		/// <summary>
		/// Primeiro dia do mês
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Primeiro dia do mês de dateTime</returns>
		public static DateTime InicioMes(this DateTime dateTime)
		{
			return dateTime.AddDays(-dateTime.Day).AddDays(1);
		}

		/// <summary>
		/// Último dia do mês
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Último dia do mês de dateTime</returns>
		public static DateTime FinalMes(this DateTime dateTime)
		{
			DateTime dt = dateTime.InicioMes();
			dt = dt.AddMonths(1);
			return dt.AddDays(-1);

		}

		/// <summary>
		/// Primeiro dia do Ano
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Primeiro dia do Ano de dateTime</returns>
		public static DateTime InicioAno(this DateTime dateTime)
		{
			DateTime dt = dateTime;
			dt = dt.AddDays(-dt.Day + 1);
			return dt.AddMonths(-dt.Month + 1);
		}

		/// <summary>
		/// Último dia do Ano
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Último dia do Ano de dateTime</returns>
		public static DateTime FinalAno(this DateTime dateTime)
		{
			return dateTime.AddYears(1).InicioAno().AddDays(-1);
		}


		/// <summary>
		/// Retorna o inicio da Semana passada
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Primeiro dia da semana passada de dateTime</returns>
		public static DateTime InicioSemanaPassada(this DateTime dateTime)
		{
			// Procura o primeiro dia da semana anterior.
			return dateTime.InicioSemana().AddDays(-7);
		}

		/// <summary>
		/// Retorna o ultimo dia da Semana passada
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Ultimo dia da semana passada de dateTime</returns>
		public static DateTime FinalSemanaPassada(this DateTime dateTime)
		{
			// Procura o último dia da semana anterior.
			return dateTime.FinalSemana().AddDays(-7);
		}

		/// <summary>
		/// Retorna o inicio da Próxima dia da semana
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Primeiro dia da Próxima semana de dateTime</returns>
		public static DateTime InicioSemanaProxima(this DateTime dateTime)
		{
			// Procura o primeiro dia da proxima semana.
			return dateTime.InicioSemana().AddDays(7);
		}

		/// <summary>
		/// Retorna o último dia da Próxima dia da semana
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Último dia da Próxima semana de dateTime</returns>
		public static DateTime FinalSemanaProxima(this DateTime dateTime)
		{
			// Procura o Último dia da proxima semana.
			return dateTime.FinalSemana().AddDays(7);
		}

		/// <summary>
		/// Retorna o Inicio do Mês Passado
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Inicio do Mês Passado de dateTime</returns>
		public static DateTime InicioMesPassado(this DateTime dateTime)
		{
			return dateTime.AddMonths(-1).InicioMes();
		}

		/// <summary>
		/// Retorna o Final do Mês Passado
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Final do Mês Passado de dateTime</returns>
		public static DateTime FinalMesPassado(this DateTime dateTime)
		{
			return dateTime.AddMonths(-1).FinalMes();
		}

		/// <summary>
		/// Retorna o Inicio do Próximo Mês
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Inicio do Próximo Mês de dateTime</returns>
		public static DateTime InicioMesProximo(this DateTime dateTime)
		{
			return dateTime.AddMonths(1).InicioMes();
		}

		/// <summary>
		/// Retorna o Final do Próximo Mês
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Final do Próximo Mês de dateTime</returns>
		public static DateTime FinalMesProximo(this DateTime dateTime)
		{
			return dateTime.AddMonths(1).FinalMes();
		}

		/// <summary>
		/// Retorna o Inicio do Ano Passado
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Inicio do Ano Passado de dateTime</returns>
		public static DateTime InicioAnoPassado(this DateTime dateTime)
		{
			return dateTime.AddYears(-1).InicioAno();
		}

		/// <summary>
		/// Retorna o Final do Ano Passado
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Final do Ano Passado de dateTime</returns>
		public static DateTime FinalAnoPassado(this DateTime dateTime)
		{
			return dateTime.AddYears(-1).FinalAno();
		}

		/// <summary>
		/// Retorna o Inicio do Ano Próximo
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Inicio do Ano Próximo de dateTime</returns>
		public static DateTime InicioAnoProximo(this DateTime dateTime)
		{
			return dateTime.AddYears(1).InicioAno();
		}

		/// <summary>
		/// Retorna o Final do Ano Próximo
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Final do Ano Próximo de dateTime</returns>
		public static DateTime FinalAnoProximo(this DateTime dateTime)
		{
			return dateTime.AddYears(1).FinalAno();
		}


		#endregion

		#region "Relativo a outra data"

		/// <summary>
		/// Número da semana no ano.
		/// </summary>
		/// <param name="date">data de origem</param>
		/// <returns>A semana do ano da data</returns>
		public static int WeekOfYear(this DateTime date)
		{
			DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
			return dfi.Calendar.GetWeekOfYear(date, dfi.CalendarWeekRule, dfi.FirstDayOfWeek);
		}

		/// <summary>
		/// Retorna o picture dia no formato dd/MM/yyyy
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato dd/MM/yyyy</returns>
		public static string FormatoData(this DateTime dateTime)
		{
			return dateTime.ToString("dd/MM/yyyy");
		}

		/// <summary>
		/// Retorna o picture dia no formato dd/MM/yyyy HH:mm:ss
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato dd/MM/yyyy HH:mm:ss</returns>
		public static string FormatoDataHora(this DateTime dateTime)
		{
			return dateTime.ToString("dd/MM/yyyy HH:mm:ss");
		}

		/// <summary>
		/// Retorna o picture dia no formato DB yyyy-MM-dd
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato yyyy-MM-dd</returns>
		public static string FormatoDataDB(this DateTime dateTime)
		{
			return dateTime.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// Retorna a hora no formato HH:mm:ss
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Hora no formato HH:mm:ss</returns>
		public static string FormatoHoraDB(this DateTime dateTime)
		{
			return dateTime.ToString("HH:mm:ss");
		}

		/// <summary>
		/// Retorna o picture dia no formato DB yyyy-MM-dd HH:mm:ss
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato yyyy-MM-dd HH:mm:ss</returns>
		public static string FormatoDataHoraDB(this DateTime dateTime)
		{
			return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// Retorna o picture dia no formato 'DB yyyy-MM-dd'
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato 'yyyy-MM-dd'</returns>
		public static string FormatoDataDBQuoted(this DateTime dateTime)
		{
			return FormatoDataDB(dateTime).QuotedStr();
		}

		/// <summary>
		/// Retorna o picture dia no formato 'DB yyyy-MM-dd HH:mm:ss'
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Data no formato 'yyyy-MM-dd HH:mm:ss'</returns>
		public static string FormatoDataHoraDBQuoted(this DateTime dateTime)
		{
			return FormatoDataHoraDB(dateTime).QuotedStr();
		}

		/// <summary>
		/// Retorna a hora no formato 'HH:mm:ss'
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Hora no formato 'HH:mm:ss'</returns>
		public static string FormatoHoraDBQuoted(this DateTime dateTime)
		{
			return FormatoHoraDB(dateTime).QuotedStr();
		}

		/// <summary>
		/// Retorna o picture dia no formato ddd pt-BR. Segunda.
		/// </summary>
		/// <param name="dateTime">dateTime de origem</param>
		/// <returns>Ddia da semana</returns>
		public static string SiglaDiaSemana(this DateTime dateTime)
		{
			return dateTime.ToString("ddd", new CultureInfo("pt-BR"));
		}

		#endregion
	}
}
