/*
 * Writes the separation of a quantity of product taken from a warehouse position. Validate
 * requires a quantity, a separation palete and an operator. Update sends these, together with the
 * separation, product number, position and lot, to wms.fn_set_separacao_item_produto and returns
 * its nr_alterados count. Insert, Persist and Delete keep the throwing versions from
 * BusinessSeparar.
 */
using Market.Model.Business.Entity.WMS.Ressuprimento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Separacao;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Lookup.WMS.Separacao;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Lib.Functions;
using Market.Model.Entity.WMS.Ressuprimento;

namespace Market.Model.Business.Entity.WMS.Separacao
{
    public class BusinessSepararProduto : BusinessSeparar
    {
        public const string CD_ERRO_PALETE_INVALIDO = "[CD234SIP001]";
        public const string CD_ERRO_PRODUTO_INVALIDO = "[CD234SIP002]";

        /// <summary>
        /// A null or zero Quantidade fails first, then a zero palete, then a zero operator, each
        /// with its own BusinessException message.
        /// </summary>
        public override void Validate(IBaseDado dado, TypeChange typeChange = TypeChange.None, IConnection connection = null)
        {
            SepararProduto sProd = (SepararProduto)dado;
            if (sProd.Quantidade == null || sProd.Quantidade == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe a quantidade que deve ser separada!", "Atributo separarProduto.Quantidade não pode estar vazio!");
            }
            if (sProd.CdPaleteSeparacao == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o palete do proceso de separação!", "Atributo separarProduto.CdPaleteSeparacao não pode estar vazio!");
            }
            if (sProd.CdUsuarioDeposito == 0)
            {
                throw new BusinessException("Dados insuficientes", "Informe o operador do depósito!", "Atributo separarProduto.CdusuarioDeposito não pode estar vazio!");
            }
        }

        public override int Update(IBaseDado dado, IConnection connection = null, bool useTransaction = true, PersistParams pars = null)
        {
            // Validation runs first, so the Quantidade.Value used below is never read while it is
            // null.
            Validate(dado);
            SepararProduto sepProd = (SepararProduto)dado;

            // The lot code is resolved inline by wms.fn_get_cd_lote_deposito_add from the quoted
            // validity date and the supplier lot. The quantity is written with FormatoValorBD, and
            // the statement runs on the given connection.
            using (var dt = BaseBusiness.executeDataTable("select wms.fn_set_separacao_item_produto (" + sepProd.Separacao.Codigo.Value + ", " + sepProd.Produto.Numero + ", " + sepProd.PosicaoDeposito.Codigo + 
                ", wms.fn_get_cd_lote_deposito_add (" + sepProd.DtValidade.FormatoDataDBQuoted() + ", " + sepProd.LoteFornecedor.QuotedStr() + ") , " + sepProd.Quantidade.Value.FormatoValorBD() + ", " + sepProd.CdPaleteSeparacao + ", " + sepProd.CdUsuarioDeposito + ") as nr_alterados", connection))
            {
                return DataTableHelper.GetInt(dt, "nr_alterados");
            }
        }
    }    
}
