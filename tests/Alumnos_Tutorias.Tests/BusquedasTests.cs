/*
 * Drives the tutoring window through the Ui helper to test changing a student's tutor, searching
 * for a student, and sending a listing to Excel. Each test runs inside Ui.Run, reloads the
 * database, and opens the window for a user group and user. It then clicks buttons and answers
 * each window that opens with actions built by Escoge or Ui.Con. Results are checked on screen,
 * through the list selections read by Sel, and in the database, through the TUTOR_DE query. The
 * Excel test sets an environment variable to a new temporary folder and compares the single
 * workbook found there with the listing grid.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Trabajos 8, 9 y 13: cambiar el tutor de un alumno, buscar un alumno y enviar un listado a Excel.</summary>
    public class BusquedasTests
    {
        /// <summary>
        /// Callers append the student key as a literal. ISNULL turns a missing tutor or supervisor
        /// into an empty string, so the result is "tutor/supervisor": "2003/1003" when both are set
        /// and "/" when both are null.
        /// </summary>
        const string TUTOR_DE = "SELECT ISNULL(CONVERT(VARCHAR, tutor_academico), '') + '/' + ISNULL(CONVERT(VARCHAR, Supervisor_Tutoria), '') FROM dbo.Alumnos WHERE clave_unica = ";

        /// <summary>
        /// Moves student 250003 from tutor 2001 to tutor 2003 and expects the supervisor to become
        /// 1003. The student's key must leave 2001's card and appear on 2003's card.
        /// </summary>
        [Fact]
        public void CambiarTutorMuestraAlAlumnoConElNuevoTutor()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Ui.EligeAlumno(f, "2001", "250003");
                // The search window that opens is answered by Escoge, which picks the first
                // professor found for "2003".
                Ui.Responde(() => Boton(f, "buttonCambiarTutor").PerformClick(), Escoge("2003"));
                // Both lists must settle on the new tutor and the same student before the database
                // and the cards are read.
                Ui.Espera(() => Sel(f, "exListBoxProfesores") == "2003" && Sel(f, "exListBoxAlumnos") == "250003");

                Assert.Equal("2003/1003", Convert.ToString(Ui.Valor(TUTOR_DE + "250003")));
                // Maps each professor card's Id to its student keys wrapped in commas. Searching
                // for ",250003," then matches only a whole key: for example, it does not match a
                // longer key that merely contains 250003.
                Dictionary<string, string> tarjetas = Ui.Campo<exListBox>(f, "exListBoxProfesores").Items.Cast<exListBoxItem>().ToDictionary(i => i.Id, i => "," + i.claves_alumnos_x_profesor_todos + ",");
                Assert.Contains(",250003,", tarjetas["2003"]);
                Assert.DoesNotContain(",250003,", tarjetas["2001"]);
            });
        }

        /// <summary>
        /// Cancelling the professor search must leave the student's tutor and supervisor as they
        /// were.
        /// </summary>
        [Fact]
        public void CambiarTutorCanceladoNoCambiaNada()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Ui.EligeAlumno(f, "2002", "250006");
                // Only one text comes back, the search window's. This shows that cancelling opens
                // no further window.
                List<string> textos = Ui.Responde(() => Boton(f, "buttonCambiarTutor").PerformClick(), d => ((Button)d.Controls["buttonCancelar"]).PerformClick());
                // Waits until the wait panel is hidden and a student is selected again before
                // reading the database.
                Ui.Espera(() => !Ui.Campo<Panel>(f, "panelEspera").Visible && Sel(f, "exListBoxAlumnos") != null);
                Assert.Equal(new[] { "Buscar profesor" }, textos);
                Assert.Equal("2002/1002", Convert.ToString(Ui.Valor(TUTOR_DE + "250006")));
            });
        }

        /// <summary>
        /// Searching for a student selects that student's supervisor in the combo, and the tutor
        /// and student in the two lists.
        /// </summary>
        [Fact]
        public void BuscarAlumnoSeleccionaSuSupervisorTutorYAlumno()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                // 250006 belongs to tutor 2002 under supervisor 1002, which the next assertions
                // confirm.
                Ui.Responde(() => Boton(f, "buttonBuscarAlumno").PerformClick(), Escoge("250006"));
                Ui.Espera(() => Sel(f, "exListBoxProfesores") == "2002" && Sel(f, "exListBoxAlumnos") == "250006");
                Assert.Equal("1002", ((ComboboxItem)Ui.Campo<ComboBox>(f, "comboBoxSupervisor").SelectedItem).Value.ToString());

                // A student of the tutor who is not under LIBERADOS is shown under POR LIBERAR.
                ComboBox muestra = Ui.Campo<ComboBox>(f, "comboBoxMuestraAlumnos");
                // Switches the student filter to its second entry, so the next search must change
                // the filter to find 250003.
                muestra.SelectedIndex = 1;
                // Lets the form finish reacting to the filter change before the search button is
                // clicked.
                Ui.Quieta(f);
                Ui.Responde(() => Boton(f, "buttonBuscarAlumno").PerformClick(), Escoge("250003"));
                Ui.Espera(() => Sel(f, "exListBoxProfesores") == "2001" && Sel(f, "exListBoxAlumnos") == "250003");
                // The filter ends on index 2 because the found student was not visible under index
                // 1.
                Assert.Equal(2, muestra.SelectedIndex);
            });
        }

        /// <summary>
        /// With another supervisor chosen, searching for 250008 only shows a notice. The selection,
        /// the supervisor combo, and the wait panel stay as they were.
        /// </summary>
        [Fact]
        public void BuscarAlumnoDeOtroSupervisorSoloAvisa()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                // Index 1 is a specific supervisor rather than the first entry, so 250008's
                // supervisor is not the one selected.
                Ui.Campo<ComboBox>(f, "comboBoxSupervisor").SelectedIndex = 1;
                Ui.Espera(() => Sel(f, "exListBoxAlumnos") != null);
                List<string> textos = Ui.Responde(() => Boton(f, "buttonBuscarAlumno").PerformClick(), Escoge("250008"), Ui.Con(DialogResult.OK));
                // Two texts are returned, the search window's and the notice's, so no other window
                // opened.
                Assert.Equal(2, textos.Count);
                Assert.Equal("La Alumna: IBARRA JUÁREZ LUCÍA está siendo Tutoriada por el Profesor(a): LÓPEZ REYES CARLOS, M.I.\r\nQue a su vez es Supervisado por el Profesor(a): SALAS NÚÑEZ PATRICIA, M.C..", textos[1]);
                Assert.False(Ui.Campo<Panel>(f, "panelEspera").Visible);
                Assert.Equal(1, Ui.Campo<ComboBox>(f, "comboBoxSupervisor").SelectedIndex);
            });
        }

        /// <summary>
        /// A student without a tutor triggers a yes/no question. No leaves the student unassigned;
        /// Yes opens a professor search, and the chosen tutor's supervisor is stored with the
        /// tutor.
        /// </summary>
        [Fact]
        public void BuscarAlumnoSinTutorPreguntaYAsignaElTutorEscogido()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                List<string> textos = Ui.Responde(() => Boton(f, "buttonBuscarAlumno").PerformClick(), Escoge("250012"), Ui.Con(DialogResult.No));
                Assert.Equal("Actualmente la Alumna: OCHOA PACHECO XIMENA no tiene Tutor Académico.\r\n¿Quiere asignarle uno ahora?", textos[1]);
                // "/" means both columns are still null after the first answer was No.
                Assert.Equal("/", Convert.ToString(Ui.Valor(TUTOR_DE + "250012")));

                // Three windows are answered in order: the student search, the question (answered
                // Yes), and the professor search choosing 2002.
                textos = Ui.Responde(() => Boton(f, "buttonBuscarAlumno").PerformClick(), Escoge("250012"), Ui.Con(DialogResult.Yes), Escoge("2002"));
                Assert.Equal(3, textos.Count);
                Assert.Equal("2002/1002", Convert.ToString(Ui.Valor(TUTOR_DE + "250012")));
                Ui.Espera(() => Sel(f, "exListBoxProfesores") == "2002" && Sel(f, "exListBoxAlumnos") == "250012");
            });
        }

        /// <summary>
        /// Generates the Liberado listing and sends it to Excel. The sheet must hold six title
        /// rows, the visible column headers in row 7, and then one row per grid row.
        /// </summary>
        [Fact]
        public void EnviarAExcelGuardaEncabezadoYRenglonesVisibles()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                // A unique folder name keeps a workbook left by another run out of this test's
                // search.
                string carpeta = Path.Combine(Path.GetTempPath(), "excel_" + Guid.NewGuid().ToString("N"));
                // The test then expects exactly one .xlsx file in this folder after the export.
                Environment.SetEnvironmentVariable("ALUMNOS_TUTORIAS_EXCEL", carpeta);
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Boton(f, "buttonListadoAlumnos").PerformClick();
                Ui.Campo<RadioButton>(f, "radioButtonLiberado").Checked = true;
                Boton(f, "buttonGenararListado").PerformClick();
                Button excel = Boton(f, "buttonEnviarAExcel");
                Ui.Espera(() => excel.Visible);
                DataGridView grid = Ui.Campo<DataGridView>(f, "dataGridViewListado");
                // The single OK answers the message that follows the export; its text must contain
                // the workbook's path.
                List<string> textos = Ui.Responde(() => excel.PerformClick(), Ui.Con(DialogResult.OK));

                string archivo = Directory.GetFiles(carpeta, "*.xlsx").Single();
                Assert.Contains(archivo, textos[0]);
                using (XLWorkbook libro = new XLWorkbook(archivo))
                {
                    IXLWorksheet hoja = libro.Worksheet(1);
                    // Rows 1 to 5 describe the filters in use, and row 6 is empty.
                    Assert.Equal(new[] { "LISTADO DE ALUMNOS DE TUTORIAS", "Supervisor: TODOS LOS SUPERVISORES", "Tutor Académico: TODOS LOS TUTORES",
                        "Periodo: " + Ui.Campo<ComboBox>(f, "comboBoxPeriodo").Text, "Carrera: TODAS", "" }, Enumerable.Range(1, 6).Select(r => hoja.Cell(r, 1).GetString()));
                    // Renglón 7: encabezados de las columnas visibles; luego un renglón por alumno del listado.
                    DataGridViewColumn[] columnas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
                    // Hidden columns are left out, and the order follows the grid's display order
                    // rather than the column collection order.
                    Assert.Equal(columnas.Select(c => c.HeaderText), hoja.Row(7).CellsUsed().Select(c => c.GetString()));
                    Assert.DoesNotContain("rpe_tutor", columnas.Select(c => c.Name));
                    // Column 2 holds the student key. The two keys are the Liberado students, and
                    // row 10 must be empty after them.
                    Assert.Equal(new[] { "250002", "250009" }, new[] { hoja.Cell(8, 2).GetString(), hoja.Cell(9, 2).GetString() });
                    Assert.True(hoja.Cell(10, 2).IsEmpty());
                    // Sheet cells are 1-based, with data starting at row 8. Grid row r, visible
                    // column i is therefore cell (8 + r, i + 1); for example, grid row 0, first
                    // visible column is cell (8, 1).
                    for (int r = 0; r < grid.Rows.Count; r++)
                        Assert.Equal(columnas.Select(c => Convert.ToString(grid.Rows[r].Cells[c.Index].Value)), columnas.Select((c, i) => hoja.Cell(8 + r, i + 1).GetString()));
                }
                // Removes the folder and clears the variable so later tests do not inherit the
                // export location.
                Directory.Delete(carpeta, true);
                Environment.SetEnvironmentVariable("ALUMNOS_TUTORIAS_EXCEL", null);
            });
        }

        /// <summary>
        /// Returns the Id of the selected item in the named list, or null when nothing is selected.
        /// </summary>
        static string Sel(FormAlumnosTutorias f, string lista)
        {
            exListBoxItem item = Ui.Campo<exListBox>(f, lista).SelectedItem as exListBoxItem;
            return item == null ? null : item.Id;
        }

        static Button Boton(FormAlumnosTutorias f, string nombre)
        {
            return Ui.Campo<Button>(f, nombre);
        }

        /// <summary>Responde un diálogo de búsqueda: escribe el texto, busca, toma el primer renglón y acepta.</summary>
        static Action<Form> Escoge(string texto)
        {
            // The first grid row is taken, so the search text must make the wanted match come
            // first. If nothing is found, Rows[0] throws and the test fails.
            return d =>
            {
                // Controls are looked up by name only among the window's direct children.
                d.Controls["textBoxBuscar"].Text = texto;
                ((Button)d.Controls["buttonBuscar"]).PerformClick();
                DataGridView grid = d.Controls.OfType<DataGridView>().First();
                grid.CurrentCell = grid.Rows[0].Cells[0];
                ((Button)d.Controls["buttonAceptar"]).PerformClick();
            };
        }

    }
}
