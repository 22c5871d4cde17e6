using System;
using System.Collections.Generic;

namespace PrimitiveLibrary.Function
{
    /// <summary>
    /// Utilitarios gerais da SELRANEX, não mexam!
    /// </summary>
    public static class SelranexUtils
    {
        /// <summary>
        /// Calcula a senha diária a qual permite acessar as telas que passam pelo SISMKTECODE
        /// Função utilizada também pelo PHP
        /// </summary>
        /// <param name="data">Usa esse valor para gerar a senha</param>
        /// <returns></returns>
        public static string SenhaDiaria(DateTime? data = null)
        {
            DateTime dateTime = data.HasValue ? data.GetValueOrDefault() : DateTime.Now;
            char[] values = dateTime.ToString("ddMMyy").ToCharArray();
            int preCalc = 0;
            foreach (char item in values)
            {
                preCalc += Convert.ToByte(item);
            }


            int preWeek = dateTime.Day - 1;
            if (preWeek > 25)
            {
                preWeek -= 25;
            }

            int ca = SenhaDiariaWeekOf(dateTime);
            if (ca > 51)
            {
                ca = 0;
            }

            int calc2 = (preWeek * 100) + ca + 369;

            int result = preCalc * calc2;
            return result.ToString();
        }

        /// <summary>
        /// Calcula a semana do ano a qual a data pertence (função usada pelo PHP na SenhaDiaria) 
        /// </summary>
        /// <param name="fromDate">Data apurar para ver em qual semana pertence</param>
        /// <returns></returns>
        private static int SenhaDiariaWeekOf(DateTime fromDate)
        {
            DateTime firstDate = fromDate.AddDays(-fromDate.Day + 1).AddMonths(-fromDate.Month + 1);
            DateTime lastDate = firstDate.AddYears(1).AddDays(-1);

            int[] prepareCalc = { 6, 7, 8, 9, 10, 4, 5 };
            int calc = fromDate.Subtract(firstDate).Days + prepareCalc[(int)firstDate.DayOfWeek];
            int week = calc / 7;

            switch (week)
            {
                case 0:
                    return SenhaDiariaWeekOf(firstDate.AddDays(-1));
                case 53:
                    if ((int)lastDate.DayOfWeek < 4)
                    {
                        return 1;
                    }
                    return week;
                default:
                    return week;
            }
        }
    }
}
