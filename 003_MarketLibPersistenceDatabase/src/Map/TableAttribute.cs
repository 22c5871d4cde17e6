using System;

namespace Market.Lib.Persistence.Database.Map
{

    /// <summary>
    /// Determina uma tabela que deverá ser criada no Banco de Dados.
    /// Essa anotação também pode ser utilizada para campos View.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class TableAttribute : Attribute
    {
        /// <summary>
        /// Nome da tabela ou view
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Se estiver usando Schemas informe aqui o seu nome. Lembre 
        /// que ao usar Schemas o acesso fica restrito.
        /// </summary>
        public string Schema { get; set; }
        /// <summary>
        /// Descrição do objeto.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Indica se a tabela ou view é somente para
        /// leitura. Se true, não é possível manipular dados.
        /// </summary>
        public bool ReadOnly { get; set; }

        public TableAttribute()
        {

        }

        /// <summary>
        /// Chains to the full constructor with no schema, no description and read/write access.
        /// </summary>
        public TableAttribute(string name)
            : this(null, name, null, false)
        {

        }

        public TableAttribute(string schema, string name, string description = null, bool readOnly = false)
        {
            this.Name = name;
            this.Schema = schema;
            this.Description = description;
            this.ReadOnly = readOnly;
        }

    }
}
