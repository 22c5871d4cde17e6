namespace Market.Model.Entity.WMS.Armazenamento
{
    /// <summary>
    /// Dados do palete utilizado no processo de armazenagem.
    /// </summary>
    public class PaleteArmazenar : BaseDado
    {
        /// <summary>
        /// Both references start null; CelulaPaleteFechado is only set for closed pallets that
        /// already have cells.
        /// </summary>
        public PaleteArmazenar(): base(){
            this.Palete = null;
            this.CelulaPaleteFechado = null;
        }

        /// <summary>
        /// The pallet code is held apart from the Palete object so a pallet can be named before it
        /// is loaded.
        /// </summary>
        public long CdPalete { get; set; }
        
        public Cadastro.Palete Palete { get; set; }

        /// <summary>
        /// Usado somente para paletes fechados no recebimento que tem celulas alocadas
        /// </summary>
        public Cadastro.Celula CelulaPaleteFechado { get; set; }

        public int CdUsuarioDeposito { get; set; }
    }
}
