/*
 * Parameters for capturing a first-level value. The non-generic class offers no lookup and returns
 * null, while the generic subclass opens form T with the current level-1 object as the master
 * record. Limpar is virtual and runs from the constructor, so subclass resets apply from
 * construction onward.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using Market.Model.Entity.Sistema;
using System;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsCapturaNivel1Coletor : ParamsFrmColetor
    {
        public string Nivel1Sigla { get; set; }
        public string Nivel1Descricao { get; set; }
        public IBaseDado Nivel1Obj { get; set; }
        public bool Nivel1ComConsulta { get; set; }

        public ParamsCapturaNivel1Coletor()
        {
            Limpar();
        }

        public virtual void Limpar()
        {
            Nivel1Sigla = string.Empty;
            Nivel1Descricao = string.Empty;
            Nivel1Obj = null;
            Nivel1ComConsulta = false;
            // Obj is inherited from ParamsFrmColetor and is cleared here as well, so one Limpar
            // call resets the whole capture state.
            Obj = null;
        }

        public virtual RetornoFrmColetor ExecutaConsultaNivel1()
        {
            return null;
        }
    }

    public class ParamsCapturaNivel1Coletor<T> : ParamsCapturaNivel1Coletor where T : frmBaseCollectorConsulta
    {
        public override void Limpar()
        {
            base.Limpar();
            // This must follow base.Limpar, which sets the flag to false.
            Nivel1ComConsulta = true;
        }

        public override RetornoFrmColetor ExecutaConsultaNivel1()
        {
            // Only the level-1 fields and MenuForm are passed on; Obj is not.
            ParamsConsultaColetor param = new ParamsConsultaColetor()
            {
                DadoMestre = Nivel1Obj,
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
