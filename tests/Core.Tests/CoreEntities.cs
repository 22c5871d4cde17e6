/*
 * Declares the mapped test objects that the persistence engine reads and writes in the coretest
 * schema: a product with plain, boolean, lookup, bigint and time columns, its barcode detail list,
 * the group lookup and a log row written from a trigger. Attributes on the properties give each
 * column's name, key, auto-increment, null rule and domain. While loading and inserting, the
 * engine calls the lookup callbacks and the trigger methods declared here. Registro gives all of
 * them the change notification and the Modified flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace PelneVex.Tests.Core
{
    /// <summary>
    /// Test-only mapped object base (the engine sets [FieldMaster] back-references only on IMappedObject).
    /// </summary>
    public abstract class Registro : IMappedObject
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public bool Modified { get; set; }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so a setter can call this without
        /// an argument.
        /// </summary>
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Test-only lookup over coretest.grupo.
    /// </summary>
    [Table("coretest", "grupo")]
    public class LookupGrupo : Registro, IMappedLookup
    {
        [Field(Name = "cd_grupo", Description = "Grupo", IsPK = true, Domain = typeof(DmInt))]
        public int? Codigo { get; set; }

        [Field("nm_grupo", "Nome do grupo", typeof(DmNome))]
        public string Nome { get; set; }

        /// <summary>
        /// Records each lookup callback in the order it ran, so a test can assert the sequence, for
        /// example "before:True" and then "changed:Bebidas:True".
        /// </summary>
        public List<string> Notificacoes = new List<string>();

        /// <summary>
        /// The key alone decides emptiness; a group with a name but no code still counts as empty.
        /// </summary>
        public bool Vazio => Codigo == null;

        /// <summary>
        /// Clears both the key and the name, which leaves the object empty as Vazio sees it.
        /// </summary>
        public void Limpar()
        {
            Codigo = null;
            Nome = null;
        }

        public void SetLookup(object lookup)
        {
            // Convert.ToInt32 accepts any numeric value or numeric text, so 7L becomes 7. It
            // throws on text that is not a number or on a value outside the int range, and null
            // clears the key.
            Codigo = lookup == null ? (int?)null : Convert.ToInt32(lookup);
        }

        /// <summary>
        /// Returns the boxed key, or null when the lookup is empty.
        /// </summary>
        public object GetValueID() => Codigo;

        /// <summary>
        /// Nome is part of the entry, so the load test shows the group's columns were already read
        /// when this ran ("changed:Bebidas:True").
        /// </summary>
        public void NotifyLookupChanged(object lookupOld, string dsLookupOld, bool lookupInicial = false)
        {
            Notificacoes.Add("changed:" + Nome + ":" + lookupInicial);
        }

        /// <summary>
        /// Records only the flag, because at this point the lookup's own fields may not be loaded
        /// yet.
        /// </summary>
        public void NotifyBeforeLookupChanged(object lookupNew, bool lookupInicial = false)
        {
            Notificacoes.Add("before:" + lookupInicial);
        }
    }

    [Table("coretest", "produto")]
    public class Produto : Registro
    {
        /// <summary>
        /// Left null on a new object. After the insert, the engine writes the generated serial back
        /// here, which the tests check with Codigo &gt; 0.
        /// </summary>
        [Field(Name = "cd_produto", Description = "Código", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        public int? Codigo { get; set; }

        [Field("nm_produto", "Nome", typeof(DmNome), NotNull = true)]
        public string Nome { get; set; }

        [Field(Name = "vl_preco", Description = "Preço", Domain = typeof(DmValor))]
        public decimal? Preco { get; set; }

        /// <summary>No domain and no DataType: written through the literal's default branch.</summary>
        [Field(Name = "qt_peso", Description = "Peso")]
        public double? Peso { get; set; }

        /// <summary>
        /// A plain bool, not nullable. The tests show it is stored as 'S' or 'N' in the char(1)
        /// column and read back as true or false.
        /// </summary>
        [Field(Name = "is_ativo", Description = "Ativo", Domain = typeof(DmBoolean), NotNull = true)]
        public bool Ativo { get; set; }

        /// <summary>
        /// The whole lookup object maps to one integer column. Insert writes its key, an empty
        /// lookup writes null, and load fills the key and name from coretest.grupo.
        /// </summary>
        [Field(Name = "cd_grupo", Description = "Grupo", Domain = typeof(DmInt))]
        public LookupGrupo Grupo { get; set; }

        [Field(Name = "ds_origem", Description = "Origem", Domain = typeof(DmVarchar20))]
        public string Origem { get; set; }

        /// <summary>
        /// An int property on a bigint column, so the loaded value must fit in an int; for example
        /// 123 reads back as 123.
        /// </summary>
        [Field(Name = "nr_estoque", Description = "Estoque", Domain = typeof(DmBigInt))]
        public int? Estoque { get; set; }

        [Field(Name = "nr_lote", Description = "Lote", Domain = typeof(DmBigInt))]
        public long? Lote { get; set; }

        /// <summary>
        /// Maps to a time column, so only TimeOfDay carries meaning and the date part is not
        /// stored.
        /// </summary>
        [Field(Name = "hr_corte", Description = "Hora de corte", Domain = typeof(DmHora))]
        public DateTime? HoraCorte { get; set; }

        /// <summary>
        /// The barcode rows are saved with the product. Updating the product deletes the rows
        /// removed from the list, updates the changed ones and inserts the new ones.
        /// </summary>
        [FieldDetail]
        public List<ProdutoBarra> Barras { get; set; }

        /// <summary>Makes the after-insert trigger fail, to show the insert is rolled back with it.</summary>
        public bool FalharAposInserir;

        /// <summary>
        /// SaveAnyway makes this run before both insert and update. Because it runs before the
        /// write, the Origem it sets is stored in the same statement.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.Before, PersistTriggerEvent.SaveAnyway)]
        public void AntesDeGravar(PersistTriggerArgs e)
        {
            Origem = e.Event == PersistTriggerEvent.Insert ? "trigger insert" : "trigger update";
        }

        /// <summary>
        /// Runs after the row is written, so Codigo already holds the serial key that the log row
        /// refers to.
        /// </summary>
        [PersistTrigger(PersistTriggerMoment.After, PersistTriggerEvent.Insert)]
        public void DepoisDeInserir(PersistTriggerArgs e)
        {
            // Default useTransaction=true inside the insert's own transaction: the nested call reuses it.
            DatabasePersist.Insert(new ProdutoLog { CodigoProduto = Codigo, Evento = "insert" }, e.Connection);
            // Throwing after the nested log insert undoes both rows, since they share the insert's
            // transaction.
            if (FalharAposInserir)
                throw new InvalidOperationException("falha no gatilho");
        }
    }

    [Table("coretest", "produto_barra")]
    public class ProdutoBarra : Registro
    {
        /// <summary>
        /// Each detail points back to its product. After a load, the tests check that it is the
        /// same instance that did the loading.
        /// </summary>
        [FieldMaster]
        public Produto Produto { get; set; }

        /// <summary>
        /// The key is text and not auto-incremented, so the caller must supply it, and it must be
        /// unique within the table.
        /// </summary>
        [Field(Name = "cd_barra", Description = "Código de barras", IsPK = true, Domain = typeof(DmVarchar20))]
        public string CodigoBarras { get; set; }

        [Field(Name = "qt_embalagem", Description = "Embalagem", Domain = typeof(DmInt))]
        public int? QtdEmbalagem { get; set; }
    }

    [Table("coretest", "produto_log")]
    public class ProdutoLog : Registro
    {
        [Field(Name = "cd_log", Description = "Log", IsPK = true, AutoIncrement = true, Domain = typeof(DmCodigo))]
        public int? Codigo { get; set; }

        [Field(Name = "cd_produto", Description = "Produto", Domain = typeof(DmCodigo), NotNull = true)]
        public int? CodigoProduto { get; set; }

        [Field(Name = "ds_evento", Description = "Evento", Domain = typeof(DmVarchar20), NotNull = true)]
        public string Evento { get; set; }
    }
}
