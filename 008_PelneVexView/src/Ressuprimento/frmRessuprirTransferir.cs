/*
 * Runs the last step of a pallet replenishment. It shows the destination cell, waits for that
 * cell's barcode to be scanned, and asks for confirmation. It then stores the logged user on the
 * RessuprirPalete and updates it in the database. The record comes from ParamsForm.Obj, which must
 * be set before the form opens, and the outcome reaches the caller through RetornoForm.Tipo.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Business;
using Market.Model.DBFunctions.WMS;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Ressuprimento;
using PelneVex.Controller;
using System.ComponentModel;
using System.Windows.Forms;

namespace PelneVex.View.Ressuprimento
{
    public class frmRessuprirTransferir : frmBaseCollectorCapturaCdBarraNivel2
    {
        private IContainer components = null;
        private Label lbllocal;
        private UserControls.ucEnderecoCelula ucEnderecoPalete;

        private RessuprirPalete getRessuprirPalete()
        {
            // The cast is repeated on every call, so each caller works on the same object held in
            // ParamsForm.Obj.
            return (RessuprirPalete)ParamsForm.Obj;
        }

        public frmRessuprirTransferir()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            // Shows street, level, column and side of the destination cell so the operator knows
            // where to take the pallet.
            ucEnderecoPalete.SetEnderecoCelula(getRessuprirPalete().CelulaDestino.Rua, getRessuprirPalete().CelulaDestino.Nivel, getRessuprirPalete().CelulaDestino.Coluna, getRessuprirPalete().CelulaDestino.Lado);
        }

        protected override void depoisDeCapturar()
        {
            // A mismatching scan only shows an error and returns, leaving the form open for
            // another scan.
            if (!getRessuprirPalete().CelulaDestino.ComparaCodigoBarras(CodigoBarras))
            {
                MsgC.Erro("LOCAL INCORRETO", "Confira o endereço '" + getRessuprirPalete().CelulaDestino.DescricaoEndereco + "' novamente.");   
                return;
            }

            if (!MsgC.Confirmar("LOCAL CORRETO", "Deposite o palete " + getRessuprirPalete().Palete.Codigo.ToString() + " nesse endereço. Concluir o ressuprimento?", "SIM", "NÃO", RepositoryMButton.TipoBtn.Confirmar, RepositoryMButton.TipoBtn.Voltar))
                return;

            // Set before the update so it is saved with the record; if the update fails, the value
            // stays on the in-memory object.
            getRessuprirPalete().CdUsuarioDepositoRessuprimento = UsuarioLogado.Value.Codigo.Value;
            try
            {
                // Concluir is set only when more than zero rows were updated; with zero rows Tipo
                // stays unchanged and the form still closes. Only BusinessException is caught, so
                // any other exception skips Close.
                if (BaseDadoHelper.Update(getRessuprirPalete(), null, true) > 0)
                    RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;
            }
            catch (BusinessException excBusiness)
            {
                MsgC.Erro(excBusiness);
                RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Erro;
            }

            // The form closes after both success and a business error (Erro: frmRessuprirEndereco
            // stays open to scan the pallet again), but not after a wrong scan or a declined
            // confirmation.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRessuprirTransferir));
            this.lbllocal = new System.Windows.Forms.Label();
            this.ucEnderecoPalete = new PelneVex.View.UserControls.ucEnderecoCelula();
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Location = new System.Drawing.Point(5, 165);
            this.lblTituloInferior.Size = new System.Drawing.Size(98, 19);
            this.lblTituloInferior.Text = "ENDEREÇO";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(5, 189);
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = false;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 0;
            this.txtCodBarra.SELRANEX.Obrigatorio = false;
            this.txtCodBarra.SELRANEX.PKey = false;
            this.txtCodBarra.SELRANEX.ProximoControleFocoAutomatico = null;
            this.txtCodBarra.SELRANEX.SomenteLeitura = false;
            this.txtCodBarra.SELRANEX.SomenteNumeros = true;
            this.txtCodBarra.SELRANEX.Tipo = Market.Base.Forms.Componentes.SELRANEX.Repository.MRepository.TipoDado.Numerico;
            this.txtCodBarra.SELRANEX.Titulo = "";
            this.txtCodBarra.SELRANEX.ValorMaximo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCodBarra.SELRANEX.ValorMinimo = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // btnConfirma
            // 
            this.btnConfirma.Location = new System.Drawing.Point(197, 188);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Location = new System.Drawing.Point(5, 144);
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Sair;
            // 
            // lbllocal
            // 
            this.lbllocal.AutoSize = true;
            this.lbllocal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbllocal.Location = new System.Drawing.Point(5, 50);
            this.lbllocal.Name = "lbllocal";
            this.lbllocal.Size = new System.Drawing.Size(213, 14);
            this.lbllocal.TabIndex = 12;
            this.lbllocal.Text = "TRANSPORTE o palete até o local:";
            // 
            // ucEnderecoPalete
            // 
            this.ucEnderecoPalete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ucEnderecoPalete.Location = new System.Drawing.Point(5, 69);
            this.ucEnderecoPalete.Name = "ucEnderecoPalete";
            this.ucEnderecoPalete.Size = new System.Drawing.Size(219, 57);
            this.ucEnderecoPalete.TabIndex = 11;
            // 
            // frmRessuprirTransferir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.lbllocal);
            this.Controls.Add(this.ucEnderecoPalete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRessuprirTransferir";
            this.Text = "Transferir palete";
            this.Controls.SetChildIndex(this.pnlRodape, 0);
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.ucEnderecoPalete, 0);
            this.Controls.SetChildIndex(this.lbllocal, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
