/*
 * Adds a second level, a master record and captured-barcode data to the registration parameters.
 * The generic subclass opens form T for the lookup, using the master record rather than the record
 * being registered.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using System;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsCadastroItemColetor : ParamsCadastroColetor
    {
        public string Nivel2Sigla { get; set; }
        public string Nivel2Descricao { get; set; }
        public IBaseDado DadoMestreCadastro { get; set; }
        public string CdBarraCapturado { get; set; }
        public bool CdBarraCaixa { get; set; }

        /// <summary>
        /// The base constructor has already run Limpar through virtual dispatch, so Limpar runs
        /// twice here and each run resets the same fields.
        /// </summary>
        public ParamsCadastroItemColetor()
        {
            Limpar();
        }

        /// <summary>
        /// CdBarraCapturado and the base Obj are left unchanged by this reset.
        /// </summary>
        public override void Limpar()
        {
            base.Limpar();
            Nivel2Sigla = string.Empty;
            Nivel2Descricao = string.Empty;
            DadoMestreCadastro = null;

            Nivel2Sigla = string.Empty;
            Nivel2Descricao = string.Empty;
            CdBarraCaixa = false;
        }
    }

    public class ParamsCadastroItemColetor<T> : ParamsCadastroItemColetor where T : frmBaseCollectorConsulta
    {
        public override void Limpar()
        {
            base.Limpar();
            // This follows base.Limpar, because the base chain sets the flag to false.
            CadastroComConsulta = true;
        }

        public override RetornoFrmColetor ExecutaConsultaCadastro()
        {
            // DadoMestreCadastro becomes the master record, but the labels still come from level
            // 1.
            ParamsConsultaColetor param = new ParamsConsultaColetor()
            {
                DadoMestre = DadoMestreCadastro,
                MenuForm = MenuForm,
                Nivel1Sigla = Nivel1Sigla,
                Nivel1Descricao = Nivel1Descricao
            };

            RetornoFrmColetor Ret = null;
            using (T frm = (T)Activator.CreateInstance(typeof(T)))
            {
                frm.ParamsForm = param;
                frm.ShowDialog();
                Ret = frm.RetornoForm;
            }
            return Ret;
        }
    }
}
