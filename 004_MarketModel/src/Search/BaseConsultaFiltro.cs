/*
 * Holds the common state of a search filter: title and description texts, the list of fields it
 * applies to, flags for default, required, read-only and active, and an optional frame object and
 * default value. Concrete filters such as BaseConsultaFiltroPeriodo build their SQL from this
 * state. Changes are announced through OnFilterChange for listeners of the filter and through
 * PropertyChanged for data binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Market.Lib.Functions;

using Market.Lib.Persistence.Database.SGDB;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.Engine;

using System.Runtime.CompilerServices;

namespace Market.Model.Search
{
    public abstract class BaseConsultaFiltro : INotifyPropertyChanged
    {
        #region private
        /// <summary>
        /// Starts empty; concrete filters add one condition per entry, so a filter with no fields
        /// contributes nothing.
        /// </summary>
        private List<IBaseConsultaFields> fields = new List<IBaseConsultaFields>();
        private bool padrao = false;
        private string titulo = "Pesquisa";
        private string tituloCompleto = string.Empty;
        private string descricao = string.Empty;
        // Off until the search screen shows the filter (ConsultaUtil.AddConsultaFiltro); counts only
        // while UtilizaSomenteAtivos is on.
        private bool ativo = false;
        private bool obrigatorio = false;
        /// <summary>
        /// Held as a plain object, so any component can be stored here; nothing in this class uses
        /// it apart from the property.
        /// </summary>
        private object frame = null;
        private object valorPadrao = null;
        /// <summary>
        /// Copied from the owning query by BaseConsulta before the filter is evaluated.
        /// </summary>
        private bool utilizaSomenteAtivos = false;
        private bool somenteLeitura = false;
        #endregion

        #region eventos
        /// <summary>
        /// Evento de mudança dos valores do filtro
        /// </summary>
        public event EventFilterChanged OnFilterChange;
        #endregion
        #region propriedades
        public bool UtilizaSomenteAtivos
        {
            get { return utilizaSomenteAtivos; }
            set { utilizaSomenteAtivos = value; }
        }

        public bool SomenteLeitura
        {
            get { return somenteLeitura; }
            set { somenteLeitura = value; }
        }
        // Nome do Titulo
        public string Titulo {
            get { return titulo; }
            set { titulo = value; }
        }

        ///<summary>
        /// Título completo com a descrição do filtros que serviram de base para a consulta
        /// </summary>
        public string TituloCompleto
        {
            get { return tituloCompleto; }
            set { tituloCompleto = value; }
        }

        /// <summary>
        /// Descrição do filtro
        /// </summary>
        public string Descricao
        {
            // Falls back in order from the explicit description to TituloCompleto and then to
            // Titulo. When neither of the first two is set, it returns the title, which defaults
            // to "Pesquisa".
            get {
                if (!descricao.Equals(string.Empty))
                {
                    return descricao;
                }

                if (!tituloCompleto.Equals(string.Empty))
                {
                    return tituloCompleto;
                }

                return titulo;
            }
            set { descricao = value; }
        }

        /// <summary>
        /// Nome da propriedade em C#
        /// </summary>
        public string Nome { get; set; }

        /// <summary>
        /// Nome dos campos que serão utilizados na pesquisa de like
        /// </summary>
        public List<IBaseConsultaFields> Fields {
            get { return fields; }
            set { fields = value; }
        }

        /// <summary>
        /// Informa se o filtro é o padrão da consulta
        /// </summary>
        public bool Padrao
        {
            get { return padrao; }
            set { padrao = value; }
        }

        /// <summary>
        /// Informa se o filtro está ativo
        /// </summary>
        public bool Ativo
        {
            get
            {
                // When the owning query does not limit itself to active filters, the stored flag
                // is ignored and the filter always counts as active.
                if (!utilizaSomenteAtivos) return true;
                return ativo;
            }
            set { ativo = value; }
        }

        /// <summary>
        /// Informa se o filtro é obrigatório
        /// </summary>
        public bool Obrigatorio
        {
            get { return obrigatorio; }
            set { obrigatorio = value; }
        }


        /// <summary>
        /// Informa o componente de frame que pode ser utilizado
        /// </summary>
        public object Frame
        {
            get { return frame; }
            set { frame = value; }
        }

        /// <summary>
        /// Informa o valor padrão do filtro
        /// </summary>
        public object ValorPadrao
        {
            get { return valorPadrao; }
            // Goes through the virtual setValorPadrao so that a subclass can react when a default
            // is assigned.
            set { setValorPadrao(value); }
        }

        /// <summary>
        /// Seta o valor padrão do filtro
        /// </summary>
        /// <param name="value"></param>
        protected virtual void setValorPadrao(object value)
        {
            valorPadrao = value;
        }
        #endregion
        #region propagação de eventos

        /// <summary>
        /// Propaga o evento de mudança dos valores do filtro
        /// </summary>
        public void OnFilterChanged(BaseConsultaFiltro FiltroModificado)
        {
            // Raises OnFilterChange with this filter as the argument, but only when there is at
            // least one subscriber.
            if (OnFilterChange != null)
            {
                OnFilterChange(this);
            }
        }
        #endregion

        #region notificador de mudança de valores
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name when the argument is
        /// omitted, so a property setter can call this without arguments.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
