/*
 * Extends Usuario with session data for the logged-in user, which is held in the static Value
 * property that any code can read or replace. The first read of Permissoes concatenates every
 * group's permission rows from Grupos and caches the list. RecarregarPermissoes reloads Grupos
 * from storage and then rebuilds that list. Permite searches the list for a menu code and
 * permission type, and CarregarDepositoPadrao picks the session deposit from Depositos.
 */
using Market.Lib.Persistence.Database.Map;
using Market.Model.Business.Entity.Sistema.Acesso;
using Market.Model.Lookup.WMS.Cadastro;
using Market.Model.Search.Sistema.Acesso;
using System.Collections.Generic;

namespace Market.Model.Entity.Sistema.Acesso
{
    [Table("sistema", "tb_sys_usuario", "Usuário", false)]
    public class UsuarioLogado : Usuario
    {
        /// <summary>
        /// A single process-wide slot, so only one UsuarioLogado is current at a time.
        /// </summary>
        public static UsuarioLogado Value { get; set; }

        public ModuloSistema ModuloSistema { get; set; }
        public string NomeModuloSistema { get; set; }
        public string VersaoModuloSistema { get; set; }
        public int NumeroScriptBaseModuloSistema { get; set; }
        public string Maquina { get; set; }
        public string UsuarioWin { get; set; }
        public bool DesativarPermissoes { get; set; }
        public bool PermissoesRecarregadas { get; set; }
        public bool UsuarioAlterado { get; set; }
        public bool PrimeiraAcesso { get; set; }
        public LookupDeposito Deposito { get; set; }

        /// <summary>
        /// Null means the list is not built yet. The getter fills it on first read and keeps it
        /// until RecarregarPermissoes replaces it, so later changes to Grupos go unseen until a
        /// reload.
        /// </summary>
        private List<GrupoSistemaPermissao> permissoes = null;

        public List<GrupoSistemaPermissao> Permissoes
        {
            get
            {
                if (permissoes == null)
                    permissoes = getPermissoes();

                return permissoes;
            }    
        }

        public void RecarregarPermissoes()
        {
            // Grupos is reloaded first because getPermissoes reads it. The member name comes from
            // a lambda, so the string follows any rename of Grupos.
            BaseDadoHelper.LoadDetails(this, Lib.Functions.Reflection.GetMemberName<List<UsuarioGrupoSistema>>(() => this.Grupos), null);
            permissoes = getPermissoes();

            PermissoesRecarregadas = true;
        }

        /// <summary>
        /// A linear search that returns true on the first row matching both the menu code and the
        /// exact permission value. Rows with a null Menu are skipped, and a Menu whose Codigo is
        /// null throws on .Value. Duplicate rows from several groups do not change the result.
        /// </summary>
        public bool Permite(int codigoMenu, PermissaoMenu permissao)
        {
            foreach(var gp in Permissoes)
            {
                if(gp.Menu != null)
                    if (gp.Menu.Codigo.Value == codigoMenu && gp.Permissoes==permissao)
                        return true;
            }

            return false;
        }

        private List<GrupoSistemaPermissao> getPermissoes()
        {
            List<GrupoSistemaPermissao> permissoes = new List<GrupoSistemaPermissao>();
                
            if(Grupos != null)
            {
                foreach(var gp in Grupos)
                {
                    // Each link's Grupo goes through RecentValue before its Permissoes are read; a
                    // null Grupo throws here.
                    var g = gp.Grupo.RecentValue();

                    // Groups whose list is null or empty add nothing; two groups granting the same
                    // menu and type each contribute a row.
                    if(g.Permissoes != null && g.Permissoes.Count > 0)
                        permissoes.AddRange(g.Permissoes);
                }
            }

            return permissoes;
        }

        public void CarregarDepositoPadrao()
        {
            // With null or empty Depositos, Deposito keeps whatever it held before.
            if (Depositos != null && Depositos.Count > 0)
            {
                Deposito = new LookupDeposito();

                // Requires Codigo to have a value; .Value throws for a user whose Codigo is null.
                int? cdDepositoPadrao = BusinessUsuario.GetCdDepositoPadraoUsuario(this.Codigo.Value);

                // Example: with deposit rows 7 and 3 and no default returned, the lookup is set
                // from "7", the first row's code as text. If the default returned is 3, the code 3
                // is passed as it is.
                if (cdDepositoPadrao != null)
                    Deposito.SetLookup(cdDepositoPadrao);
                else
                    Deposito.SetLookup(Depositos[0].Deposito.Codigo.Value.ToString());
            }            
        }
    }
}
