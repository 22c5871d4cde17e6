using System;
using System.Collections.Generic;

namespace Market.Lib.Persistence.Database.Map
{

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ManyToManyTable : TableAttribute
    {

        /// <summary>
        /// Indica que esta é uma tabela de associação de muitos para muitos.
        /// Para instruir corretamente utilize LeftName e RightName para ajustar o DEITA/ESQUEDA de
        /// acordo com a Master (normalmente a propriedade Left é a master). Utilize o ManyFields da classe Master nos
        /// atributos FieldDetail para informar todos os campos da tabela (LeftName e RightName).
        /// </summary>
        public ManyToManyTable()
        {

        }

        /// <summary>
        /// Association tables are never read-only and have no description through this constructor.
        /// </summary>
        public ManyToManyTable(string schema, string name)
            : base(schema, name, null, false)
        {

        }
    }

    /// <summary>
    /// Utilize essa anotação na Classe 'Post' (no ORM, assim é Lado RIGHT, ou em um MAESTER-DETAIL é o Lado DETAIL) para realizar a referência.
    /// Aqui são esperados *Campo de Onde Vem* -> *Campo Referenciado*
    /// </summary>
    [System.AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public abstract class RelationField : Attribute
    {
        /// <summary>
        /// Nome do campo onde será utilizado como referencia
        /// </summary>
        public string LeftName { get; set; }

        /// <summary>
        /// Nome do campo onde será referenciado
        /// </summary>
        public string RightName { get; set; } 
        public RelationField()
        {

        }

        /// <summary>
        /// Left is the source column and Right the referenced one; swapping them reverses the join.
        /// </summary>
        public RelationField(string leftName, string rightName)
        {
            LeftName = leftName;
            RightName = rightName;
        }
    }

    /// <summary>
    /// Utilize para instruir a propriedade (normalmente List<![CDATA[<T>]]>) da classe Master em uma relação OneToMany.
    /// Em um relacionamento o padrão é que o campo esquerda esteja na classe Master e o direito na classe Detail.
    /// </summary>
    public class OneToManyField : RelationField
    {
        public OneToManyField() { }
        public OneToManyField(string leftName, string rightName) : base(leftName, rightName) { }
    }
    /// <summary>
    /// Utilize para instruir o campo da classe DETAIL para OneToMany e a classe POST para ManyToMany.
    /// Em um relacionamento ManyToMany o padrão é que o campo esquerda esteja na tabela POST e o direito 
    /// na MASTER, nos relacionamentos MASTER-DETAIL o padrão é que o campo esquerda esteja na classe Master e 
    /// o direito na classe DETAIL.
    /// </summary>
    public class ManyToOneField : RelationField
    {
        public ManyToOneField() { }
        public ManyToOneField(string leftName, string rightName) : base(leftName, rightName) { }
    }

}
