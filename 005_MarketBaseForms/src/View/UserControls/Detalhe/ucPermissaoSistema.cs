/*
 * Shows the current module's menus as a checkbox tree. When editing is enabled for a group, each
 * check or uncheck becomes an insert or delete of a group permission row. One of the two IniciarUC
 * overloads must be called first: it clears both query fields, sets exactly one, then either
 * queries the saved group or user or falls back to the menu list for group code 0. Loading runs
 * through carregarListaMenu and the recursive carregarTreeViewItens with carregandoMTreeView
 * raised, so checks set by code during a load write nothing. Hosts follow loads and changes
 * through the Before/After detail events, whose arguments carry the current group or user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Market.Lib.Forms.Functions;
using Market.Lib.Functions;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Base.Forms.View.UserControls.Detalhe
{
    /// <summary>
    /// UserControl responsável pela exibição dos menus do sistema mais as permissões de acesso pelos próprios
    /// </summary>
    public partial class ucPermissaoSistema : UserControl
    {
        /// <summary>
        /// Define se o TrecView está carregando, utilizado para não executar alguns memtodos enquanto estiver carregando os dados
        /// </summary>
        private bool carregandoMTreeView;
        /// <summary>
        /// Define se o UserControl tem permissão para alterar as informações, caso esteja configurado apenas para consultar as informações, o parametros
        /// habilitarAlteracao estará como 'false'
        /// </summary>
        private bool habilitarAlteracao;
        /// <summary>
        /// Grupo do sistema usado na consulta das permissões
        /// </summary>
        private GrupoSistema grupoSistema;
        /// <summary>
        /// Usuário usado na consulta das permissões
        /// </summary>
        private Usuario usuario;

        #region Eventos

        /// <summary>
        /// Ocorre depois de inserido um determinado objeto e antes de executar o commit de persistencia
        /// </summary>
        public event BeforeInsertDetailEvent BeforeInsertDetail;
        /// <summary>
        /// Ocorre depois de inserido um determinado objeto e de executar o commit de persistencia
        /// </summary>
        public event AfterInsertDetailEvent AfterInsertDetail;
        /// <summary>
        /// Ocorre antes de alterar um determinado objeto
        /// </summary>
        public event BeforeUpdateDetailEvent BeforeUpdateDetail;
        /// <summary>
        /// Ocorre depois de alterar um determinado objeto e antes de executar o commit de persistencia
        /// </summary>
        public event AfterUpdateDetailEvent AfterUpdateDetail;
        /// <summary>
        /// Ocorre antes de remover um determinado objeto
        /// </summary>
        public event BeforeDeleteDetailEvent BeforeDeleteDetail;
        /// <summary>
        /// Ocorre depois de remover um determinado objeto e antes de executar o commit de persistencia
        /// </summary>
        public event AfterDeleteDetailEvent AfterDeleteDetail;
        /// <summary>
        /// Ocorre antes de carregar um determinado objeto
        /// </summary>
        public event BeforeLoadDetailEvent BeforeLoadDetail;
        /// <summary>
        /// Ocorre depois de carregar um determinado objeto
        /// </summary>
        public event AfterLoadDetailEvent AfterLoadDetail;

        /// <summary>
        /// Dispara a notificação de evento BeforeInsertDetail
        /// </summary>
        void notify_BeforeInsertDetail(IBaseDado objDetalhe)
        {
            // Each notify_ method does nothing when there are no subscribers. Otherwise it wraps
            // two things: the current group or user from GetObjConsulta, and the detail object.
            // The detail is a GrupoSistemaPermissao only for AfterInsertDetail and
            // AfterUpdateDetail; all other calls in this class pass null.
            if (BeforeInsertDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                BeforeInsertDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento AfterInsertDetail
        /// </summary>
        void notify_AfterInsertDetail(IBaseDado objDetalhe)
        {
            if (AfterInsertDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                AfterInsertDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento BeforeUpdateDetail
        /// </summary>
        void notify_BeforeUpdateDetail(IBaseDado objDetalhe)
        {
            if (BeforeUpdateDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                BeforeUpdateDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento AfterUpdateDetail
        /// </summary>
        void notify_AfterUpdateDetail(IBaseDado objDetalhe)
        {
            if (AfterUpdateDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                AfterUpdateDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento BeforeDeleteDetail
        /// </summary>
        void notify_BeforeDeleteDetail(IBaseDado objDetalhe)
        {
            if (BeforeDeleteDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                BeforeDeleteDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento AfterDeleteDetail
        /// </summary>
        void notify_AfterDeleteDetail(IBaseDado objDetalhe)
        {
            if (AfterDeleteDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                AfterDeleteDetail(this, ev);
            }
        }

        /// <summary>
        /// Dispara a notificação de evento BeforeLoadDetail
        /// </summary>
        void notify_BeforeLoadDetail(IBaseDado objDetalhe)
        {
            if (BeforeLoadDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                BeforeLoadDetail(this, ev);
            }
        }

        /// <summary>
        ///  Dispara a notificação de evento AfterLoadDetail
        /// </summary>
        void notify_AfterLoadDetail(IBaseDado objDetalhe)
        {
            if (AfterLoadDetail != null)
            {
                DetailEventArgs ev = new DetailEventArgs(this.GetObjConsulta, objDetalhe);
                AfterLoadDetail(this, ev);
            }
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Retorna o tipo da configuração que está sendo usada para consultar
        /// </summary>
        public TipoConsPermissao TipoConsulta
        {
            get
            {
                // Relies on iniciarUC leaving at most one of grupoSistema and usuario set. A null
                // group always counts as a user query, even when usuario is null as well.
                if (grupoSistema == null)
                {
                    return TipoConsPermissao.PorUsuario;
                }
                return TipoConsPermissao.PorGrupoSistema;
            }
        }

        /// <summary>
        /// Retorna o GrupoSistema ou Usuario que estáe sendo utilizado como consulta na exibição dos menus
        /// </summary>
        public IBaseDado GetObjConsulta
        {
            get
            {
                // The group wins when set. Otherwise this returns usuario, which is null before
                // initialization or after IniciarUC(null).
                if (grupoSistema != null)
                {
                    return grupoSistema;
                }
                return usuario;
            }
        }

        #endregion

        /// <summary>
        /// Lista de menus para exibição na configuração do sistema
        /// </summary>
        protected List<MenuResumoPermissao> listaMenu = new List<MenuResumoPermissao>();
        /// <summary>
        /// Construtor
        /// </summary>
        public ucPermissaoSistema()
        {
            InitializeComponent();
        }

        #region Inicializcao

        /// <summary>
        /// Inicializa o UserControl para exibição das informações sobre permissão de menus para usuário.
        /// </summary>
        /// <param name="usuario">Usuario que está sendo usado para consulta</param>
        public void IniciarUC(Usuario usuario)
        {
            // iniciarUC must run before the field is assigned because it nulls both grupoSistema
            // and usuario. Passing false hides the option panel and leaves the tree read-only, so
            // a user query never writes permissions.
            this.iniciarUC(false);
            this.usuario = usuario;

            // With no user, or a user without a Codigo, the tree is filled from the code-0 group
            // listing instead, and no load events are raised.
            if (this.usuario == null || !this.usuario.Codigo.HasValue)
            {
                this.carregaInformacoesIniciais();
                return;
            }

            this.consultar();
        }

        /// <summary>
        /// Inicializa o UserControl para exibição das informações sobre permissão de menus para grupos do modulo do sistema no banco de dados.
        /// </summary>
        /// <param name="grupo">Grupo que está sendo usado para consulta</param>
        /// <param name="habilitarAlteracao">Define se terá a parte de alterar os menus, adicionando, excluindo as informações</param>
        public void IniciarUC(GrupoSistema grupo, bool habilitarAlteracao)
        {
            this.iniciarUC(habilitarAlteracao);
            this.grupoSistema = grupo;

            // An unsaved group still gets the menu tree. Checking a node later persists the group
            // in habilitaMenu before inserting the permission.
            if (this.grupoSistema == null || !this.grupoSistema.Codigo.HasValue)
            {
                this.carregaInformacoesIniciais();
                return;
            }

            this.consultar();
        }

        /// <summary>
        /// Atualizar as informações do UserControl
        /// </summary>
        public void Atualizar()
        {
            // Reloads whichever of group or user is set and has a Codigo. Because iniciarUC keeps
            // only one of them set, reaching consultar means the set one has a Codigo, which
            // carregarListaMenu reads with .Value.
            if ((this.grupoSistema == null || !this.grupoSistema.Codigo.HasValue) && (this.usuario == null || !this.usuario.Codigo.HasValue))
            {
                this.carregaInformacoesIniciais();
                return;
            }

            this.consultar();            
        }

        /// <summary>
        /// Inicia o UserControl > Utilizado no Iniciar e Atualizar
        /// </summary>
        private void iniciarUC(bool habilitarAlteracao)
        {
            this.grupoSistema = null;
            this.usuario = null;
            this.habilitarAlteracao = habilitarAlteracao;
            // The panel holding the check-all and uncheck-all buttons appears only in edit mode.
            this.pnlOpcoes.Visible = this.habilitarAlteracao;
        }

        #endregion

        #region Metodos de Consultar e Exibir Menus

        private void consultar()
        {
            // Load events carry a null detail; handlers read the group or user from the event
            // arguments instead.
            this.notify_BeforeLoadDetail(null);

            this.carregarListaMenu();
            // The tree is built only after listaMenu holds the new result, since carregarTreeView
            // reads that field rather than taking the list as an argument.
            this.carregarTreeView();

            this.notify_AfterLoadDetail(null);
        }

        /// <summary>
        /// Limpa os menus exibidos no TreeView
        /// </summary>
        public void LimparConsulta()
        {
            // Only the nodes are removed. listaMenu keeps its last result, so a later
            // carregarTreeView rebuilds the same tree.
            mTreeView.Nodes.Clear();
        }
        
        /// <summary>
        /// Carrega a TreeView com parametros iniciais (Pai = 0)
        /// </summary>
        private void carregarTreeView()
        {
            // Clearing first keeps a reload from appending a second copy of the tree, and also
            // drops the sample nodes set up by the designer.
            this.mTreeView.Nodes.Clear();
            this.carregarTreeViewInicial(this.listaMenu, null);
        }

        /// <summary>
        /// Carrega a ListaMenus com base no TipoConsulta
        /// </summary>
        private void carregarListaMenu()
        {            
            if (this.TipoConsulta == TipoConsPermissao.PorGrupoSistema)
            {                
                // Both queries take the logged-in user's module, so only that module's menus are
                // listed.
                this.listaMenu = Market.Model.DataBase.Sistema.DBSistema.Menu.MenuResumoPermissaoGrupo(UsuarioLogado.Value.ModuloSistema, grupoSistema.Codigo.Value, null);                
            }
            else
            {
                this.listaMenu = Market.Model.DataBase.Sistema.DBSistema.Menu.MenuResumoPermissaoUsuario(UsuarioLogado.Value.ModuloSistema, usuario.Codigo.Value, null);                
            }
        }

        private void carregaInformacoesIniciais()
        {
            // Uses the group listing with group code 0, so the module's menu tree still shows when
            // there is no saved group or user to query.
            this.listaMenu = Market.Model.DataBase.Sistema.DBSistema.Menu.MenuResumoPermissaoGrupo(UsuarioLogado.Value.ModuloSistema, 0, null);
            this.carregarTreeView();
        }

        /// <summary>
        /// Método utilizado para iniciar os primeiro nodos do TreeView
        /// </summary>
        /// <param name="listaMenu">Lista de Menus Pais</param>
        /// <param name="noMenu">Nodo</param>
        private void carregarTreeViewInicial(List<MenuResumoPermissao> listaMenu, TreeNode noMenu)
        {
            try
            {
                // The flag stays true for the whole recursive build, so the Checked assignments in
                // carregarTreeViewItens raise no notifications and no writes. The finally block
                // clears it and sets SomenteLeitura to the opposite of habilitarAlteracao even if
                // loading throws, leaving a view-only tree read-only.
                this.carregandoMTreeView = true;
                this.mTreeView.SomenteLeitura = false;
                // Starts at parent code 0, the level of menus whose parent code is missing or 0.
                this.carregarTreeViewItens(listaMenu, null, 0);
            }
            finally
            {
                this.mTreeView.SomenteLeitura = !this.habilitarAlteracao;
                this.carregandoMTreeView = false;
            }
        }

        /// <summary>
        /// Carrega os itens dos menus e permissões
        /// </summary>
        /// <param name="listaMenu">Lista dos Menus da consulta</param>
        /// <param name="noMenuItem">Nodo para atualizar na TreeView</param>
        /// <param name="idPai">Código do menu pai sendo carregado</param>
        private void carregarTreeViewItens(List<MenuResumoPermissao> listaMenu, TreeNode noMenuItem, int idPai)
        {
            // Each call scans the whole list, keeps the items whose parent code equals idPai, and
            // recurses with each kept item's own code. Example: A (Codigo 1, no parent), B and C
            // (parent 1). The idPai 0 pass adds A at the root, the call with 1 adds B and C under
            // A, and the calls with 2 and 3 find nothing. Parent codes must form a tree without
            // cycles, or the recursion never ends.
            foreach (MenuResumoPermissao item in listaMenu)
            {
                // A missing parent code counts as 0, so such items land at the root.
                int paiMenu = 0;
                if (item.CodigoMenuPai.HasValue)
                {
                    paiMenu = item.CodigoMenuPai.GetValueOrDefault();
                }

                if (idPai == paiMenu)
                {
                    TreeNode TreeNodeMenu;
                    // Children go under the node passed in by the caller; with no node, the item
                    // is added at the root of mTreeView.
                    if (noMenuItem != null)
                    {
                        TreeNodeMenu = new TreeNode();
                        TreeNodeMenu.Text = item.Nome.ToString();
                        // The Tag keeps the MenuResumoPermissao, which mTreeView_AfterCheck reads
                        // back to decide what to write.
                        TreeNodeMenu.Tag = item;                        
                        noMenuItem.Nodes.AddRange(new TreeNode[] { TreeNodeMenu });
                    }
                    else
                    {
                        TreeNodeMenu = new TreeNode();
                        TreeNodeMenu.Text = item.Nome.ToString();
                        TreeNodeMenu.Tag = item;
                        this.mTreeView.Nodes.AddRange(new TreeNode[] { TreeNodeMenu });                        
                    }

                    // Only items with a permission value are shown bold and take their check state
                    // from Permite. Grouping items stay unchecked, and mTreeView_AfterCheck
                    // ignores them.
                    if (item.Permissao > 0)
                    {
                        TreeNodeMenu.NodeFont =  new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        TreeNodeMenu.Checked = item.Permite;
                    }

                    // A value of -1 means no icon. Any other value is an index into the tree's
                    // imlMenu images and is used for the selected state too.
                    if (item.IconeMenu != IconeMenu.Nenhum)
                    {
                        TreeNodeMenu.ImageIndex = (int)item.IconeMenu;
                        TreeNodeMenu.SelectedImageIndex = (int)item.IconeMenu;
                    }

                    this.carregarTreeViewItens(listaMenu, TreeNodeMenu, item.Codigo.GetValueOrDefault());
                }
            }            
        }
        #endregion

        #region Metodos realizado no UC

        private void btnHabilitar_Click(object sender, EventArgs e)
        {
            this.habilitarTodos();
        }

        private void btnDesabilitar_Click(object sender, EventArgs e)
        {
            this.desabilitarTodos();
        }

        private void habilitarTodos()
        {
            // Only top-level nodes are iterated here; reaching their children is left to
            // MTreeView.SetCheckNode.
            foreach (TreeNode node in this.mTreeView.Nodes)
            {
                this.mTreeView.SetCheckNode(node, true);
            }
        }

        private void desabilitarTodos()
        {
            foreach (TreeNode node in this.mTreeView.Nodes)
            {
                this.mTreeView.SetCheckNode(node, false);
            }
        }
        #endregion

        #region Eventos do Treeview

        /// <summary>
        /// Habilita ou remove a permissão do menu marcado ou desmarcado
        /// </summary>
        private void mTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Writes happen only when not loading, only on nodes built from menu data (the
            // designer's sample nodes have no Tag), and only in edit mode. A user query is
            // therefore always view-only.
            if (!this.carregandoMTreeView && e.Node.Tag != null && this.habilitarAlteracao)
            {
                MenuResumoPermissao menu = (MenuResumoPermissao)e.Node.Tag;

                if (menu.Permissao > 0)
                {
                    // Checking grants the permission and unchecking revokes it. A grant is skipped
                    // when Permite is already true.
                    if (e.Node.Checked)
                    {
                        this.habilitaMenu(menu);
                    }
                    else
                    {
                        this.removePermissaomenu(menu);
                    }
                    // A grant or revoke that was not stored puts the node back to the stored state.
                    if (e.Node.Checked != menu.Permite)
                    {
                        this.carregandoMTreeView = true;
                        try
                        {
                            e.Node.Checked = menu.Permite;
                        }
                        finally
                        {
                            this.carregandoMTreeView = false;
                        }
                    }
                }
            }
        }                

        /// <summary>
        /// Returns true only when the insert reports at least one row. On any exception, the error
        /// is shown through Msg.Erro and the result stays false.
        /// </summary>
        private bool habilitaMenu(MenuResumoPermissao menu)
        {
            bool retorno = false;

            if (!menu.Permite)
            {
                try
                {
                    if (this.TipoConsulta == TipoConsPermissao.PorGrupoSistema)
                    {
                        if (!grupoSistema.Codigo.HasValue)
                        {
                            // A group that has no Codigo yet is persisted first, so the permission
                            // row can refer to it.
                            BaseDadoHelper.Persist(this.grupoSistema);
                        }

                        GrupoSistemaPermissao grupoPermissao = new GrupoSistemaPermissao();
                        grupoPermissao.Grupo = this.grupoSistema;
                        grupoPermissao.Menu = new Market.Model.Entity.Sistema.Menu() { Codigo = menu.CodigoMenuPai };
                        grupoPermissao.Permissoes = menu.Permissao;
                        // A row count above zero counts as success and fires both
                        // AfterInsertDetail and AfterUpdateDetail with the new permission object.
                        if (grupoPermissao.Insert() > 0)
                        {
                            retorno = true;
                            menu.Permite = true;
                            this.notify_AfterInsertDetail(grupoPermissao);
                            this.notify_AfterUpdateDetail(grupoPermissao);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Msg.Erro(ex);
                }
            }

            return retorno;
        }

        private bool removePermissaomenu(MenuResumoPermissao menu)
        {
            bool retorno = false;

            try
            {
                // Only group queries write. For a user query, the method returns false without
                // touching the database.
                if (this.TipoConsulta == TipoConsPermissao.PorGrupoSistema)
                {
                    // Builds the same group, menu and permission values that habilitaMenu inserts,
                    // so Delete targets that row. The AfterDeleteDetail notification that follows
                    // carries a null detail.
                    GrupoSistemaPermissao grupoPermissao = new GrupoSistemaPermissao() { Grupo = grupoSistema };
                    grupoPermissao.Menu = new Market.Model.Entity.Sistema.Menu() { Codigo = menu.CodigoMenuPai };
                    grupoPermissao.Permissoes = menu.Permissao;
                    if (grupoPermissao.Delete() > 0)
                    {
                        retorno = true;
                        menu.Permite = false;
                        this.notify_AfterDeleteDetail(null);
                    }
                }
            }
            catch (Exception ex)
            {
                Msg.Erro(ex);
            }

            return retorno;
        }

        private void mTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                if (!this.carregandoMTreeView)
                {
                    // All three before-events fire for any user check change, each with a null
                    // detail. A handler can veto the change by throwing: the catch cancels the
                    // check and shows the error.
                    this.notify_BeforeInsertDetail(null);
                    this.notify_BeforeUpdateDetail(null);
                    this.notify_BeforeDeleteDetail(null);
                }
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                Msg.Erro(ex);
            }
        }
        #endregion        
    }
}
