/*
 * Listing query whose entity type depends on a type code. The SQL, the paging and the loading are
 * handed to an IBaseConsultaObjTipoItem created for CodigoTipoConsulta, while this class keeps the
 * filters and the paging state that callers see. The item is built lazily on first use and dropped
 * by Limpar, so after the type code changes Limpar must run before the next call, or the old item
 * keeps being used. Paging values are copied into the item before each load and copied back
 * afterwards.
 */
using System;
using System.Collections.Generic;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using Market.Lib.Functions;
using Market.Model.Entity.Sistema;

using Market.Model.Entity;

namespace Market.Model.Search
{
    public abstract class BaseConsultaObjTipo<T> : BaseConsultaTipo<T>,
        IBaseConsultaObjTipo
    {
        #region private
        const int LIMIT_DEFAULT = 10;
        private int? limit = null;
        private int offSet;
        private bool existemMaisRegistros;
        private string[] orderBy = null;
        private IBaseConsultaObjTipoItem objConsulta;
        #endregion

        #region propriedades
        public int? Limit
        {
            get { return limit; }
            set { limit = value; }
        }
        public int OffSet
        {
            get { return offSet; }
            set { offSet = value; }
        }
        public IBaseDado ObjMestre { get; set; }
        /// <summary>
        /// Computed once from the item's default ordering and cached until Limpar clears it or a
        /// value is assigned.
        /// </summary>
        public string[] OrderBy
        {
            get
            {
                if(orderBy == null)
                {
                    orderBy = getOrderByDefault();
                }
                return orderBy;
            }
            set { orderBy = value; }
        }
        public bool ExistemMaisRegistros
        {
            get { return existemMaisRegistros; }
            set { existemMaisRegistros = value; }
        }

        #endregion
        #region abstratos

        /// <summary>
        /// Deve criar uma instância com a consulta correspondente ao tipo informado
        /// </summary>
        /// <param name="codigoTipoConsulta"></param>
        /// <returns></returns>
        public abstract IBaseConsultaObjTipoItem CriarInstanciaConsulta(int codigoTipoConsulta);
        
        #endregion
        # region virtuais
        /// <summary>
        /// Utilizado para ajustar os filtros 
        /// </summary>
        /// <param name="codigoTipoConsulta">Informa o tipo atual da consulta</param>
        public virtual void PreparaFiltrosTipo(int codigoTipoConsulta)
        {
            
        }
        #endregion
        
        #region construtores
        public BaseConsultaObjTipo()
        {
            this.Limpar();
        }
        #endregion


        #region Funções
        /// <summary>
        /// Delegating here makes sure the item exists, so PreparaFiltrosTipo has already run when
        /// the default ordering is read.
        /// </summary>
        protected virtual string[] getOrderByDefault()
        {
            return getObjCons().GetOrderByDefault();
        }

        /// <summary>
        /// On first use it resets OffSet to 0, lets the subclass adjust the filters for the current
        /// type code, and only then creates the item. Later calls return the same item until Limpar
        /// clears it.
        /// </summary>
        protected IBaseConsultaObjTipoItem getObjCons()
        {
            if (objConsulta == null)
            {
                OffSet = 0;
                // Carrega os filtros manualmente
                PreparaFiltrosTipo(CodigoTipoConsulta);

                // Carrega o item 
                objConsulta = CriarInstanciaConsulta(CodigoTipoConsulta);
            }
            return objConsulta;
        }
        public virtual IBaseDado LoadItem(IBaseDado item, IConnection connection = null)
        {
            return getObjCons().LoadItem(this, item, connection);
        }

        public virtual string GetSQLItem(IBaseDado item)
        {
            return getObjCons().GetSQLItem(this, item);
        }
        #endregion
        #region overrides
        public override string GetSQL()
        {
            return getObjCons().GetSQL(this);
        }

        /// <summary>
        /// The first getObjCons call may create the item and set OffSet to zero, so the value
        /// copied on the next line is already the reset one. The item then adds limit and offset to
        /// the SQL from GetSQL, and the advanced OffSet and the more-rows flag are copied back into
        /// this object.
        /// </summary>
        public virtual List<IBaseDado> ObtemMaisRegistros(IConnection connection = null)
        {
            getObjCons().Limit = Limit;
            getObjCons().OffSet = OffSet;
            var result = getObjCons().ObtemMaisRegistros(GetSQL(), connection);
            OffSet = getObjCons().OffSet;
            ExistemMaisRegistros = getObjCons().ExistemMaisRegistros;
            return result;

        }

        public override void CarregarDicionario()
        {
            Dicionario.Clear();
            // Registers the entity type of the item for the current type code, not T.
            Dicionario.Add(getObjCons().GetTypeItem());
        }

        public override string GetDescricaoConteudo()
        {
            return getObjCons().DescricaoConteudo();
        }

        public Type GetTypeItem()
        {
            return getObjCons().GetTypeItem();
        }
        #endregion

        /// <summary>
        /// Dropping objConsulta and orderBy makes the next access rebuild both for the current type
        /// code.
        /// </summary>
        public void Limpar()
        {
            limit = LIMIT_DEFAULT;
            offSet = 0;
            existemMaisRegistros = false;
            orderBy = null;
            objConsulta = null;
        }

    }

}
