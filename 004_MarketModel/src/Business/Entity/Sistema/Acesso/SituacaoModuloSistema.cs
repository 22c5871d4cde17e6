/*
 * GetSituacaoModuloSistema maps database codes 0 to 2 to the members with the same numbers; Nenhum
 * (-1) covers any other result.
 */
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Model.Business.Entity.Sistema.Acesso
{
    /// <summary>
    /// Descreve a situação das versões do módulo do sistema
    /// </summary>
    public enum SituacaoModuloSistema
    {        
        Nenhum = -1,
        Valido = 0,
        ModuloDesatualizado = 1,
        ModuloMaisAtualizadoQueBase = 2,
    }
}
