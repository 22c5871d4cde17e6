using System.Windows.Forms;

namespace Market.Base.Forms.Componentes.SELRANEXTreeView
{
    /// <summary>
    /// TreeView de caixas de marcação; em SomenteLeitura o usuário não muda as marcações.
    /// </summary>
    public class MTreeView : TreeView
    {
        public bool SomenteLeitura { get; set; }

        public MTreeView()
        {
            CheckBoxes = true;
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            if (SomenteLeitura)
            {
                e.Cancel = true;
                return;
            }
            base.OnBeforeCheck(e);
        }

        /// <summary>
        /// Marca ou desmarca o nodo e todos os seus filhos.
        /// </summary>
        public void SetCheckNode(TreeNode node, bool check)
        {
            node.Checked = check;
            foreach (TreeNode filho in node.Nodes)
            {
                SetCheckNode(filho, check);
            }
        }
    }
}
