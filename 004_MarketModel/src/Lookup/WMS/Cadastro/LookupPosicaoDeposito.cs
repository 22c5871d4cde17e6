/*
 * Maps a storage position of wms.tb_posicao_deposito and turns it into the matching concrete
 * position object. Tipo picks which of Caixa, Celula or Palete getObjPrincipal creates. The new
 * object gets the same Codigo and is then loaded through BaseDadoHelper. CodigoBarra is computed
 * from Codigo and Digito and has no column mapping.
 */
using Market.Lib.Forms.Search;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity;
using Market.Model.Entity.WMS.Cadastro;
using Market.Model.Search.WMS.Cadastro;
using System;

namespace Market.Model.Lookup.WMS.Cadastro
{
    [Table("wms", "tb_posicao_deposito", "Posição no depósito")]
    public class LookupPosicaoDeposito : BaseLookupObj<PosicaoDeposito>
    {
        private long? codigo;
        [Field(Name = "cd_posicao_deposito", IsPK = true, AutoIncrement = true, Domain = typeof(DmBigInt))]
        public long? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<long?>(ref codigo, value, "Codigo"); }
        }

        /// <summary>
        /// Check digit, appended after the code in CodigoBarra.
        /// </summary>
        private short digito;
        [Field(Name = "nr_digito_verificador", NotNull = true, Domain = typeof(DmSmallInt))]
        public short Digito
        {
            get { return digito; }
            set { SetPropertyValue<short>(ref digito, value, "Digito"); }
        }

        public string CodigoBarra
        {
            // Codigo 1234 with Digito 5 gives "12345". A null Codigo counts as 0, giving "05".
            get { return Codigo.GetValueOrDefault().ToString() + Digito.ToString(); }
        }

        private TipoPosicaoDeposito? tipo;
        [Field(Name = "tp_posicao_deposito", NotNull = true, Domain = typeof(DmInt))]
        public TipoPosicaoDeposito? Tipo
        {
            get { return tipo; }
            set { SetPropertyValue<TipoPosicaoDeposito?>(ref tipo, value, "Tipo"); }
        }

        protected override PosicaoDeposito getObjPrincipal()
        {
            PosicaoDeposito posicao = null;
            // Without a type, or with Codigo 0, no object is built and null is returned.
            if (Tipo == null || Codigo == 0) return posicao;

            // Each branch creates the subclass for the type and loads it by the shared key. A type
            // outside these three falls through and null is returned.
            if (Tipo == TipoPosicaoDeposito.Caixa)
            {
                posicao = new Caixa() { Codigo = Codigo };
                BaseDadoHelper.Load(posicao);
            }
            else if (Tipo == TipoPosicaoDeposito.Celula)
            {
                posicao = new Celula() { Codigo = Codigo };
                BaseDadoHelper.Load(posicao);
            }
            else if (Tipo == TipoPosicaoDeposito.Palete)
            {
                posicao = new Palete() { Codigo = Codigo };
                BaseDadoHelper.Load(posicao);
            }
            return posicao;

        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaPosicaoDeposito);
        }



    }
}
