/*
 * Maps a menu entry of sistema.tb_menu and pairs its name with the form description. ConsultaMenu
 * serves both as the search for the lookup and as the search attached to the view of the Codigo
 * field.
 */
using Market.Lib.Forms.Search.Sistema;
using Market.Lib.Persistence.Database.Map;
using Market.Model.Entity.Sistema;
using System;

namespace Market.Model.Lookup.Sistema
{
    [Table("sistema", "tb_menu", "Menu")]
    public class LookupMenu : BaseLookupObj<Menu>
    {
        private int? codigo;
        /// <summary>
        /// The FieldView on this key names the same ConsultaMenu type that getTipoConsulta returns.
        /// </summary>
        [Field(Name = "cd_menu", Description = "Código do menu", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Menu", TypeConsulta = typeof(ConsultaMenu))]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string nome = string.Empty;
        [Field(Name = "nm_menu", Description="Nome do menu", NotNull = true, Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Menu")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Starts as an empty string, as Nome does.
        /// </summary>
        private string form = string.Empty;
        [Field(Name = "ds_form", Description = "Descrição formulário", Domain = typeof(DmVarchar1000))]
        [FieldView(DisplayText = "Descrição form")]
        public string Form
        {
            get { return form; }
            set { SetPropertyValue<string>(ref form, value, "Form"); }
        }

        protected override string getDsLookup()
        {
            // Nome "Cadastro" with Form "FrmCliente" gives "Cadastro - FrmCliente". With Form
            // still empty the text ends in " - ".
            return Nome + " - " + Form;
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaMenu);
        }
    }
}
