/*
 * Vehicle search with a Pesquisa filter on code or plate and an Ativos check on is_ativo. The
 * query itself comes from BaseConsultaObj<Veiculo>.
 */
using System.Collections.Generic;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Search.WMS.Cadastro
{
    /// <summary>
    /// Consulta de veículos.
    /// </summary>
    public class ConsultaVeiculo : BaseConsultaObj<Veiculo>
    {
        /// <summary>
        /// Matches the numeric cd_veiculo or the ds_placa text from one search box.
        /// </summary>
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "cd_veiculo",
                    Type = TypeField.tfInt
                },        
                new BaseConsultaFields
                {
                    Field = "ds_placa",
                    Type = TypeField.tfString
                } 
            }
        };
        /// <summary>
        /// Shown by default with ValorPadrao true, so the check starts on and tests is_ativo until
        /// the user clears it.
        /// </summary>
        public BaseConsultaFiltroCheck Ativos = new BaseConsultaFiltroCheck
        {
            Titulo = "Ativos",
            Padrao = true,
            ValorPadrao = true,
            Descricao = "Somente veículos que podem ser utilizados na expedição.",
            Fields = new List<IBaseConsultaFields> 
            { 
                new BaseConsultaFields
                {
                    Field = "is_ativo"
                } 
            }
        };
    }
}
