/*
 * Results a handheld-collector screen can return, starting at Nenhum.
 */
namespace Market.Base.Forms.Functions.Forms
{
    public enum TipoRetornoColetor { Nenhum, Gravar, Cancelar, Selecionar, Voltar, Concluir, Encerrar, NaoLocalizado, Erro, Sair }
}
