/*
 * Contract every field repository implements, so that editing screens can handle all kinds of
 * fields alike. It covers the title and label, value as decimal or date, the required, empty and
 * read-only flags, focus-chaining settings, format and length limits, hint, casing, and min and
 * max values. It also gives read-only access to the binding, the BindingSource, the current record
 * and the bound field name.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.SELRANEX.Repository;

namespace Market.Base.Forms.Componentes.SELRANEX.Interface
{
    public  interface IMKTRepository
    {
        MRepository.TipoDado Tipo { get; set; }

        Boolean PKey { get; set; }

        Label LabelTitulo { get; set; }

        String Titulo { get; set; }

        Decimal Valor { get; set; }

        DateTime? Date { get; set; }

        Boolean Obrigatorio { get; set; }

        Boolean Vazio { get; }

        Boolean SomenteLeitura { get; set; }

        Boolean SomenteNumeros { get; set; }

        Boolean AtributoSomenteLeitura { get; set; }

        Boolean DesabilitarFocoAutomatico { get; set; }

        Control ProximoControleFocoAutomatico { get; set; }

        String DisplayFormat { get; set; }

        Int32 MaxTextLength { get; set; }

        /// <summary>
        /// Handler that implementations use for keys, chaining focus through
        /// DesabilitarFocoAutomatico and ProximoControleFocoAutomatico.
        /// </summary>
        void OnKeyDownPatrao(object sender, KeyEventArgs e);

        Binding DataBinding { get; }

        BindingSource BindingSource { get; }

        Object CurrentObject { get; }

        String BindingField { get; }
        
        CharacterCasing CharacterCasing { get; set; }

        String Hint { get; set; }

        Decimal ValorMaximo { get; set; }

        Decimal ValorMinimo { get; set; }

        void FocarProximoControle();
    }

}
