using System.Drawing;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Base.Forms.Functions
{
    /// <summary>
    /// Ponto de acesso às rotinas de abertura de formulários do coletor e ao ícone do módulo
    /// do usuário logado.
    /// </summary>
    public static class FormUtils
    {
        private static readonly FormCollectorUtils collector = new FormCollectorUtils();

        public static FormCollectorUtils Collector
        {
            get { return collector; }
        }

        /// <summary>
        /// Ícone das janelas do módulo do usuário logado. Os módulos não têm ícones próprios nos
        /// recursos, então todos (e o caso sem usuário logado) usam o ícone padrão da aplicação.
        /// </summary>
        public static Icon getIconeModuloSistema()
        {
            return SystemIcons.Application;
        }
    }
}
