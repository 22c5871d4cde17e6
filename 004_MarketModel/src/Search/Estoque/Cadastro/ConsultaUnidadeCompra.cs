/*
 * Defines a search over UnidadeCompra rows of produto.tb_unidade_compra, with a default text
 * filter on the type and description columns.
 */
using Market.Model.Entity.Estoque.Cadastro;

namespace Market.Model.Search.Estoque.Cadastro
{
    public class ConsultaUnidadeCompra
        : BaseConsultaObj<UnidadeCompra>
    {
        public BaseConsultaFiltroPesquisa Pesquisa = new BaseConsultaFiltroPesquisa
        {
            Titulo = "Pesquisa",
            Padrao = true,
            Fields = { 
                         new BaseConsultaFields   { Field = "tp_unidade_compra", Type = TypeField.tfString  },
                         new BaseConsultaFields   { Field = "ds_unidade_compra", Type = TypeField.tfString }
                    }
        };

        public override string GetSQL()
        {
            // Only rows whose tp_unidade_compra_acima is null are returned, so units that point to
            // another unit are left out.
            return "SELECT * FROM produto.tb_unidade_compra where tp_unidade_compra_acima is null";
        }
    }
}
