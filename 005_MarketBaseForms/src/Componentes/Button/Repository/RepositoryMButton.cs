/*
 * Gives an MButton a preset look chosen from the TipoBtn list: a matching image from the project
 * resources, a standard caption and left padding, or a compact image-only form 32 pixels wide. The
 * button is attached through SetButton, and the Tipo, ModoReduzido and Selecionado setters then
 * restyle it directly, so SetButton has to run before any of them changes a value. Tipo and
 * ModoReduzido both lead into RefreshTypeButton, which looks up captions in TextosReservados by
 * position. A caption is replaced only while it is still the control's name or another preset
 * caption, so text written by hand survives a type change. Selecionado works on its own, switching
 * between a highlighted flat look and the default system look.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Market.Base.Forms.Componentes.Button.Interface;
using Market.Base.Forms.Componentes.SELRANEX.Repository;
using static Market.Base.Forms.Componentes.Button.Repository.RepositoryMButton;

namespace Market.Base.Forms.Componentes.Button.Repository
{
    /// <summary>
    /// Holds the styling state for one MButton and applies it to that control. The Tipo,
    /// Selecionado and ModoReduzido setters do nothing when the new value equals the current one.
    /// </summary>
    public class RepositoryMButton : MRepository, IMButtonRepository
    {
        /// <summary>
        /// The styled control. Only SetButton assigns it and it is null until then, so any setter
        /// that reaches the button before that call throws NullReferenceException.
        /// </summary>
        private MButton MButtonThis;

        /// <summary>
        /// Starts as Nenhum, which RefreshTypeButton treats as no preset: no image, caption or
        /// padding is applied.
        /// </summary>
        protected TipoBtn tipo = TipoBtn.Nenhum;
        /// <summary>
        /// Botão fica desabilitado quando clicado e somente volta a ficar habilitado quando a ação vinculada a ele termine
        /// </summary>
        [Description("Botão fica desabilitado quando clicado e somente volta a ficar habilitado quando a ação vinculada a ele termine")]
        public bool DesabilitaAutomatico
        {
            get { return desabilitaAutomatico; }
            set { desabilitaAutomatico = value; }
        }
        /// <summary>
        /// Tipo do botão padrão
        /// </summary>
        [Description("Tipo do botão padrão da Contoso")]
        public TipoBtn Tipo
        {
            get { return tipo; }
            set
            {
                // Assigning the current value is ignored, so setting the same type again does not
                // re-apply the image or caption.
                if (tipo != value)
                {
                    tipo = value;
                    // Switching to Nenhum only records the value. The image, caption and padding
                    // left by the previous type stay on the button.
                    if (tipo != TipoBtn.Nenhum)
                    {
                        RefreshTypeButton();
                        
                    }
                }
            }
        }
        /// <summary>
        /// Preset captions in TipoBtn order: the caption for a type sits at index (int)type - 1, so
        /// Gravar = 4 maps to index 3, "Gravar". RefreshTypeButton uses the array to pick a
        /// caption, and through IsTextoReservado to recognise a caption that a preset wrote
        /// earlier. A new type needs its caption inserted at the matching position.
        /// </summary>
        private string[] TextosReservados = new string[]{"Consultar", "Novo", "Alterar", "Gravar", "Cancelar", "Excluir", "Imprimir", "Sair", "Ajuda",  
                                                        "Atualizar", "Calcular", "Confirmar", "Detalhes", "Entrar", "Processar", "Check", "UnCheck", "Voltar",
                                                        "Filtro", "Mais", "Menos", "Caixa", "Abaixo", "X", "TransCaixa", "TransPalete", "CdBarras", "Copiar"};
        /// <summary>
        /// Backing field for Selecionado; false is the default, unhighlighted look.
        /// </summary>
        protected bool selecionado = false;
        /// <summary>
        /// Deixa o botão com aparência de selecionado
        /// </summary>
        [Description("Deixa o botão com aparência de selecionado")]
        public bool Selecionado
        {
            get { return selecionado; }
            set
            {
                // Only a change repaints. Both branches set BackColor and FlatStyle, so each state
                // fully overrides the other.
                if (selecionado != value)
                {
                    selecionado = value;
                    if (selecionado)
                    {
                        MButtonThis.BackColor = Color.LightBlue;
                        MButtonThis.FlatStyle = FlatStyle.Flat;
                    }
                    else
                    {
                        // Back to the default system look. A BackColor or FlatStyle that was set
                        // elsewhere before selecting is not restored.
                        MButtonThis.BackColor = SystemColors.Control;
                        MButtonThis.FlatStyle = FlatStyle.Standard;
                    }
                }
            }
        }
        /// <summary>
        /// Backing field for ModoReduzido; false gives the normal layout with a caption.
        /// </summary>
        protected bool modoReduzido = false;
        /// <summary>
        /// Tipo do botão reduzido sem texto, somente com a imagem
        /// </summary>
        [Description("Tipo do botão reduzido sem texto, somente com a imagem")]
        public bool ModoReduzido
        {
            get { return modoReduzido; }
            set
            {
                if (modoReduzido != value)
                {
                    modoReduzido = value;
                    // Runs even when Tipo is Nenhum. In that case the switch matches no case and
                    // the final block is skipped, so nothing changes until a type is chosen.
                    RefreshTypeButton();
                }
            }
        }
        /// <summary>
        /// Values 1 to 28 are the TextosReservados positions plus one. Nenhum = 0 has no caption or
        /// image.
        /// </summary>
        public enum TipoBtn {
            Nenhum = 0, Consultar = 1, Novo = 2, Alterar = 3, Gravar = 4, Cancelar = 5, Excluir = 6, Imprimir = 7, Sair = 8, Ajuda = 9,
            Atualizar = 10, Calcular = 11, Confirmar = 12, Detalhes = 13, Entrar = 14, Processar = 15, Check = 16, UnCheck = 17, Voltar = 18,
            Filtro = 19, Mais = 20, Menos = 21, Caixa = 22, Abaixo = 23, X = 24, TransCaixa = 25, TransPalete = 26, CdBarras = 27, Copiar = 28
        };

        /// <summary>
        /// Backing field for DesabilitaAutomatico, true by default; this class only stores it.
        /// </summary>
        protected bool desabilitaAutomatico = true;

        /// <summary>
        /// Case-sensitive exact match against every preset caption. The loop has no early exit, so
        /// all 28 entries are compared on each call. A null value matches nothing and returns
        /// false, and so does text that differs only in case, such as "gravar".
        /// </summary>
        private bool IsTextoReservado(string value)
        {
            bool erro = false;
            foreach (string s in TextosReservados)
            {
                if (s == value)
                {
                    erro = true;
                }
            }
            return erro;
        }
        /// <summary>
        /// Applies the current Tipo and ModoReduzido in two passes. The switch sets the type's
        /// image, left alignment and, where allowed, its caption; the block after it lays the
        /// button out for normal or reduced mode. Example: Tipo = Excluir on a button whose Text
        /// equals its Name "btnExcluir" gives image _16_excluir, Text "Excluir" and a left padding
        /// of 9. With a custom Text such as "Remover item", only the image and padding change.
        /// </summary>
        private void RefreshTypeButton()
        {
            switch (Tipo)
            {
                case TipoBtn.Consultar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_consultar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    // The caption is rewritten only while it is still the designer default (equal
                    // to Name) or a preset caption from an earlier type. Switching from Consultar
                    // to Novo therefore turns "Consultar" into "Novo", while a custom caption is
                    // kept. In reduced mode the caption is left alone here, because the final
                    // block clears it.
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[0];
                    }
                    break;
                case TipoBtn.Novo:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_add;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[1];
                    }
                    break;
                case TipoBtn.Alterar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_alterar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    // Unlike the other cases, this one has no ModoReduzido check, so the caption
                    // is written even in reduced mode. The final block then empties it again,
                    // which gives the same visible result.
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                        MButtonThis.Text = TextosReservados[2];
                    break;
                case TipoBtn.Gravar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_gravar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[3];
                    }
                    break;
                case TipoBtn.Cancelar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_cancelar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[4];
                    }
                    break;
                case TipoBtn.Excluir:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_excluir;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[5];
                    }
                    break;
                case TipoBtn.Imprimir:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_imprimir;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[6];
                    }
                    break;
                case TipoBtn.Sair:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_sair;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[7];
                    }
                    break;
                case TipoBtn.Ajuda:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_ajuda;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[8];
                    }
                    break;
                case TipoBtn.Atualizar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_atualizar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[9];
                    }
                    break;
                case TipoBtn.Calcular:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_calcular;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[10];
                    }
                    break;
                case TipoBtn.Confirmar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_confirmar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[11];
                    }
                    break;
                case TipoBtn.Detalhes:
                    // Resource names do not always match the type name: Detalhes uses _16_info,
                    // Entrar _16_login, Abaixo _16_seta_abaixo and Copiar _16_copy.
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_info;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[12];
                    }
                    break;
                case TipoBtn.Entrar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_login;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[13];
                    }
                    break;
                case TipoBtn.Processar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_processar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[14];
                    }
                    break;
                case TipoBtn.Check:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_check;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[15];
                    }
                    break;
                case TipoBtn.UnCheck:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_uncheck;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[16];
                    }
                    break;
                case TipoBtn.Voltar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_voltar;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[17];
                    }
                    break;
                case TipoBtn.Filtro:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_filtro;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[18];
                    }
                    break;
                case TipoBtn.Mais:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_mais;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[19];
                    }
                    break;
                case TipoBtn.Menos:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_menos;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[20];
                    }
                    break;
                case TipoBtn.Caixa:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_caixa;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[21];
                    }
                    break;
                case TipoBtn.Abaixo:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_seta_abaixo;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[22];
                    }
                    break;
                case TipoBtn.X:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_X;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[23];
                    }
                    break;
                case TipoBtn.TransCaixa:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_trans_caixa;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[24];
                    }
                    break;
                case TipoBtn.TransPalete:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_trans_palete;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[25];
                    }
                    break;
                case TipoBtn.CdBarras:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_cdbarras;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[26];
                    }
                    break;
                case TipoBtn.Copiar:
                    MButtonThis.Image = global::Market.Base.Forms.Properties.Resources._16_copy;
                    MButtonThis.ImageAlign = ContentAlignment.MiddleLeft;
                    if (MButtonThis.Text == MButtonThis.Name || IsTextoReservado(MButtonThis.Text))
                    {
                        if (!ModoReduzido)
                            MButtonThis.Text = TextosReservados[27];
                    }
                    break;
            }
            // Runs after the switch, so the reduced-mode settings override the MiddleLeft
            // alignment and the caption chosen there.
            if (Tipo != TipoBtn.Nenhum)
            {
                // Reduced mode: no padding, a width of 32 pixels at the current height, a centred
                // image and empty text. Returning to normal mode sets only the left padding here.
                // The width stays 32, and an emptied caption is not refilled, because empty Text
                // is neither the Name nor a preset caption.
                if (ModoReduzido)
                {
                    MButtonThis.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
                    MButtonThis.Size = new System.Drawing.Size(32, MButtonThis.Height);
                    MButtonThis.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    MButtonThis.Text = String.Empty;
                }
                else
                    MButtonThis.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            }
        }

        /// <summary>
        /// Must be called before Tipo (other than Nenhum), ModoReduzido or Selecionado change,
        /// since those setters write to the button at once. This call applies no styling itself.
        /// </summary>
        public void SetButton(MButton sender)
        {
            MButtonThis = sender;
        }
    }
}
