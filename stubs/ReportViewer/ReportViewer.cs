/*
 * STAND-IN for Microsoft.Reporting.WinForms (the ReportViewer control), which cannot be had here.
 * It offers only what frmBaseRelatorio uses: LocalReport with SetParameters and the
 * SubreportProcessing event, ReportParameter, SetDisplayMode and RefreshReport. RefreshReport does
 * not render an RDLC layout; it lists the report's parameters in a read-only text view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        public SubreportProcessingEventArgs(string reportPath, IList<ReportParameter> parameters)
        {
            ReportPath = reportPath;
            Parameters = parameters;
        }

        public string ReportPath { get; private set; }
        public IList<ReportParameter> Parameters { get; private set; }
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class LocalReport
    {
        private readonly List<ReportParameter> parametros = new List<ReportParameter>();

        public event SubreportProcessingEventHandler SubreportProcessing;

        public string ReportPath { get; set; }

        public void SetParameters(ReportParameter parameter)
        {
            parametros.RemoveAll(p => p.Name == parameter.Name);
            parametros.Add(parameter);
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters) SetParameters(p);
        }

        /// <summary>
        /// Returns the stored ReportParameter objects as given. The real LocalReport.GetParameters
        /// instead returns a ReportParameterInfoCollection built from the report definition.
        /// </summary>
        public IList<ReportParameter> GetParameters()
        {
            return parametros.AsReadOnly();
        }

        internal void OnSubreportProcessing(SubreportProcessingEventArgs e)
        {
            if (SubreportProcessing != null) SubreportProcessing(this, e);
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox conteudo;

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            conteudo = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
            Controls.Add(conteudo);
        }

        public LocalReport LocalReport { get; private set; }
        public DisplayMode DisplayMode { get; private set; }

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }

        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Relatório: " + (LocalReport.ReportPath ?? "(sem layout)"));
            foreach (ReportParameter p in LocalReport.GetParameters())
            {
                sb.AppendLine(p.Name + " = " + string.Join(", ", p.Values.ToArray()));
            }
            conteudo.Text = sb.ToString();
        }
    }
}
