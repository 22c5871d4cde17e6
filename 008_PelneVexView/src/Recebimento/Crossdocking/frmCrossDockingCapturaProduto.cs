/*
 * Lets the user capture product barcodes for cross-docking one load, pallet and destination, all
 * taken from the form's level-2 parameters. A one-shot timer loads the pending-items grid after
 * the form starts. Each valid capture builds a cross-docking item, sets its quantity to what is
 * still pending and opens the product registration form. Afterwards the grid is reloaded. The form
 * closes itself when the reload finds nothing pending.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.Functions.Grid;
using Market.Base.Forms.ViewCollector;
using Market.Model.Business.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Recebimento;
using Market.Model.Business.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Entity.WMS.Recebimento;
using Market.Model.Entity.WMS.Recebimento.CrossDocking;
using Market.Model.Lookup;
using PelneVex.Controller;

namespace PelneVex.View.Recebimento.Crossdocking
{
    public partial class frmCrossDockingCapturaProduto : frmBaseCollectorCapturaCdBarraNivel2
    {


        #region Metodos

        /// <summary>
        /// These getters cast the shared parameter objects, so a different stored type raises
        /// InvalidCastException.
        /// </summary>
        private CargaEntrada getCargaEntrada()
        {
            return (CargaEntrada)ParamsFormNivel2.Nivel1Obj;
        }

        private Palete getPalete()
        {
            return (Palete)ParamsFormNivel2.Nivel2Obj;
        }

        /// <summary>
        /// The destination is used both to build items and to filter the grid query.
        /// </summary>
        private Destino getDestino()
        {
            return (Destino)ParamsFormNivel2.Obj;
        }

        #endregion

        #region Construtores

        public frmCrossDockingCapturaProduto()
        {
            InitializeComponent();
        }

        #endregion

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();
            // The first grid load runs on the first timer tick (50 ms interval), not during form
            // initialization.
            this.tmrCons.Enabled = true;
        }

        protected override void depoisDeCapturar()
        {
            // A null result means the barcode is not a valid product, and the capture ends without
            // a message here.
            var prodDep = CrossDockingUtil.GetProdutoDepositoValido(base.CodigoBarras, false);

            if (prodDep != null)
            {
                var crossItem = BusinessCrossDockingItem.CreateCrossDockingItem(getCargaEntrada(),
                                                                                getPalete(),
                                                                                getDestino(),
                                                                                prodDep.Produto.Value);

                // The item's quantity is replaced with the pending amount. Zero or less means
                // nothing is left to send.
                crossItem.QtUnitario = BusinessCrossDockingItem.GetQtdPendenteCrossDocking(crossItem);

                if (crossItem.QtUnitario > 0)
                {
                    try
                    {
                        // The finally block reloads the grid even if the registration form throws.
                        Controller.MWMS.ShowFrm.CadastroCrossDockingProduto(crossItem, CodigoBarras, CodigoBarrasCaixa);
                    }
                    finally
                    {
                        atualizarConsultaGrid();
                    }
                }
                else
                {
                    MsgC.Informa("CONCLUÍDO", "O produto '" + prodDep.Produto.Nome + "' não possui quantidade pendente no crossdocking.");
                }
            }
        }

        private void tmrCons_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so the load runs only once.
            this.tmrCons.Enabled = false;
            this.atualizarConsultaGrid();
        }

        private void atualizarConsultaGrid()
        {
            // Pending items are listed by the load code and the destination code, and the query
            // uses the form's default connection.
            DataTable dataSource = BusinessCrossDockingItem.ListItensCrossDockingPendenteDestino(getCargaEntrada().Codigo.Value,
                                                                                                 getDestino().Codigo.Value,
                                                                                                 getDefaultConnection());

            this.dataGridViewItens.DataSource = dataSource;

            // Column auto-sizing is applied only when there are rows to display.
            if (dataSource.Rows.Count > 0)
            {
                for (int i = 0; i < dataGridViewItens.Columns.Count; i++)
                {
                    dataGridViewItens.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                }
            }
            else
            {
                // An empty result closes the form. This can happen on the first load as well as
                // after any capture.
                MsgC.Informa("CONCLUÍDO", "Todos os itens foram direcionados para a expedição.");
                this.Close();
            }
        }
    }
}
