/*
 * Date arithmetic and formatting extensions on DateTime. InicioSemana, InicioMes and InicioAno
 * find a period start, and the Final methods derive the end from it. The previous and next
 * variants shift by a week, month or year around those calls. Each boundary keeps the input's time
 * of day, since only whole days, months and years are added. The format methods give day-first
 * display text or year-first database text, and the nullable and Quoted forms wrap these.
 */
using System;
using System.Globalization;

namespace PrimitiveLibrary.Helper
{
    public static class DateTimeHelper
    {
        public static DateTime Ontem(this DateTime dateTime)
        {
            return dateTime.AddDays(-1);
        }

        public static DateTime Amanha(this DateTime dateTime)
        {
            return dateTime.AddDays(+1);
        }

        public static DateTime InicioSemana(this DateTime dateTime)
        {
            DateTime date = dateTime;
            // Weeks start on Sunday: the loop steps back at most 6 days, and a Sunday input is
            // returned as it is.
            while (date.DayOfWeek != DayOfWeek.Sunday)
            {
                date = date.AddDays(-1);
            }
            return date;
        }

        public static DateTime FinalSemana(this DateTime dateTime)
        {
            return dateTime.InicioSemana().AddDays(6);
        }

        public static DateTime InicioMes(this DateTime dateTime)
        {
            // For the 15th, AddDays(-15) lands on the last day of the previous month and
            // AddDays(1) moves to the 1st, which keeps month lengths and leap years right.
            return dateTime.AddDays(-dateTime.Day).AddDays(1);
        }

        public static DateTime FinalMes(this DateTime dateTime)
        {
            DateTime newDate = dateTime.InicioMes();
            // The 1st plus one month minus one day: from the 1st of a 30-day month this gives the
            // 30th.
            newDate = newDate.AddMonths(1);
            return newDate.AddDays(-1);
        }

        public static DateTime InicioAno(this DateTime dateTime)
        {
            DateTime newDate = dateTime;
            newDate = newDate.AddDays(-newDate.Day + 1);
            return newDate.AddMonths(-newDate.Month + 1);
        }

        public static DateTime FinalAno(this DateTime dateTime)
        {
            // One year ahead, back to the first day of that year, then minus a day gives the last
            // day of the input's year.
            return dateTime.AddYears(1).InicioAno().AddDays(-1);
        }

        public static DateTime InicioSemanaPassada(this DateTime dateTime)
        {
            return dateTime.InicioSemana().AddDays(-7);
        }

        public static DateTime FinalSemanaPassada(this DateTime dateTime)
        {
            return dateTime.FinalSemana().AddDays(-7);
        }

        public static DateTime InicioSemanaProxima(this DateTime dateTime)
        {
            return dateTime.InicioSemana().AddDays(7);
        }

        public static DateTime FinalSemanaProxima(this DateTime dateTime)
        {
            return dateTime.FinalSemana().AddDays(7);
        }

        public static DateTime InicioMesPassado(this DateTime dateTime)
        {
            // Shifting first and then taking the boundary avoids day overflow: from the 31st,
            // AddMonths(-1) clamps to the last valid day of a shorter month, which is still inside
            // the right month.
            return dateTime.AddMonths(-1).InicioMes();
        }

        public static DateTime FinalMesPassado(this DateTime dateTime)
        {
            return dateTime.AddMonths(-1).FinalMes();
        }

        public static DateTime InicioMesProximo(this DateTime dateTime)
        {
            return dateTime.AddMonths(1).InicioMes();
        }

        public static DateTime FinalMesProximo(this DateTime dateTime)
        {
            return dateTime.AddMonths(1).FinalMes();
        }

        public static DateTime InicioAnoPassado(this DateTime dateTime)
        {
            return dateTime.AddYears(-1).InicioAno();
        }

        public static DateTime FinalAnoPassado(this DateTime dateTime)
        {
            return dateTime.AddYears(-1).FinalAno();
        }

        public static DateTime InicioAnoProximo(this DateTime dateTime)
        {
            return dateTime.AddYears(1).InicioAno();
        }

        public static DateTime FinalAnoProximo(this DateTime dateTime)
        {
            return dateTime.AddYears(1).FinalAno();
        }

        public static int WeekOfYear(this DateTime date)
        {
            DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
            // The result follows the current culture's week rule and first day of week, so it can
            // differ from the Sunday-based weeks above and between cultures.
            return dfi.Calendar.GetWeekOfYear(date, dfi.CalendarWeekRule, dfi.FirstDayOfWeek);
        }

        public static string FormatoData(this DateTime dateTime)
        {
            // In custom formats, '/' and ':' stand for the current culture's date and time
            // separators, so these strings can vary with culture; the '-' in the DB formats is
            // literal.
            return dateTime.ToString("dd/MM/yyyy");
        }

        public static string FormatoDataHora(this DateTime dateTime)
        {
            return dateTime.ToString("dd/MM/yyyy HH:mm:ss");
        }

        public static string FormatoDataDB(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd");
        }

        public static string FormatoHoraDB(this DateTime dateTime)
        {
            return dateTime.ToString("HH:mm:ss");
        }

        public static string FormatoDataHoraDB(this DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string FormatoDataHoraDB(this DateTime? dateTime)
        {
            DateTime destiny;
            if (!dateTime.HasValue)
            {
                // A missing value becomes the bare, unquoted text null.
                return "null";
            }

            destiny = dateTime.HasValue ? dateTime.GetValueOrDefault() : DateTime.Now;
            return destiny.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string FormatoDataDBQuoted(this DateTime dateTime)
        {
            return dateTime.FormatoDataDB().QuotedStr();
        }

        public static string FormatoDataDBQuoted(this DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return "null";
            }
            else
            {
                return dateTime.GetValueOrDefault().FormatoDataDB().QuotedStr();
            }
        }

        public static string FormatoDataHoraDBQuoted(this DateTime dateTime)
        {
            return dateTime.FormatoDataHoraDB().QuotedStr();
        }

        public static string FormatoHoraDBQuoted(this DateTime dateTime)
        {
            return dateTime.FormatoHoraDB().QuotedStr();
        }

        public static string SiglaDiaSemana(this DateTime dateTime)
        {
            // Abbreviated weekday name in pt-BR, independent of the current culture.
            var enUS = new CultureInfo("pt-BR");
            return dateTime.ToString("ddd", enUS);
        }
    }
}
