/*
 * Tests the referral report and the attendance signature list of the tutoring window. A referral
 * report is reached in two ways: from a student selected under a tutor, or from the referred
 * listing. Both paths end on the third tab, where Reporte waits for the report and returns its
 * text. The assertions check which report file was loaded and which interview texts the opening
 * group sees or finds restricted. They also check how saving or clearing an answer changes the
 * database, the listing row's colour and the report. The last test prints the signature list from
 * the student listing and compares it with the grid.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Issue 7: the referral report (jobs 11, 17) and the attendance signature list (job 15).</summary>
    public class ReportesTests
    {
        // Tab 1: selects the student under its tutor and opens its referrals (tab 3).
        static string VerCanalizaciones(FormAlumnosTutorias f, string tutor, string alumno)
        {
            Ui.EligeAlumno(f, tutor, alumno);
            Ui.Campo<Button>(f, "buttonVerCanalizaciones").PerformClick();
            return Reporte(f);
        }

        /// <summary>
        /// Precondition: the caller has already moved the tab control to index 2. The wait ends
        /// once the waiting picture is hidden, and only then is the viewer's text read.
        /// </summary>
        static string Reporte(FormAlumnosTutorias f)
        {
            Assert.Equal(2, Ui.Campo<TabControl>(f, "tabControlTutorias").SelectedIndex);
            Ui.Espera(() => !Ui.Campo<PictureBox>(f, "pictureBoxEsperaCanalizacion").Visible);
            return Ui.Campo<ReportViewer>(f, "reportViewerCanalizacion").TextoReporte;
        }

        // Tab 2: the referred listing, and a double-click on the student's row (the Clave Única cell).
        static DataGridViewRow AtiendeDesdeListado(FormAlumnosTutorias f, string alumno)
        {
            Ui.Quieta(f);
            // Opens the listing panel, picks the referred students and generates the list; the
            // return button turning visible marks the listing as shown.
            Ui.Campo<Button>(f, "buttonListadoAlumnos").PerformClick();
            Ui.Campo<RadioButton>(f, "radioButtonCanalizados").Checked = true;
            Ui.Campo<Button>(f, "buttonGenararListado").PerformClick();
            Ui.Espera(() => Ui.Campo<Button>(f, "buttonRegresarDesdeListados").Visible);
            DataGridView g = Ui.Campo<DataGridView>(f, "dataGridViewListado");
            // First throws when the student is not in the referred listing.
            DataGridViewRow fila = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ClaveUnica"].Value == alumno);
            // The current cell is moved to the student's key cell so that the grid agrees with the
            // event arguments given to the double-click handler.
            g.CurrentCell = fila.Cells["ClaveUnica"];
            Ui.Llama(f, "dataGridViewListado_CellDoubleClick", g, new DataGridViewCellEventArgs(g.Columns["ClaveUnica"].Index, fila.Index));
            // The row is returned so callers can read its colour before and after answering.
            return fila;
        }


        [Fact]
        public void CoordinadorVeLasCanalizacionesDelPeriodoConLaPsicologicaRestringida()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                string reporte = VerCanalizaciones(f, "2001", "250001");
                // The coordinator group gets the restricted report file, where the psychological
                // entry reads [Restringido] and its text never reaches the report.
                Assert.Contains("ReporteTutoriasCanalizacionesRestringido.rdlc", reporte);
                // The trailing line break makes the period match the whole line rather than a
                // prefix of it.
                Assert.Contains("Periodo: " + Ui.Campo<TextBox>(f, "textBoxPeriodo").Text + "\r\n", reporte);
                // Two rows for 250001: the academic referral of the 1st interview and the
                // psychological one of the 3rd.
                Assert.Contains("(2 renglones)", reporte);
                Assert.Contains("1° entrevista: Bajo rendimiento en Cálculo Diferencial.", reporte);
                Assert.Contains("3° entrevista: [Restringido]", reporte);
                Assert.DoesNotContain("Estrés y ansiedad", reporte);
                Assert.DoesNotContain("Dificultad para adaptarse", reporte);
                Assert.Contains("ACOSTA BRAVO MARÍA FERNANDA", Ui.Campo<TextBox>(f, "textBoxTitulo").Text);
            });
        }

        [Fact]
        public void QuienRespondeLasPsicologicasVeElReporteCompleto()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                // Both groups must see the full report file with the 3rd interview's text. Each
                // form is disposed before the next group opens its own.
                foreach (string grupo in new[] { "PSICOLOGIA", "SUPERVISORESTUTORIA" })
                {
                    FormAlumnosTutorias f = Ui.Abre(grupo, "PSICOTUTORIAS");
                    string reporte = VerCanalizaciones(f, "2001", "250001");
                    Assert.Contains("ReporteTutoriasCanalizaciones.rdlc", reporte);
                    Assert.Contains("3° entrevista: Estrés y ansiedad ante los exámenes.", reporte);
                    Assert.DoesNotContain("[Restringido]", reporte);
                    f.Dispose();
                }
            });
        }

        [Fact]
        public void AtenderCanalizacionDesdeElListadoMuestraLaRespuestaYElReporteDelAlumno()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                DataGridViewRow fila = AtiendeDesdeListado(f, "250001");
                // Salmon marks 250001's row. In the next test 250010 starts Yellow and turns
                // LightGreen once answered.
                Assert.Equal(Color.Salmon, fila.Cells["ClaveUnica"].Style.BackColor);
                string reporte = Reporte(f);
                Assert.True(Ui.Campo<Panel>(f, "panelRespuestaCanalizacion").Visible);
                Assert.Contains("ACOSTA BRAVO MARÍA FERNANDA", Ui.Campo<TextBox>(f, "textBoxTitulo").Text);
                Assert.Contains("Bajo rendimiento en Cálculo Diferencial.", reporte);
                Assert.Contains("[Restringido]", reporte);
                // One answer per referral: the academic one is the coordinator's to answer, the psychological one is not.
                ComboBox entrevistas = Ui.Campo<ComboBox>(f, "comboBoxRespXEntrevista");
                TextBox respuesta = Ui.Campo<TextBox>(f, "textBoxRespuestaCanalizacion");
                Button guardar = Ui.Campo<Button>(f, "buttonGuardarRespuestaCanalizacion");
                // One combo entry per referral. The first is selected, showing its stored answer,
                // with the save button visible and the text editable.
                Assert.Equal(new[] { "1° ENTREVISTA", "3° ENTREVISTA" }, entrevistas.Items.Cast<ComboboxItem>().Select(i => i.Text));
                Assert.Equal("Se inscribió a las asesorías de Cálculo de los martes.", respuesta.Text);
                Assert.True(guardar.Visible && !respuesta.ReadOnly);
                // Choosing the 3rd interview, the psychological referral, hides the save button
                // and makes the answer read-only for the coordinator.
                entrevistas.SelectedIndex = 1;
                Assert.True(!guardar.Visible && respuesta.ReadOnly);
            });
        }

        [Fact]
        public void ResponderCanalizacionGuardaRespuestaYFechaYPintaElRenglon()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                DataGridViewRow fila = AtiendeDesdeListado(f, "250010");
                Assert.Equal(Color.Yellow, fila.Cells["ClaveUnica"].Style.BackColor);
                Assert.Contains("Reprobó dos materias en el parcial.", Reporte(f));
                Assert.Contains("MENDOZA NAVARRO ANDREA", Ui.Campo<TextBox>(f, "textBoxTitulo").Text);
                // The single quote in the answer checks that the text is stored exactly as typed.
                string texto = "Asesorías con el Dr. O'Neill los lunes.";
                Ui.Campo<TextBox>(f, "textBoxRespuestaCanalizacion").Text = texto;
                // Saving must yield only the success message.
                Assert.Equal(new[] { "Se ha actualizado la información correctamente." },
                    Ui.Responde(() => Ui.Campo<Button>(f, "buttonGuardarRespuestaCanalizacion").PerformClick()));
                Assert.Equal(texto, Ui.Valor("SELECT RespuestaCanalizacion FROM dbo.AlumnosTutoria_Canalizacion WHERE clave_unica = 250010"));
                // The date part alone is compared with today, so the time of the save does not
                // matter.
                Assert.Equal(DateTime.Today, ((DateTime)Ui.Valor("SELECT fechaRespuesta FROM dbo.AlumnosTutoria_Canalizacion WHERE clave_unica = 250010")).Date);
                // The selected combo item's Value must carry the new answer after the save.
                Assert.Equal(texto, ((ComboboxItem)Ui.Campo<ComboBox>(f, "comboBoxRespXEntrevista").SelectedItem).Value);
                Assert.Equal(Color.LightGreen, fila.Cells["ClaveUnica"].Style.BackColor);
                ReportViewer visor = Ui.Campo<ReportViewer>(f, "reportViewerCanalizacion");
                // The report text is polled until the 1st interview line shows the new answer,
                // rather than being read once.
                Ui.Espera(() => visor.TextoReporte.Contains("1° entrevista: " + texto));
            });
        }

        [Fact]
        public void EditarUnaRespuestaConservaSuFechaYBorrarlaLaQuita()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                AtiendeDesdeListado(f, "250001");
                Reporte(f);
                // Reads the answer date of 250001's referral with clave_tipo_apoyo 1, before and
                // after each save.
                string fecha = "SELECT fechaRespuesta FROM dbo.AlumnosTutoria_Canalizacion WHERE clave_unica = 250001 AND clave_tipo_apoyo = 1";
                object antes = Ui.Valor(fecha);
                TextBox respuesta = Ui.Campo<TextBox>(f, "textBoxRespuestaCanalizacion");
                Button guardar = Ui.Campo<Button>(f, "buttonGuardarRespuestaCanalizacion");
                respuesta.Text = "Asesorías de Cálculo martes y jueves.";
                Ui.Responde(() => guardar.PerformClick());
                // Editing an answer that already exists keeps its original date.
                Assert.Equal(antes, Ui.Valor(fecha));
                respuesta.Text = "";
                Ui.Responde(() => guardar.PerformClick());
                // Saving an empty answer sets the date to NULL.
                Assert.Equal(DBNull.Value, Ui.Valor(fecha));
                // The same student's referral with clave_tipo_apoyo 3 is expected to hold no
                // answer either.
                Assert.Equal(DBNull.Value, Ui.Valor("SELECT RespuestaCanalizacion FROM dbo.AlumnosTutoria_Canalizacion WHERE clave_unica = 250001 AND clave_tipo_apoyo = 3"));
            });
        }

        [Fact]
        public void ImprimirListaDeAsistenciaListaLosAlumnosMostrados()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Ui.Quieta(f);
                Ui.Campo<Button>(f, "buttonListadoAlumnos").PerformClick();
                Ui.Campo<RadioButton>(f, "radioButtonAlumnos").Checked = true;
                Ui.Responde(() => Ui.Campo<Button>(f, "buttonGenararListado").PerformClick(),
                    d => ((Button)d.Controls.Find("buttonE2", true)[0]).PerformClick());
                Ui.Espera(() => Ui.Campo<Button>(f, "buttonRegresarDesdeListados").Visible);
                // The interview capture panel must be visible alongside the listing.
                Assert.True(Ui.Campo<Panel>(f, "panelCapturaEntrevistas").Visible);
                DataGridView g = Ui.Campo<DataGridView>(f, "dataGridViewListado");
                // More than one row, so the report comparison covers several students.
                Assert.True(g.Rows.Count > 1);
                Ui.Campo<Button>(f, "buttonImprimirListaAsistencia").PerformClick();
                Ui.Espera(() => Ui.Campo<Panel>(f, "panelReporteFirmas").Visible);
                string reporte = Ui.Campo<ReportViewer>(f, "reportViewerFirmas").TextoReporte;
                Assert.Contains("ReporteListaDeFirmas.rdlc", reporte);
                // The report's data set must hold as many rows as the grid. Each grid row must
                // appear in the report text as its key and name.
                Assert.Contains("DataSetFirmas (" + g.Rows.Count + " renglones)", reporte);
                foreach (DataGridViewRow r in g.Rows)
                    Assert.Contains(r.Cells["ClaveUnica"].Value + " | " + r.Cells["Nombre"].Value, reporte);
                // The rows saved for printing carry numero_entrevistas 2, matching buttonE2 chosen
                // in the dialog, and their count equals the grid's.
                Assert.Equal(g.Rows.Count, Convert.ToInt32(Ui.Valor("SELECT COUNT(*) FROM dbo.Impresion_Tutorias_ListadoDeAlumnos WHERE numero_entrevistas = 2")));
            });
        }
    }
}
