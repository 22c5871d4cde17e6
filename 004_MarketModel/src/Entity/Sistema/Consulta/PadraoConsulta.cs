using System;
using System.Collections.Generic;
using System.Linq;

using Market.Lib.Persistence.Database;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence;

using Market.Model.Entity.Sistema;

namespace Market.Model.Entity.Sistema.Consulta
{
    /// <summary>
    /// Padrões de consulta.
    /// </summary>
    [Table("sistema", "tb_padrao_consulta", "Padrões consulta")]
    public class PadraoConsulta : BaseDadoUsuarioDataHora
    {

        #region Enumeradores
        /// <summary>
        /// Orientação da impressão da consulta.
        /// </summary>
        public enum OrientacaoImpressao
        {
            /// <summary>
            /// Retrato is the first member, value 0. The orientacao field has no initializer, so
            /// new patterns default to portrait. The value is stored as an int, so do not reorder
            /// the members.
            /// </summary>
            [Enum("Retrato")]
            Retrato,
            [Enum("Paisagem")]
            Paisagem
        }
        #endregion

        #region Variáveis locais
        /// <summary>
        /// Código.
        /// </summary>
        private int? codigo;
        /// <summary>
        /// Nome do padrão.
        /// </summary>
        private string nome;
        /// <summary>
        /// Usuário que criou o padrão.
        /// </summary>
        private Lookup.Sistema.Acesso.LookupUsuario usuario = new Lookup.Sistema.Acesso.LookupUsuario();
        /// <summary>
        /// Menu o qual o padrão é disponibilizado.
        /// </summary>
        private Lookup.Sistema.LookupMenu menu = new Lookup.Sistema.LookupMenu();
        /// <summary>
        /// Tipo de pesquisa para identificar qual o padrão.
        /// </summary>
        private int tipoConsulta = 0;
        /// <summary>
        /// Identificador.
        /// </summary>
        private string identificador;
        /// <summary>
        /// Utilizando o agrupamento?
        /// </summary>
        private bool grupoVisivel = false;
        /// <summary>
        /// Orientação da impressão.
        /// </summary>
        private OrientacaoImpressao orientacao;
        /// <summary>
        /// Indica se o rodapé é visivel ou não.
        /// </summary>
        private bool rodapeVisivel;
        /// <summary>
        /// Itens.
        /// </summary>
        private List<PadraoConsultaItem> itens;
        /// <summary>
        /// Ocultar os detalhes.
        /// </summary>
        private bool ocultarDetalhes = false;
        #endregion

        #region Propriedades

        /// <summary>
        /// Código.
        /// </summary>
        [Field( Name = "cd_padrao_consulta", Description = "Código do padrão de consulta", AutoIncrement = true, IsPK = true, Domain = typeof( DmInt ) )]
        public int? Codigo {
            // Auto-increment primary key, which stays null until the pattern is saved.
            get { return this.codigo; }
            set { this.SetPropertyValue<int?>( ref this.codigo, value, "Codigo" ); }
        }
        /// <summary>
        /// Nome do padrão.
        /// </summary>
        [Field( Name = "nm_padrao", Description = "Nome do padrão", NotNull = true, Domain = typeof( DmVarchar60 ) )]
        public string Nome {
            // The nome field starts as null, but the column is NotNull (DmVarchar60), so it must
            // be set before saving.
            get { return this.nome; }
            set { this.SetPropertyValue<string>( ref this.nome, value, "Nome" ); }
        }
        /// <summary>
        /// Menu o qual o padrão é disponibilizado.
        /// </summary>
        [Field( Name = "cd_menu", Description = "Código do menu", NotNull = true, Domain = typeof( DmInt ) )]
        public Lookup.Sistema.LookupMenu Menu {
            // The column is NotNull. The lookup is created in the field initializer, so Menu is
            // never null on a new instance.
            get { return this.menu; }
            set { this.SetPropertyValue<Lookup.Sistema.LookupMenu>( ref this.menu, value, "Menu" ); }
        }
        /// <summary>
        /// Tipo de pesquisa para identificar qual o padrão.
        /// </summary>
        [Field( Name = "tp_consulta", Description = "Tipo da consulta", NotNull = true, Domain = typeof( DmInt ) )]
        public int TipoConsulta {
            // TipoConsulta defaults to 0 and is NotNull.
            get { return this.tipoConsulta; }
            set { this.SetPropertyValue<int>( ref this.tipoConsulta, value, "TipoConsulta" ); }
        }
        /// <summary>
        /// Identificador.
        /// </summary>
        [Field( Name = "ds_identificador", Description = "Descrição para identificar a consulta quando tiver mais do que uma no mesmo formulário.", NotNull = true, Domain = typeof( DmVarchar100 ) )]
        public string Identificador {
            // The identificador field starts as null and the column is NotNull. Identificador
            // separates patterns when one form holds several queries.
            get { return this.identificador; }
            set { this.SetPropertyValue<string>( ref this.identificador, value, "Identificador" ); }
        }
        /// <summary>
        /// Usuário que criou o padrão.
        /// </summary>
        [Field( Name = "cd_usuario", Description = "Código do usuário", Domain = typeof( DmInt ) )]
        public Lookup.Sistema.Acesso.LookupUsuario Usuario
        {
            // cd_usuario is the only one of these keys without NotNull.
            get { return this.usuario; }
            set { this.SetPropertyValue<Lookup.Sistema.Acesso.LookupUsuario>( ref this.usuario, value, "Usuario" ); }
        }
        /// <summary>
        /// Utilizando o agrupamento?
        /// </summary>
        [Field( Name = "is_grupo_visivel", Description = "Se a área de agrupamento deve ficar visível", Domain = typeof( DmBooleano ) )]
        public bool GrupoVisivel {
            get { return this.grupoVisivel; }
            set { this.SetPropertyValue<bool>( ref this.grupoVisivel, value, "GrupoVisivel" ); }
        }
        /// <summary>
        /// Orientação da impressão.
        /// </summary>
        [Field( Name = "tp_orientacao_impressao", Description = "Tipo de orientação para a impressão da consulta", Domain = typeof( DmInt ) )]
        public OrientacaoImpressao Orientacao {
            // The orientation is stored as an int in tp_orientacao_impressao.
            get { return this.orientacao; }
            set { this.SetPropertyValue<OrientacaoImpressao>( ref this.orientacao, value, "Orientacao" ); }
        }
        /// <summary>
        /// Indica se o rodapé é visivel ou não.
        /// </summary>
        [Field( Name="is_rodape_visivel", Description = "Mostra rodapé", Domain = typeof( DmBooleano ) )]
        public bool RodapeVisivel {
            // The rodapeVisivel field has no initializer, so the footer is hidden by default.
            get { return this.rodapeVisivel; }
            set { this.SetPropertyValue<bool>( ref this.rodapeVisivel, value, "RodapeVisivel" ); }
        }

        /// <summary>
        /// Ocultar detalhes.
        /// </summary>
        [Field( Name = "is_ocultar_detalhes", Description = "Se deve ocultar os detalhes", Domain = typeof( DmBooleano ) )]
        public bool OcultarDetalhes {
            get { return this.ocultarDetalhes; }
            set { this.SetPropertyValue<bool>( ref this.ocultarDetalhes, value, "OcultarDetalhes" ); }
        }
        #endregion

        #region Details
        /// <summary>
        /// Itens.
        /// </summary>
        [FieldDetail]
        public List<PadraoConsultaItem> Itens {
            // Itens stays null until assigned. Items are detail rows keyed by this pattern's code.
            get { return this.itens; }
            set { this.SetPropertyValue<List<PadraoConsultaItem>>( ref this.itens, value, "Itens" ); }
        }

        #endregion
    }
}
