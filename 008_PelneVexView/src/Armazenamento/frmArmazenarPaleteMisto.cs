/*
 * Guides storing the items of a mixed pallet into a cell. ParamsFormNivel2 carries the pallet in
 * Nivel1Obj, the cell in Nivel2Obj and the PaleteArmazenar in Obj. When a scanned code matches the
 * cell and ArmazenarUtil reports the cell ready, armazenar loads the pallet's items for that cell
 * and opens one collector form per item, then the form closes. The change-address button can
 * replace the cell in Nivel2Obj, after which the address display and the scan check both use the
 * new cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.Controller;
using Market.Model.Business.Entity.WMS.Armazenamento;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;

namespace PelneVex.View.Armazenamento
{
    public partial class frmArmazenarPaleteMisto : frmBaseCollectorCapturaCdBarraNivel2
    {
        /// <summary>
        /// These getters cast on each call, so a cell replaced by alterarEndereco is seen by every
        /// later call.
        /// </summary>
        private Palete getPalete()
        {
            return (Palete)this.ParamsFormNivel2.Nivel1Obj;
        }

        private Celula getCelula()
        {
            return (Celula)this.ParamsFormNivel2.Nivel2Obj;
        }

        private PaleteArmazenar getPaleteArmazenar()
        {
            return (PaleteArmazenar)this.ParamsFormNivel2.Obj;
        }

        public frmArmazenarPaleteMisto()
        {
            InitializeComponent();
        }

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            this.atualizaDescricaoEnderecao();
        }

        private void atualizaDescricaoEnderecao()
        {
            this.ucEnderecoCelula.SetEnderecoCelula(this.getCelula().Rua, this.getCelula().Nivel, this.getCelula().Coluna, this.getCelula().Lado); 
        }

        protected override void depoisDeCapturar()
        {
            base.depoisDeCapturar();

            if (!this.getCelula().ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("LOCAL INCORRETO", "Confira o local de armazenamento indicado.");
                return;
            }

            // When the cell is not ready, the form stays open and this code shows no message.
            if (ArmazenarUtil.CelulaPreparadaParaArmazenar(this.getCelula()))
            {
                this.armazenar();
                // Runs even when armazenar stopped early on Voltar, NaoLocalizado or an unfinished
                // destination-pallet form.
                this.Close();
            }
        }

        private void armazenar()
        {
            // Looks up by pallet code and cell code; a null list skips the loop and the form still
            // closes.
            List<PaleteArmazenarItensCelula> lstItens = BusinessPaleteArmazenarItensCelula.GetCelulaItens(this.getPalete().Codigo.Value, this.getCelula().Codigo.Value, getDefaultConnection());

            if (lstItens != null)
            {
                foreach (PaleteArmazenarItensCelula item in lstItens)
                {
                    // When a destination pallet is required, any return other than
                    // Concluir stops the whole loop, leaving the remaining items
                    // unprocessed.
                    if (item.InformarPaleteDestino)
                    {
                        // The item gets the current cell before the destination-pallet form
                        // receives it.
                        item.Celula = this.getCelula();
                        if (FormUtils.Collector.Show<frmInformarPaleteDestino>(new ParamsFrmColetor() { Obj = item }).Tipo != TipoRetornoColetor.Concluir) return;
                    }

                    RetornoFrmColetor ret;

                    // CdCaixa above zero takes the box path; zero or less takes the product path.
                    if (item.CdCaixa > 0)
                        ret = MWMS.ShowFrm.ArmazenarCaixa(this.getPalete(), this.getCelula(), item);
                    else
                        ret = MWMS.ShowFrm.ArmazenarProduto(this.getPalete(), this.getCelula(), item);

                    // Voltar and NaoLocalizado both end the loop; any other result moves on
                    // to the next item.
                    switch (ret.Tipo)
                    {
                        case TipoRetornoColetor.Voltar:
                            return; //return para ao cancelar Execucao.
                        case TipoRetornoColetor.NaoLocalizado:
                            return;
                    }
                }
            }
        }

        private void btnAlterarEndereco_Click(object sender, EventArgs e)
        {
            this.alterarEndereco();
        }

        private void alterarEndereco()
        {
            RetornoFrmColetor ret = MWMS.ShowFrm.AlterarEnderecoArmazenamentoProduto(this.getPalete(), this.getCelula(), this.getPaleteArmazenar());

            if (ret.Tipo == TipoRetornoColetor.Concluir)
            {
                // Assigned before the description line because getCelula reads Nivel2Obj, so the
                // description comes from the new cell.
                this.ParamsFormNivel2.Nivel2Obj = (Celula)ret.ObjRetorno;
                this.ParamsFormNivel2.Nivel2Descricao = this.getCelula().Descricao;
                // Hands the updated parameters back to the base form.
                this.SetParamsForm(this.ParamsFormNivel2);
                this.atualizaDescricaoEnderecao();
                // Returns focus to capture so the next scan is checked against the new cell.
                this.focarCaptura();
            }
        }
    }
}
