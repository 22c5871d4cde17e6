/*
 * Edits an outbound load (CargaSaida) that the base collector form keeps in dado and creates
 * through criarInstanciaDado. The constructor registers the Destinos list with the
 * ucDetalheDestinos grid, so the grid's insert, alter and delete actions reach the three handlers
 * below. Inserting picks a destination from the deposit's list, numbers it after the existing ones
 * and skips duplicates. Deleting refuses a destination already used by a saved load, then
 * renumbers the rest. Altering asks for a new boarding order and restores the old one if the user
 * does not confirm. On save, the load must have at least one destination, and its description and
 * store are filled in from its destinations and the logged user's deposit.
 */
using Market.Base.Forms.Componentes.SELRANEX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector.UserControls.Base;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Expedicao;
using Market.Model.Entity.WMS.Expedicao;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Business.Entity;
using Market.Model.Lookup.Cadastro;
namespace PelneVex.View.Expedicao
{
    public partial class frmCadastroCargaSaida : frmBaseCollectorCadastro
    {
        /// <summary>
        /// The cast holds because criarInstanciaDado always gives the base form a CargaSaida.
        /// </summary>
        private CargaSaida getCarga()
        {
            return (CargaSaida)dado;
        }

        public frmCadastroCargaSaida()
        {
            InitializeComponent();
            DetalheBaseColetorCadastro detalhe = new DetalheBaseColetorCadastro();
            detalhe.UserControlDetalhe = this.ucDetalheDestinos;
            detalhe.DataMember = "Destinos";
            detalhe.Insere = true;
            detalhe.Altera = true;
            detalhe.Exclui = true;

            // Only these two columns of each DestinoCarga are shown in the grid.
            detalhe.AtributoColunasAtivas = new string[] { "DsDestino", "OrdemEmbarque" };
            AdicionaDetalhe(detalhe);
        }

        protected override bool gravarAtributosDetalhes()
        {
            return true;
        }

        protected override Market.Model.Entity.IBaseDado criarInstanciaDado()
        {
            return new CargaSaida();
        }

        protected override void antesDeGravar(Market.Lib.Persistence.Database.SGDB.IConnection connection)
        {
            base.antesDeGravar(connection);
            // Joins every destination name with a trailing space, so "NORTE" and "SUL" give "NORTE
            // SUL ".
            string descricao = string.Empty;
            foreach (DestinoCarga dc in getCarga().Destinos)
            {
                descricao += dc.DsDestino + " ";
            }

            // Keeps the first 50 characters. For example, ten 6-character names make 70 characters
            // and are cut to 50, which may split a name.
            if (descricao.Length > 50)
                descricao = descricao.Substring(0, 50);


            getCarga().Descricao = descricao;

            // A new lookup replaces the store on every save, so the load always takes the store of
            // the logged user's deposit.
            getCarga().Loja = new Market.Model.Lookup.Cadastro.Loja.LookupNrLoja();
            getCarga().Loja.SetLookup(UsuarioLogado.Value.Deposito.Value.Loja.Numero);
        }

        protected override bool validaGravacao()
        {
            // A null or empty list stops the save here, before the base validation runs.
            if (this.getCarga().Destinos == null || this.getCarga().Destinos.Count == 0)
            {
                MsgC.Alerta("INFORME", "Informe um ou mais destinos para a carga.");
                return false;
            }

            return base.validaGravacao();
        }

        private void btnConsultaVeiculo_Click(object sender, EventArgs e)
        {
            RetornoFrmColetor retorno = Controller.MWMS.ShowFrm.ConsultaVeiculo();
            // Cancelling the search or returning nothing leaves the current vehicle unchanged.
            if (retorno.Tipo == TipoRetornoColetor.Selecionar && retorno.ObjRetorno != null)
            {
                getCarga().Veiculo = new LookupVeiculo();
                getCarga().Veiculo.SetLookup((retorno.ObjRetorno as Veiculo).Codigo);
                // Copies the looked-up vehicle description into the read-only box so it shows at
                // once.
                dsVeiculoMTextBox.Text = getCarga().DsVeiculo;
            }
        }

        private void btnLimparVeiculo_Click(object sender, EventArgs e)
        {
            if (getCarga().Veiculo != null)
                getCarga().Veiculo = null;
        }

        private void ucDetalheDestinos_SELRANEX_InserindoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            // The search offers only destinations of the logged user's deposit.
            RetornoFrmColetor retorno = Controller.MWMS.ShowFrm.ConsultaDestinosCargaSaida(UsuarioLogado.Value.Deposito.Value);
            if (retorno.Tipo != TipoRetornoColetor.Selecionar || retorno.ObjRetorno == null)
                return;

            Destino destino = (Destino)retorno.ObjRetorno;

            // A new load may have no list yet, so it is created on the first insert.
            if (getCarga().Destinos == null)
                getCarga().Destinos = new List<DestinoCarga>();

            DestinoCarga destinoCarga = new DestinoCarga();
            destinoCarga.CdCarga = getCarga().Codigo;
            destinoCarga.Destino = new Market.Model.Lookup.Cadastro.LookupDestino();
            destinoCarga.Destino.SetLookup(destino.Codigo);
            // The order comes from the count before the insert. With 3 destinations the new one
            // gets 4.
            destinoCarga.OrdemEmbarque = Convert.ToInt16(getCarga().Destinos.Count + 1);

            // VALIDAÇÃO PARA NÃO INSERIR DESTINOS DUPLICADOS
            bool destinoExiste = false;
            // The duplicate check compares destination codes against the rows already bound to the
            // grid. When a match is found, the new DestinoCarga is dropped.
            foreach (DestinoCarga item in this.ucDetalheDestinos.bdsDetalhe.List)
            {
                destinoExiste = item.Destino.Codigo == destinoCarga.Destino.Codigo;

                if (destinoExiste)
                    break;
            }

            if (!destinoExiste)
                this.ucDetalheDestinos.AdicionarDetalhe(destinoCarga);

            ucDetalheDestinos.bdsDetalhe.ResetBindings(false);
        }

        private void ucDetalheDestinos_SELRANEX_ExcluindoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            DestinoCarga destinoCarga = (DestinoCarga)e.ObjDetalhe;

            // A load not yet saved has no code, and none of its destinations is used yet.
            if (getCarga().Codigo.HasValue && BusinessCargaSaida.DestinoCargaUtilizado(getCarga().Codigo.Value, destinoCarga.Destino.Codigo.Value))
            {
                MsgC.Informa("UTILIZADO", "Este destino já está sendo utilizado na carga, não é possível remover o seu registro.");
                return;
            }

            // The row is removed first, so OrdenarDestinos renumbers only the remaining
            // destinations.
            this.ucDetalheDestinos.ExcluirDetalhe(destinoCarga);

            BusinessCargaSaida.OrdenarDestinos(getCarga());
            ucDetalheDestinos.bdsDetalhe.ResetBindings(false);
        }

        private void ucDetalheDestinos_SELRANEX_AlterandoDetalhe(object sender, CollectorDetailEventArgs e)
        {
            DestinoCarga destinoCarga = (DestinoCarga)e.ObjDetalhe;
            frmInformaNovaOrdemEmbarque frmInformaOrdem = new frmInformaNovaOrdemEmbarque();
            TipoRetornoAlterarOrdem retorno = TipoRetornoAlterarOrdem.Nenhum;
            // The dialog edits OrdemEmbarque on the item itself, so the old value is kept here to
            // restore it.
            short ordemEmbarqueAntiga = destinoCarga.OrdemEmbarque;

            try
            {
                frmInformaOrdem.Item = destinoCarga;
                frmInformaOrdem.ShowDialog();
                retorno = frmInformaOrdem.TipoRetorno;
            }
            finally
            {
                frmInformaOrdem.Dispose();
            }

            if (retorno == TipoRetornoAlterarOrdem.Confirmado)
            {
                // The new order is already on the item, and the business call rearranges the other
                // destinations around it.
                BusinessCargaSaida.AlterarOrdemEmbarqueDestino(getCarga(), destinoCarga.Destino.Codigo.Value, destinoCarga.OrdemEmbarque);
            }
            else
            {
                destinoCarga.OrdemEmbarque = ordemEmbarqueAntiga;
            }

            // The grid is refreshed in both cases, so it shows either the new order or the
            // restored one.
            ucDetalheDestinos.bdsDetalhe.ResetBindings(false);
        }

    }
}
