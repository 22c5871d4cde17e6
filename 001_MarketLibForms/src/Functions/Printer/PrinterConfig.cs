/*
 * Holds the print settings for each label type, read and written as XML: the printer name plus the
 * three offsets that MPrinterWMS copies into PPLA. Each subclass supplies its file name under the
 * folder from DirectoryUtils.GetAppDataMarket and its own default values.
 */
using System;
using System.Xml.Serialization;
using Market.Lib.Functions;

namespace Market.Lib.Forms.Functions.Printer
{
    [Serializable()]
    [XmlRoot("ParamsPrinter")]
    public abstract class ParamsPrinter
    {
        public ParamsPrinter()
        {
            // Calls the subclass override before the subclass constructor body runs, so a new
            // object starts at its type's defaults. This includes one made by XmlSerializer before
            // it reads the file, so attributes absent from the file keep those defaults.
            RestaurarPadrao();
        }

        public string Printer { get; set; }

        [XmlAttribute("espacamento")]
        public int Espacamento { get; set; }

        [XmlAttribute("altura")]
        public int Altura { get; set; }

        [XmlAttribute("deslocamento")]
        public int Deslocamento { get; set; }

        public abstract string GetFile();
        public abstract void RestaurarPadrao();
        public virtual bool Vazio()
        {
            // True only when all three offsets are zero; Printer is not considered.
            return Espacamento == 0 && Altura == 0 && Deslocamento == 0;
        }
    }

    [Serializable()]
    [XmlRoot("CelulaParamsPrinter")]
    public class CelulaParamsPrinter : Printer.ParamsPrinter
    {
        public override string GetFile()
        {
            return DirectoryUtils.GetAppDataMarket() + "\\CelulaEtiquetaConfig.xml";
        }

        public override void RestaurarPadrao()
        {
            Espacamento = 210;
            Altura = 10;
            Deslocamento = 10;
        }
    }

    [Serializable()]
    [XmlRoot("PaleteParamsPrinter")]
    public class PaleteParamsPrinter : Printer.ParamsPrinter
    {
        public override string GetFile()
        {
            return DirectoryUtils.GetAppDataMarket() + "\\PaleteEtiquetaConfig.xml";
        }

        public override void RestaurarPadrao()
        {
            Espacamento = 210;
            Altura = 10;
            Deslocamento = 10;
        }
    }

    [Serializable()]
    [XmlRoot("CaixaParamsPrinter")]
    public class CaixaParamsPrinter : Printer.ParamsPrinter
    {
        public override void RestaurarPadrao()
        {
            // Box labels use no row shift and a Deslocamento of 20, while cell, pallet and
            // shipping labels use 10 and 10.
            Espacamento = 210;
            Altura = 0;
            Deslocamento = 20;
        }

        public override string GetFile()
        {
            return DirectoryUtils.GetAppDataMarket() + "\\CaixaEtiquetaConfig.xml";
        }
    }

    [Serializable()]
    [XmlRoot("ExpedicaoParamsPrinter")]
    public class ExpedicaoParamsPrinter : Printer.ParamsPrinter
    {
        public override void RestaurarPadrao()
        {
            Espacamento = 210;
            Altura = 10;
            Deslocamento = 10;
        }

        public override string GetFile()
        {
            return DirectoryUtils.GetAppDataMarket() + "\\ExpedicaoEtiquetaConfig.xml";
        }
    }
}
