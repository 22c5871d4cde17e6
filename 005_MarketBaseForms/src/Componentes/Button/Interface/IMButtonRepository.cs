/*
 * Contract for button repositories: an automatic disable flag, a button type from
 * RepositoryMButton.TipoBtn, and a selection state.
 */
using Market.Base.Forms.Componentes.Button.Repository;

namespace Market.Base.Forms.Componentes.Button.Interface
{
    public interface IMButtonRepository
    {
        bool DesabilitaAutomatico { get; set; }

        RepositoryMButton.TipoBtn Tipo { get; set; }

        bool Selecionado { get; set; }
    }
}
