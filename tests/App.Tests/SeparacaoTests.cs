using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using PelneVex.View;
using PelneVex.View.Ressuprimento;
using PelneVex.View.Separacao;
using Xunit;
using Separacao = Market.Model.Entity.WMS.Separacao.Separacao;

namespace PelneVex.Tests.App
{
    /// <summary>
    /// Jobs J9 (separação para palete misto), J19 (separação de palete fechado) and J10
    /// (ressuprimento) of the collector, run as the operator runs them: the main menu entry, the
    /// program's own windows, scans typed into them, Operador answering each modal window. Data:
    /// separacao_test_data.sql, loaded again before each test.
    /// </summary>
    [Collection("AppDb")]
    public class SeparacaoTests : IDisposable
    {
        private const string FIM_LIMPEZA = "-- ===== fim da limpeza =====";
        private readonly AppDbFixture db;
        private readonly string dados;

        public SeparacaoTests(AppDbFixture db)
        {
            this.db = db;
            dados = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "separacao_test_data.sql"));
            db.Connection.ExecuteNonQuery(dados);
            UsuarioLogado.Value = null;
        }

        public void Dispose()
        {
            db.Connection.ExecuteNonQuery(dados.Substring(0, dados.IndexOf(FIM_LIMPEZA)));
        }

        // ----- helpers -----

        /// <summary>Starts the main window and logs the picker in (depot 5301).</summary>
        private static frmCollectorMain Iniciar()
        {
            var main = new frmCollectorMain();
            using (var op = new Operador(Operador.Login("SEPARADOR", "SENHA53")))
            {
                main.Show();
                Application.DoEvents();
                Assert.Empty(op.Inesperadas);
            }
            Assert.Equal(5301, UsuarioLogado.Value.Codigo.Value);
            Assert.Equal(5301, UsuarioLogado.Value.Deposito.Codigo.Value);
            return main;
        }

        /// <summary>Presses the key of the menu button named so on the current level.</summary>
        private static void Menu(Form main, string nome)
        {
            string[] botoes = Enumerable.Range(1, 5).Select(i => Operador.Campo<Button>(main, "btnMenu" + i))
                .Where(b => b.Visible).Select(b => b.Text).ToArray();
            int tecla = Array.FindIndex(botoes, t => t.EndsWith(" - " + nome)) + 1;
            Assert.True(tecla > 0, nome + " não está no menu: " + string.Join(", ", botoes));
            Operador.Chamar(main, "frmBaseCollectorMain_KeyDown", main, new KeyEventArgs(Keys.D0 + tecla));
        }

        /// <summary>Logs in on the login window alone (the rule tests start past the menu).</summary>
        private static void Logar()
        {
            using (var op = new Operador(Operador.Login("SEPARADOR", "SENHA53")))
            {
                new frmCollectorLogin().ShowDialog();
                Assert.Empty(op.Inesperadas);
            }
            Assert.Equal(5301, UsuarioLogado.Value.Codigo.Value);
        }

        /// <summary>Barcode of a depot position: its code and check digit.</summary>
        private string CdBarra(long posicao)
        {
            return (string)db.Scalar("select cd_posicao_deposito::text || nr_digito_verificador from wms.tb_posicao_deposito where cd_posicao_deposito = " + posicao);
        }

        private int CdSeparacao(int solicitacao)
        {
            return Convert.ToInt32(db.Scalar("select cd_separacao from wms.tb_separacao_solicitada where cd_separacao_solicitada = " + solicitacao));
        }

        private static Separacao CarregarSeparacao(int codigo)
        {
            var separacao = new Separacao { Codigo = codigo };
            Assert.True(BaseDadoHelper.Load(separacao, true));
            return separacao;
        }

        /// <summary>
        /// Waits for a capture window's start-up hook, which runs on its first activation. Under
        /// Xvfb with no window manager the window is never activated, so the activation is raised
        /// here as the window manager would.
        /// </summary>
        private static void EsperarInicio(Form f)
        {
            if (!(bool)Operador.Campo<object>(f, "formIniciado"))
                Operador.Chamar(f, "frmBaseCollectorCapturaCdBarra_Activated", f, EventArgs.Empty);
            Operador.Esperar(() => (bool)Operador.Campo<object>(f, "formIniciado"));
        }

        /// <summary>
        /// Runs an action on the top window when it is of type T (and, given a condition, the
        /// window it names): a window of the same type that has just closed can still be on top
        /// until its dialog loop ends.
        /// </summary>
        private static Func<Form, bool> Em<T>(Action<T> acao, Func<T, bool> quando = null) where T : Form
        {
            return f =>
            {
                if (!(f is T) || f.DialogResult != DialogResult.None || (quando != null && !quando((T)f))) return false;
                acao((T)f);
                return true;
            };
        }

        /// <summary>Scans a barcode on a capture window of type T (typed, then Enter).</summary>
        private static Func<Form, bool> Bipar<T>(string cdBarra, Func<T, bool> quando = null) where T : frmBaseCollectorCapturaCdBarra
        {
            return Em<T>(f =>
            {
                EsperarInicio(f);
                Operador.Campo<Control>(f, "txtCodBarra").Text = cdBarra;
                Operador.Chamar(f, "confirmarCaptura");
            }, quando);
        }

        /// <summary>Scans the cell on the address window of the item in that cell.</summary>
        private Func<Form, bool> BiparEndereco(long celula)
        {
            return Bipar<frmPaleteMistoEnderecoItem>(CdBarra(celula), f => Celula(f) == celula);
        }

        private static long? Celula(frmPaleteMistoEnderecoItem f)
        {
            return ((Market.Model.Entity.WMS.Cadastro.Celula)Operador.Chamar(f, "getCelula")).Codigo;
        }

        /// <summary>Scans the pallet on the replenishment window of that pallet.</summary>
        private Func<Form, bool> BiparPaleteRessuprir(long palete)
        {
            return Bipar<frmRessuprirEndereco>(CdBarra(palete),
                f => ((Market.Model.Entity.WMS.Ressuprimento.RessuprirPalete)Operador.Chamar(f, "getRessuprirPalete")).Palete.Codigo == palete);
        }

        /// <summary>Leaves a capture window with Voltar.</summary>
        private static Func<Form, bool> Voltar<T>() where T : frmBaseCollectorCapturaCdBarra
        {
            return Em<T>(f => Operador.Chamar(f, "voltar"));
        }

        /// <summary>Picks a separation on a list window of type T once the list shows it.</summary>
        private static Func<Form, bool> Selecionar<T>(int cdSeparacao) where T : frmBaseCollectorConsulta
        {
            return Em<T>(f =>
            {
                var bds = Operador.Campo<BindingSource>(f, "bdsConsulta");
                Operador.Esperar(() => bds.Cast<Separacao>().Any(s => s.Codigo == cdSeparacao));
                Operador.Chamar(f, "selecionar", bds.Cast<Separacao>().First(s => s.Codigo == cdSeparacao));
            });
        }

        /// <summary>Confirms the quantity offered on the product confirmation window.</summary>
        private static Func<Form, bool> ConfirmarQuantidade()
        {
            return Em<frmSepararProdutoConfirmacao>(f =>
            {
                EsperarInicio(f);
                Operador.Campo<Button>(f, "btnConfirmar").PerformClick();
            });
        }

        private static void SemJanelasPendentes(Operador op)
        {
            Assert.Empty(op.Inesperadas);
            Assert.Equal(0, op.Pendentes);
        }

        // ----- J9: picking to a mixed pallet -----

        [Fact]
        public void J9_SepararPaleteMisto_CaixaProdutoEProdutoEmCaixa_EncerraOPalete()
        {
            int separacao = CdSeparacao(5301);
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(Selecionar<frmSepararPaleteMisto>(separacao),
                                 Bipar<frmSelecionaPaleteMisto>(CdBarra(530201)),
                                 // 1: the whole box 530301 of A in cell 530101
                                 BiparEndereco(530101),
                                 Bipar<frmSepararCaixa>(CdBarra(530301)),
                                 // 2: 4 of the 10 B lying in cell 530102
                                 BiparEndereco(530102),
                                 Bipar<frmSepararProduto>("7895300000002"),
                                 ConfirmarQuantidade(),
                                 // 3: 5 of the 20 C in box 530302 of cell 530103: the box first
                                 BiparEndereco(530103),
                                 Bipar<frmConfirmarLocalizacaoCaixa>(CdBarra(530302)),
                                 Bipar<frmSepararProduto>("7895300000003"),
                                 ConfirmarQuantidade(),
                                 op.Mensagem(), op.Mensagem(1), op.Mensagem(),
                                 Em<frmSepararPaleteMisto>(f => f.Close()));
                    Menu(main, "Separação/Expedição");
                    Menu(main, "Separar palete misto");
                    SemJanelasPendentes(op);
                    Assert.Equal(new[] { "Todos os itens da separação foram coletados.",
                                         "Encerrar o palete 530201 da separação " + separacao + "?",
                                         "TRANSPORTE o palete até a área de expedição com destino a 'CLIENTE TESTE 53'." }, op.Mensagens);
                }
            }
            finally { main.Dispose(); }

            // The pallet went to shipping with the box and the products on it; the separation is done.
            Assert.Equal("5|5301|", db.Scalar("select tp_situacao || '|' || cd_base_destino || '|' || coalesce( cd_posicao_deposito_superior::text, '' ) from wms.tb_palete where cd_posicao_deposito = 530201"));
            Assert.Equal(530201L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_caixa where cd_posicao_deposito = 530301")));
            Assert.Equal("5301:12,5302:4,5303:5", db.Scalar("select string_agg( nr_produto || ':' || qt_unitario::int, ',' order by nr_produto ) from wms.vw_saldo_palete where cd_palete = 530201"));
            Assert.Equal("5|15", db.Scalar("select qt_unitario::int || '|' || ( select qt_unitario::int from wms.tb_saldo_deposito where cd_posicao_deposito = 530302 ) from wms.tb_saldo_deposito where cd_posicao_deposito = 530102"));
            Assert.Equal(2, Convert.ToInt32(db.Scalar("select tp_situacao from wms.tb_separacao where cd_separacao = " + separacao)));
        }

        [Fact]
        public void J9_ItemNaoEncontrado_EstoqueSuspeitoEItemReservadoEmOutraCelula()
        {
            int separacao = CdSeparacao(5302);
            Logar();
            using (var op = new Operador())
            {
                op.Responder(Bipar<frmSelecionaPaleteMisto>(CdBarra(530206)),
                             BiparEndereco(530104),
                             Em<frmSepararProduto>(f => { EsperarInicio(f); Operador.Campo<Button>(f, "btnNaoEncontrou").PerformClick(); }),
                             op.Mensagem(1),
                             // The loop goes on to the same product, reserved again in 530105.
                             Em<frmPaleteMistoEnderecoItem>(f => Operador.Chamar(f, "voltar"), f => Celula(f) == 530105),
                             Voltar<frmSelecionaPaleteMisto>());
                PelneVex.Controller.MWMS.ShowFrm.SepararPaleteMisto(CarregarSeparacao(separacao));
                SemJanelasPendentes(op);
                Assert.Equal(new[] { "Confirma que não foi possível encontrar o produto solicitado?" }, op.Mensagens);
            }

            Assert.NotNull(db.Scalar("select dh_suspeito from wms.tb_saldo_deposito where cd_posicao_deposito = 530104"));
            Assert.Equal("530105:6", db.Scalar("select string_agg( cd_posicao_deposito || ':' || qt_reservada::int, ',' ) from wms.tb_separacao_item_reserva where cd_separacao = " + separacao));
            // Nothing was picked: the pallet is still free.
            Assert.Equal(0, Convert.ToInt32(db.Scalar("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 530206")));
        }

        [Fact]
        public void J9_PaleteInvalidoParaSeparacaoMista_Recusado()
        {
            Logar();

            // A pallet stored in a cell is no picking pallet.
            using (var op = new Operador())
            {
                op.Responder(Bipar<frmSelecionaPaleteMisto>(CdBarra(530207)), op.Mensagem(), Voltar<frmSelecionaPaleteMisto>());
                PelneVex.Controller.MWMS.ShowFrm.SepararPaleteMisto(CarregarSeparacao(CdSeparacao(5302)));
                SemJanelasPendentes(op);
                Assert.Equal(new[] { "Situação do palete inválida para ser utilizada durante o processo de separação." }, op.Mensagens);
            }

            // The operator already picks this separation onto pallet 530205: another one is refused.
            int separacao = CdSeparacao(5304);
            using (var op = new Operador())
            {
                op.Responder(Bipar<frmSelecionaPaleteMisto>(CdBarra(530206)), op.Mensagem(), Voltar<frmSelecionaPaleteMisto>());
                PelneVex.Controller.MWMS.ShowFrm.SepararPaleteMisto(CarregarSeparacao(separacao));
                SemJanelasPendentes(op);
                Assert.Equal(new[] { "Seu operador está utilizando o palete 530205 na separação " + separacao + ". Encerre o palete 530205 para utilizar o 530206 nessa separação." }, op.Mensagens);
            }
            Assert.Equal(0, Convert.ToInt32(db.Scalar("select tp_situacao from wms.tb_palete where cd_posicao_deposito = 530206")));
        }

        // ----- J19: picking a closed pallet -----

        [Fact]
        public void J19_SepararPaleteFechado_PaleteVaiParaExpedicao()
        {
            int separacao = CdSeparacao(5303);
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(Selecionar<frmSepararPaleteFechado>(separacao),
                                 Bipar<frmSepararPaleteConfirmacao>(CdBarra(530202)),
                                 op.Mensagem(1), op.Mensagem(),
                                 Em<frmSepararPaleteFechado>(f => f.Close()));
                    Menu(main, "Separação/Expedição");
                    Menu(main, "Separar palete fechado");
                    SemJanelasPendentes(op);
                    Assert.Equal(new[] { "TRANSPORTE o palete até a área de expedição com destino a 'CLIENTE TESTE 53'. Concluir a separação?",
                                         "Nenhum palete fechado da separação '" + separacao + "' está pendente para o seu usuário separar." }, op.Mensagens);
                }
            }
            finally { main.Dispose(); }

            Assert.Equal("5|5301|", db.Scalar("select tp_situacao || '|' || cd_base_destino || '|' || coalesce( cd_posicao_deposito_superior::text, '' ) from wms.tb_palete where cd_posicao_deposito = 530202"));
            Assert.Equal(false, db.Scalar("select is_cheia from wms.tb_celula where cd_posicao_deposito = 530106"));
            Assert.Equal(2, Convert.ToInt32(db.Scalar("select tp_situacao from wms.tb_separacao where cd_separacao = " + separacao)));
        }

        // ----- J10: replenishment -----

        [Fact]
        public void J10_Ressuprir_BaixaUmPaleteETransfereOutroAtePicking()
        {
            // Two pending tasks of the depot: lower pallet 530203 (0 BaixarPalete) and take 530204
            // to the picking cell of its product (1 TransferirPalete; the cell is found when the
            // task is taken).
            db.Connection.ExecuteNonQuery("insert into wms.tb_ressuprimento_palete ( cd_deposito, cd_palete, dt_ressuprimento, is_pendente, tp_ressuprimento ) " +
                                          "values ( 5301, 530203, current_date, true, 0 ), ( 5301, 530204, current_date, true, 1 )");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(BiparPaleteRessuprir(530203), op.Mensagem(1),
                                 BiparPaleteRessuprir(530204),
                                 Bipar<frmRessuprirTransferir>(CdBarra(530109)), op.Mensagem(1),
                                 op.Mensagem());
                    Menu(main, "Armazenamento");
                    Menu(main, "Ressuprimento");
                    SemJanelasPendentes(op);
                    Assert.Equal(new[] { "Baixe o palete para a área de separação. Concluir o ressuprimento?",
                                         "Deposite o palete 530204 nesse endereço. Concluir o ressuprimento?",
                                         "Todos os paletes do ressuprimento foram coletados" }, op.Mensagens);
                }
            }
            finally { main.Dispose(); }

            Assert.Equal(0L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_ressuprimento_palete where cd_deposito = 5301 and is_pendente")));
            // Lowered: still in its cell. Transferred: in the picking cell, which is now full.
            Assert.Equal(530107L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_palete where cd_posicao_deposito = 530203")));
            Assert.Equal(530109L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_palete where cd_posicao_deposito = 530204")));
            Assert.Equal("false|true", db.Scalar("select string_agg( is_cheia::text, '|' order by cd_posicao_deposito ) from wms.tb_celula where cd_posicao_deposito in ( 530108, 530109 )"));
        }

        [Fact]
        public void J10_TransferenciaRecusada_OperadorVoltaALerOPalete()
        {
            // The destination cell named by the task already holds its one pallet.
            db.Connection.ExecuteNonQuery("insert into wms.tb_ressuprimento_palete ( cd_deposito, cd_palete, dt_ressuprimento, is_pendente, tp_ressuprimento, cd_celula_destino ) " +
                                          "values ( 5301, 530207, current_date, true, 1, 530111 )");
            var main = Iniciar();
            try
            {
                using (var op = new Operador())
                {
                    op.Responder(BiparPaleteRessuprir(530207),
                                 // a cell other than the destination is refused, then the database refuses the full one
                                 Bipar<frmRessuprirTransferir>(CdBarra(530109)), op.Mensagem(),
                                 Bipar<frmRessuprirTransferir>(CdBarra(530111)), op.Mensagem(1), op.Mensagem(),
                                 // back on the pallet scan, the operator gives up
                                 Voltar<frmRessuprirEndereco>());
                    Menu(main, "Armazenamento");
                    Menu(main, "Ressuprimento");
                    SemJanelasPendentes(op);
                    Assert.Equal(new[] { "Confira o endereço '53.E.11.01' novamente.",
                                         "Deposite o palete 530207 nesse endereço. Concluir o ressuprimento?",
                                         "A célula 530111 não tem espaço para mais um palete (máximo 1)." }, op.Mensagens);
                }
            }
            finally { main.Dispose(); }

            Assert.Equal(true, db.Scalar("select is_pendente from wms.tb_ressuprimento_palete where cd_palete = 530207"));
            Assert.Equal(530110L, Convert.ToInt64(db.Scalar("select cd_posicao_deposito_superior from wms.tb_palete where cd_posicao_deposito = 530207")));
        }

        [Fact]
        public void ItensSemSaldo_SomaAsSolicitacoesPendentesDoMesmoProduto()
        {
            // Two pending requests of store 53 ask 6 of H each; its balance is 10.
            db.Connection.ExecuteNonQuery(
                "insert into wms.tb_separacao_solicitada ( cd_separacao_solicitada, tp_origem, cd_registro, nr_loja_origem ) values ( 5305, 0, 5305, 53 ), ( 5306, 0, 5306, 53 );" +
                "insert into wms.tb_separacao_solicitada_item ( cd_separacao_solicitada, nr_produto, qt_solicitacao ) values ( 5305, 5308, 6 ), ( 5306, 5308, 6 )");
            var consulta = new Market.Model.Search.WMS.Separacao.ConsultaGerarSeparacaoItensDiferenca { Solicitacoes = new System.Collections.Generic.List<int> { 5305, 5306 } };

            Assert.Equal("5308:12:10", string.Join(",", consulta.ObtemMaisRegistros(db.Connection)
                .Cast<Market.Model.Search.WMS.Separacao.ConsultaGerarSeparacaoItensDiferencaRetorno>()
                .Select(i => i.Produto + ":" + i.QtSolicitacao.ToString("0") + ":" + i.QtSaldoWMS.ToString("0"))));
        }

        [Fact]
        public void CelulasPendentesDeInventario_SoDoDepositoDoFiltro()
        {
            // H's balance in cell 530110 (depot 5301) is suspect.
            db.Connection.ExecuteNonQuery("update wms.tb_saldo_deposito set dh_suspeito = current_timestamp where cd_posicao_deposito = 530207");
            Logar();
            Func<int, long?[]> celulas = deposito =>
            {
                var consulta = new Market.Model.Search.WMS.Processo.ConsultaCelulaPendenteInventario();
                consulta.Deposito.Ativo = true;
                consulta.Deposito.SetLookup(deposito);
                consulta.Limit = null;
                return consulta.ObtemMaisRegistros(db.Connection).Cast<Market.Model.Entity.WMS.Cadastro.Celula>().Select(c => c.Codigo).ToArray();
            };

            Assert.Equal(new long?[] { 530110 }, celulas(5301));
            Assert.Empty(celulas(1));
        }
    }
}
