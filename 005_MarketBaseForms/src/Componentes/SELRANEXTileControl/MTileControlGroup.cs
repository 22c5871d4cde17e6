/*
 * A titled column panel that owns its tile buttons through a list whose OnAdd event puts each
 * button into Controls. It widens itself by one step for each extra column of buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Market.Base.Forms.Componentes.SELRANEXTileControl
{
	[ToolboxItem(false)]
	class MTileControlGroup : FlowLayoutPanel
	{
		public mList<MTileControlButton> Buttons { get; set; }

		protected string descricao = "<grupo>";
		public string Descricao 
		{ 
			get { return descricao; } 
			set { descricao = value; Invalidate(); } 
		}

		public MTileControlGroup()
		{
			Buttons = new mList<MTileControlButton>();
			Buttons.OnAdd += new EventOnAdd(OnAddButton);
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);
			if (descricao != null)
				using (Font fonte = new Font("Sans Serif", 8, FontStyle.Bold))
				using (SolidBrush pincel = new SolidBrush(Color.Black))
					e.Graphics.DrawString(descricao, fonte, pincel, new Point(1, 1));
		}

		public MTileControlButton FindOrAdd(object objItem, EventOnClick eventClick, EventOnClick eventRightClick)
		{
			// Matches with Equals on the stored item and returns the first hit. A new button gets
			// the handlers passed in now and triggers a width recount.
			foreach (MTileControlButton button in Buttons)
				if (button.ObjItem.Equals(objItem))
					return button;
			MTileControlButton item = new MTileControlButton();
			item.ObjItem = objItem;
			item.OnClickButton += eventClick;
			item.OnRightClickButton += eventRightClick;
			Buttons.Add(item);
			AdjustSize();
			return item;
		}

		public MTileControlGroup(string titulo) :this()
		{
			this.Descricao = titulo;
		}

		public void OnAddButton(object sender, object item)
		{
			Controls.Add(item as MTileControlButton);
		}

		/// <summary>
		/// Buttons flow down, and each column starts at the 20-pixel top padding, so the buttons at
		/// Top 20 count the columns. Three columns give 100 + 2 × 90 = 280 pixels; zero or one
		/// column stays at 100.
		/// </summary>
		internal void AdjustSize()
		{
			Height = Parent.Height - 10;
			int qtdLine = 0;
			int currentWidth = 100;
			foreach (MTileControlButton button in Buttons)
				if (button.Top == 20)
					qtdLine++;

			if (qtdLine > 1)
				currentWidth += (qtdLine-1) * 90;

			Width = currentWidth;
		}
	}
}
