/*
 * Runs a report form whose data load happens on a background thread while the UI shows a wait
 * panel that can be cancelled. Clicking the process button checks permission, then starts one
 * worker thread at a time. The worker opens its own connection, switches to the UI thread to
 * prepare the screen, records the database command id, runs the subclass's processarRelatorio, and
 * switches back to refresh the viewer. Cancelling sets relatorioCancelado and uses the stored
 * command id to cancel the running command from a second connection. Subclasses supply the report
 * object, the loading code and the optional hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.View.UserControls.Pesquisa;
using Microsoft.Reporting.WinForms;
using System.Threading;
using Market.Base.Forms.Functions;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Report;
using Market.Lib.Forms.Functions;
using Market.Model.Entity.Sistema;

namespace Market.Base.Forms.View
{
    public partial class frmBaseRelatorio : frmBase
    {
       
        #region Atributos de Report
        private IBaseReport objReport;

        public IBaseReport ObjReport
        {
            get { return objReport; }
            set { objReport = value; }
        }

        /// <summary>
        /// Opened per run by threadReport and disconnected and disposed in its finally, so it is
        /// only usable from processarRelatorio during a run.
        /// </summary>
        protected IConnection connectionReport;

        /// <summary>
        /// Non-null only from GetCommandID until the run ends or fails; cancelarProcessoConsulta
        /// needs it to cancel the command from another connection.
        /// </summary>
        private int? consultaIDProcessoBD = null;

        /// <summary>
        /// Set by a cancel request and reset to false by beginReportThreadSearch at the start of
        /// each run.
        /// </summary>
        private bool relatorioCancelado;

        /// <summary>
        /// Indica se o relatorio foi cancelada pelo usuario
        /// </summary>
        public bool RelatorioCancelado
        {
            get { return relatorioCancelado; }
        }

        /// <summary>
        /// Checked with IsAlive so a second click cannot start a parallel run.
        /// </summary>
        private Thread objThreadReport;

        #endregion

        #region Metodos de Report

        protected void setParametro(string nome, string valor)
        {
            this.reportViewer.LocalReport.SetParameters(new ReportParameter(nome, valor));
        }

        /// <summary>
        /// Once a cancel is requested, later loads in the same processarRelatorio are skipped and
        /// leave the binding source as it was.
        /// </summary>
        protected void loadReport<T>(BindingSource bindingSource)  where T : class, new()
        {
            if (relatorioCancelado) 
                return;

            bindingSource.DataSource = ObjReport.LoadReport<T>(connectionReport);
        }

        #endregion

        #region Eventos a Serem Sobreescritos (virutais)

        /// <summary>
        /// Subscribed to LocalReport.SubreportProcessing in the Load handler; the base version
        /// fills nothing.
        /// </summary>
        protected virtual void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            //Implementar o subreport que será carregado 
        }

        //Sub-filtros do relatorio devem ser criados neste metodo e configurado utilizando outros metodos virtuais 
        protected virtual void antesDeCarregarFiltros() { }
        protected virtual void depoisDeCarregarFiltros() { }
        protected virtual void antesDeProcessarRelatorio() {}
        protected virtual void depoisDeProcessarRelatorio() { }
        /// <summary>
        /// A null result means no report object, so Load skips the title and the filter hooks.
        /// </summary>
        protected virtual IBaseReport criarInstanciaRelatorio() { return null; }

        /// <summary>
        /// Runs on the worker thread; the base exception is caught in threadReport and shown as an
        /// error tooltip.
        /// </summary>
        protected virtual void processarRelatorio()
        {
            throw new Exception("Implemente o método void processarRelatorio().");
        }

        #endregion

        #region Construtores Forçados
        public frmBaseRelatorio()
        {
            InitializeComponent();
            // The override of criarInstanciaRelatorio runs here, before the derived constructor
            // body, so it must not rely on state set there.
            IniciaRelatorio();
        }

        /// <summary>
        /// A passed object takes priority; otherwise the factory's result, possibly null, is kept.
        /// </summary>
        protected void IniciaRelatorio(IBaseReport objReportPadrao = null)
        {
            objReport = null;

            if (objReportPadrao != null)
            {
                objReport = objReportPadrao;
                return;
            }

            objReport = this.criarInstanciaRelatorio();
        }
        #endregion

        #region Eventos de Tela
        private void frmBaseRelatorio_Load(object sender, EventArgs e)
        {
            if (objReport != null)
            {
                this.Text = this.objReport.DescricaoConteudo();
                
                // Hooks run in a fixed order around AtualizaFiltros and the AutoSize change.
                antesDeCarregarFiltros();
                AtualizaFiltros();
                flwFiltros.AutoSize = true;
                depoisDeCarregarFiltros();
            }

            reportViewer.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(SubreportProcessingEventHandler);
            Icon = FormUtils.getIconeModuloSistema();
        }

        protected void AtualizaFiltros()
        {
        }

        private void btnProcessar_Click(object sender, EventArgs e)
        {
            // Checked before any thread or connection is created.
            if(!Permite(PermissaoMenu.Consultar))
            {
                Msg.Alerta("Seu usuário não tem permissão para consultar as informações deste relatório.", "", "");
                return;
            }

            if (this.objThreadReport != null && this.objThreadReport.IsAlive)
                return;

            Control.CheckForIllegalCrossThreadCalls = false;
            this.objThreadReport = new Thread(() => { threadReport(); });
            this.objThreadReport.Start();
        }

        private void threadReport()
        {
              // Created before the try so the finally always disconnects and disposes it.
              connectionReport = getNewConnection();

              try
              {
                  // Invoke waits for the UI thread, so the flag is reset and the button disabled
                  // before the command id is taken.
                  this.Invoke(new beginReportThreadDelegate(beginReportThreadSearch));

                // Stored before processarRelatorio so a cancel during the load can target this
                // command.
                consultaIDProcessoBD = connectionReport.GetCommandID();
           
                processarRelatorio();
 
                // This is skipped if processarRelatorio throws; the catch below then re-enables
                // the button and hides the wait panel.
                this.Invoke(new endReportThreadDelegate(endReportThreadSearch));
				}

            catch (ThreadAbortException)
            {
                // Keeps a thread abort from FormClosing out of the error branch below.
                throw;
            }

            catch (Exception ex)
            {
                this.Invoke(new Action(() =>
                {
                    // A cancelled command typically surfaces as an exception; with the flag set it
                    // is reported as a cancellation instead of an error.
                    if (relatorioCancelado)
                    {
                        endReportThreadSearch();
                        return;
                    }

                    consultaIDProcessoBD = null;
                    btnProcessar.Enabled = true;
                    ocultarMsgAguarde();
                    showMsgToolTip(ex.Message, "ERRO", 8000, ToolTipIcon.Error);
                }));
            }

            finally 
                {
                    connectionReport.Disconnect();
                    connectionReport.Dispose();
                }

        }

        /// <summary>
        /// Delegate que será chamado caso ocorra a consulta
        /// </summary>
        private delegate void beginReportThreadDelegate();

        /// <summary>
        /// Inicia a pesquisa
        /// </summary>
        protected virtual void beginReportThreadSearch()
        {
            // Runs on the UI thread before the worker reads the command id.
            relatorioCancelado = false;
            btnProcessar.Enabled = false;
            mostrarMsgAguarde();
            antesDeProcessarRelatorio();
        }

        /// <summary>
        /// Delegate que será chamado ao finalizar a pesquisa
        /// </summary>
        private delegate void endReportThreadDelegate();

        protected virtual void endReportThreadSearch()
        {
            // Cleared first so a late cancel does not target a finished command.
            consultaIDProcessoBD = null;

            // A cancelled run leaves the viewer unrefreshed.
            if (relatorioCancelado)
            {
                btnProcessar.Enabled = true;
                ocultarMsgAguarde();
                showMsgToolTip("  ", "RELATÓRIO CANCELADO", 6000, ToolTipIcon.Warning);
                return;
            }

            // The finally re-enables the button and hides the panel even if the refresh or the
            // hook throws.
            try
            {
                this.reportViewer.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
                reportViewer.RefreshReport();
                depoisDeProcessarRelatorio();
            }
            finally
            {
                btnProcessar.Enabled = true;
                ocultarMsgAguarde();
            }
        }

        protected virtual void mostrarMsgAguarde()
        {
            toolTipMsg.Hide(pnlCentral);
            this.ucAguardeProcesso.HabilitaCancelar = true;
            this.ucAguardeProcesso.SetMensagem("Consultando " + this.ObjReport.DescricaoConteudo(), "Aguarde");
            // Centres the panel, e.g. 742x536 panel and 355x84 control: x = 371 - 177 = 194, y =
            // 268 - 42 = 226.
            this.ucAguardeProcesso.Location = new System.Drawing.Point(this.pnlCentral.Width / 2 - this.ucAguardeProcesso.Size.Width / 2, this.pnlCentral.Height / 2 - this.ucAguardeProcesso.Size.Height / 2);
            this.ucAguardeProcesso.Anchor = AnchorStyles.None;
            this.ucAguardeProcesso.Visible = true;
            this.ucAguardeProcesso.BringToFront();
        }

        protected virtual void setMsgAguarde(string mensagem, string titulo = "Aguarde")
        {
            this.ucAguardeProcesso.SetMensagem(mensagem, titulo);
        }

        protected virtual void ocultarMsgAguarde()
        {
            this.ucAguardeProcesso.Visible = false;
        }

        protected void showMsgToolTip(string msg, string titulo = "", int duracao = 8000, ToolTipIcon icone = ToolTipIcon.Info)
        {
            toolTipMsg.ToolTipTitle = titulo;
            toolTipMsg.ToolTipIcon = icone;
            // Moves left by the longer text's character count plus 80, e.g. title "RELATÓRIO
            // CANCELADO" (19) on a 742-wide panel: 371 - 19 - 80 = 272.
            toolTipMsg.Show(msg, pnlCentral, pnlCentral.Width / 2 - (titulo.Length > msg.Length ? titulo.Length : msg.Length) - 80, pnlCentral.Height / 2, duracao);
        }

        private void ucAguardeProcesso_CancelProcessClick(object sender, EventArgs e)
        {
            this.cancelarProcessoConsulta();
        }

        private void cancelarProcessoConsulta()
        {
            // Set even when no command id exists yet, so loadReport skips later loads and the end
            // step reports a cancellation.
            this.relatorioCancelado = true;

            if (consultaIDProcessoBD != null)
            {
                // A separate connection is used because the worker's connection is busy with the
                // command being cancelled.
                IConnection conexao = getNewConnection();

                try
                {
                    conexao.CancelCommand(consultaIDProcessoBD.Value);
                }

                finally 
                {
                    conexao.Disconnect();
                    conexao.Dispose();
                }
            }
        }

        private void frmBaseRelatorio_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a run cancels the database command before aborting the worker, whose
            // finally still closes its connection.
            if (this.objThreadReport != null && this.objThreadReport.IsAlive)
            {
                this.cancelarProcessoConsulta();
                this.objThreadReport.Abort();
            }
        }

        #endregion
    }
}
