using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Lib;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Separacao;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Separacao;
using PelneVex.Controller;

namespace PelneVex.View.Separacao
{
    /// <summary>
    /// Passos da separação para palete misto usados por mais de uma tela: encerrar o palete,
    /// separar um item (caixa ou produto) e informar um item não encontrado.
    /// </summary>
    public static class SeparacaoFrmUtil
    {
        /// <summary>
        /// Pede confirmação e encerra o palete de separação do operador.
        /// True quando o palete foi encerrado.
        /// </summary>
        public static bool EncerrarPaleteSeparacao(Palete paleteSeparacao, Market.Model.Entity.WMS.Separacao.Separacao separacao)
        {
            if (!MsgC.Confirmar("ENCERRAR PALETE", "Encerrar o palete " + paleteSeparacao.Codigo.ToString() + " da separação " + separacao.Codigo.ToString() + "?"))
            {
                return false;
            }

            try
            {
                if (BusinessSeparar.EncerrarSeparacaoPaleteMisto(paleteSeparacao, UsuarioLogado.Value) > 0)
                {
                    MsgC.Informa("PALETE ENCERRADO", "TRANSPORTE o palete até a área de expedição com destino a '" + separacao.Destino.Descricao + "'.");
                    return true;
                }
            }
            catch (BusinessException ex)
            {
                MsgC.Erro(ex);
            }

            return false;
        }

        /// <summary>
        /// Separa o item no palete do operador: caixa pela tela de separar caixa; produto pela tela
        /// de separar produto, antes confirmando a caixa onde ele está guardado, quando for o caso.
        /// Retorno: Concluir (separado), NaoLocalizado (não encontrado), Encerrar (palete encerrado)
        /// ou Nenhum (o operador voltou sem separar).
        /// </summary>
        public static RetornoFrmColetor SepararItemPaleteMisto(Separar separar, Palete paleteSeparacao)
        {
            RetornoFrmColetor retorno;

            if (separar is SepararCaixa)
            {
                SepararCaixa separarCaixa = (SepararCaixa)separar;
                retorno = MWMS.ShowFrm.SepararPaleteMistoItemCaixa(paleteSeparacao, separarCaixa.Caixa, separarCaixa);
            }
            else if (separar is SepararProduto)
            {
                SepararProduto separarProduto = (SepararProduto)separar;

                // Produto guardado numa caixa: primeiro o operador localiza a caixa na célula.
                if (separarProduto.PosicaoDeposito.Tipo == TipoPosicaoDeposito.Caixa)
                {
                    Celula celula = new Celula() { Codigo = separarProduto.CdCelula };
                    BaseDadoHelper.Load(celula, true);

                    RetornoFrmColetor retornoCaixa = MWMS.ShowFrm.SepararLocalizacaoCaixa(paleteSeparacao, celula, (Caixa)separarProduto.PosicaoDeposito.Value);

                    if (retornoCaixa.Tipo == TipoRetornoColetor.NaoLocalizado)
                    {
                        SeparacaoNaoEncontrada(separarProduto);
                        return new RetornoFrmColetor() { Tipo = TipoRetornoColetor.NaoLocalizado };
                    }

                    if (retornoCaixa.Tipo != TipoRetornoColetor.Concluir)
                    {
                        return new RetornoFrmColetor();
                    }
                }

                retorno = MWMS.ShowFrm.SepararPaleteMistoItemProduto(paleteSeparacao, separarProduto);
            }
            else
            {
                throw new MException("Tipo inválido do parâmetro 'separar'");
            }

            // Voltar da tela do item deixa o operador no endereço, sem nada separado.
            if (retorno.Tipo == TipoRetornoColetor.Voltar || retorno.Tipo == TipoRetornoColetor.Cancelar)
            {
                retorno.Tipo = TipoRetornoColetor.Nenhum;
            }

            return retorno;
        }

        /// <summary>
        /// Registra que o palete, a caixa ou o produto a separar não foi encontrado no local.
        /// </summary>
        public static void SeparacaoNaoEncontrada(Separar separar)
        {
            try
            {
                if (separar is SepararPalete)
                {
                    BusinessSeparar.SeparacaoNaoEncontradaPalete((SepararPalete)separar, UsuarioLogado.Value);
                }
                else if (separar is SepararCaixa)
                {
                    BusinessSeparar.SeparacaoNaoEncontradaCaixa((SepararCaixa)separar, UsuarioLogado.Value);
                }
                else if (separar is SepararProduto)
                {
                    BusinessSeparar.SeparacaoNaoEncontradaProduto((SepararProduto)separar, UsuarioLogado.Value);
                }
            }
            catch (BusinessException ex)
            {
                MsgC.Erro(ex);
            }
        }
    }
}
