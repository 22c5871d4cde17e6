/*
 * Exercises the model layer against the fixture's store, storage types and users. Each test builds
 * entities with small helpers, persists or loads them through BaseDadoHelper, lookups, searches or
 * BusinessUsuario, and cross-checks with raw SQL through the fixture. Deposits inserted here are
 * not deleted per test; they stay on store 91 until the fixture clears them, so assertions look
 * for their own row rather than counting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Market.Lib.Persistence.Database.Engine;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Lookup;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using PrimitiveLibrary.Function;
using Xunit;

namespace PelneVex.Tests.Model
{
    /// <summary>
    /// The model (004) through BaseDadoHelper, its lookups, business rules and searches against the schema.
    /// </summary>
    [Collection("ModelDb")]
    public class ModelTests
    {
        private readonly ModelDbFixture db;

        public ModelTests(ModelDbFixture db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so this resets the logged user to 901
            // before every test, undoing the switch made in the audit test.
            UsuarioLogado.Value = new UsuarioLogado() { Codigo = ModelDbFixture.CdUsuario };
        }

        /// <summary>
        /// Keyed by store number 91, not by code 901; SetLookup loads the store row.
        /// </summary>
        private static LookupNrLoja LojaTeste()
        {
            var loja = new LookupNrLoja();
            loja.SetLookup(ModelDbFixture.NrLoja);
            return loja;
        }

        private static Deposito NovoDeposito(string nome)
        {
            // Codigo is left unset so that Insert assigns it.
            return new Deposito() { Nome = nome, Loja = LojaTeste() };
        }

        private static LookupTipoArmazenamento Tipo(int codigo)
        {
            var tipo = new LookupTipoArmazenamento();
            tipo.SetLookup(codigo);
            return tipo;
        }

        [Fact]
        public void Deposito_InsertedAndLoaded_WithItsStoreLookup()
        {
            var dep = NovoDeposito("DEP TESTE CARGA");
            Assert.Equal(1, BaseDadoHelper.Insert(dep));
            Assert.True(dep.Codigo > 0);
            // Insert returns the affected row count and writes the generated key back into
            // dep.Codigo.
            Assert.Equal(ModelDbFixture.NrLoja, Convert.ToInt32(db.Scalar("select nr_loja from wms.tb_deposito where cd_deposito = " + dep.Codigo)));

            var lido = new Deposito() { Codigo = dep.Codigo };
            Assert.True(BaseDadoHelper.Load(lido));
            Assert.Equal("DEP TESTE CARGA", lido.Nome);
            Assert.Equal(ModelDbFixture.NrLoja, lido.Loja.Numero);
            Assert.Equal("LOJA TESTE", lido.Loja.DsLookup);
            // Numero is the store number (91) and Value.Codigo its key (901); both resolve to the
            // same row.
            Assert.Equal(ModelDbFixture.CdLoja, lido.Loja.Value.Codigo);

            // A missing key makes Load return false rather than throw.
            Assert.False(BaseDadoHelper.Load(new Deposito() { Codigo = -1 }));
        }

        [Fact]
        public void AuditColumns_FilledFromLoggedUserOnInsert_AndOnUpdateWithoutTouchingTheInsertOnes()
        {
            var dep = NovoDeposito("DEP TESTE AUDITORIA");
            BaseDadoHelper.Insert(dep);
            string where = " from wms.tb_deposito where cd_deposito = " + dep.Codigo;
            Assert.Equal(ModelDbFixture.CdUsuario, Convert.ToInt32(db.Scalar("select cd_usuario_gravacao" + where)));
            DateTime inclusao = (DateTime)db.Scalar("select dh_inc" + where);
            // A loose bound that only checks the insert time is recent.
            Assert.True((DateTime.Now - inclusao).TotalMinutes < 5);
            Assert.Null(db.Scalar("select dh_alt" + where));

            // Switching the logged user lets the update's audit user be told apart from the
            // insert's.
            UsuarioLogado.Value = new UsuarioLogado() { Codigo = ModelDbFixture.CdUsuario2 };
            var alterar = new Deposito() { Codigo = dep.Codigo };
            // Loads the stored row first so the update starts from stored values and changes only
            // the name.
            BaseDadoHelper.Load(alterar);
            alterar.Nome = "DEP TESTE AUDITORIA 2";
            Assert.Equal(1, BaseDadoHelper.Update(alterar));

            Assert.Equal("DEP TESTE AUDITORIA 2", db.Scalar("select nm_deposito" + where));
            Assert.Equal(ModelDbFixture.CdUsuario2, Convert.ToInt32(db.Scalar("select cd_usuario_alteracao" + where)));
            Assert.NotNull(db.Scalar("select dh_alt" + where));
            Assert.Equal(ModelDbFixture.CdUsuario, Convert.ToInt32(db.Scalar("select cd_usuario_gravacao" + where)));
            Assert.Equal(inclusao, (DateTime)db.Scalar("select dh_inc" + where));
        }

        [Fact]
        public void Lookup_SetLookup_LoadsValue_RaisesEvents_AndEmptiesOnUnknownKey()
        {
            var loja = new LookupNrLoja();
            var antes = new List<LookupEventArgs>();
            var depois = new List<LookupEventArgs>();
            loja.BeforeLookupChanged += (s, e) => antes.Add(e);
            loja.LookupChanged += (s, e) => depois.Add(e);
            Assert.True(loja.Vazio);

            loja.SetLookup(ModelDbFixture.NrLoja);

            Assert.False(loja.Vazio);
            Assert.Equal("91", loja.ToString());
            Assert.Equal("LOJA TESTE", loja.DsLookup);
            Assert.Equal("LOJA TESTE", loja.Value.Nome);
            Assert.Equal("LT", loja.RecentValue().Sigla);
            Assert.Single(antes);
            // LookupNew is the int 91 in the before-event, while the after-event carries the text
            // "91".
            Assert.Equal(ModelDbFixture.NrLoja, antes[0].LookupNew);
            Assert.Equal("", antes[0].LookupOld);
            Assert.Single(depois);
            Assert.Equal("", depois[0].LookupOld);
            Assert.Equal("91", depois[0].LookupNew);
            Assert.Same(loja, depois[0].ObjLookup);
            // A direct SetLookup is not initial, in contrast with loading through the owner in the
            // next test.
            Assert.False(depois[0].LookupInicial);

            // An unknown key empties the lookup, and the event still reports the previous key and
            // description.
            loja.SetLookup(-5);
            Assert.True(loja.Vazio);
            Assert.Null(loja.Value);
            // Accepts either null or empty text for an empty lookup.
            Assert.Equal("", loja.DsLookup ?? "");
            Assert.Equal("91", depois[1].LookupOld);
            Assert.Equal("LOJA TESTE", depois[1].DsLookupOld);
        }

        [Fact]
        public void Lookup_LoadedWithItsOwner_NotifiesAsInitial()
        {
            var dep = NovoDeposito("DEP TESTE INICIAL");
            BaseDadoHelper.Insert(dep);

            var lido = new Deposito() { Codigo = dep.Codigo };
            var eventos = new List<LookupEventArgs>();
            // The lookup is attached before Load, so the test only passes if Load fills this
            // instance rather than replacing it.
            lido.Loja = new LookupNrLoja();
            lido.Loja.LookupChanged += (s, e) => eventos.Add(e);
            BaseDadoHelper.Load(lido);

            Assert.Equal("LOJA TESTE", lido.Loja.DsLookup);
            Assert.Contains(eventos, e => e.LookupInicial);
        }

        [Fact]
        public void Deposito_DetailList_PersistedWithTheMaster_AndLoadedByLoadDetails()
        {
            var dep = NovoDeposito("DEP TESTE DETALHE");
            dep.TiposArmazenamento = new List<DepositoTipoArmazenamento>()
            {
                new DepositoTipoArmazenamento() { Deposito = dep, TipoArmazenamento = Tipo(ModelDbFixture.CdTipoPalete) },
                new DepositoTipoArmazenamento() { Deposito = dep, TipoArmazenamento = Tipo(ModelDbFixture.CdTipoCaixa) },
            };
            BaseDadoHelper.Insert(dep);
            Assert.Equal(2L, Convert.ToInt64(db.Scalar("select count(*) from wms.tb_deposito_tipo_armazenamento where cd_deposito = " + dep.Codigo)));

            var lido = new Deposito() { Codigo = dep.Codigo };
            // With LoadDetails false the list stays null; LoadDetails later fills it by property
            // name.
            BaseDadoHelper.Load(lido, true, null, new LoaderParams() { LoadDetails = false });
            Assert.Null(lido.TiposArmazenamento);
            BaseDadoHelper.LoadDetails(lido, "TiposArmazenamento");

            // Sorted so the comparison does not depend on the order in which details are loaded.
            Assert.Equal(new[] { "CAIXA TESTE", "PALETE TESTE" }, lido.TiposArmazenamento.Select(t => t.TipoArmazenamento.Nome).OrderBy(n => n));
            // Every detail points back to the same master instance that was loaded.
            Assert.All(lido.TiposArmazenamento, t => Assert.Same(lido, t.Deposito));
        }

        [Fact]
        public void BusinessUsuario_DefaultDepositIsTheLastOneSetByLogin()
        {
            var dep1 = NovoDeposito("DEP TESTE PADRAO 1");
            var dep2 = NovoDeposito("DEP TESTE PADRAO 2");
            BaseDadoHelper.Insert(dep1);
            BaseDadoHelper.Insert(dep2);
            db.Connection.ExecuteNonQuery("insert into wms.tb_usuario_deposito (cd_usuario, cd_deposito) values (902, " + dep1.Codigo + "), (902, " + dep2.Codigo + ")");

            BusinessUsuario.SetCdDepositoPadraoUsuario(ModelDbFixture.CdUsuario2, dep2.Codigo.Value);
            Assert.Equal(dep2.Codigo, BusinessUsuario.GetCdDepositoPadraoUsuario(ModelDbFixture.CdUsuario2));

            // The pause keeps the two settings from sharing one time value, because the default
            // must be the one set last.
            System.Threading.Thread.Sleep(20);
            BusinessUsuario.SetCdDepositoPadraoUsuario(ModelDbFixture.CdUsuario2, dep1.Codigo.Value);
            Assert.Equal(dep1.Codigo, BusinessUsuario.GetCdDepositoPadraoUsuario(ModelDbFixture.CdUsuario2));

            Assert.Null(BusinessUsuario.GetCdDepositoPadraoUsuario(-1));
        }

        [Fact]
        public void Usuario_SenhaIgual_ComparesTheUpperCaseHashOfLoginAndPassword()
        {
            // The stored password is the upper-cased MD5 of "LOGIN#PASSWORD#MD5". "segredo" is
            // upper-cased to SEGREDO, hashed as "OPTESTE#SEGREDO#MD5" and matches, so case is
            // ignored.
            var usuario = new Usuario() { Login = "OPTESTE", Senha = MD5Utils.GerarMD5("OPTESTE#SEGREDO#MD5").ToUpper() };

            Assert.True(usuario.SenhaIgual("segredo"));
            Assert.True(usuario.SenhaIgual("SEGREDO"));
            Assert.False(usuario.SenhaIgual("outra"));
        }

        [Fact]
        public void ConsultaDeposito_FilteredByStore_ReturnsTheInsertedDeposit()
        {
            var dep = NovoDeposito("DEP TESTE CONSULTA");
            BaseDadoHelper.Insert(dep);

            var consulta = new ConsultaDeposito();
            consulta.Loja.SetLookup(ModelDbFixture.NrLoja);
            List<IBaseDado> resultado = consulta.ObtemMaisRegistros();

            // Contains rather than Single, because other tests' deposits also belong to store 91.
            Assert.Contains(resultado.Cast<Deposito>(), d => d.Codigo == dep.Codigo && d.Nome == "DEP TESTE CONSULTA");
            // Every row returned must be on store 91, which shows the store filter is applied.
            Assert.All(resultado.Cast<Deposito>(), d => Assert.Equal(ModelDbFixture.NrLoja, d.Loja.Numero));
        }
    }
}
