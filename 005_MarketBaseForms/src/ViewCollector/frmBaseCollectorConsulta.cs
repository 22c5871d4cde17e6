using System;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Functions.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Entity;
using Market.Model.Search;

namespace Market.Base.Forms.ViewCollector
{
    ///<summary>
    /// Tela generica para realizar uma consulta de busca no sistema via nome do Dado
    ///</summary>
    public partial class frmBaseCollectorConsulta : frmBaseCollector
    {
        protected const int LIMIT_DEFAULT = 20;
        protected IBaseConsultaObj objConsulta; //Consulta atual da tela

        private bool colunasCarregadas;

        ///<summary>
        /// Dado que será usado como master (PROJETO, CLIENTE, USUARIO) para buscar os dados no Nivel1
        ///</summary>
        public IBaseDado DadoMestre
        {
            get
            {
                // This is null until parameters have been set.
                if (ParamsConsultaForm == null)
                {
                    return null;
                }
                return ParamsConsultaForm.DadoMestre;
            }
        }

        public ParamsConsultaColetor ParamsConsultaForm
        {
            get { return (ParamsConsultaColetor) ParamsForm; }
        }

        #region .: Construtores :.

        public frmBaseCollectorConsulta()
        {
            InitializeComponent();
        }

        #endregion

        protected override void setParamsForm(ParamsFrmColetor param)
        {
            // A parameter object of the base type is copied into a ParamsConsultaColetor, but only
            // MenuForm and Obj are carried over. Every other field keeps its default.
            if (!(param is ParamsConsultaColetor))
            {
                var paraAux = new ParamsConsultaColetor();
                paraAux.MenuForm = param.MenuForm;
                paraAux.Obj = param.Obj;
                base.setParamsForm(paraAux);
            }
            else
            {
                base.setParamsForm(param);
            }
            // This must come after base.setParamsForm, because ParamsConsultaForm only casts the
            // stored ParamsForm.
            MenuForm = ParamsConsultaForm.MenuForm;

            //Carregar Titulo
            lblTitulo.Text = ParamsConsultaForm.Nivel1Sigla +":";

            //Carregar Descricao
            lblConteudoTitulo.Text = ParamsConsultaForm.Nivel1Descricao;

            // When the master record has its own query, the header label is made to look clickable
            // with underline and a hand cursor. lblConteudoTitulo_Click then opens that query.
            if (ParamsConsultaForm.DadoMestreComConsulta)
            {
                lblConteudoTitulo.Cursor = Cursors.Hand;
                lblConteudoTitulo.Font = new Font("Tahoma", 9, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            }else
            {
                lblConteudoTitulo.Cursor = Cursors.Default;
                lblConteudoTitulo.Font = new Font("Tahoma", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
        }

        ///<summary>
        /// Apenas habilita o FORM para a tela de busca.
        ///</summary>
        protected virtual void iniciarConsulta()
        {
            objConsulta = null;
            // The window caption comes from the new query instance. Limpar resets it before any
            // page is fetched.
            objConsulta = criarInstanciaConsulta(); //Cria uma nova instancia;
            Text = objConsulta.GetDescricaoConteudo();
            objConsulta.Limpar();
            colunasCarregadas = false;
            btnMais.Visible = false;
            // The old rows are dropped so a restart never mixes results from two queries.
            bdsConsulta.Clear();
            gridConsulta.AutoGenerateColumns = true;
        }

        ///<summary>
        /// Deve ser criado uma nova instancia de objeto que está implementando o objConsulta
        ///</summary>
        ///<returns></returns>
        protected virtual IBaseConsultaObj criarInstanciaConsulta()
        {
            return null;
        }

        ///<summary>
        /// Reinicia a consulta atual
        ///</summary>
        protected virtual void reiniciarConsulta()
        {
            iniciarConsulta();
            // Defer the first fetch by the timer's 50 ms interval so the form can finish loading
            // and show before the query runs. The Tick handler turns the timer off, so each
            // restart fetches only once.
            tmrIniciaConsulta.Enabled = true; //Reeinicia a busca apos 50 MSegundos
        }

        protected IBaseDado getDadoSelecionado()
        {
            // Current is null when the list is empty, and the caller gets null instead of a cast.
            return (bdsConsulta.Current == null) ? null : (IBaseDado) bdsConsulta.Current;
        }

        protected virtual void aposClicarConteudoObjMestre()
        {
            if (ParamsConsultaForm.DadoMestreComConsulta)
            {
                ParamsConsultaForm.ExecutaConsultaDadoMestre();
            }
        }

        protected virtual void aposAbrirConsulta()
        {
            ObtemMaisRegistros();
        }

        ///<summary>
        /// Metodo executado quando o dado eh selecionado
        /// Verifica se eh de retorno e preenche o valor no Retorno caso seja.
        ///</summary>
        ///<param name="dadoSelec"></param>
        protected virtual void selecionar(IBaseDado dadoSelec)
        {
            // The chosen record and the Selecionar type are set before closing, so the caller can
            // read them after the form closes.
            RetornoForm.ObjRetorno = dadoSelec;
            RetornoForm.Tipo = TipoRetornoColetor.Selecionar;
            Close();
        }

        ///<summary>
        /// Evento chamado quando o comando DELETE de excluir for chamado
        ///</summary>
        ///<param name="dadoExcluir"></param>
        ///<returns>
        /// TRUE - Dado foi excluido com sucesso
        /// FALSE - Dado nao foi excluido, nao tem permissao esse recurso nao foi implementado na tela
        ///</returns>
        protected virtual bool excluirRegistroSelecionado(IBaseDado dadoExcluir)
        {
            return false;
        }

        protected virtual int getLimit()
        {
            return LIMIT_DEFAULT;
        }

        protected virtual string[] getColunasAtivas()
        {
            return null;
        }

        private void HabilitaControles(bool enabled)
        {
            // A hidden "more" button is left as it is. Only a visible one is locked during a
            // fetch.
            if (btnMais.Visible)
            {
                btnMais.Enabled = enabled;
            }
            btnSelecionar.Enabled = enabled;
            btnSair.Enabled = enabled;
        }

        ///<summary>
        /// Metodo chamado para obter mais registros
        ///</summary>
        public virtual void ObtemMaisRegistros()
        {
            try
            {
                HabilitaControles(false);

                foreach (var obj in objConsulta.ObtemMaisRegistros(getDefaultConnection()))
                {
                    bdsConsulta.Add(obj);
                }

                carregarDescricaoColunas();
            }
            finally
            {
                HabilitaControles(true);
                // This runs in finally, so the "more" button follows the query's state even when
                // the fetch throws. It is set after HabilitaControles, so a button that becomes
                // visible here keeps whatever Enabled value it last had.
                btnMais.Visible = objConsulta.ExistemMaisRegistros;
            }
        }


        protected void carregarDescricaoColunas()
        {
            // Columns are built once per query, on its first page. iniciarConsulta resets this
            // flag, so F5 builds them again.
            if (colunasCarregadas)
            {
                return;
            }
            colunasCarregadas = true;

            // The return value is cleared each time a new query loads its first page.
            RetornoForm.Limpar();

            // An empty first page leaves the list without an item type: Mono's grid then never binds
            // the columns built below, and a row added later (Nova) shows blank.
            if (bdsConsulta.Count == 0)
            {
                bdsConsulta.DataSource = objConsulta.GetTypeItem();
            }

            var controleColuna = new DataDictionary();
            controleColuna.Add(objConsulta.GetTypeItem());

            // With no active column list, the grid keeps the columns that iniciarConsulta turned
            // on by setting AutoGenerateColumns.
            if (getColunasAtivas() != null)
            {
                Functions.ConsultaUtil.CriarColunasConsulta(gridConsulta,objConsulta.GetTypeItem(), controleColuna, getColunasAtivas(), true, true);
            }

            gridConsulta.AjustarTamanhoPeloConteudo();
        }

        #region .: Eventos da Tela :.

        private void frmBaseCollectorConsulta_Load(object sender, EventArgs e)
        {
            // Start the query only when no query exists yet. The DesignMode check keeps the
            // designer from building one.
            if (objConsulta == null && !DesignMode)
            {
                reiniciarConsulta();
            }

            Icon = Functions.FormUtils.getIconeModuloSistema();
        }

        private void tmrIniciaConsulta_Tick(object sender, EventArgs e)
        {
            // Turn the timer off before fetching so the first page is loaded only once per
            // restart.
            tmrIniciaConsulta.Enabled = false;
            aposAbrirConsulta();
        }

        private void btnMais_Click(object sender, EventArgs e)
        {
            ObtemMaisRegistros();
        }

        private void btnSelecionar_Click(object sender, EventArgs e)
        {
            executarSelecao();
        }

        private void executarSelecao()
        {
            if (getDadoSelecionado() == null)
            {
                return;
            }
            selecionar(getDadoSelecionado());
        }

        private void btnSair_Click(object sender, EventArgs e)
        {
            sair();
        }

        private void sair()
        {
            // Leaving sets only the return type. ObjRetorno is not touched here.
            RetornoForm.Tipo = TipoRetornoColetor.Sair;
            Close();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // With an empty list Current is null, so the prompt is skipped.
            if (bdsConsulta.Count ==0)
            { //A consulta esta vazia, nada pode ser excluido
                return;
            }

            if (Functions.MsgC.Confirmar("ATENÇÃO", "Excluir o registro selecionado?", "SIM", "NÃO", Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar, Componentes.Button.Repository.RepositoryMButton.TipoBtn.Voltar))
            {
                var dadoExcluir = bdsConsulta.Current; //Obtem o dado selecionado para remove-lo
                // The row leaves the grid only when the subclass reports success. The default
                // implementation returns false, so nothing is removed.
                if (excluirRegistroSelecionado((IBaseDado) dadoExcluir))
                {
                    bdsConsulta.Remove(dadoExcluir);
                }
            }
        }

        private void frmBaseCollectorConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                sair();
                // Because KeyPreview is on, the form sees these keys first. Marking them handled
                // keeps the focused grid from acting on them as well.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F5)
            {
                reiniciarConsulta();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                // Enter does the same as the select button, and does nothing when no row is
                // current.
                executarSelecao();
                e.Handled = true;
            }
        }

        private void viewConsulta_DoubleClick(object sender, EventArgs e)
        {
            if (bdsConsulta.Current != null)
            {
                selecionar((IBaseDado) bdsConsulta.Current);
            }
        }


        #endregion

        private void lblConteudoTitulo_Click(object sender, EventArgs e)
        {
            aposClicarConteudoObjMestre();
        }

        private void gridConsulta_DoubleClick(object sender, EventArgs e)
        {
            if (bdsConsulta.Current != null)
            {
                selecionar((IBaseDado) bdsConsulta.Current);
            }
        }
    }
}
