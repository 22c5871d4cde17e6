/*
 * Models a warehouse load mapped to wms.tb_carga, kept abstract so each concrete subclass decides
 * the load type through getTipo. Mapped properties store their values through SetPropertyValue
 * with the property's own name. DsSituacao and DsVeiculo are computed display texts built from
 * Tipo, Situacao and Veiculo. The same Situacao value reads as a receiving (conference) step for
 * Entrada loads and as a shipping step for every other type.
 */
using System;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Lookup.Cadastro.Loja;
using Market.Model.Lookup.WMS.Cadastro;

namespace Market.Model.Entity.WMS.Cadastro
{
    [Table("wms", "tb_carga", "Cargas")]
    public abstract class Carga : BaseDadoUsuarioDataHora
    {
        private int? codigo;        
        private string descricao = string.Empty;
        private LookupNrLoja loja;
        private TipoCarga tipo;
        private TipoSituacaoCarga situacao;
        private LookupVeiculo veiculo;
        private DateTime? dataHoraInclusao;
        private TipoSituacaoCrossDocking situacaoCrossDocking;

        /// <summary>
        /// Primary key with AutoIncrement set; the nullable int lets an instance exist with no code
        /// before one is assigned.
        /// </summary>
        [Field(Name = "cd_carga", Description = "Código da carga", IsPK = true, AutoIncrement = true, NotNull = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText="Carga")]
        public int? Codigo
        {
            get
            {
                return codigo;
            }
            set
            {
                SetPropertyValue<int?>(ref codigo, value, "Codigo");
            }
        }

        [Field(Name = "ds_carga", Description = "Descrição da carga", NotNull = true, Domain = typeof(DmNome))]
        [FieldView(DisplayText = "Ds.Carga")]
        public string Descricao
        {
            get
            {
                return descricao;
            }
            set
            {
                SetPropertyValue<string>(ref descricao, value, "Descricao");
            }
        }

        [Field(Name = "nr_loja", Description = "Loja do depósito de origem da carga.", NotNull = true, Domain = typeof(DmInt))]
        [FieldView(DisplayText = "Loja Depósito")]
        public LookupNrLoja Loja
        {
            get
            {
                return loja;
            }
            set
            {
                SetPropertyValue<LookupNrLoja>(ref loja, value, "Loja");
            }
        }

        /// <summary>
        /// Mapped to tp_carga but read-only here: there is no setter, so each read asks the
        /// subclass's getTipo, and the type can only differ by using a different subclass.
        /// </summary>
        [Field(Name = "tp_carga", Description = "Tipo da carga do depósito", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Tipo")]
        public TipoCarga Tipo
        {            
            get
            {
                return getTipo();
            }            
        }

        [Field(Name = "tp_situacao", Description = "Situação da carga", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Situação")]
        public TipoSituacaoCarga Situacao
        {
            get
            {
                return situacao;
            }
            set
            {
                SetPropertyValue<TipoSituacaoCarga>(ref situacao, value, "Situacao");
            }
        }

        [Field(Name = "tp_situacao_crossdocking", Description = "Situação do Crossdocking da carga.", NotNull = true, Domain = typeof(DmSmallInt))]
        [FieldView(DisplayText = "Sit.CrossDocking")]
        public TipoSituacaoCrossDocking SituacaoCrossDocking
        {
            get
            {
                return situacaoCrossDocking;
            }
            set
            {
                SetPropertyValue<TipoSituacaoCrossDocking>(ref situacaoCrossDocking, value, "SituacaoCrossDocking");
            }
        }

        /// <summary>
        /// Implemented by each concrete load class and called on every read of Tipo, including each
        /// DsSituacao read, so its result picks which wording set the status text uses.
        /// </summary>
        protected abstract TipoCarga getTipo();

        [FieldView(DisplayText="Ds.Situação", Domain = typeof(DmVarchar50))]
        public string DsSituacao
        {
            get
            {
                // Only Entrada takes the conference wording; any other TipoCarga value falls to
                // the shipping wording. For example, Situacao Encerrada reads "Recebimento
                // encerrado" for Entrada but "Nota fiscal emitida" otherwise.
                if (Tipo == TipoCarga.Entrada)
                {
                    switch (Situacao)
                    {
                        case TipoSituacaoCarga.Nenhum:
                            return "Nenhuma";
                        case TipoSituacaoCarga.EmProcessoED:
                            return "Em processo de conferência";
                        case TipoSituacaoCarga.EDConcluido:
                            return "Conferência concluída";
                        case TipoSituacaoCarga.Encerrada:
                            return "Recebimento encerrado";
                        case TipoSituacaoCarga.Recontagem:
                            return "Recontagem dos itens c/diferença";
                    }
                }
                else
                {
                    switch (Situacao)
                    {
                        case TipoSituacaoCarga.Nenhum:
                            return "Nenhuma";
                        case TipoSituacaoCarga.EmProcessoED:
                            return "Em processo de embarque";
                        case TipoSituacaoCarga.EDConcluido:
                            return "Embarque concluído";
                        case TipoSituacaoCarga.Encerrada:
                            return "Nota fiscal emitida";
                        case TipoSituacaoCarga.Recontagem:
                            return "Recontagem dos itens";
                    }
                }
                // Reached when Situacao matches none of the five listed cases in either branch, so
                // an unlisted status shows as empty text instead of failing.
                return string.Empty;
            }
        }

        public Carga()
        {
            // Veiculo starts as an empty lookup instead of null; DsVeiculo still checks for null
            // because the setter accepts null.
            veiculo = new LookupVeiculo();
        }

        /// <summary>
        /// No NotNull here, unlike the other mapped columns of the load, so a load may be stored
        /// without a vehicle.
        /// </summary>
        [Field(Name = "cd_veiculo", Description = "Veículo da carga", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText="Veículo")]
        public LookupVeiculo Veiculo
        {
            get
            {
                return veiculo;
            }
            set
            {
                SetPropertyValue<LookupVeiculo>(ref veiculo, value, "Veiculo");
            }
        }

        [FieldView(DisplayText = "Ds.Veículo")]
        public string DsVeiculo
        {
            get
            {
                // Requires a lookup with a positive code. For code 12 with DsLookup "Truck" the
                // result is "12-Truck". A null lookup, a null code, or a code of 0 or less gives
                // an empty string.
                if ((Veiculo != null) && (Veiculo.Codigo != null) && (Veiculo.Codigo > 0))
                {
                    return Veiculo.Codigo + "-" + Veiculo.DsLookup;
                }

                return string.Empty;
            }
        }
    }

}
