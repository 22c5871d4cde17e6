/*
 * Resolves a scanned barcode to the product's record for one deposit, asking the operator to fill
 * in data that is missing. If no deposit record exists but the product is known, it offers to
 * create one with optional default storage type and sector, and opens the registration form. An
 * unknown product triggers an alert. An existing record with storage type code 99 triggers an
 * offer to open the form again.
 */
using Market.Model.DBFunctions.WMS;
using Market.Model.Business.Entity.Estoque.Cadastro;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using static PelneVex.Controller.MWMS;
using Market.Model.Entity.WMS.Cadastro;

namespace PelneVex.View.Recebimento
{
    public static class RecebimentoFrmUtil
    {
        /// <summary>
        /// Returns null when the product is unknown, when the operator declines creation, or when
        /// the registration form reports zero affected rows. Otherwise it returns the record.
        /// </summary>
        public static ProdutoDeposito GetProdutoDepositoValido(int cdDeposito, string codigoBarra, int? cdTipoArmazenamentoPadrao = null, int? cdSetorPadrao = null)
        {
            ProdutoDeposito produtoDeposito = DBWMS.Cadastro.GetProdutoDepositoDeCdBarra(cdDeposito, codigoBarra);

            if (produtoDeposito == null)
            {
                var produto = BusinessProduto.GetProdutoWMS(codigoBarra);
                if (produto != null)
                {
                    var resposta = MsgC.Confirmar("CADASTRO", "Este produto não tem as suas informações de armazenamento cadastradas. Abrir o cadastro do produto?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar);
                    if (resposta)
                    {
                        // The new record uses the cdDeposito argument.
                        produtoDeposito = BusinessProdutoDeposito.CreateProdutoDeposito(produto.Numero.Value, cdDeposito);
                        // This is a lifted nullable comparison: a null or non-positive default is
                        // skipped, because null > 0 is false.
                        if (cdTipoArmazenamentoPadrao > 0)
                        {
                            produtoDeposito.TipoArmazenamento = new Market.Model.Lookup.WMS.Cadastro.LookupTipoArmazenamento();
                            produtoDeposito.TipoArmazenamento.SetLookup(cdTipoArmazenamentoPadrao);
                        }
                        if (cdSetorPadrao > 0)
                        {
                            produtoDeposito.Setor = new Market.Model.Lookup.WMS.Cadastro.LookupSetor();
                            produtoDeposito.Setor.SetLookup(cdSetorPadrao);
                        }
                        
                        if (ShowFrm.CadastroProdutoDeposito(produtoDeposito, codigoBarra).RegistrosAfetados == 0)
                            return null;
                    }
                }
                else
                {
                    MsgC.Alerta("ATENÇÃO", "PRODUTO NÃO CADASTRADO!");
                    return null;
                }
            }
            else if (produtoDeposito.TipoArmazenamento.Codigo == 99 && MsgC.Confirmar("CADASTRO", "Este produto não tem as suas informações de armazenamento atualizadas. Abrir o cadastro do produto?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar) && ShowFrm.CadastroProdutoDeposito(produtoDeposito, codigoBarra).RegistrosAfetados == 0)
                return null;

            return produtoDeposito;
        }
    }
}
