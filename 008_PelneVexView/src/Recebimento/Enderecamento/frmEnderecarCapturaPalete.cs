/*
 * Handles the first capture step of addressing for a chosen inbound load. The operator scans a
 * pallet code, which is loaded and checked against the user's deposit, its availability and the
 * load it belongs to. A free pallet is tied to the load, the user and the deposit, then saved as
 * in addressing. A pallet already in addressing for the same load is reused. In both cases product
 * capture then opens for the load and that pallet.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Base.Forms.Functions;
using Market.Model.Business;
using Market.Model.Entity;
using static PelneVex.Controller.MWMS;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Persistence.Database.Map;


namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmEnderecarCapturaPalete : frmBaseCollectorCapturaCdBarraNivel1
    {
        /// <summary>
        /// The load arrives as the first-level object of the form parameters.
        /// </summary>
        CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada) ParamsForm.Nivel1Obj;
        }

        public frmEnderecarCapturaPalete()
        {
            InitializeComponent();            
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();
            var palete = new Palete();
            palete.Codigo = Codigo;
            // Load returns false when no pallet matches the scanned code, which leads to the
            // not-found message.
            if (BaseDadoHelper.Load(palete))
            {
                // A pallet from another deposit stops processing here, so it is neither claimed
                // nor reopened under the user's deposit.
                if (palete.Deposito != null)
                    if (palete.Deposito.Codigo !=
                        UsuarioLogado.Value.Deposito.Codigo)
                    {
                        MsgC.Informa("ATENÇÃO",
                            "Este palete pertence ao depósito " + palete.Deposito.Codigo + " seu usuário está utilizando o depósito " + UsuarioLogado.Value.Deposito.Codigo+".  NOTA: Confira novamente a etiqueta e tente novamente.");
                        return;
                    }
                // A free pallet is claimed. One already in addressing must belong to the selected
                // load: a pallet on load 7 scanned while load 9 is selected is refused. Any other
                // situation is reported by its display text.
                if (palete.Disponivel)
                    novoPalete(palete);
                else if (palete.Situacao == SituacaoPosicaoDeposito.Enderecamento)
                {
                    if (palete.Carga.Codigo != getCargaEntrada().Codigo)
                        MsgC.Informa("ATENÇÃO",
                            "Este Palete está sendo utilizado na carga '" + palete.Carga.Codigo +
                            "', diferente da carga " +
                            getCargaEntrada().Codigo + " que foi selecionada.");
                    else
                        alterarPalete(palete);
                }
                else
                {
                    MsgC.Informa("ATENÇÃO",
                        "Este Palete está sendo utilizado no processo de " +
                        palete.Situacao.GetDisplayText());
                }
            }
            else
                MsgC.Informa("ATENÇÃO", "Código não se refere a um Palete ou não foi localizado.");
        }

        /// <summary>
        /// Sets the load, user, situation and deposit together and saves once. A business error
        /// shows its own message, and any other error a generic message with the original text; in
        /// both cases product capture is not opened.
        /// </summary>
        private void novoPalete(Palete palete)
        {
            try
            {
                palete.UsuarioDeposito = new LookupUsuario();                
                palete.Carga = new LookupCarga();                
                palete.Carga.SetLookup(getCargaEntrada().Codigo);
                palete.UsuarioDeposito.SetLookup(UsuarioLogado.Value.Codigo);
                palete.Situacao = SituacaoPosicaoDeposito.Enderecamento;
                palete.Deposito=new LookupDeposito();
                palete.Deposito.SetLookup(UsuarioLogado.Value.Deposito.Codigo);
                BaseDadoHelper.Update(palete);
            }
            catch (BusinessException b)
            {
                MsgC.Erro(b);
                return;
            }
            catch (Exception ex)
            {
                MsgC.Erro("FALHA",
                    "Falha ao preparar o Palete para um novo endereçamento. Msg.Original:" +
                    ex.Message);
                return;
            }
            // Reached only after a successful save, so product capture opens for the claimed
            // pallet.
            alterarPalete(palete);
        }

        /// <summary>
        /// Opens product capture for the load and pallet. This method does not close the form.
        /// </summary>
        private void alterarPalete(Palete palete)
        {
            ShowFrm.EnderecarCapturaProduto(getCargaEntrada(), palete);            
        }

    }
}
