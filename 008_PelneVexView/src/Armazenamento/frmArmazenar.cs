/*
 * Handles a scanned pallet label by loading its storage record by code, checking the barcode and
 * that the pallet is in the storage sector, then routing it. A closed pallet opens a single
 * storage screen. Otherwise the business layer suggests the next cell on the route and the
 * mixed-pallet screen opens for each one until no cell remains or the user backs out.
 */
using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions;
using Market.Model;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Cadastro;
using System.Windows.Forms;
using Market.Model.Business.Entity.WMS.Armazenamento;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Formulário de armazenamento de paletes a partir da leitura da etiqueta do palete
    /// </summary>
    public partial class frmArmazenar : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarra
    {
        ///<inherit/>
        public frmArmazenar()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Metodo responsável por verificar se retornou algum codigo e chama metodos dependendo das condiçoes atendidas
        /// </summary>
        protected override void depoisDeCapturar()
        {
            // The base capture handling runs before the lookup.
            base.depoisDeCapturar();

            var obj = new PaleteArmazenar
            {
                CdPalete = this.Codigo.Value
            };

            if (BaseDadoHelper.Load(obj))
            {
                // The load keys only on the numeric code, so the full scanned barcode is compared
                // separately to reject a label that has a matching code but a different barcode.
                if (!obj.Palete.ComparaCodigoBarras(this.CodigoBarras))
                {
                    MsgC.Alerta("ATENÇÃO", "Código de barra inválido!");
                    return;
                }
                
                if (obj.Palete.Situacao != SituacaoPosicaoDeposito.Armazenagem)
                {
                    MsgC.Alerta("ATENÇÃO", "Palete não pertence ao setor de armazenamento!");
                    return;
                }
                
                if (obj.Palete.PaleteFechado)
                {
                    Controller.MWMS.ShowFrm.ArmazenarPalete(obj);
                    return;
                }


                Celula celulaSug;

                // The loop ends when no further cell is returned; a Voltar result from the mixed
                // screen ends it early.
                while ((celulaSug = BusinessPaleteArmazenar.GetProximaCelulaRota(obj, getDefaultConnection())) != null)
                {
                    if (Controller.MWMS.ShowFrm.ArmazenarPaleteMisto(obj.Palete, celulaSug, obj).Tipo == Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Voltar)
                        return;
                }
            }
            else
                MsgC.Alerta("ATENÇÃO", "Palete não localizado");
        }
    }
}
