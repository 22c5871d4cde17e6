/*
 * A flat tile button that carries an arbitrary item and passes it to its click events on a mouse
 * press.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Market.Base.Forms.Componentes.SELRANEXTileControl
{
	[ToolboxItem(false)]
	class MTileControlButton : System.Windows.Forms.Button
	{
		public object ObjItem { get; set; }

		public event EventOnClick OnClickButton;
		public event EventOnClick OnRightClickButton;

		public MTileControlButton()
		{
			Text = "<atalho>";
			BackColor = Color.FromArgb(38, 108, 215);
			FlatStyle = FlatStyle.Flat;
			Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.White;
            // At 85 pixels wide, a tile leaves five spare within the 90-pixel step that each extra
            // column adds to a group's width.
            Size = new Size(85, 65);
            ImageAlign = ContentAlignment.TopCenter;
            Location = new Point(0, 0);
            Margin = new Padding(0);
            TextAlign = ContentAlignment.BottomCenter;
            TextImageRelation = TextImageRelation.ImageAboveText;
            UseVisualStyleBackColor = false; // botoes na cor certa
        }

        /// <summary>
        /// Fires on press, not release, and only for the left or right button; the middle button
        /// raises nothing. Both events send this button and its ObjItem.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left)
                OnClickButton?.Invoke(this, ObjItem);
			if (mevent.Button == MouseButtons.Right)
				OnRightClickButton?.Invoke(this, ObjItem);
        }

	}
}
