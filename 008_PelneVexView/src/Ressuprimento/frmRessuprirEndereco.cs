/*
 * Checks that the scanned barcode matches the pallet the operator was sent to fetch. It then
 * either hands off to the transfer screen or records the resupply as done. The RessuprirPalete
 * held in ParamsForm.Obj is read by every method here and changed in place before saving.
 * RetornoForm is set to Concluir only when the pallet is finished, so a calling loop can tell
 * whether to go on.
 */
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Model.Entity.WMS.Ressuprimento;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Ressuprimento;
using PelneVex.Controller;

namespace PelneVex.View.Ressuprimento
{
    public partial class frmRessuprirEndereco : frmBaseCollectorCapturaCdBarraNivel2
    {
        /// <summary>
        /// ParamsForm.Obj must hold a RessuprirPalete. The cast is repeated on each call, and every
        /// read and the later user-code change act on that same object.
        /// </summary>
        private RessuprirPalete getRessuprirPalete()
        {
            return (RessuprirPalete)this.ParamsForm.Obj;
        }

        public frmRessuprirEndereco()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {
            // On a mismatch the form stays open so the operator can scan again. The message names
            // the expected pallet code and its origin address.
            if (!((PosicaoDeposito)getRessuprirPalete().Palete).ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("PALETE INCORRETO", "Localize o palete " + ((PosicaoDeposito)getRessuprirPalete().Palete).Codigo.ToString() + " em " + getRessuprirPalete().CelulaOrigem.DescricaoEndereco + ".");
                return;
            }

            if (getRessuprirPalete().Tipo == TipoRessuprimento.TransferirPalete)
            {
                if (getRessuprirPalete().CelulaDestino == null)
                {
                    MsgC.Erro("ERRO", "Objeto de transferência sem objeto de destino.");

                    this.RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Voltar;
                    this.Close();
                }
                else
                {
                    this.RetornoForm = MWMS.ShowFrm.RessuprirPaleteTransferir(getRessuprirPalete());

                    // An Erro result keeps this screen open for another scan. Any other result is
                    // passed up as this form's own result.
                    if (this.RetornoForm.Tipo != Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Erro)
                    {
                        this.Close();
                    }
                }

                return;
            }
            else if (!MsgC.Confirmar("PALETE CORRETO", "Baixe o palete para a área de separação. Concluir o ressuprimento?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar))
            {
                return;
            }

            // Only BusinessException is caught below, so any other exception leaves the method
            // before Close is reached.
            getRessuprirPalete().CdUsuarioDepositoRessuprimento = UsuarioLogado.Value.Codigo.Value;

            try
            {
                // RetornoForm becomes Concluir only when the update touched at least one row. The
                // form closes whatever the outcome, and in frmRessuprir any result other than
                // Concluir ends the loop.
                if (BaseDadoHelper.Update(getRessuprirPalete(), null, true, null) > 0)
                {
                    this.RetornoForm.Tipo = TipoRetornoColetor.Concluir;
                }
            }
            catch (BusinessException ex)
            {
                MsgC.Erro(ex);
            }

            this.Close();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            ucEnderecoPalete.SetEnderecoCelula(this.getRessuprirPalete().CelulaOrigem.Rua, this.getRessuprirPalete().CelulaOrigem.Nivel, this.getRessuprirPalete().CelulaOrigem.Coluna, this.getRessuprirPalete().CelulaOrigem.Lado);
        }
    }
}
