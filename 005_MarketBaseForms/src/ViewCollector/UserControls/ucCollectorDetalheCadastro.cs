using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.ViewCollector.UserControls.Base;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;

namespace Market.Base.Forms.ViewCollector.UserControls
{
    /// <summary>
    /// Lista de detalhes de um cadastro do coletor: uma grade ligada à lista DataMember do
    /// registro mestre e os botões Incluir, Alterar e Excluir, que só disparam os eventos; quem
    /// usa o controle faz a inclusão ou exclusão com AdicionarDetalhe e ExcluirDetalhe.
    /// </summary>
    public class ucCollectorDetalheCadastro : UserControl
    {
        public BindingSource bdsDetalhe;

        private DataGridView gridDetalhe;
        private MButton btnIncluir;
        private MButton btnAlterar;
        private MButton btnExcluir;
        private string[] colunasAtivas;

        public event SELRANEX_InserindoDetalheEvent SELRANEX_InserindoDetalhe;
        public event SELRANEX_AlterandoDetalheEvent SELRANEX_AlterandoDetalhe;
        public event SELRANEX_ExcluindoDetalheEvent SELRANEX_ExcluindoDetalhe;

        public ucCollectorDetalheCadastro()
        {
            bdsDetalhe = new BindingSource();

            gridDetalhe = new DataGridView();
            gridDetalhe.Dock = DockStyle.Fill;
            gridDetalhe.ReadOnly = true;
            gridDetalhe.AllowUserToAddRows = false;
            gridDetalhe.AllowUserToDeleteRows = false;
            gridDetalhe.RowHeadersVisible = false;
            gridDetalhe.MultiSelect = false;
            gridDetalhe.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gridDetalhe.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gridDetalhe.DataBindingComplete += gridDetalhe_DataBindingComplete;
            gridDetalhe.Name = "gridDetalhe";

            FlowLayoutPanel pnlBotoes = new FlowLayoutPanel();
            pnlBotoes.Dock = DockStyle.Bottom;
            pnlBotoes.Height = 31;

            btnIncluir = criarBotao("btnIncluir", "Incluir", RepositoryMButton.TipoBtn.Novo, pnlBotoes);
            btnAlterar = criarBotao("btnAlterar", "Alterar", RepositoryMButton.TipoBtn.Alterar, pnlBotoes);
            btnExcluir = criarBotao("btnExcluir", "Excluir", RepositoryMButton.TipoBtn.Excluir, pnlBotoes);

            btnIncluir.Click += (s, e) => { if (SELRANEX_InserindoDetalhe != null) SELRANEX_InserindoDetalhe(this, getEventArgs()); };
            btnAlterar.Click += (s, e) => { if (SELRANEX_AlterandoDetalhe != null && bdsDetalhe.Current != null) SELRANEX_AlterandoDetalhe(this, getEventArgs()); };
            btnExcluir.Click += (s, e) => { if (SELRANEX_ExcluindoDetalhe != null && bdsDetalhe.Current != null) SELRANEX_ExcluindoDetalhe(this, getEventArgs()); };

            Controls.Add(gridDetalhe);
            Controls.Add(pnlBotoes);
            Size = new Size(206, 213);
        }

        private static MButton criarBotao(string nome, string texto, RepositoryMButton.TipoBtn tipo, Control pai)
        {
            MButton btn = new MButton();
            btn.Name = nome;
            btn.SELRANEXButton.Tipo = tipo;
            btn.SELRANEXButton.ModoReduzido = true;
            btn.Text = texto;
            btn.Size = new Size(60, 25);
            btn.Visible = false;
            pai.Controls.Add(btn);
            return btn;
        }

        private CollectorDetailEventArgs getEventArgs()
        {
            IBaseDado cabecalho = null;
            BindingSource mestre = bdsDetalhe.DataSource as BindingSource;
            if (mestre != null)
            {
                cabecalho = mestre.Current as IBaseDado;
            }
            return new CollectorDetailEventArgs(cabecalho, bdsDetalhe.Current as IBaseDado);
        }

        /// <summary>
        /// Liga a grade à lista dataMember do registro corrente de bdsMestre; colunas, quando
        /// informado, são os atributos visíveis (null mostra todos).
        /// </summary>
        public void IniciaDetalhe(string dataMember, BindingSource bdsMestre, bool insere, bool altera, bool exclui, string[] colunas)
        {
            colunasAtivas = colunas;
            btnIncluir.Visible = insere;
            btnAlterar.Visible = altera;
            btnExcluir.Visible = exclui;

            // A record read with no detail rows holds a null list (003 DatabaseLoader): it gets an
            // empty one, so the grid has the item's columns and takes new rows.
            object registro = bdsMestre.Current;
            var lista = registro != null ? registro.GetType().GetProperty(dataMember) : null;
            if (lista != null && lista.GetValue(registro) == null) lista.SetValue(registro, Activator.CreateInstance(lista.PropertyType));
            bdsDetalhe.DataSource = bdsMestre;
            bdsDetalhe.DataMember = dataMember;
            gridDetalhe.DataSource = bdsDetalhe;
            gridDetalhe.Visible = true;
        }

        /// <summary>
        /// Desliga a grade e a lista do registro mestre (sem mexer na lista), antes da gravação.
        /// </summary>
        public void LimparDetalhe()
        {
            // antesDeGravar runs on the save worker thread: the grid is unbound on its own thread,
            // so it is never painted half unbound.
            if (InvokeRequired) { Invoke(new Action(LimparDetalhe)); return; }
            // Hidden until bound again: Mono keeps the first shown column index of the bound
            // columns, and painting the grid without them fails.
            gridDetalhe.Visible = false;
            gridDetalhe.DataSource = null;
            bdsDetalhe.DataMember = string.Empty;
            bdsDetalhe.DataSource = null;
        }

        public void AdicionarDetalhe(object detalhe)
        {
            bdsDetalhe.Add(detalhe);
            bdsDetalhe.Position = bdsDetalhe.IndexOf(detalhe);
        }

        public void ExcluirDetalhe(object detalhe)
        {
            bdsDetalhe.Remove(detalhe);
        }

        private void gridDetalhe_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Titled with the field's display text (FieldView), as the program's other grids.
            PropertyDescriptorCollection propriedades = bdsDetalhe.GetItemProperties(null);
            foreach (DataGridViewColumn coluna in gridDetalhe.Columns)
            {
                PropertyDescriptor propriedade = propriedades.Find(coluna.DataPropertyName, false);
                FieldView view = propriedade != null ? propriedade.Attributes[typeof(FieldView)] as FieldView : null;
                if (view != null && !string.IsNullOrEmpty(view.DisplayText)) coluna.HeaderText = view.DisplayText;
            }
            if (colunasAtivas == null)
            {
                return;
            }
            foreach (DataGridViewColumn coluna in gridDetalhe.Columns)
            {
                coluna.Visible = Array.IndexOf(colunasAtivas, coluna.DataPropertyName) >= 0;
            }
            // Mono fills the grid's width with the columns only when it lays the grid out again.
            gridDetalhe.PerformLayout();
        }
    }
}
