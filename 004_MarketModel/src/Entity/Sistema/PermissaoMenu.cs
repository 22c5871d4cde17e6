/*
 * Menu permissions start at 1, with no zero member. They cover insert, change, query and delete,
 * plus 5 for changing the system's own permissions.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.Sistema
{
    public enum PermissaoMenu
    {
        [EnumAttribute("Inserir", null)]
        Inserir = 1,
        [EnumAttribute("Alterar", null)]
        Alterar = 2,
        [EnumAttribute("Consultar", null)]
        Consultar = 3,
        [EnumAttribute("Excluir", null)]
        Excluir = 4,
        [EnumAttribute("Alterar as permissões do sistema", null)]
        AlterarPermissoesSistema = 5,
    }
}
