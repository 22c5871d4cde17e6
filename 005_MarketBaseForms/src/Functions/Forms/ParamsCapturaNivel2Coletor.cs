/*
 * Extends level-1 capture with a second level. The generic subclass takes two form types, T for
 * the level-1 lookup and D for the level-2 lookup, and turns both lookups on. There is no
 * constructor here, but the inherited constructor calls Limpar through virtual dispatch, so the
 * level-2 fields are reset on creation.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using System;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsCapturaNivel2Coletor : ParamsCapturaNivel1Coletor
    {
        public string Nivel2Sigla { get; set; }
        public string Nivel2Descricao { get; set; }
        public IBaseDado Nivel2Obj { get; set; }
        public IBaseDado Nivel2ObjAux { get; set; }
        public bool Nivel2ComConsulta { get; set; }

        public virtual RetornoFrmColetor ExecutaConsultaNivel2()
        {
            return null;
        }

        /// <summary>
        /// Nivel2ObjAux is not touched by this reset and keeps its value.
        /// </summary>
        public override void Limpar()
        {
            base.Limpar();
            Nivel2Sigla = string.Empty;
            Nivel2Descricao = string.Empty;
            Nivel2Obj = null;
            Nivel2ComConsulta = false;
        }
    }

    public class ParamsCapturaNivel2Coletor<T, D> : ParamsCapturaNivel2Coletor where T : frmBaseCollectorConsulta
                                                                               where D : frmBaseCollectorConsulta
    {
        public override void Limpar()
        {
            base.Limpar();
            // Both flags are set after base.Limpar, because the base chain sets each of them to
            // false first.
            Nivel1ComConsulta = true;
            Nivel2ComConsulta = true;
        }

        /// <summary>
        /// This repeats the level-1 lookup of ParamsCapturaNivel1Coletor&lt;T&gt;; it is needed
        /// because this class derives from the non-generic base.
        /// </summary>
        public override RetornoFrmColetor ExecutaConsultaNivel1()
        {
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

        public override RetornoFrmColetor ExecutaConsultaNivel2()
        {
            // ParamsConsultaColetor has only level-1 fields, so the level-2 code and description
            // are passed in Nivel1Sigla and Nivel1Descricao.
            ParamsConsultaColetor param = new ParamsConsultaColetor()
            {
                DadoMestre = Nivel2Obj,
                MenuForm = MenuForm,
                Nivel1Sigla = Nivel2Sigla,
                Nivel1Descricao = Nivel2Descricao
            };

            RetornoFrmColetor Ret = null;
            // D, not T, is the form opened for the second level.
            using (D frm = (D)Activator.CreateInstance(typeof(D)))
            {
                frm.ParamsForm = param;
                frm.ShowDialog();
                Ret = frm.RetornoForm;
            }
            return Ret;
        }
    }
}
