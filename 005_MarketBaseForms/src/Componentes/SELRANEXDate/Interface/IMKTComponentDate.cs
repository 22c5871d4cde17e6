/*
 * Date field contracts. Every date component reports whether it is empty. A final-date component
 * also holds its initial-date text box and offers named preset periods (day, week, month, year,
 * past, current or next) plus Limpar.
 */
namespace Market.Base.Forms.Componentes.SELRANEXDate.Interface
{
    public interface IMKTComponentDate
    {
        bool Vazio { get; }
    }

    public interface IMKTComponentDateFinal : IMKTComponentDate
    {
        MTextBoxDate MTextBoxDateInicial { get; set; }

        void SetOntem();

        void SetHoje();

        void SetAmanha();

        void SetInicioSemanaAteHoje();

        void SetInicioMesAteHoje();

        void SetInicioAnoAteHoje();

        void SetSemanaPassada();

        void SetSemanaAtual();

        void SetSemanaProxima();

        void SetMesPassado();

        void SetMesAtual();

        void SetMesProximo();

        void SetAnoPassado();

        void SetAnoAtual();

        void SetAnoProximo();

        void Limpar();
    }
}
