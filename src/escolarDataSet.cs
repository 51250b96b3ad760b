/*
 * Gives the reports a DataSet holding two empty tables and, for each table, an adapter whose Fill
 * selects all rows of the dbo view with the table's name into it over the adapter's Connection.
 * Each Connection starts without a connection string, so the caller has to set it before calling
 * Fill.
 */
using System.Data;
using System.Data.SqlClient;

namespace Alumnos_Tutorias
{
    /// <summary>
    /// Conjunto de datos de los reportes: cada tabla toma sus columnas de la vista del mismo nombre.
    /// </summary>
    public class escolarDataSet : DataSet
    {
        public readonly DataTable ReporteListaDeFirmas = new DataTable("ReporteListaDeFirmas");
        public readonly DataTable ReporteTutoriasCanalizaciones = new DataTable("ReporteTutoriasCanalizaciones");

        public escolarDataSet()
        {
            DataSetName = "escolarDataSet";
            Tables.Add(ReporteListaDeFirmas);
            Tables.Add(ReporteTutoriasCanalizaciones);
        }
    }
}

namespace Alumnos_Tutorias.escolarDataSetTableAdapters
{
    public class ReporteListaDeFirmasTableAdapter : System.ComponentModel.Component
    {
        public SqlConnection Connection { get; } = new SqlConnection();

        public int Fill(DataTable tabla)
        {
            // Clear drops the old rows but keeps the columns, so calling Fill again replaces the
            // rows instead of adding to them.
            tabla.Clear();
            return new SqlDataAdapter(" SELECT * FROM dbo.ReporteListaDeFirmas ORDER BY numero ", Connection).Fill(tabla);
        }
    }

    public class ReporteTutoriasCanalizacionesTableAdapter : System.ComponentModel.Component
    {
        public SqlConnection Connection { get; } = new SqlConnection();

        public int Fill(DataTable tabla, string clave_unica, string clave_ciclo_escolar, string periodo)
        {
            tabla.Clear();
            SqlDataAdapter adaptador = new SqlDataAdapter(" SELECT * FROM dbo.ReporteTutoriasCanalizaciones WHERE clave_unica = @clave_unica AND clave_ciclo_escolar = @clave_ciclo_escolar AND periodo = @periodo ", Connection);
            // int.Parse throws FormatException for a clave_unica that is not an integer, before
            // any query is sent.
            adaptador.SelectCommand.Parameters.AddWithValue("@clave_unica", int.Parse(clave_unica));
            adaptador.SelectCommand.Parameters.AddWithValue("@clave_ciclo_escolar", clave_ciclo_escolar);
            adaptador.SelectCommand.Parameters.AddWithValue("@periodo", periodo);
            return adaptador.Fill(tabla);
        }
    }
}
