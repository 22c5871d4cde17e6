/*
 * The right side is 0 with code D and the left side is 1 with code E, both codes given in
 * EnumAttribute.
 */
using Market.Lib.Persistence.Database.Map;

namespace Market.Model.Entity.WMS.Cadastro
{
    /// <summary>
    /// Descreve a qual lado da rua a prateleira pertence
    /// </summary>
    public enum LadoRuaDeposito
    {
        [EnumAttribute("Direito", "D")]
        Direito = 0,

        [EnumAttribute("Esquerdo", "E")]
        Esquerdo = 1,
    }
}
