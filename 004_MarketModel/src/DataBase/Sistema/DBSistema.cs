/*
 * Holds one lazily created instance each of QueryConsulta, QueryMenu and QueryGeral behind static
 * properties. Each getter builds its object on the first read, when the field is still null, and
 * returns that same object on every later read, so all callers share it.
 */
using Market.Model.DataBase.Sistema.Query;

namespace Market.Model.DataBase.Sistema {
    /// <summary>
    /// Banco de dados especifico do sistema.
    /// </summary>
    public static class DBSistema {
        static private QueryConsulta consulta;
        static public QueryConsulta Consulta {
            get {
                if (consulta == null)
                    consulta = new QueryConsulta();

                return consulta;
            }
        }

        static private QueryMenu menu;
        static public QueryMenu Menu {
            get {
                if (menu == null)
                    menu = new QueryMenu();

                return menu;
            }
        }

        static private QueryGeral geral;
        static public QueryGeral Geral {
            get {
                if (geral == null)
                    geral = new QueryGeral();

                return geral;
            }
        }
    }
}
