/*
 * Parameters for a query form: a master record with its code and description. The generic subclass
 * can open form T to look up that master record, while the non-generic class returns null.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using System;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsConsultaColetor : ParamsFrmColetor
    {
        public string Nivel1Sigla { get; set; }
        public string Nivel1Descricao { get; set; }
        public IBaseDado DadoMestre { get; set; }
        public bool DadoMestreComConsulta { get; set; }

        public ParamsConsultaColetor()
            : base()
        {
            // Limpar is virtual, so the generic subclass's override already runs here and turns
            // the lookup on.
            Limpar();
        }

        public virtual void Limpar()
        {
            Nivel1Sigla = string.Empty;
            Nivel1Descricao = string.Empty;
            DadoMestre = null;
            DadoMestreComConsulta = false;
        }

        public virtual RetornoFrmColetor ExecutaConsultaDadoMestre()
        {
            return null;
        }
    }

    public class ParamsConsultaColetor<T> : ParamsConsultaColetor where T : frmBaseCollectorConsulta
    {
        public override void Limpar()
        {
            base.Limpar();
            // Runs after base.Limpar, which sets the flag to false.
            DadoMestreComConsulta = true;
        }

        public override RetornoFrmColetor ExecutaConsultaDadoMestre()
        {
            // The copy is the non-generic class, so the nested form receives DadoMestreComConsulta
            // false and offers no further master lookup of its own.
            ParamsConsultaColetor param = new ParamsConsultaColetor()
            {
                DadoMestre = DadoMestre,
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
