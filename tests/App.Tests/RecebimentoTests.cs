using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.View;
using PelneVex.View.Recebimento.ConferenciaCega;
using PelneVex.View.Recebimento.Enderecamento;
using CargaEntrada = Market.Model.Entity.WMS.Recebimento.CargaEntrada;
using Xunit;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Receiving jobs J1-J4 and J16 of the collector (shared/jobs.md), run from their menu entries the
    /// way the operator runs them, on recebimento_test_data.sql (operator RECEB, depot 700).
    /// </summary>
    [Collection("AppDb")]
    public class RecebimentoTests
    {
        private readonly AppDbFixture db;

        public RecebimentoTests(AppDbFixture db)
        {
            this.db = db;
            db.Connection.ExecuteNonQuery(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recebimento_test_data.sql")));
            UsuarioLogado.Value = null;
        }

        // ----- the operator's hands -----

        /// <summary>Starts the program as RECEB and opens the Recebimento submenu.</summary>
        private static frmCollectorMain Iniciar()
        {
            var main = new frmCollectorMain();
            using (var op = new Operador(Operador.Login("RECEB", "RECEB")))
            {
                main.Show();
                Application.DoEvents();
                Assert.Empty(op.Inesperadas);
            }
            Assert.Equal(700, UsuarioLogado.Value.Deposito.Codigo.Value);
            Tecla(main, Keys.D1);
            return main;
        }

        private static void Tecla(Form main, Keys tecla)
        {
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(tecla));
        }

        /// <summary>Scans a barcode into a capture screen (the wedge types it and presses Enter).</summary>
        private static void Escanear(Form f, string codigo)
        {
            Operador.Campo<Control>(f, "txtCodBarra").Text = codigo;
            Operador.Chamar(f, "confirmarCaptura");
        }

        /// <summary>Types into a field and leaves it: the value reaches the bound object.</summary>
        private static void Digitar(Form f, string campo, string texto)
        {
            Control c = Operador.Campo<Control>(f, campo);
            c.Text = texto;
            foreach (Binding b in c.DataBindings) b.WriteValue();
        }

        /// <summary>
        /// Activates a window as the window manager does when it comes up (xvfb-run has none): the
        /// collector screens start their work on Activated.
        /// </summary>
        private static void Ativar(Form f)
        {
            Operador.Chamar(f, "OnActivated", EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>Activates a cadastro screen and waits until it has taken its record and prepared its fields.</summary>
        private static void Pronto(Form f)
        {
            Ativar(f);
            Operador.Esperar(() => Operador.Campo<object>(f, "estadoCadastro").ToString() != "Nenhum"
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepInclusao").Enabled
                                   && !Operador.Campo<Timer>(f, "tmrAposPrepAlteracao").Enabled);
        }

        private static void Clicar(Form f, string botao)
        {
            Operador.Campo<Button>(f, botao).PerformClick();
        }

        /// <summary>Moves a collector list to the row whose object passes the test (the list fills after it opens).</summary>
        private static T Linha<T>(Form f, Func<T, bool> qual)
        {
            var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
            Operador.Esperar(() => bds.Cast<object>().OfType<T>().Any(qual));
            T linha = bds.Cast<object>().OfType<T>().First(qual);
            bds.Position = bds.IndexOf(linha);
            return linha;
        }

        /// <summary>Picks a row of a collector list with Selecionar.</summary>
        private static void Selecionar<T>(Form f, Func<T, bool> qual)
        {
            Linha(f, qual);
            Clicar(f, "btnSelecionar");
        }

        private static T[] Linhas<T>(Form f)
        {
            Application.DoEvents();
            return Operador.Campo<BindingSource>(f, "bdsConsulta").Cast<object>().OfType<T>().ToArray();
        }

        /// <summary>Every answer was used and no window was left unanswered.</summary>
        private static void Concluido(Operador op)
        {
            Assert.True(op.Inesperadas.Count == 0 && op.Pendentes == 0,
                "sem resposta: " + string.Join(" | ", op.Inesperadas) + "; respostas pendentes: " + op.Pendentes +
                "; mensagens: " + string.Join(" | ", op.Mensagens));
        }

        private decimal Numero(string sql)
        {
            return Convert.ToDecimal(db.Scalar(sql) ?? 0m);
        }

        // ----- J1: blind conference -----

        /// <summary>Counts a product on the blind conference capture: scan, boxes or units, expiry, Gravar.</summary>
        private static Func<Form, bool> Contar(string codigo)
        {
            return Operador.Em<frmBaseCollectorCapturaCdBarra>(f => Escanear(f, codigo));
        }

        private static Func<Form, bool> Quantidade(string caixas, string unidades = null)
        {
            return Operador.Em<frmConferenciaCegaCadastroProduto>(f =>
            {
                Pronto(f);
                if (caixas != null) Digitar(f, "qtEmbalagemMTextBox", caixas);
                if (unidades != null) Digitar(f, "qtUnitarioMTextBox", unidades);
                Clicar(f, "btnGravar");
            });
        }

        private decimal Conferido(int carga, int produto)
        {
            return Numero("select qt_unitario from wms.tb_carga_conferencia_item where cd_carga = " + carga + " and nr_produto = " + produto);
        }

        [Fact]
        public void J1_ConferenciaCega_ContaListaExcluiEEncerra_CargaLiberada()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        // ARROZ by its EAN, 2 boxes of 6; FEIJAO by its EAN, 7 units (wrong), then 10.
                        Contar("7890000070017"), Quantidade("2"),
                        Contar("7890000070024"), Quantidade(null, "7"),
                        // The header opens the items list; the wrong count is deleted there.
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Operador.Chamar(f, "lblConteudoNivel1_Click", f, EventArgs.Empty)),
                        Operador.Em<frmConsultaCargaConferenciaItens>(f =>
                        {
                            Linha<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f, i => i.CdProdutoDeposito == 7002);
                            Assert.Equal(new[] { 7001, 7002 }, Linhas<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f).Select(i => i.CdProdutoDeposito.Value).OrderBy(n => n));
                            Clicar(f, "btnExcluir");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaCargaConferenciaItens>(f =>
                        {
                            Assert.Equal(new[] { 7001 }, Linhas<Market.Model.Entity.WMS.Recebimento.ConferenciaCega.CargaEntradaConferenciaItem>(f).Select(i => i.CdProdutoDeposito.Value));
                            Clicar(f, "btnSair");
                        }),
                        Contar("7890000070024"), Quantidade(null, "10"),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    Assert.Equal(new[] { "Excluir o registro selecionado?", "Todos os itens da carga foram contados?",
                                         "CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento." }, op.Mensagens);
                }
                Assert.Equal(12m, Conferido(701, 7001));
                Assert.Equal(10m, Conferido(701, 7002));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_carga where cd_carga = 701"));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J1_ProdutoJaContado_SubstituirTrocaAQuantidade_AdicionarSoma()
        {
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        Contar("7890000070017"), Quantidade("1"),
                        // Again by the box's DUN: ADICIONAR (option 2) adds, SUBSTITUIR (option 1) replaces.
                        Contar("17890000070014"), Quantidade("1"), op.Mensagem(2),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Assert.Equal(12m, Conferido(701, 7001))),
                        Contar("7890000070017"), Quantidade(null, "5"), op.Mensagem(1),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnVoltar")),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    Assert.StartsWith("Já existe este produto com a quantidade 6", op.Mensagens[0]);
                    Assert.StartsWith("Já existe este produto com a quantidade 12", op.Mensagens[1]);
                }
                Assert.Equal(5m, Conferido(701, 7001));
            }
            finally { main.Dispose(); }
        }

        [Fact]
        public void J1_EncerrarComDivergencias_VaiParaRecontagem_RecontadaFicaLiberada()
        {
            var main = Iniciar();
            try
            {
                string[] recontar = null;
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701)),
                        // One box of ARROZ short, FEIJAO right.
                        Contar("7890000070017"), Quantidade("1"),
                        Contar("7890000070024"), Quantidade("1"),
                        Operador.Em<frmConferenciaCegaCapturaProduto>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        // The load is listed again, now in recount: the recount screen lists the product to count again.
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f =>
                            Selecionar<Market.Model.Entity.WMS.Recebimento.CargaEntrada>(f, c => c.Codigo == 701 && c.Situacao == Market.Model.Entity.WMS.Cadastro.TipoSituacaoCarga.Recontagem)),
                        Operador.Em<frmConferenciaCegaCapturaProdutoRecontagem>(f =>
                        {
                            Ativar(f);
                            var grid = Operador.Campo<DataGridView>(f, "dataGridViewItens");
                            Operador.Esperar(() => grid.DataSource != null);
                            recontar = ((System.Data.DataTable)grid.DataSource).Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray();
                            Escanear(f, "7890000070017");
                        }),
                        Quantidade("2"), op.Mensagem(1),
                        Operador.Em<frmConferenciaCegaCapturaProdutoRecontagem>(f => Clicar(f, "btnEncerrar")),
                        op.Mensagem(1), op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteConferenciaCega>(f => Clicar(f, "btnSair")));
                    Tecla(main, Keys.D1);
                    Concluido(op);
                    Assert.Equal("CARGA COM DIVERGÊNCIAS! Seu armazenamento NÃO está liberado, aguarde a análise do responsável.", op.Mensagens[1]);
                    Assert.Equal("CARGA LIBERADA! Seus itens já podem ser encaminhados para o endereçamento.", op.Mensagens.Last());
                }
                Assert.Equal(new[] { "7890000070017 - ARROZ RECEB 5KG" }, recontar);
                Assert.Equal(12m, Conferido(701, 7001));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_carga where cd_carga = 701"));
            }
            finally { main.Dispose(); }
        }

        // ----- J2: addressing -----

        private static Func<Form, bool> Enderecar(string caixas, string validade = null)
        {
            return Operador.Em<frmEnderecarProduto>(f =>
            {
                Pronto(f);
                if (validade != null) Digitar(f, "dtValidadeMTextBoxDate", validade);
                Digitar(f, "qtEmbalagemMTextBox", caixas);
                Clicar(f, "btnGravar");
            });
        }

        private static Func<Form, bool> Voltar<T>() where T : frmBaseCollectorCapturaCdBarra
        {
            return Operador.Em<T>(f => Clicar(f, "btnVoltar"));
        }

        private decimal Saldo(long posicao, int produto)
        {
            return Numero("select sum( qt_unitario ) from wms.tb_saldo_deposito where cd_posicao_deposito = " + posicao + " and nr_produto = " + produto);
        }

        [Fact]
        public void J2_Enderecamento_PaleteComProdutoECaixa_EncerraACarga()
        {
            string validade = DateTime.Today.AddDays(200).ToString("dd/MM/yyyy");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f => Selecionar<CargaEntrada>(f, c => c.Codigo == 702)),
                        // A free pallet of the depot, then ARROZ on it: 2 boxes of 6.
                        Operador.Em<frmEnderecarCapturaPalete>(f => Escanear(f, "70002010")),
                        Operador.Em<frmEnderecarCapturaProduto>(f => Escanear(f, "7890000070017")),
                        Enderecar("2"),
                        // The same pallet again ("Montar caixa"): a box of the depot on it with FEIJAO, 2 boxes of 10.
                        Operador.Em<frmEnderecarCapturaPalete>(f => Escanear(f, "70002010")),
                        Operador.Em<frmEnderecarCapturaProduto>(f => Clicar(f, "btnMontarCaixa")),
                        Operador.Em<frmEnderecarCapturaCaixa>(f => Escanear(f, "70003017")),
                        Operador.Em<frmEnderecarCaixaProduto>(f => Escanear(f, "7890000070024")),
                        Enderecar("2", validade),
                        Voltar<frmEnderecarCapturaPalete>(),
                        // Nothing left to address: the load's addressing is closed and it leaves the list.
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f =>
                        {
                            Linha<CargaEntrada>(f, c => c.Codigo == 702);
                            Clicar(f, "btnEncerrar");
                        }),
                        op.Mensagem(1),
                        Operador.Em<frmConsultaCargaPendenteEnderecamento>(f =>
                        {
                            Operador.Esperar(() => Operador.Campo<BindingSource>(f, "bdsConsulta").Count == 0 && !Operador.Campo<Timer>(f, "tmrIniciaConsulta").Enabled);
                            Clicar(f, "btnSair");
                        }));
                    Tecla(main, Keys.D2);
                    Concluido(op);
                    Assert.Equal(new[] { "Encerrar o endereçamento dos paletes da carga 702?" }, op.Mensagens);
                }
                Assert.Equal(12m, Saldo(7000201, 7001));
                Assert.Equal(20m, Saldo(7000301, 7002));
                Assert.Equal(7000201L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_caixa where cd_posicao_deposito = 7000301")));
                Assert.Equal(2m, Numero("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 7000201"));
                Assert.Equal(true, db.Scalar("select is_enderecada from wms.tb_carga where cd_carga = 702"));
            }
            finally { main.Dispose(); }
        }
    }
}
