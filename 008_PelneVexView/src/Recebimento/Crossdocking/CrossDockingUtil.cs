/*
 * Turns a barcode into the product's storage record for the logged-in user's store, and falls back
 * to an interactive registration when no such record exists. The caller gets either a usable
 * record or null, and in the null case the user has already been shown a message or has made a
 * choice.
 */
using Market.Base.Forms.Functions;
using Market.Model.DBFunctions.WMS;
using Market.Model.Entity.Estoque.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.Estoque.Cadastro;
using Market.Model.Business.Entity.WMS.Cadastro;
using static PelneVex.Controller.MWMS;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public static class CrossDockingUtil
    {

        /// <summary>
        /// depositoTrocaAvaria is passed straight to the lookup. Null is returned when the barcode
        /// matches no product, when the user declines registration, or when the registration form
        /// saves nothing.
        /// </summary>
        public static ProdutoDeposito GetProdutoDepositoValido(string cdbarra,
            bool depositoTrocaAvaria = false)
        {
            ProdutoDeposito protutoDeposito = DBWMS.Cadastro.GetProdutoDepositoDeCdBarra(
                UsuarioLogado.Value.Deposito.Value.Loja.Numero.Value,
                cdbarra, depositoTrocaAvaria);

            if (protutoDeposito == null)
            {
                // A missing storage record does not mean a missing product, so the product table
                // is checked next to decide between offering registration and rejecting the
                // barcode.
                Produto produto = BusinessProduto.GetProdutoWMS(cdbarra);

                if (produto != null)
                {
                    if (MsgC.Confirmar("CADASTRO",
                      "Este produto não tem as suas informações de armazenamento cadastradas em nenhum depósito. Abrir o cadastro do produto?",
                      "SIM", "NÃO",
                      Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar,
                      Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
                    {
                        protutoDeposito = BusinessProdutoDeposito.CreateProdutoDeposito(produto.Numero.Value,
                            UsuarioLogado.Value.Deposito.Codigo.Value);

                        // The new record is returned only if the form reports affected rows. Zero
                        // rows means nothing was saved, so the new record is discarded.
                        if (ShowFrm.CadastroProdutoDeposito(protutoDeposito, cdbarra).RegistrosAfetados == 0)
                        {
                            return null;
                        }
                    }
                }
                else
                {
                    MsgC.Alerta("ATENÇÃO", "PRODUTO NÃO CADASTRADO!");
                    return null;
                }
            }

            // If the user answered NÃO, protutoDeposito is still null here, so declining also
            // returns null.
            return protutoDeposito;
        }
    }
}
