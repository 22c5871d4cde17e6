/*
 * Cast to int and sent as the first argument of sistema.fn_validar_modulo_sistema. Here Nenhum is
 * 0 rather than -1.
 */
namespace Market.Model.Entity.Sistema
{
    /// <summary>
    /// Todos os módulos contidas no sistema
    /// </summary>
    public enum ModuloSistema
    {
        Nenhum = 0,
        Controladoria = 1,
        Ponto = 2,
        Teste = 3,
        WMS = 4,
        WMSColetor = 5,
    }
}
