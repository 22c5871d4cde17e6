using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Market.Base.Forms.Controller;
using Market.Base.Forms.Functions;
using Market.Lib.Functions;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Search;
using Xunit;

namespace PelneVex.Tests.Library
{
    /// <summary>
    /// Job D3's queries: every 004 Consulta/Search class runs on the schema.
    /// </summary>
    [Collection("LibraryDb")]
    public class ConsultasTests
    {
        public ConsultasTests(LibraryDbFixture db)
        {
        }

        /// <summary>
        /// Each concrete IBaseConsulta of 004 (each of its query types, for the typed ones) is built
        /// as frmBaseConsulta builds it (dictionary, the default and required filters on their
        /// filter controls) and run as ucConsulta runs it (ObtemMaisRegistros with a page limit, or
        /// GetDataTable). Fails listing every query the database rejects.
        /// </summary>
        [Fact]
        public void D3_Todas_as_consultas_rodam_no_banco()
        {
            List<Type> tipos = typeof(IBaseConsulta).Assembly.GetTypes()
                .Where(t => typeof(IBaseConsulta).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null)
                .OrderBy(t => t.FullName).ToList();
            Assert.NotEmpty(tipos);

            var falhas = new List<string>();
            IConnection conn = DBConnection.Value.GetNewConnection();
            try
            {
                foreach (Type tipo in tipos)
                {
                    foreach (int codigoTipo in CodigosTipo(tipo))
                    {
                        string nome = tipo.FullName.Replace("Market.Model.Search.", "") + (codigoTipo >= 0 ? " tipo " + codigoTipo : "");
                        string sql = null;
                        var painel = new FlowLayoutPanel();
                        try
                        {
                            IBaseConsulta consulta = Preparar(tipo, codigoTipo, painel);
                            sql = consulta.GetSQL();
                            if (consulta is IBaseConsultaObj obj)
                            {
                                obj.Limit = 1;
                                obj.ObtemMaisRegistros(conn);
                            }
                            else
                            {
                                consulta.GetDataTable(conn).Dispose();
                            }
                        }
                        catch (Exception ex)
                        {
                            Exception e = ex is ConsultaException && ex.InnerException != null ? ex.InnerException : ex;
                            string onde = e is NullReferenceException ? " em " + (e.StackTrace ?? "").Split('\n').FirstOrDefault(l => l.Contains("Market."))?.Trim() : "";
                            falhas.Add(nome + ": " + e.GetType().Name + ": " + e.Message.Split('\n')[0] + onde + (sql != null ? "\n    SQL: " + sql.Replace("\r", " ").Replace("\n", " ") : ""));
                            // A rejected statement leaves nothing open; start the next one clean.
                            conn.Disconnect();
                            conn = DBConnection.Value.GetNewConnection();
                        }
                        finally
                        {
                            painel.Dispose();
                        }
                    }
                }
            }
            finally
            {
                conn.Disconnect();
            }

            Assert.True(falhas.Count == 0, falhas.Count + " de " + tipos.Count + " consultas falharam:\n" + string.Join("\n", falhas));
        }

        /// <summary>-1 for an untyped query; else the persisted code of each member of its type enum.</summary>
        private static IEnumerable<int> CodigosTipo(Type tipo)
        {
            if (!typeof(IBaseConsultaTipo).IsAssignableFrom(tipo))
                return new[] { -1 };
            Type t = tipo;
            while (!(t.IsGenericType && t.GetGenericTypeDefinition() == typeof(BaseConsultaTipo<>)))
                t = t.BaseType;
            return Reflection.GetEnumValues(t.GetGenericArguments()[0]).Cast<Enum>()
                .Select(e => Convert.ToInt32(EnumHelper.GetPersistValue(e).ToString())).ToList();
        }

        /// <summary>
        /// frmBaseConsulta.IniciaConsulta + carregarFiltros, without the form; then the user's part:
        /// the required code filters get a code.
        /// </summary>
        private static IBaseConsulta Preparar(Type tipo, int codigoTipo, FlowLayoutPanel painel)
        {
            var consulta = (IBaseConsulta)Activator.CreateInstance(tipo);
            consulta.CarregarDicionario();
            consulta.UtilizaSomenteAtivos = true;
            if (codigoTipo >= 0)
                ((IBaseConsultaTipo)consulta).CodigoTipoConsulta = codigoTipo;
            foreach (IBaseConsultaFiltro filtro in consulta.GetFiltros(true))
            {
                filtro.UtilizaSomenteAtivos = true;
                if (filtro.Titulo.Equals("Tipo consulta"))
                    continue;
                if (filtro.Padrao || filtro.Obrigatorio || filtro.Ativo)
                    ConsultaUtil.AddConsultaFiltro(painel, filtro, false);
                // A required code the user must type: store 1, or the tests' own 801 (inventory, cell).
                if (filtro.Obrigatorio && !filtro.IsFiltroOK() && filtro is BaseConsultaFiltroLookup lookup)
                {
                    lookup.SetLookup(1);
                    if (!lookup.IsFiltroOK())
                        lookup.SetLookup(801);
                }
            }
            return consulta;
        }
    }
}
