/*
 * Capture screen where the operator scans an outgoing pallet for a load and destination chosen
 * earlier. Both arrive through ParamsFormNivel2. A grid lists the products still pending for that
 * destination. It is loaded by a one-shot timer started after the form initialises and refreshed
 * after every product capture. A scanned pallet must match its barcode, be in no position or in
 * shipping, and not be bound to another destination. Only then does the product capture screen
 * open. The form closes itself once the pending list is empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Business.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Separacao;
using Market.Model.Lookup;
using static PelneVex.Controller.MWMS;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public class frmCrossDockingCapturaPalete : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridViewItens;
        private System.Windows.Forms.Timer tmrCons;

        private CargaEntrada getCargaEntrada()
        {
            // ParamsFormNivel2 must be a ParamsCapturaNivel1Coletor whose Nivel1Obj is the
            // CargaEntrada; Nivel2Obj holds the Destino.
            return (CargaEntrada)((ParamsCapturaNivel1Coletor)ParamsFormNivel2).Nivel1Obj;
        }

        private Destino getDestino()
        {
            return (Destino)ParamsFormNivel2.Nivel2Obj;
        }

        public frmCrossDockingCapturaPalete()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            // The first grid load is left to the timer instead of being done inline during
            // start-up.
            this.tmrCons.Enabled = true;
        }

        protected override void depoisDeCapturar()
        {
            // Codigo and CodigoBarras come from the base capture. The pallet is loaded by code,
            // and its stored barcode must equal the scanned one.
            Palete paloSaida = new Palete();
            paloSaida.Codigo = this.Codigo;
            if (paloSaida.Load())
            {
                if (!paloSaida.CodigoBarra.Equals(CodigoBarras))
                {
                    MsgC.Informa("AVISO", "Código de barras inválido para o palete.");
                    return;
                }

                // Only pallets in situation Nenhum or Expedicao are accepted; any other situation
                // stops here with an alert.
                if (!paloSaida.Situacao.Equals(SituacaoPosicaoDeposito.Nenhum) && !paloSaida.Situacao.Equals(SituacaoPosicaoDeposito.Expedicao))
                {
                    MsgC.Alerta("INVÁLIDO", "O palete " + paloSaida.Codigo + " não está em situação válida para ser utilizado como destino do crossdocking. Utilize um palete da expedição ou vazio.");
                    return;
                }

                // The separation's destination and the pallet's own destination are checked
                // separately. A pallet with neither passes. Example: separation destination 7 with
                // destination 5 selected is rejected.
                if (paloSaida.Separacao != null && !paloSaida.Separacao.Vazio)
                {
                    if (paloSaida.Separacao.Value.Destino.Codigo.Value != getDestino().Codigo.Value)
                    {
                        MsgC.Alerta("INVÁLIDO", "Este palete tem como destino '" + paloSaida.Separacao.Value.Destino.Descricao + "' diferente do destino '" + getDestino().Descricao + "' selecionado.");
                        return;
                    }
                }

                if (paloSaida.Destino != null && !paloSaida.Destino.Vazio)
                {
                    if (paloSaida.Destino.Codigo.Value != getDestino().Codigo.Value)
                    {
                        MsgC.Alerta("INVÁLIDO", "Este palete tem como destino '" + paloSaida.Destino.Descricao + "' diferente do destino '" + getDestino().Descricao + "' selecionado.");
                        return;
                    }
                }

                try
                {
                    // The grid refresh in finally runs even if the product screen throws. That
                    // refresh may close this form when nothing is left pending.
                    ShowFrm.CrossDockingCapturaProduto(getCargaEntrada(), getDestino(), paloSaida);
                }
                finally
                {
                    this.atualizarConsultaGrid();
                }
            }
            else
            {
                // Palete não encontrado.
                MsgC.Informa("AVISO", "Nenhum palete encontrado com este código de barras.");
            }
        }

        private void tmrCons_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the 50 ms timer fire only once.
            tmrCons.Enabled = false;
            atualizarConsultaGrid();
        }

        private void atualizarConsultaGrid()
        {
            // Pending items are fetched by load code and destination code over the form's default
            // connection.
            DataTable dt = BusinessCrossDockingItem.ListItensCrossDockingPendenteDestino(((Market.Model.Entity.WMS.Cadastro.Carga)getCargaEntrada()).Codigo.Value, this.getDestino().Codigo.Value, this.getDefaultConnection());
            dataGridViewItens.DataSource = dt;

            // Fecha a tela quando não houver mais produtos para ir bipar.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < this.dataGridViewItens.Columns.Count; i++)
                {
                    this.dataGridViewItens.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                }
            }
            else
            {
                // Zero rows closes the form. This happens on the first tick if nothing is pending,
                // or after the last product is captured.
                this.Close();
            }
        }

        #region Disposing and Initialize Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The barcode box takes numbers only. The grid is read-only, has no headers and cannot
        /// take focus. The timer interval is 50 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridViewItens = new System.Windows.Forms.DataGridView();
            this.tmrCons = new System.Windows.Forms.Timer(this.components);
            this.pnlNivel2.SuspendLayout();
            this.pnlTopoConf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItens)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloInferior.Location = new System.Drawing.Point(6, 52);
            this.lblTituloInferior.Size = new System.Drawing.Size(193, 16);
            this.lblTituloInferior.Text = "Capture o código do PALETE:";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.Location = new System.Drawing.Point(6, 73);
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
            this.btnConfirma.Location = new System.Drawing.Point(194, 72);
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // lblTituloSuperior
            // 
            this.lblTituloSuperior.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTituloSuperior.Location = new System.Drawing.Point(6, 110);
            this.lblTituloSuperior.Size = new System.Drawing.Size(229, 16);
            this.lblTituloSuperior.Text = "Produtos pendentes p/ o destino:";
            // 
            // dataGridViewItens
            // 
            this.dataGridViewItens.AllowUserToAddRows = false;
            this.dataGridViewItens.AllowUserToDeleteRows = false;
            this.dataGridViewItens.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewItens.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItens.ColumnHeadersVisible = false;
            this.dataGridViewItens.Location = new System.Drawing.Point(6, 129);
            this.dataGridViewItens.MultiSelect = false;
            this.dataGridViewItens.Name = "dataGridViewItens";
            this.dataGridViewItens.ReadOnly = true;
            this.dataGridViewItens.RowHeadersVisible = false;
            this.dataGridViewItens.RowHeadersWidth = 60;
            this.dataGridViewItens.ShowEditingIcon = false;
            this.dataGridViewItens.Size = new System.Drawing.Size(221, 112);
            this.dataGridViewItens.TabIndex = 6;
            this.dataGridViewItens.TabStop = false;
            // 
            // tmrCons
            // 
            this.tmrCons.Interval = 50;
            this.tmrCons.Tick += new System.EventHandler(this.tmrCons_Tick);
            // 
            // frmCrossDockingCapturaPalete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Controls.Add(this.dataGridViewItens);
            this.Name = "frmCrossDockingCapturaPalete";
            this.Controls.SetChildIndex(this.lblTituloSuperior, 0);
            this.Controls.SetChildIndex(this.lblTituloInferior, 0);
            this.Controls.SetChildIndex(this.txtCodBarra, 0);
            this.Controls.SetChildIndex(this.btnConfirma, 0);
            this.Controls.SetChildIndex(this.pnlTopoConf, 0);
            this.Controls.SetChildIndex(this.pnlNivel2, 0);
            this.Controls.SetChildIndex(this.dataGridViewItens, 0);
            this.pnlNivel2.ResumeLayout(false);
            this.pnlNivel2.PerformLayout();
            this.pnlTopoConf.ResumeLayout(false);
            this.pnlTopoConf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
