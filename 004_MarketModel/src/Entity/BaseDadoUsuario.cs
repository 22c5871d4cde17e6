using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Sistema.Acesso;

namespace Market.Model.Entity
{
    /// <summary>
    /// Entidade que grava o usuário que incluiu o registro (cd_usuario_gravacao).
    /// </summary>
    public abstract class BaseDadoUsuario : BaseDado
    {
        private int? codigoUsuarioGravacao;
        [Field(Name = "cd_usuario_gravacao", Description = "Código do usuário que gravou o registro", Domain = typeof(DmCodigo), Flags = FieldFlags.HideInUpdate)]
        [FieldView(DisplayText = "Usu.Inclusão")]
        public int? CodigoUsuarioGravacao
        {
            get { return codigoUsuarioGravacao; }
            set { SetPropertyValue<int?>(ref codigoUsuarioGravacao, value, "CodigoUsuarioGravacao"); }
        }

        /// <summary>
        /// Antes de inserir: usuário logado como usuário da gravação.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.Before, PersistTriggerEvent.Insert)]
        public virtual void beforeInsert(PersistTriggerArgs e)
        {
            if (UsuarioLogado.Value != null)
                CodigoUsuarioGravacao = UsuarioLogado.Value.Codigo;
        }
    }

    /// <summary>
    /// Entidade com usuário e data e hora de inclusão e de alteração (cd_usuario_gravacao, dh_inc, cd_usuario_alteracao, dh_alt).
    /// </summary>
    public abstract class BaseDadoUsuarioDataHora : BaseDadoUsuario
    {
        private DateTime? dataHoraInclusao;
        [Field(Name = "dh_inc", Description = "Data e hora de inclusão", Domain = typeof(DmDataHora), Flags = FieldFlags.HideInUpdate)]
        [FieldView(DisplayText = "Dh.Inclusão")]
        public DateTime? DataHoraInclusao
        {
            get { return dataHoraInclusao; }
            set { SetPropertyValue<DateTime?>(ref dataHoraInclusao, value, "DataHoraInclusao"); }
        }

        private int? codigoUsuarioAlteracao;
        [Field(Name = "cd_usuario_alteracao", Description = "Código do usuário que alterou o registro", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Usu.Alteração")]
        public int? CodigoUsuarioAlteracao
        {
            get { return codigoUsuarioAlteracao; }
            set { SetPropertyValue<int?>(ref codigoUsuarioAlteracao, value, "CodigoUsuarioAlteracao"); }
        }

        private DateTime? dataHoraAlteracao;
        [Field(Name = "dh_alt", Description = "Data e hora de alteração", Domain = typeof(DmDataHora))]
        [FieldView(DisplayText = "Dh.Alteração")]
        public DateTime? DataHoraAlteracao
        {
            get { return dataHoraAlteracao; }
            set { SetPropertyValue<DateTime?>(ref dataHoraAlteracao, value, "DataHoraAlteracao"); }
        }

        /// <summary>
        /// Antes de inserir ou alterar: a inclusão recebe a data e hora atual; a alteração recebe o usuário logado e a data e hora atual.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.Before, PersistTriggerEvent.Insert | PersistTriggerEvent.Update)]
        public virtual void beforeInsertOrUpdate(PersistTriggerArgs e)
        {
            if (e.Event == PersistTriggerEvent.Insert)
            {
                DataHoraInclusao = DateTime.Now;
            }
            else
            {
                if (UsuarioLogado.Value != null)
                    CodigoUsuarioAlteracao = UsuarioLogado.Value.Codigo;
                DataHoraAlteracao = DateTime.Now;
            }
        }
    }
}
