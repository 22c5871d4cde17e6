using System;
using System.Collections.Generic;

namespace Market.Base.Forms.Model.Entity
{
    /// <summary>
    /// Liga cada consulta (IBaseConsulta) ao formulário de consulta que a exibe e, quando houver,
    /// ao formulário de cadastro aberto a partir dele. Preenchido pelo módulo ao iniciar.
    /// </summary>
    public static class DicionarioConsultaPadrao
    {
        private class Item
        {
            public Type Consulta;
            public Type FrmConsulta;
            public Type FrmCadastro;
        }

        private static readonly List<Item> itens = new List<Item>();

        public static void Adicionar(Type consulta, Type frmConsulta, Type frmCadastro = null)
        {
            itens.Add(new Item { Consulta = consulta, FrmConsulta = frmConsulta, FrmCadastro = frmCadastro });
        }

        public static Type GetTypeFrmConsulta(Type consulta)
        {
            Item item = itens.Find(i => consulta != null && i.Consulta == consulta);
            return item == null ? null : item.FrmConsulta;
        }

        public static Type GetTypeConsulta(Type frmConsulta)
        {
            Item item = itens.Find(i => frmConsulta != null && i.FrmConsulta == frmConsulta);
            return item == null ? null : item.Consulta;
        }

        public static Type GetTypeFrmCadastro(Type frmConsulta)
        {
            Item item = itens.Find(i => frmConsulta != null && i.FrmConsulta == frmConsulta);
            return item == null ? null : item.FrmCadastro;
        }
    }
}
