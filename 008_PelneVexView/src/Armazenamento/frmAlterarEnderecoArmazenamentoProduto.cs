using Market.Base.Forms.Componentes.Button.Repository;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using Market.Base.Forms.Functions;
using Market.Model;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Armazenamento;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Business.Entity.WMS.Armazenamento;
using System.Windows.Forms;

namespace PelneVex.View.Armazenamento
{
    /// <summary>
    /// Formulário de Alterar Endereço para produtos armazenados em uma célula nível 2, pertencente a um palete.
    /// </summary>
    public partial class frmAlterarEnderecoArmazenamentoProduto : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        /// <summary>
        /// Recupera o palete do formulario anterior
        /// </summary>
        /// <returns>Retorna o palete</returns>
        private Palete getPalete()
        {
            // Nivel1Obj holds the pallet chosen on the level-1 screen and Nivel2Obj holds the
            // routed cell; the casts throw if the caller passes other types.
            return (Palete)ParamsFormNivel2.Nivel1Obj;
        }

        /// <summary>
        /// Recupera a celula do formulario atual passada como parametros
        /// </summary>
        /// <returns>Retorna a celula do formulario atual passada como parametros</returns>
        private Celula getCelulaAtual()
        {
            return (Celula)ParamsFormNivel2.Nivel2Obj;
        }

        /// <summary>
        /// Metodo responsável por recuperar os objetos de registro de armazenagem do palete/produtos.
        /// </summary>
        /// <returns></returns>
        private PaleteArmazenar getPaleteArmazenar()
        {
            return (PaleteArmazenar)ParamsFormNivel2.Obj;
        }

        /// <summary>
        /// Método que instancia um novo objeto da classe frmAlterarEnderecoArmazenamentoProduto
        /// </summary>
        public frmAlterarEnderecoArmazenamentoProduto()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Metodo responsável por definir o endereço atual do Produto do formulario passado.
        /// </summary>
        protected override void depoisDeIniciarFormulario()
        {
            // The base is called first so the level-2 parameters are ready before the current cell
            // is read below.
            base.depoisDeIniciarFormulario();

            ucEnderecoCelula.SetEnderecoCelula(this.getCelulaAtual().Rua,
                                               this.getCelulaAtual().Nivel,
                                               this.getCelulaAtual().Coluna,
                                               this.getCelulaAtual().Lado);
        }

        /// <summary>
        /// Método responsável por buscar a célula escaneada, validá-la e, após confirmação,
        /// alterar o endereço de armazenamento dos produtos do palete.
        /// </summary>
        protected override void depoisDeCapturar()
        {
            var obj = new Celula()
            {
                Codigo = this.Codigo
            };

            if (!BaseDadoHelper.Load(obj))
            {
                MsgC.Erro("NÃO CADASTRADO", "Célula não cadastrada.");
                return;
            }

            // Compared with the routed cell (Nivel2Obj), not the pallet's closed cell, because
            // mixed pallets are routed cell by cell.
            if (getCelulaAtual().ComparaCodigoBarras(this.CodigoBarras))
            {
                MsgC.Erro("LOCAL IGUAL", "O novo local deve ser diferente.");
                return;
            }

            // The message names both the routed destination and the new cell, because only the
            // products bound for getCelulaAtual are moved.
            if (!MsgC.Confirmar("CONFIRMAÇÃO", "Armazenar os produtos do palete " + getPaleteArmazenar().Palete.Codigo +
                                               " com destino a " + getCelulaAtual().Descricao + 
                                               " no novo endereço " + obj.Descricao + "?", "SIM", "NÃO"))
                return;

            try
            {
                // ObjRetorno and Concluir are set only when the business call returns true; on
                // false or on an exception the form closes without a return object, so the caller
                // keeps its old cell.
                if (BusinessPaleteArmazenar.AlterarEnderecoArmazenamentoProdutos(getPaleteArmazenar(), getCelulaAtual(), obj, getDefaultConnection()))
                {
                    RetornoForm.ObjRetorno = obj;
                    RetornoForm.Tipo = Market.Base.Forms.Functions.Forms.TipoRetornoColetor.Concluir;
                }
            }
            catch (Market.Model.Business.BusinessException ex)
            {
                MsgC.Erro(ex);
            }

            this.Close();
        }
    }
}
