/*
 * Holds the parameters for a registration form. The non-generic class has no lookup and returns
 * null, while the generic subclass turns the lookup on and opens form T to choose a record. Limpar
 * is virtual and runs from the constructor, so each subclass's reset already applies when a new
 * instance is created.
 */
using Market.Base.Forms.ViewCollector;
using Market.Model.Entity;
using System;

namespace Market.Base.Forms.Functions.Forms
{
    public class ParamsCadastroColetor : ParamsFrmColetor
    {
        public string Nivel1Sigla { get; set; }
        public string Nivel1Descricao { get; set; }
        public IBaseDado DadoCadastro { get; set; }
        public TipoEstadoCadastro Tipo { get; set; }
        public bool CadastroComConsulta { get; set; }

        public ParamsCadastroColetor()
            : base()
        {
            // C# dispatches this virtual call to the most derived override, so the generic
            // subclass starts with CadastroComConsulta set to true.
            Limpar();
        }

        public virtual void Limpar()
        {
            Nivel1Sigla = string.Empty;
            Nivel1Descricao = string.Empty;
            DadoCadastro = null;
            Tipo = TipoEstadoCadastro.Incluir;
            CadastroComConsulta = false;
        }

        public virtual RetornoFrmColetor ExecutaConsultaCadastro()
        {
            return null;
        }
    }

    public class ParamsCadastroColetor<T> : ParamsCadastroColetor where T : frmBaseCollectorConsulta
    {
        public override void Limpar()
        {
            base.Limpar();
            // This must come after base.Limpar, because the base reset sets the flag back to
            // false.
            CadastroComConsulta = true;
        }

        public override RetornoFrmColetor ExecutaConsultaCadastro()
        {
            // Builds a fresh query parameter object with DadoCadastro as the master record; Obj is
            // not copied across.
            ParamsConsultaColetor param = new ParamsConsultaColetor()
            {
                DadoMestre = DadoCadastro,
                MenuForm = MenuForm,
                Nivel1Sigla = Nivel1Sigla,
                Nivel1Descricao = Nivel1Descricao
            };

            RetornoFrmColetor Ret = null;
            // The modal form is created, shown and disposed in the same way as in
            // FormCollectorUtils.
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
