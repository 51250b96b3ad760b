// Sustituto de Microsoft.Reporting.WinForms (ensamblado Microsoft.ReportViewer.WinForms, el visor de
// reportes .rdlc). No hay motor de reportes: el control muestra en texto plano el nombre del reporte,
// sus parámetros y los renglones de sus fuentes de datos, para que se vea lo que el programa calculó.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox textBoxReporte = new TextBox();

        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>Lo que el control muestra tras el último RefreshReport.</summary>
        public string TextoReporte { get { return textBoxReporte.Text; } }

        public ReportViewer()
        {
            textBoxReporte.Multiline = true;
            textBoxReporte.ReadOnly = true;
            textBoxReporte.WordWrap = false;
            textBoxReporte.ScrollBars = ScrollBars.Both;
            textBoxReporte.Dock = DockStyle.Fill;
            textBoxReporte.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(textBoxReporte);
        }

        /// <summary>
        /// RefreshReport writes the text at once, so TextoReporte holds it when the call returns;
        /// the library's ReportViewer processes the report in the background, signals the end with
        /// RenderingComplete and has no TextoReporte.
        /// </summary>
        public void RefreshReport()
        {
            textBoxReporte.Text = LocalReport.ComoTexto();
        }
    }

    public class LocalReport
    {
        private readonly List<ReportParameter> parametros = new List<ReportParameter>();

        public string ReportEmbeddedResource { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(ReportParameter parametro)
        {
            SetParameters(new[] { parametro });
        }

        public void SetParameters(IEnumerable<ReportParameter> nuevos)
        {
            foreach (ReportParameter p in nuevos)
            {
                parametros.RemoveAll(x => x.Name == p.Name);
                parametros.Add(p);
            }
        }

        internal string ComoTexto()
        {
            StringBuilder texto = new StringBuilder();
            texto.Append("Reporte: " + ReportEmbeddedResource + "\r\n");
            foreach (ReportParameter p in parametros)
                texto.Append(p.Name + ": " + string.Join(", ", p.Values.Cast<string>()) + "\r\n");
            foreach (ReportDataSource fuente in DataSources)
            {
                // Un DataTable, o un BindingSource cuyo DataSource es un DataSet/DataTable (con DataMember)
                DataView vista = fuente.Value as DataView;
                if (fuente.Value is DataTable)
                    vista = ((DataTable)fuente.Value).DefaultView;
                else if (fuente.Value is BindingSource)
                    vista = ((BindingSource)fuente.Value).List as DataView;
                texto.Append("\r\n" + fuente.Name + " (" + (vista == null ? 0 : vista.Count) + " renglones)\r\n");
                if (vista == null)
                    continue;
                List<string> celdas = new List<string>();
                foreach (DataColumn columna in vista.Table.Columns)
                    celdas.Add(columna.ColumnName);
                texto.Append(string.Join(" | ", celdas) + "\r\n");
                foreach (DataRowView renglon in vista)
                {
                    celdas.Clear();
                    foreach (object valor in renglon.Row.ItemArray)
                        celdas.Add(valor.ToString());
                    texto.Append(string.Join(" | ", celdas) + "\r\n");
                }
            }
            return texto.ToString();
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public ReportDataSource() { }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();

        public ReportParameter(string name, string value)
        {
            Name = name;
            Values.Add(value);
        }
    }
}
