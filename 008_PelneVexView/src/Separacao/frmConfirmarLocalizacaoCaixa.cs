/*
 * Confirms that the operator has found the right box: it shows the box's code, checks a captured
 * barcode against that box, and closes with a result that the calling form reads from RetornoForm.
 * The box, pallet and cell all come from ParamsFormNivel2, which the caller must fill before the
 * form starts.
 */
using Market.Base.Forms.Functions;
using Market.Base.Forms.Functions.Forms;
using Market.Model.Entity.WMS.Cadastro;
using System;
using System.Windows.Forms;

namespace PelneVex.View.Separacao
{
    public partial class frmConfirmarLocalizacaoCaixa : Market.Base.Forms.ViewCollector.frmBaseCollectorCapturaCdBarraNivel2
    {
        #region PROPRIEDADES

        private Palete getPaleteSeparacao()
        {
            // This is an explicit cast, so if anything other than a Palete is stored in Nivel1Obj,
            // it throws InvalidCastException.
            return (Palete)ParamsFormNivel2.Nivel1Obj;
        }

        private Market.Model.Entity.WMS.Cadastro.Celula getPaleteCelula()
        {
            return (Market.Model.Entity.WMS.Cadastro.Celula)ParamsFormNivel2.Nivel2Obj;
        }

        private Caixa getCaixa()
        {
            return (Caixa)ParamsFormNivel2.Obj;
        }

        #endregion

        #region CONSTRUTORES FORMULARIO

        public frmConfirmarLocalizacaoCaixa()
        {
            InitializeComponent();
        }


        #endregion

        #region EVENTOS SOBREPOSTOS

        protected override void depoisDeIniciarFormulario()
        {
            base.depoisDeIniciarFormulario();

            // The box must already be in ParamsFormNivel2.Obj when the form starts. Its code is
            // shown so the operator knows which box to look for.
            lblCodigoCaixa.Text = getCaixa().Codigo.ToString();
        }

        protected override void depoisDeCapturar()
        {
            if (!getCaixa().ComparaCodigoBarras(CodigoBarras))
            {
                // On a mismatch the form stays open and RetornoForm is left as it was, so the
                // operator can scan again.
                MsgC.Erro("CAIXA INCORRETA", "Código de barra não confere com a caixa '" + getCaixa().Codigo.ToString()+"'.");
                return;
            }

            // Concluir tells the caller the box was found; the "Não encontrou?" button returns
            // NaoLocalizado instead.
            RetornoForm.Tipo = TipoRetornoColetor.Concluir;
            Close();
        }

        #endregion

        #region EVENTOS APÓS AÇÃO USUARIO

        private void btnNaoEncontrou_Click(object sender, EventArgs e)
        {
            RetornoForm.Tipo = TipoRetornoColetor.NaoLocalizado;
            Close();
        }

        #endregion
    }
}
