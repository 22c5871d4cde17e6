/*
 * Second step of a palette merge. The origin palette comes from the calling screen in
 * ParamsForm.Nivel1Obj, and the destination palette is read from the scanned code and checked
 * against the scanned barcode. After the user confirms, BusinessCargaSaida.MesclarPaletesExpedicao
 * moves every item of the origin into the destination. Only a successful merge sets the Concluir
 * return and closes the form. Failures show a message and leave the form open for another scan.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.ViewCollector;
using System;
using System.Windows.Forms;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business;
using Market.Model.Business.Entity.WMS.Expedicao;
namespace PelneVex.View.Expedicao
{
    public partial class frmCapturaPaleteMesclarDestino : frmBaseCollectorCapturaCdBarraNivel1
    {

        public frmCapturaPaleteMesclarDestino()
        {
            InitializeComponent();
        }

        private Palete getPaleteOrigem()
        {
            return (Palete)ParamsForm.Nivel1Obj;
        }

        protected override void depoisDeCapturar()
        {
            // Codigo and CodigoBarras are filled by the base capture form. A palette that is not
            // found, or a barcode that does not match it, ends the step without closing.
            Palete paleteDestino = new Palete();
            paleteDestino.Codigo = Codigo;
            if (paleteDestino.Load())
            {
                if (!paleteDestino.ComparaCodigoBarras(CodigoBarras))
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

            // Answering NÃO leaves the form open and changes nothing.
            if (!MsgC.Confirmar("CONFIRMAÇÃO", "Transferir todos os itens do palete " + getPaleteOrigem().Descricao +
                                                " para o palete " + paleteDestino.Descricao + "?", "SIM", "NÃO",
                                                Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Confirmar,
                                                Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton.TipoBtn.Cancelar))
                return;

            try
            {
                // If the merge returns false, no message is shown and the form stays open.
                if (BusinessCargaSaida.MesclarPaletesExpedicao(getPaleteOrigem(), paleteDestino, UsuarioLogado.Value))
                {
                    // Concluir tells the origin screen the merge is done so it closes as well.
                    RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;
                    MsgC.Informa("CONCLUÍDO", "Todos os itens do palete " + getPaleteOrigem().Descricao +
                                        " foram transferidos para o palete " + paleteDestino.Descricao + "!");
                    this.Close();
                }
            }
            catch (BusinessException ex)
            {
                // Business errors are shown through their own exception, and any other error is
                // shown by its message.
                MsgC.Erro(ex);
            }
            catch (Exception ex)
            {
                MsgC.Erro("ERRO", ex.Message);
            }

        }

    }
}
