/*
 * Exemplo de programa desktop sobre as bibliotecas Market (001-005): faz só a parte que cabe ao
 * programa hospedeiro. Lê o DBConfig (XML na pasta Market dos dados locais do usuário) e monta o
 * DBConnection; sem servidor configurado abre antes o frmBaseConfiguracaoDB. Registra no
 * DicionarioConsultaPadrao as consultas das telas de acesso e abre a lista de telas (frmExemplo),
 * onde o usuário entra com as mesmas chamadas do login do coletor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Model.Entity;
using Market.Base.Forms.View;
using Market.Base.Forms.View.Acesso;
using Market.Lib.Forms.Functions;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.XML;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Report;
using Market.Model.Search;
using Market.Model.Search.Sistema.Acesso;

namespace Market.Desktop.Exemplo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Uma exceção não tratada num evento de tela vira a mensagem de erro (sob o Mono, sem isso,
            // todas as janelas somem).
            Application.ThreadException += (sender, e) => Msg.Erro(e.Exception);

            IniciarConexao();
            if (DBConnection.DBServer.Trim() == string.Empty)
            {
                // Primeira execução: a tela grava o DBConfig.xml, usado nas próximas.
                new frmBaseConfiguracaoDB().ShowDialog();
            }

            CarregarDicionarioConsultaPadrao();
            Application.Run(new frmExemplo());
        }

        /// <summary>
        /// Igual ao Load do login do coletor: DBConfig do XML (ou o padrão) e DBConnection com o
        /// servidor, a base e a porta dele.
        /// </summary>
        public static void IniciarConexao()
        {
            DBConfig.Value = File.Exists(DBConfig.GetFile()) ? XMLSerializer.Deserialize<DBConfig>(DBConfig.GetFile()) : new DBConfig();
            DBConnection.Value = new DBConnection();
            DBConnection.DBServer = DBConfig.Value.Server;
            DBConnection.DBDataBase = DBConfig.Value.Database;
            DBConnection.DBPort = DBConfig.Value.Port;
        }

        /// <summary>
        /// Consulta → tela de consulta → tela de cadastro, lidas pelo frmBaseConsulta (consulta e
        /// botões Novo/Alterar) e pelas pesquisas dos lookups.
        /// </summary>
        public static void CarregarDicionarioConsultaPadrao()
        {
            if (DicionarioConsultaPadrao.GetTypeFrmConsulta(typeof(ConsultaUsuario)) != null)
                return;

            DicionarioConsultaPadrao.Adicionar(typeof(ConsultaUsuario), typeof(frmConsultaUsuario), typeof(frmCadastroUsuario));
            DicionarioConsultaPadrao.Adicionar(typeof(ConsultaGrupoSistema), typeof(frmConsultaGrupoSistema), typeof(frmCadastroGrupoSistema));
        }
    }

    /// <summary>
    /// Relatório de exemplo no frmBaseRelatorio: os usuários da ConsultaUsuario.
    /// </summary>
    public class RelatorioUsuarios : IBaseReport
    {
        private readonly ConsultaUsuario consulta = new ConsultaUsuario();

        public string DescricaoConteudo() { return "Relatório de usuários"; }
        public List<IBaseConsultaFiltro> GetFiltros(bool todos) { return consulta.GetFiltros(todos); }
        public string GetFiltroCompleto() { return consulta.GetFiltroCompleto(); }
        public IConnection GetConnection() { return DBConnection.Value.DefaultConnection; }

        public List<T> LoadReport<T>(IConnection connection) where T : class, new()
        {
            return DatabaseLoader.LoadAll<T>(consulta.GetSQL(), connection);
        }
    }

    public class frmRelatorioUsuarios : frmBaseRelatorio
    {
        private readonly BindingSource bdsUsuarios = new BindingSource();

        protected override IBaseReport criarInstanciaRelatorio() { return new RelatorioUsuarios(); }

        protected override void processarRelatorio()
        {
            loadReport<Usuario>(bdsUsuarios);
            setParametro("Usuários", bdsUsuarios.Count.ToString());
        }
    }
}
