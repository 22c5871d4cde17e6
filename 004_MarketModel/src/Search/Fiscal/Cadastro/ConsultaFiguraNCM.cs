/*
 * Builds the search over NCM figures. It reads each figure from produto.tb_ncm_figura_mva together
 * with its federal PIS/COFINS settings and the MVA and ICMS rates of the logged-in user's store
 * state. GetSQL always restricts rows to figures that produto.fn_is_figura_ncm_valida_cad_produto
 * marks with 'S', then adds any filter text with and. CarregarDicionario declares every selected
 * column by hand. Two filters are offered: Pesquisa on code or description, and NCM on the NCM
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Search.Fiscal.Cadastro
{
    public class ConsultaFiguraNCM : BaseConsulta
    {
        public override string GetDescricaoConteudo()
        {
            return "Figuras NCM";
        }

        public override string GetSQL()
        {
            // GetSQL needs UsuarioLogado to hold a user with a store before it runs, because the
            // store code is written into the text. The federal join is a left join that matches
            // only the row whose dt_vigencia equals the figure's dt_vigencia_federal, so a figure
            // without one still appears with null federal columns. The state view is an inner
            // join, so a figure with no row for the store's state is dropped.
            string SQL = @"select f.cd_ncm_figura_mva, 
       f.ds_ncm_figura_mva, 
       f.nr_ncm, 
       f.nr_ex_ipi,         
       ff.nr_cst_pis_cofins_entrada,
       ff.cd_cst_pis_cofins_credito_presumido,
       ff.nr_vinculo_credito_pis_cofins,
       ff.nr_base_credito_pis_cofins,
       ff.nr_tipo_credito_pis_cofins,
       ff.nr_cst_pis_cofins_saida,
       ff.nr_natureza_receita_pis_cofins,
       ff.nr_cont_social_apurada_pis_cofins,         
       fu.pr_mva,
       fu.pr_aliquota_interna,
       fu.pr_red_icms_st
from produto.tb_ncm_figura_mva f 
        left join produto.tb_ncm_figura_vigencia_federal ff on (         ff.cd_ncm_figura_mva = f.cd_ncm_figura_mva and f.dt_vigencia_federal =       ff.dt_vigencia)      
        join produto.vw_ncm_figura_vigencia_uf fu on fu.cd_ncm_figura_mva = f.cd_ncm_figura_mva and fu.cd_uf = cadastro.fn_get_uf_loja(" + UsuarioLogado.Value.Loja.Codigo.ToString() + ") ";

            string SQLComplemento = GetFiltroCompleto();

            // This where is always present, so the filter text must be attached with and rather
            // than a second where. For filter text X the query reads: where
            // produto.fn_is_figura_ncm_valida_cad_produto(f.cd_ncm_figura_mva) = 'S' and X.
            SQL += " where produto.fn_is_figura_ncm_valida_cad_produto (  f.cd_ncm_figura_mva  )  = 'S' ";

            if (!SQLComplemento.Equals(string.Empty))
                SQL = SQL + " and " + SQLComplemento;

            // The sort goes after both conditions because order by must end the statement.
            SQL += " order by f.ds_ncm_figura_mva asc";

            return SQL;
        }

        public override void CarregarDicionario()
        {
            // No entity mapping is added, so each column in the select list needs its own entry
            // here. Adding a column to the SQL without an entry leaves it undescribed.
            this.Dicionario.Add(new ColumnInfo("cd_ncm_figura_mva", "Fig.NCM", "Código da figura NCM", DataType.BigInt, "Fig."));
            this.Dicionario.Add(new ColumnInfo("ds_ncm_figura_mva", "Nm.Figura NCM", "Descrição da figura ncm", DataType.Varchar, "Fig.NCM"));
            this.Dicionario.Add(new ColumnInfo("nr_ncm", "NCM", "Nomenclatura comum do MERCOSUL", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_ex_ipi", "Ex.", "extensão da TIPI", DataType.Varchar));
            this.Dicionario.Add(new ColumnInfo("nr_cst_pis_cofins_entrada", "CST PC entrada", "CST do PIS/COFINS de entrada", DataType.Varchar, "CST E."));
            this.Dicionario.Add(new ColumnInfo("cd_cst_pis_cofins_credito_presumido", "Crédito presumido", "Crédito Presumido", DataType.Varchar, "C.Presu."));
            this.Dicionario.Add(new ColumnInfo("nr_vinculo_credito_pis_cofins", "Vínculo crédito PC", "Vínculo de crédito do PIS/COFINS", DataType.Varchar, "Vínc.PC"));
            this.Dicionario.Add(new ColumnInfo("nr_base_credito_pis_cofins", "Base crédito PC", "Base do crédito do PIS/COFINS", DataType.Varchar, "B.Créd.PC"));
            this.Dicionario.Add(new ColumnInfo("nr_tipo_credito_pis_cofins", "Tipo crédito PC", "Tipo do crédito do PIS/COFINS", DataType.Varchar, "Tp.Créd.PC"));
            this.Dicionario.Add(new ColumnInfo("nr_cst_pis_cofins_saida", "CST PC saída", "CST PC Saída", DataType.Varchar, "CST S."));
            this.Dicionario.Add(new ColumnInfo("nr_natureza_receita_pis_cofins", "Natureza receita PC", "Natureza da receita do PIS/COFINS", DataType.Varchar, "Nat.PC"));
            this.Dicionario.Add(new ColumnInfo("nr_cont_social_apurada_pis_cofins", "Cont.Social apurada", "Código da contribuição social", DataType.Varchar, "Cont.Soc."));
            // The three percentage columns use the pattern ###,##0.00 and right alignment, so
            // 1234.5 is shown as 1,234.50 and 7 as 7.00.
            this.Dicionario.Add(new ColumnInfo("pr_mva", "Pr.MVA", "Percentual do MVA", DataType.Double, "MVA", "###,##0.00", null, FieldDisplayTextAlign.Right));
            this.Dicionario.Add(new ColumnInfo("pr_aliquota_interna", "Aliq.Interna", "Alíquota interna", DataType.Double, "Aliq.I", "###,##0.00", null, FieldDisplayTextAlign.Right));
            this.Dicionario.Add(new ColumnInfo("pr_red_icms_st", "Pr.Red.ICMS ST", "Percentual de redução do ICMS ST", DataType.Double, "Red.ST", "###,##0.00", null, FieldDisplayTextAlign.Right));
        }

        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {
                new BaseConsultaFields { Field = "f.cd_ncm_figura_mva", Type = TypeField.tfInt },
                new BaseConsultaFields { Field = "f.ds_ncm_figura_mva", Type = TypeField.tfString },
            }
        };

        /// <summary>
        /// A second default filter, on f.nr_ncm as text, that sits beside Pesquisa.
        /// </summary>
        public BaseConsultaFiltroPesquisa NCM = new BaseConsultaFiltroPesquisa()
        {
            Titulo = "NCM",
            Padrao = true,
            Fields = new List<IBaseConsultaFields>
            {                  
                new BaseConsultaFields { Field = "f.nr_ncm", Type = TypeField.tfString },
            }
        };

    }
}
