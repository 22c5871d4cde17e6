/*
 * Shows shortcut tiles as a top-down flow of titled groups, and each group is itself a top-down
 * flow of buttons. AddFavorito finds or creates a group by its title and then a button by its
 * item. RemoveFavorito takes one button away again. Groups sit in a list whose OnAdd event runs
 * OnAddgroup, which is what places and styles each new group on this panel. The panel's two click
 * events are handed to each button when it is created.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Market.Base.Forms.Componentes.SELRANEXTileControl
{
    class MTileControl : FlowLayoutPanel
    {
        public mList<MTileControlGroup> Groups { get; set; }

        public event EventOnClick OnClickButton;
        public event EventOnClick OnRightClickButton;
        
        public MTileControl()
        {
            FlowDirection = FlowDirection.TopDown;
            Groups = new mList<MTileControlGroup>();
            Groups.OnAdd += new EventOnAdd(OnAddgroup);
        }

        public void OnAddgroup(object sender, object item)
        {
            MTileControlGroup addGroup = item as MTileControlGroup;
            Controls.Add(addGroup);
            addGroup.BackColor = SystemColors.ButtonFace;
            // The 20-pixel top padding leaves room for the title the group paints at (1,1). The
            // group's AdjustSize counts columns from buttons at Top 20, and it later replaces this
            // width of 100 and this height.
            addGroup.Location = new Point(1, 1);
            addGroup.Size = new Size(100, this.Height - 50);
            addGroup.AutoScroll = false;
            addGroup.AutoSize = false;
            addGroup.FlowDirection = FlowDirection.TopDown;
            addGroup.Padding = new Padding(0, 20, 0, 0);
            addGroup.Margin = new Padding(5, 5, 5, 5);
        }

        public MTileControlGroup FindOrAdd(string descricao)
        {
            foreach (MTileControlGroup group in Groups)
                if (group.Descricao == descricao)
                    return group;
            MTileControlGroup item = new MTileControlGroup(descricao);
            Groups.Add(item);
            return item;
        }

        public void RemoveFavorito(MTileControlButton button)
        {
            MTileControlGroup group = button.Parent as MTileControlGroup;
            group.Buttons.Remove(button);
            button.Dispose();
            group.AdjustSize();
        }

        public MTileControlButton AddFavorito(string nomeGrupo, object objItem, string nomeBotao)
        {
            return AddFavorito(nomeGrupo, SystemColors.ButtonFace, objItem, nomeBotao, SystemColors.ButtonFace, null);
        }

        public MTileControlButton AddFavorito(string nomeGrupo, object objItem, string nomeBotao, Image imagemBotao)
        {
            return AddFavorito(nomeGrupo, SystemColors.ButtonFace, objItem, nomeBotao, SystemColors.ButtonFace, imagemBotao);
        }

        public MTileControlButton AddFavorito(string nomeGrupo, Color corGrupo, object objItem, string nomeBotao, Color corBotao, Image imagemBotao = null)
        {
            MTileControlGroup group = FindOrAdd(nomeGrupo);
            group.BackColor = corGrupo;
            // The events are passed as their delegate values at this moment. Handlers added to the
            // panel after a button exists never reach that button, and a button found again keeps
            // its old handlers and only gets new text, color and image.
            MTileControlButton button = group.FindOrAdd(objItem, OnClickButton, OnRightClickButton);
            button.Text = nomeBotao;
            button.BackColor = corBotao;
            button.Image = imagemBotao;
            return button;
        }

        public void AdjustSize()
        {
	        foreach (MTileControlGroup group in Groups)
	        {
		        group.AdjustSize();
	        }
        }

    }
}
