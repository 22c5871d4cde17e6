/*
 * Handles the second capture step of addressing. After a pallet has been chosen for an inbound
 * load, the operator scans a box code. The box is loaded from the database and checked against the
 * user's deposit, its availability and its parent pallet. A free box is claimed and saved under
 * the pallet before moving on, while a box already in addressing under the same pallet goes
 * straight on. What follows depends on whether the form parameters carry a deposit product: with
 * one, a balance is created and product addressing opens; without one, box-product addressing
 * opens for the pallet.
 */
using System;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Business.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.Enderecamento;
using Market.Model.Lookup.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Base.Forms.Functions;
using Market.Model.Entity;
using Market.Model.Business;
using static PelneVex.Controller.MWMS;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Persistence.Database.Map;


namespace PelneVex.View.Recebimento.Enderecamento
{
    public partial class frmEnderecarCapturaCaixa : frmBaseCollectorCapturaCdBarraNivel2
    {
        public frmEnderecarCapturaCaixa()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The warning is hidden first so that a reused form does not keep an earlier notice. It is
        /// shown only when a deposit product came in the parameters, telling the operator that this
        /// product must go inside a box.
        /// </summary>
        public override void SetParamsForm(ParamsCapturaNivel1Coletor param)
        {
            base.SetParamsForm(param);
            txtAviso.Visible = false;
            if (getProdutoDeposito() != null)
            {
                txtAviso.Visible = true;
                txtAviso.Lines = new string[]
                {
                    "AVISO", "Produto " + getProdutoDeposito().CdProdutoDeposito.ToString
                    () +
                    " deve estar dentro de uma 'caixa do depósito' para o controle de seu vencimento."
                };
            }
           
        }


        /// <summary>
        /// The load arrives as the first-level object of the form parameters, and the cast throws
        /// if another type was passed.
        /// </summary>
        CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada) ParamsForm.Nivel1Obj;
        }

        /// <summary>
        /// The pallet arrives as the second-level object, set by the pallet capture step before
        /// this form opens.
        /// </summary>
        Palete getPalete()
        {
            return (Palete) ParamsFormNivel2.Nivel2Obj;
        }
        
        /// <summary>
        /// Returns null unless the parameter object is a deposit product. That result switches both
        /// the warning and alterarCaixa between the product path and the box-product path.
        /// </summary>
        ProdutoDeposito getProdutoDeposito()
        {
            if (ParamsForm.Obj==null||!(ParamsForm.Obj is ProdutoDeposito))
                return null;
            return (ProdutoDeposito) ParamsForm.Obj;
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();
            var caixa = new Caixa();
            caixa.Codigo = Codigo;
            // Load fills the box from its scanned code and returns false when no record matches,
            // which leads to the not-found message.
            if (BaseDadoHelper.Load(caixa))
            {
                // A box from another deposit only raises a notice. Unlike the pallet screen,
                // processing continues after it.
                if (caixa.Deposito != null)
                    if (caixa.Deposito.Codigo !=
                        UsuarioLogado.Value.Deposito.Codigo)
                        MsgC.Informa("ATENÇÃO",
                            "Esta caixa pertence ao depósito " +
                            caixa.Deposito.Codigo +
                            " seu usuário está utilizando o depósito " +
                            UsuarioLogado.Value.Deposito.Codigo + ". " +
                            "NOTA: Confira se a etiqueta do palete pertence ao depósito correto.");
                // A free box is claimed. A box already in addressing is accepted only under the
                // pallet being worked, and any other situation is reported by its display text.
                if (caixa.Disponivel)
                    novaCaixa(caixa);
                else if (caixa.Situacao == SituacaoPosicaoDeposito.Enderecamento)
                {
                    // Compares the box's parent position with the current pallet: a box under
                    // pallet 12 scanned while pallet 15 is open is refused.
                    if (caixa.PosicaoDepositoSuperior.Codigo != getPalete().Codigo)
                        MsgC.Informa("ATENÇÃO",
                            "Esta Caixa pertence ao palete '" +
                            caixa.PosicaoDepositoSuperior.Codigo + "' ");
                    else
                        alterarCaixa(caixa);
                }
                else
                {
                    MsgC.Informa("ATENÇÃO",
                        "Esta Caixa está sendo utilizado no processo de " +
                        caixa.Situacao.GetDisplayText());
                }
            }
            else
                MsgC.Informa("ATENÇÃO", "Código não se refere a uma Caixa ou não foi localizado.");

        }

        /// <summary>
        /// Claims the box for the logged user and deposit, marks it as in addressing and links it
        /// under the current pallet before saving. A business error shows its own message and any
        /// other error a generic one; either way the method returns without opening the next
        /// screen.
        /// </summary>
        private void novaCaixa(Caixa caixa)
        {
            try
            {
                caixa.UsuarioDeposito = new LookupUsuario() ;
                caixa.UsuarioDeposito.SetLookup(UsuarioLogado.Value.Codigo);
                caixa.Situacao = SituacaoPosicaoDeposito.Enderecamento;
                caixa.Deposito = new LookupDeposito();
                caixa.Deposito.SetLookup(UsuarioLogado.Value.Deposito.Codigo);
                caixa.PosicaoDepositoSuperior = new LookupPosicaoDeposito();
                caixa.PosicaoDepositoSuperior.SetLookup(getPalete().Codigo.Value);
                BaseDadoHelper.Update(caixa);               
            }
            catch (BusinessException b)
            {
                MsgC.Erro(b);
                return;
            }
            catch (Exception ex)
            {
                MsgC.Erro("FALHA",
                    "Falha ao preparar a Caixa para um novo endereçamento. Msg.Original:" +
                    ex.Message);
                return;
            }
            // Runs only after the save above succeeded, so the next screen opens with a stored box.
            alterarCaixa(caixa);
        }


        private void alterarCaixa(Caixa caixa)
        {
            if (getProdutoDeposito() != null)
            {
                // The balance is built from the box's deposit, the load, the box, the product and
                // the user. Product addressing then opens with both scanned barcodes, and this
                // form closes whatever that screen returns.
                var saldoDeposito =
                    BusinessSaldoDepositoEnderecar.CreateSaldoDepositoEnderecar(caixa.Deposito.Codigo.Value,
                        getCargaEntrada().Codigo.Value, caixa.Codigo.Value, getProdutoDeposito().CdProdutoDeposito.Value,
                        UsuarioLogado.Value.Codigo.Value);
                ShowFrm.EnderecarProduto(caixa, saldoDeposito, this.CodigoBarras, this.CodigoBarrasCaixa);
                this.Close();
            }
            else
            {
                // Without a product, this form closes only when the box-product screen reports
                // Gravar, passing that result back to its caller; otherwise it stays open for
                // another scan.
                var retorno = ShowFrm.EnderecarCaixaProduto(getPalete(), caixa);
                if (retorno.Tipo == TipoRetornoColetor.Gravar)
                {
                    this.RetornoForm.Tipo = TipoRetornoColetor.Gravar;
                    Close();
                }
            }
        }
    }
}
