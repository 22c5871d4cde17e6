/*
 * Permission query scope, by system group or by user. Also holds before and after handler pairs
 * for loading, inserting, updating and deleting detail records, each receiving DetailEventArgs.
 */
using System;

namespace Market.Base.Forms.View.UserControls.Detalhe
{
    public enum TipoConsPermissao { PorGrupoSistema, PorUsuario }

    public delegate void BeforeLoadDetailEvent(Object sender, DetailEventArgs e);
    public delegate void AfterLoadDetailEvent(Object sender, DetailEventArgs e);

    public delegate void BeforeInsertDetailEvent(Object sender, DetailEventArgs e);
    public delegate void AfterInsertDetailEvent(Object sender, DetailEventArgs e);

    public delegate void BeforeUpdateDetailEvent(Object sender, DetailEventArgs e);
    public delegate void AfterUpdateDetailEvent(Object sender, DetailEventArgs e);

    public delegate void BeforeDeleteDetailEvent(Object sender, DetailEventArgs e);
    public delegate void AfterDeleteDetailEvent(Object sender, DetailEventArgs e);
}
