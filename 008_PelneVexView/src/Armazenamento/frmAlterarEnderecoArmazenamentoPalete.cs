using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions;
using Market.Model;
using Market.Model.Entity;
using Market.Model.Entity.Sistema.Acesso;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Cadastro;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Formulário responsável pela alteração de endereço de armazenamento Palete
    /// </summary>
    public partial class frmAlterarEnderecoArmazenamentoPalete : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel1
    {
        /// <summary>
        /// The caller must pass a PaleteArmazenar in ParamsForm.Obj; any other type makes this cast
        /// throw.
        /// </summary>
        private PaleteArmazenar getPaleteArmazenar()
        {
            return (PaleteArmazenar)ParamsForm.Obj;
        }

        /// <summary>
        /// Metodo responsável por definir o endereço atual do Palete do formulario passado.
        /// </summary>
        protected override void depoisDeIniciarFormulario()
        {
            // Shows the closed-pallet cell the pallet holds before the change, so the operator can
            // compare it with the scanned cell.
            ucEnderecoPalete.SetEnderecoCelula(this.getPaleteArmazenar().CelulaPaleteFechado.Rua,
                                     this.getPaleteArmazenar().CelulaPaleteFechado.Nivel,
                                     this.getPaleteArmazenar().CelulaPaleteFechado.Coluna,
                                     this.getPaleteArmazenar().CelulaPaleteFechado.Lado);
        }

        
        /// <summary>
        /// Método que instancia um novo objeto da classe frmAlterarEnderecoArmazenamentoPalete
        /// </summary>
        public frmAlterarEnderecoArmazenamentoPalete()
        {
            InitializeComponent();
        }       

        /// <summary>
        /// Método responsável por buscar a célula escaneada, validá-la e, após confirmação,
        /// gravar o novo endereço de armazenamento do palete.
        /// </summary>
        protected override void depoisDeCapturar()
        {
            var obj = new Celula()
            {
                Codigo = this.Codigo
            };

            // Load fills obj from the scanned code; an unknown code stops here, before anything is
            // changed.
            if(!BaseDadoHelper.Load(obj))
            {
                MsgC.Erro("NÃO CADASTRADO", "Célula não cadastrada.");
                return; 
            }

            // The scanned barcode is checked against the current cell's barcode rather than its
            // code, so scanning the same cell is rejected.
            if(getPaleteArmazenar().CelulaPaleteFechado.ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("LOCAL IGUAL", "O novo local deve ser diferente.");
                return;
            }

            if (!MsgC.Confirmar("CONFIRMAÇÃO", "Armazenar o palete " + getPaleteArmazenar().Palete.Codigo +
                                               " em " + obj.Descricao + "?", "SIM", "NÃO"))
                return;

            // The user and the new cell are set on the shared PaleteArmazenar only after
            // confirmation, so a cancel leaves the object unchanged.
            getPaleteArmazenar().CdUsuarioDeposito = UsuarioLogado.Value.Codigo.Value;
            getPaleteArmazenar().CelulaPaleteFechado = obj;

            try
            {
                BaseDadoHelper.Update(getPaleteArmazenar());
                // Returning Concluir is set only when Update succeeds; on a BusinessException the
                // message is shown and the form still closes.
                RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                MsgC.Erro(ex);
            }

            this.Close();
        }
    }
}
