// Sustituto de la biblioteca MandarGridAExcel (ExportadorUltra): escribe el encabezado (una línea por
// renglón) y las columnas visibles y renglones de un DataGridView en un libro .xlsx con ClosedXML, en la
// carpeta que nombra la variable de entorno ALUMNOS_TUTORIAS_EXCEL (si no, Mis Documentos, si no, la
// carpeta actual), y avisa dónde quedó.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace MandarGridAExcel
{
    public static class ExportadorUltra
    {
        public static void ExportarDatosExcelUltra(DataGridView grid, string encabezado)
        {
            string carpeta = Environment.GetEnvironmentVariable("ALUMNOS_TUTORIAS_EXCEL");
            if (string.IsNullOrEmpty(carpeta))
                carpeta = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            if (string.IsNullOrEmpty(carpeta))
                carpeta = Environment.CurrentDirectory;
            Directory.CreateDirectory(carpeta);
            string archivo = Path.Combine(carpeta, "Listado_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx");

            using (XLWorkbook libro = new XLWorkbook())
            {
                IXLWorksheet hoja = libro.Worksheets.Add("Listado");
                int renglon = 1;
                foreach (string linea in encabezado.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    hoja.Cell(renglon++, 1).SetValue(linea).Style.Font.Bold = true;
                renglon++;

                DataGridViewColumn[] columnas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
                for (int c = 0; c < columnas.Length; c++)
                    hoja.Cell(renglon, c + 1).SetValue(columnas[c].HeaderText).Style.Font.Bold = true;
                foreach (DataGridViewRow fila in grid.Rows)
                {
                    if (fila.IsNewRow)
                        continue;
                    renglon++;
                    for (int c = 0; c < columnas.Length; c++)
                    {
                        object valor = fila.Cells[columnas[c].Index].Value;
                        if (valor is string)
                            hoja.Cell(renglon, c + 1).SetValue((string)valor);
                        else if (valor != null && valor != DBNull.Value)
                            hoja.Cell(renglon, c + 1).Value = valor;
                    }
                }
                libro.SaveAs(archivo);
            }
            MessageBox.Show("El listado se guardó en:\r\n" + archivo, "Enviar a Excel", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
