/*
 * Drives the collector screens and the edit controls the way an operator would, with no one at the
 * screen. Small subclasses expose protected members or raise events the display server does not.
 * In each test, a callback for a given screen type fills fields and clicks buttons once that
 * screen opens. The test then shows the screen and asserts on what the callback captured and what
 * the screen returned. The depot tests seed their own rows in the shared database and delete them
 * in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button;
using Market.Base.Forms.Componentes.SELRANEX;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Componentes.SELRANEXNumericUpDown;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Base.Forms.ViewCollector;
using Market.Base.Forms.ViewCollector.MsgCollector;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup.Cadastro.Loja;
using Xunit;

namespace PelneVex.Tests.Forms
{
    /// <summary>
    /// Capture screen that records what depoisDeCapturar sees.
    /// </summary>
    public class CapturaTeste : frmBaseCollectorCapturaCdBarra
    {
        /// <summary>
        /// Set by the override below so that the test can read, after the screen has closed, what
        /// the capture computed.
        /// </summary>
        public long? CodigoLido;
        public bool CaixaLida;

        /// <summary>
        /// Copies the values before the base runs, so they are the ones seen at capture time
        /// whatever the base does next.
        /// </summary>
        protected override void depoisDeCapturar()
        {
            CodigoLido = Codigo;
            CaixaLida = CodigoBarrasCaixa;
            base.depoisDeCapturar();
        }
    }

    /// <summary>
    /// The depot query of the operator's depot change, with its list and select button exposed.
    /// </summary>
    public class ConsultaDepositoTeste : frmBaseConsultaDeposito
    {
        public BindingSource Lista => bdsConsulta;
        public MButton BotaoSelecionar => btnSelecionar;
    }

    /// <summary>
    /// Minimal depot record screen on the collector cadastro base.
    /// </summary>
    public class CadastroDepositoTeste : frmBaseCollectorCadastro
    {
        /// <summary>
        /// Exposes the protected state so that a test can wait until the screen is in insert mode.
        /// </summary>
        public EstadoCadastroCollector Estado => estadoCadastro;

        /// <summary>
        /// Xvfb runs no window manager, so no window is ever activated; this raises Activated as
        /// the window manager would when the form comes up.
        /// </summary>
        public void Ativar() => OnActivated(EventArgs.Empty);

        /// <summary>
        /// The screen edits depot records, so a new one is a Deposito.
        /// </summary>
        protected override IBaseDado criarInstanciaDado()
        {
            return new Deposito();
        }
    }

    [Collection("Forms")]
    public class ColetorTests
    {
        /// <summary>
        /// The expected code is the input without its last digit: the 14-digit read gives
        /// 7891234567890 and is recognised as a box, while the 7-digit read gives 123456 and is
        /// not.
        /// </summary>
        [Theory]
        [InlineData("78912345678905", 7891234567890L, true)]
        [InlineData("1234567", 123456L, false)]
        public void CapturaTiraDigitoEReconheceCaixa(string lido, long codigo, bool caixa)
        {
            CapturaTeste captura = null;
            RetornoFrmColetor retorno = null;
            TipoRetornoColetor aposCapturar = TipoRetornoColetor.Nenhum;

            Ui.Run(() =>
            {
                Ui.QuandoAbrir<CapturaTeste>(f =>
                {
                    captura = f;
                    f.txtCodBarra.Text = lido;
                    f.btnConfirma.PerformClick();
                    // Confirming set the return to Concluir. Voltar is clicked after that, and it
                    // is what Show returns.
                    aposCapturar = f.RetornoForm.Tipo;
                    f.btnVoltar.PerformClick();
                });
                retorno = FormUtils.Collector.Show<CapturaTeste>(new ParamsFrmColetor());
            });

            Assert.Equal(codigo, captura.CodigoLido);
            Assert.Equal(caixa, captura.CaixaLida);
            Assert.Equal(TipoRetornoColetor.Concluir, aposCapturar);
            Assert.Equal(TipoRetornoColetor.Voltar, retorno.Tipo);
        }

        [Fact]
        public void ConsultaDevolveSelecionarComOObjetoEscolhido()
        {
            using (var conn = TestDb.Open())
            {
                // The operator 9301 is linked to depots 9301 and 9302 but not 9303, so the query
                // should list two of the three. Deleting first clears rows left by a run that
                // stopped, and on conflict keeps a store that already exists.
                conn.ExecuteNonQuery(@"
delete from wms.tb_usuario_deposito where cd_usuario = 9301;
delete from sistema.tb_sys_usuario where cd_usuario = 9301;
delete from wms.tb_deposito where cd_deposito in (9301, 9302, 9303);
insert into cadastro.tb_loja (cd_loja, nr_loja, nm_loja) values (9301, 9301, 'LOJA TESTE') on conflict do nothing;
insert into sistema.tb_sys_usuario (cd_usuario, nm_usuario, ds_login, ds_senha, cd_loja) values (9301, 'OPERADOR TESTE', 'OPTESTE', 'X', 9301);
insert into wms.tb_deposito (cd_deposito, nm_deposito, nr_loja) values (9301, 'DEP A', 9301), (9302, 'DEP B', 9301), (9303, 'DEP C', 9301);
insert into wms.tb_usuario_deposito (cd_usuario, cd_deposito) values (9301, 9301), (9301, 9302);");
                try
                {
                    RetornoFrmColetor retorno = null;
                    int linhas = 0;
                    Ui.Run(() =>
                    {
                        Ui.ConectarBaseTeste();
                        // The condition holds the action back until the query has filled the list,
                        // so the count reflects what the query returned.
                        Ui.QuandoAbrir<ConsultaDepositoTeste>(f => f.Lista.Count > 0, f =>
                        {
                            linhas = f.Lista.Count;
                            // Picks 9302 by its index in the list, because the query's row order
                            // is not fixed.
                            f.Lista.Position = f.Lista.List.Cast<Deposito>().ToList().FindIndex(d => d.Codigo == 9302);
                            f.BotaoSelecionar.PerformClick();
                        });
                        var usuario = new Usuario { Codigo = 9301 };
                        // The operator passed as DadoMestre limits the query to that operator's
                        // depots.
                        retorno = FormUtils.Collector.ShowConsulta<ConsultaDepositoTeste>(new ParamsConsultaColetor { DadoMestre = usuario });
                    });

                    Assert.Equal(2, linhas);
                    Assert.Equal(TipoRetornoColetor.Selecionar, retorno.Tipo);
                    Assert.Equal(9302, Assert.IsType<Deposito>(retorno.ObjRetorno).Codigo);
                }
                finally
                {
                    // Deletes in reverse dependency order (links, operator, depots, store), so no
                    // foreign key blocks a delete.
                    conn.ExecuteNonQuery(@"
delete from wms.tb_usuario_deposito where cd_usuario = 9301;
delete from sistema.tb_sys_usuario where cd_usuario = 9301;
delete from wms.tb_deposito where cd_deposito in (9301, 9302, 9303);
delete from cadastro.tb_loja where cd_loja = 9301;");
                }
            }
        }

        [Fact]
        public void CadastroEmInclusaoGravaPeloMotorEDevolveGravar()
        {
            using (var conn = TestDb.Open())
            {
                conn.ExecuteNonQuery(@"
delete from wms.tb_deposito where nm_deposito = 'DEP CADASTRO TESTE';
insert into cadastro.tb_loja (cd_loja, nr_loja, nm_loja) values (9301, 9301, 'LOJA TESTE') on conflict do nothing;");
                try
                {
                    RetornoFrmColetor retorno = null;
                    Deposito novo = null;
                    Ui.Run(() =>
                    {
                        Ui.ConectarBaseTeste();
                        novo = new Deposito { Nome = "DEP CADASTRO TESTE", Loja = new LookupNrLoja() };
                        novo.Loja.SetLookup(9301);
                        // Ativar stands in for window activation. The condition waits for insert
                        // mode before clicking Gravar.
                        Ui.QuandoAbrir<CadastroDepositoTeste>(f => { f.Ativar(); return f.Estado == EstadoCadastroCollector.Inserindo; }, f => f.btnGravar.PerformClick());
                        retorno = FormUtils.Collector.ShowCadastro<CadastroDepositoTeste>(new ParamsCadastroColetor { Tipo = TipoEstadoCadastro.Incluir, DadoCadastro = novo });
                    });

                    Assert.Equal(TipoRetornoColetor.Gravar, retorno.Tipo);
                    // The same Deposito instance comes back, and the row in the database carries
                    // store number 9301 from the lookup.
                    Assert.Same(novo, retorno.ObjRetorno);
                    var gravado = conn.ExecuteDataTable("select cd_deposito, nr_loja from wms.tb_deposito where nm_deposito = 'DEP CADASTRO TESTE'");
                    Assert.Equal(1, gravado.Rows.Count);
                    Assert.Equal(9301, Convert.ToInt32(gravado.Rows[0]["nr_loja"]));
                }
                finally
                {
                    conn.ExecuteNonQuery(@"
delete from wms.tb_deposito where nm_deposito = 'DEP CADASTRO TESTE';
delete from cadastro.tb_loja where cd_loja = 9301;");
                }
            }
        }

        [Theory]
        [InlineData("btnOpcao1", Market.Base.Forms.ViewCollector.RetornoMsgCollector.Opcao1)]
        [InlineData("btnOpcao3", Market.Base.Forms.ViewCollector.RetornoMsgCollector.Opcao3)]
        public void MensagemDevolveAOpcaoEscolhida(string botao, RetornoMsgCollector esperado)
        {
            RetornoMsgCollector escolhido = RetornoMsgCollector.Nenhuma;
            bool terceiraVisivel = false;
            Ui.Run(() =>
            {
                Ui.QuandoAbrir<frmMsgOpcao2>(f =>
                {
                    // The third button is visible because ConfirmarOpcao3 was given three option
                    // labels.
                    terceiraVisivel = f.Controls.Find("btnOpcao3", true).Single().Visible;
                    ((Button)f.Controls.Find(botao, true).Single()).PerformClick();
                });
                escolhido = MsgC.ConfirmarOpcao3("PALETE", "Palete com saldo. O que fazer?", "MOVER", "MANTER", "CANCELAR");
            });

            Assert.True(terceiraVisivel);
            Assert.Equal(esperado, escolhido);
        }

        [Fact]
        public void ConfirmarSoEVerdadeiroNaPrimeiraOpcao()
        {
            // Each variable starts at the opposite of its expected value, so every assertion
            // proves that Confirmar assigned it.
            bool sim = false, nao = true, fechou = true;
            Ui.Run(() =>
            {
                Ui.QuandoAbrir<frmMsgOpcao2>(f => ((Button)f.Controls.Find("btnOpcao1", true).Single()).PerformClick());
                sim = MsgC.Confirmar("CONFIRMAÇÃO", "Gravar?");
                Ui.QuandoAbrir<frmMsgOpcao2>(f => ((Button)f.Controls.Find("btnOpcao2", true).Single()).PerformClick());
                nao = MsgC.Confirmar("CONFIRMAÇÃO", "Gravar?");
                // Closing the dialog without choosing an option also yields false.
                Ui.QuandoAbrir<frmMsgOpcao2>(f => f.Close());
                fechou = MsgC.Confirmar("CONFIRMAÇÃO", "Gravar?");
            });

            Assert.True(sim);
            Assert.False(nao);
            Assert.False(fechou);
        }

        [Fact]
        public void BotaoIgnoraOCliqueFeitoEnquantoSeuHandlerRoda()
        {
            int cliques = 0;
            Ui.Run(() =>
            {
                using (var form = new Form())
                {
                    var botao = new MButton();
                    form.Controls.Add(botao);
                    // A second tap arrives while the first one's handler still runs.
                    botao.Click += (s, e) => { if (++cliques == 1) botao.BeginInvoke(new Action(botao.PerformClick)); };
                    form.Show();
                    botao.PerformClick();
                    // Pumps messages for about 300 ms (15 × 20 ms) so that the queued click has
                    // time to arrive.
                    for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                }
            });

            Assert.Equal(1, cliques);
        }

        [Fact]
        public void BotaoQueFechaAJanelaPrincipalEncerraOPrograma()
        {
            // Closing the form from the button's click must end Application.Run; the test passes
            // simply by returning.
            Ui.Run(() =>
            {
                var form = new Form();
                var botao = new MButton();
                form.Controls.Add(botao);
                botao.Click += (s, e) => form.Close();
                form.Shown += (s, e) => botao.PerformClick();
                Application.Run(form);
            });
        }
    }

    /// <summary>
    /// The edit controls that the desktop and collector screens are built of.
    /// </summary>
    [Collection("Forms")]
    public class ControlesTests
    {
        [Fact]
        public void NumeroComDecimaisParaNoLimiteAoSomarOuSubtrair()
        {
            decimal subiu = 0, desceu = 1;
            Ui.Run(() =>
            {
                using (var numero = new MNumericUpDown { DecimalPlaces = 2, Minimum = 0, Maximum = 10, Value = 9.5m })
                {
                    // OnKeyPress is protected, so it is called through reflection.
                    var tecla = typeof(MNumericUpDown).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // With the default increment of 1, '+' would take 9.5 to 10.5 and '-' would
                    // take 0.5 to -0.5. The asserts expect the limits, 10 and 0.
                    tecla.Invoke(numero, new object[] { new KeyPressEventArgs('+') });
                    subiu = numero.Value;
                    numero.Value = 0.5m;
                    tecla.Invoke(numero, new object[] { new KeyPressEventArgs('-') });
                    desceu = numero.Value;
                }
            });

            Assert.Equal(10m, subiu);
            Assert.Equal(0m, desceu);
        }

        [Fact]
        public void TextoColadoQueNaoENumeroEApagado()
        {
            string numero = null, valor = null;
            Ui.Run(() =>
            {
                using (var codigo = new MTextBox())
                using (var quantidade = new MTextBox())
                {
                    // A numeric box rejects "12a" as a whole, not just the letter, and a decimal
                    // box rejects "abc"; both end empty.
                    codigo.SELRANEX.Tipo = MRepository.TipoDado.Numerico;
                    quantidade.SELRANEX.Tipo = MRepository.TipoDado.Decimal;
                    codigo.Text = "12a";
                    quantidade.Text = "abc";
                    numero = codigo.Text;
                    valor = quantidade.Text;
                }
            });

            Assert.Equal(string.Empty, numero);
            Assert.Equal(string.Empty, valor);
        }
    }

    /// <summary>
    /// DisableParallelization keeps this collection from running at the same time as any other test
    /// collection.
    /// </summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection { }
}
