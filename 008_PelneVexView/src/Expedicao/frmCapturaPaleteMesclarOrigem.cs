/*
 * First step of a palette merge. It loads the scanned origin palette and checks its barcode, then
 * opens the destination screen with it. This form closes only when that screen returns Concluir.
 * Otherwise it stays open for another scan.
 */
using Market.Base.Forms.ViewCollector;
using static PelneVex.Controller.MWMS;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using System.Windows.Forms;
namespace PelneVex.View.Expedicao
{
    public partial class frmCapturaPaleteMesclarOrigem : frmBaseCollectorCapturaCdBarra
    {

        public frmCapturaPaleteMesclarOrigem()
        {
            InitializeComponent();
        }

        protected override void depoisDeCapturar()
        {

            Palete paleteOrigem = new Palete();
            paleteOrigem.Codigo = Codigo;
            if (paleteOrigem.Load())
            {
                if (!paleteOrigem.ComparaCodigoBarras(CodigoBarras))
                {
                    MsgC.Erro("INVÁLIDO", "Código de barra inválido.");
                    return;
                }
                
            }
            else
            {
                MsgC.Erro("NÃO ENCONTRADO", "Palete não encontrado.");
                return;

            }

            // The loaded origin palette is handed to the destination screen, which reads it as its
            // Nivel1Obj.
            RetornoFrmColetor retorno = ShowFrm.CapturaPaleteMesclarDestino(paleteOrigem);

            if (retorno.Tipo == TipoRetornoColetor.Concluir)
                this.Close();


        }

    }
}
