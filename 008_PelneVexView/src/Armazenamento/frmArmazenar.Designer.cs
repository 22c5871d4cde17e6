using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Model.Business;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace PelneVex.View.Armazenamento
{
    partial class frmArmazenar
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmArmazenar));
            this.pnlRodape.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTituloInferior
            // 
            this.lblTituloInferior.Size = new System.Drawing.Size(72, 19);
            this.lblTituloInferior.Text = "PALETE";
            // 
            // txtCodBarra
            // 
            this.txtCodBarra.SELRANEX.AtributoSomenteLeitura = false;
            this.txtCodBarra.SELRANEX.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCodBarra.SELRANEX.DesabilitarFocoAutomatico = true;
            this.txtCodBarra.SELRANEX.DisplayFormat = "###,##0.00";
            this.txtCodBarra.SELRANEX.Hint = "";
            this.txtCodBarra.SELRANEX.LabelTitulo = null;
            this.txtCodBarra.SELRANEX.MaxTextLength = 14;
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
            this.btnConfirma.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnConfirma.SELRANEXButton.ModoReduzido = true;
            this.btnConfirma.SELRANEXButton.Selecionado = false;
            this.btnConfirma.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar;
            // 
            // btnVoltar
            // 
            this.btnVoltar.SELRANEXButton.DesabilitaAutomatico = true;
            this.btnVoltar.SELRANEXButton.ModoReduzido = true;
            this.btnVoltar.SELRANEXButton.Selecionado = false;
            this.btnVoltar.SELRANEXButton.Tipo = Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar;
            // 
            // frmArmazenar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(239, 280);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmArmazenar";
            this.Text = "Armazenar";
            this.pnlRodape.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
