using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Market.Lib.Persistence.Database.Engine;
using Market.Lib.Persistence.Database.Map;

namespace Market.Base.Forms.Componentes.SELRANEXGrid
{
    /// <summary>
    /// DataGridView das consultas: linhas zebradas, ajuste de largura pelo conteúdo, ordenação das
    /// colunas visíveis por uma lista de atributos e leitura de valores da linha selecionada.
    /// </summary>
    public class MGrid : DataGridView
    {
        private static readonly Color COR_ZEBRA = Color.FromArgb(239, 239, 239);

        public MGrid()
        {
        }

        public MGrid(IContainer container) : this()
        {
            container.Add(this);
        }

        public bool LinhasZebradas
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor == COR_ZEBRA; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value ? COR_ZEBRA : Color.Empty; }
        }

        /// <summary>
        /// Colunas de enumeração (ConsultaUtil marca com um ColumnInfo do tipo Enum) mostram o texto
        /// do EnumAttribute do valor, e as de descrição de um lookup (LookupDescricao) a descrição dele,
        /// depois dos tratadores do evento.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            ColumnInfo.TypeValueColumn? tipo = e.ColumnIndex >= 0 ? (Columns[e.ColumnIndex].Tag as ColumnInfo)?.TypeValue : null;
            if (e.Value is Enum valor && tipo == ColumnInfo.TypeValueColumn.Enum)
            {
                e.Value = valor.GetDisplayText();
                e.FormattingApplied = true;
            }
            else if (e.Value is Market.Model.Lookup.ILookup lookup && tipo == ColumnInfo.TypeValueColumn.DsLookup)
            {
                e.Value = lookup.DsLookup;
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Primeira linha selecionada, ou a linha corrente quando nenhuma está selecionada.
        /// </summary>
        public DataGridViewRow SelectedRow
        {
            get { return SelectedRows.Count > 0 ? SelectedRows[0] : CurrentRow; }
        }

        public int IndexSelectedRow
        {
            get { return SelectedRow == null ? -1 : SelectedRow.Index; }
        }

        public void AjustarTamanhoPeloConteudo()
        {
            AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        /// <summary>
        /// Põe as colunas dos atributos informados visíveis, à frente e na ordem da lista; as
        /// demais seguem depois, como estavam.
        /// </summary>
        public void OrdenarColunasVisiveis(string[] atributos)
        {
            int indice = 0;
            foreach (string atributo in atributos)
            {
                foreach (DataGridViewColumn coluna in Columns)
                {
                    if (coluna.DataPropertyName == atributo)
                    {
                        coluna.Visible = true;
                        coluna.DisplayIndex = Math.Min(indice++, Columns.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Valor do atributo no item ligado à linha selecionada (DataRowView ou objeto); null sem
        /// linha selecionada ou atributo.
        /// </summary>
        public object GetValueSelectedRow(string dataPropertyName)
        {
            DataGridViewRow row = SelectedRow;
            if (row == null || row.DataBoundItem == null || string.IsNullOrEmpty(dataPropertyName))
            {
                return null;
            }

            object item = row.DataBoundItem;
            DataRowView dataRow = item as DataRowView;
            if (dataRow != null)
            {
                return dataRow.Row.Table.Columns.Contains(dataPropertyName) ? dataRow[dataPropertyName] : null;
            }

            PropertyInfo prop = item.GetType().GetProperty(dataPropertyName);
            return prop == null ? null : prop.GetValue(item, null);
        }

        /// <summary>
        /// Coluna do atributo com o tipo de valor informado (o ColumnInfo no Tag da coluna; sem Tag
        /// conta como valor simples).
        /// </summary>
        public DataGridViewColumn GetColumn(string dataPropertyName, ColumnInfo.TypeValueColumn typeValue)
        {
            foreach (DataGridViewColumn coluna in Columns)
            {
                if (coluna.DataPropertyName != dataPropertyName)
                {
                    continue;
                }
                ColumnInfo info = coluna.Tag as ColumnInfo;
                ColumnInfo.TypeValueColumn tipo = info == null ? ColumnInfo.TypeValueColumn.None : info.TypeValue;
                if (tipo == typeValue)
                {
                    return coluna;
                }
            }
            return null;
        }
    }
}
