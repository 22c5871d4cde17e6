/*
 * Maps a row of produto.tb_ncm_figura_mva to a lookup keyed by Codigo that carries an NCM number
 * and a name. SetLookup runs when a key is entered. It assigns the key and loads the row. It then
 * asks DBPatrimonial.Bem whether the figure may be used for registration. Depending on the answer,
 * it writes NCM-Nome or "(NÃO LOCALIZADO)" into the repository's LookupTexto. getTipoConsulta
 * points searches at ConsultaFiguraNCM.
 */
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;
using Market.Lib.Persistence.Database.SGDB;
using Market.Model.Search.Fiscal.Cadastro;
using System;

namespace Market.Model.Lookup.Fiscal.Cadastro
{
    [Table("produto", "tb_ncm_figura_mva", "Figura NCM")]
    public class LookupFiguraNCM : BaseLookup
    {
        private int? codigo;
        [Field(Name = "cd_ncm_figura_mva", IsPK = true, Description = "Código da figura NCM", Domain = typeof(DmCodigo))]
        [FieldView(DisplayText = "Código")]
        public int? Codigo
        {
            get { return codigo; }
            set { SetPropertyValue<int?>(ref codigo, value, "Codigo"); }
        }

        private string ncm = string.Empty;
        [Field(Name = "nr_ncm", NotNull = true, Description = "Nomenclatura comum do mercosul", Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nr.NCM")]
        public string NCM
        {
            get { return ncm; }
            set { SetPropertyValue<string>(ref ncm, value, "NCM"); }
        }

        private string nome = string.Empty;
        [Field(Name = "ds_ncm_figura_mva", NotNull = true, Description = "Nome da figura NCM", Domain = typeof(DmVarchar50))]
        [FieldView(DisplayText = "Nm.Fig.NCM")]
        public string Nome
        {
            get { return nome; }
            set { SetPropertyValue<string>(ref nome, value, "Nome"); }
        }

        /// <summary>
        /// Joins the two fields with a hyphen. NCM "1234" and Nome "ABC" give "1234-ABC", and once
        /// both are cleared the result is "-".
        /// </summary>
        protected override string getDsLookup()
        {
            return NCM + "-" + Nome;
        }

        public override void SetLookup(IMKTLookupRepository repository, object lookup, ref bool executaLookup)
        {
            // Convert.ToInt32 turns a null lookup into 0 and throws on non-numeric text. The key
            // must be set before Load, which reads the row by this primary key.
            Codigo = Convert.ToInt32(lookup);

            if (DatabaseLoader.Load(this, true, null, null))
            {
                // A row that loads but fails this check is treated like a missing one. NCM and
                // Nome are blanked so the object does not keep the rejected row's data.
                if (DBFunctions.Patrimonial.DBPatrimonial.Bem.IsFiguraNCMValidaParaCadastro(Codigo.GetValueOrDefault(), null))
                    repository.LookupTexto = this.DsLookup;
                else
                {
                    NCM = string.Empty;
                    Nome = string.Empty;
                    repository.LookupTexto = "(NÃO LOCALIZADO)";
                }
            }
            else
                repository.LookupTexto = "(NÃO LOCALIZADO)";
            // Cleared on every path that returns normally, including both not-found branches.
            executaLookup = false;
        }

        protected override Type getTipoConsulta()
        {
            return typeof(ConsultaFiguraNCM);
        }
    }
}
