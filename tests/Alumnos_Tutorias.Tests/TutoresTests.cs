/*
 * Tests the tutoring window's role check, period list, tutor cards and student lists with their
 * photos and filters. It also tests the interview history dialog, releasing a student, and
 * recording absences, both by hand and by the fill-in that runs when the coordination group opens
 * the window. Each test reloads the database, often edits a few rows through Consulta to set up a
 * case, and opens the window under a group and user. It then polls the cards for the expected
 * text. Database checks join through Actual so they only see rows of the current period, and Lista
 * flattens each result into one string to compare.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Issue 4: role check, periods, tutor cards, a tutor's students, release, absences (jobs 1-7 and 21).</summary>
    public class TutoresTests
    {
        // Joins a table aliased x to the current period (verification row 2 of the demo data).
        const string Actual = " INNER JOIN dbo.AlumnosTutoria_Verificacion v ON v.id = 2 AND v.clave_ciclo_escolar = x.clave_ciclo_escolar AND v.periodo = x.periodo ";

        static DataTable Consulta(string sql, params object[] valores)
        {
            // Each value becomes a parameter named by its position: Consulta(sql, bytes, 250003)
            // binds @p0 to the bytes and @p1 to 250003.
            return Ui.Consulta(sql, valores.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }

        static string Lista(DataTable t)
        {
            // Joins each row's columns with '-' and the rows with ','. For example, the row
            // (250003, 2, 4) gives "250003-2-4", a NULL column gives an empty piece, and no rows
            // give an empty string.
            return string.Join(",", t.Rows.Cast<DataRow>().Select(r => string.Join("-", r.ItemArray)));
        }

        static exListBoxItem Item(FormAlumnosTutorias f, string lista, string id)
        {
            // Returns null rather than throwing when the id is not listed, so callers can poll
            // before a student appears.
            return Ui.Campo<exListBox>(f, lista).Items.Cast<exListBoxItem>().FirstOrDefault(i => i.Id == id);
        }

        static string[] Ids(FormAlumnosTutorias f)
        {
            return Ui.Campo<exListBox>(f, "exListBoxAlumnos").Items.Cast<exListBoxItem>().Select(i => i.Id).ToArray();
        }

        /// <summary>Lets the pending load finish, makes a change as the user would and waits for what it shows.</summary>
        static void Cambia(Action cambio, Func<bool> condicion)
        {
            Ui.Pausa(300);
            cambio();
            Ui.Espera(condicion);
        }

        static bool Muestra(FormAlumnosTutorias f, string alumno, string texto)
        {
            // False while the student is absent, so a wait condition built on it just stays false
            // until the student is listed.
            exListBoxItem i = Item(f, "exListBoxAlumnos", alumno);
            return i != null && i.Detalles.Contains(texto);
        }

        /// <summary>Opens the window with a group the role check refuses; returns the texts of the windows that opened.</summary>
        static string[] AbreRechazado(string grupo, string usuario, out FormAlumnosTutorias f)
        {
            FormAlumnosTutorias ventana = null;
            // Gives DialogResult OK to every window except the main form, which closes that window
            // when it is modal.
            Action<Form> acepta = x => { if (!(x is FormAlumnosTutorias)) x.DialogResult = DialogResult.OK; };
            string[] textos = Ui.Responde(() =>
            {
                // The window is built and shown here, because the refusal happens while it loads.
                ventana = new FormAlumnosTutorias(Ui.Cadena, grupo, usuario);
                ventana.Show();
                // Load goes on after Close() and starts timerPeriodo on the disposed form; the program's
                // message loop ends with its window, but the tests keep pumping: stop it so it never ticks.
                foreach (FieldInfo c in typeof(FormAlumnosTutorias).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(c => c.FieldType == typeof(Timer)))
                    ((Timer)c.GetValue(ventana)).Stop();
            }, acepta, acepta).ToArray();
            // The form is handed back so that the caller can check the refusal disposed it.
            f = ventana;
            return textos;
        }

        [Fact]
        public void SupervisorVeSoloSuEntradaYNombramientoVencidoOGrupoDesconocidoCierran()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                // A supervisor's combo holds only the all-supervisors entry and that supervisor's
                // own entry.
                Assert.Equal(new[] { "TODOS LOS SUPERVISORES", "TORRES VEGA MIGUEL, MTRO." }, Ui.Campo<ComboBox>(f, "comboBoxSupervisor").Items.Cast<ComboboxItem>().Select(i => i.Text));
                f.Close();

                const string error = "No se ha podido cargar a las Autoridades, revisa que esté el coordinador y supervisores, así como sus vigencias.";
                // Ending authority-cargo row 37 yesterday makes the same user's role check fail
                // with the error.
                Consulta("UPDATE dbo.AutoridadesXCargos SET fecha_termino = DATEADD(dd, -1, GETDATE()) WHERE id_autoridad_cargo = 37");
                Assert.Contains(error, AbreRechazado("SUPERVISORESTUTORIA", "SUPTUTORIAS1", out f));
                Assert.True(f.IsDisposed);
                // A group the role check does not know gets the same error, and its form is
                // disposed too.
                Assert.Contains(error, AbreRechazado("OTROGRUPO", "COORDTUTORIAS", out f));
                Assert.True(f.IsDisposed);
            });
        }

        [Fact]
        public void PeriodoActualSeleccionadoAunSinEstatusYOtroPeriodoRecargaTutores()
        {
            Ui.RecargaBase();
            // With no status row in the current period, only the UNION keeps it in the list.
            Consulta("DELETE FROM dbo.AlumnosTutoriaEstatus WHERE EXISTS (SELECT 1 FROM dbo.AlumnosTutoria_Verificacion v WHERE v.id = 2 AND v.clave_ciclo_escolar = dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar AND v.periodo = dbo.AlumnosTutoriaEstatus.periodo)");
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                DateTime hoy = DateTime.Today;
                // The current period comes first. From month 8 on it is AGO-DIC of this year, then
                // ENE-JUN. Before month 8 it is ENE-JUN of this year, then AGO-DIC of the year
                // before, so month 3 of year Y gives ENE-JUN Y, then AGO-DIC Y-1.
                string[] esperados = hoy.Month >= 8 ? new[] { "AGO-DIC " + hoy.Year, "ENE-JUN " + hoy.Year } : new[] { "ENE-JUN " + hoy.Year, "AGO-DIC " + (hoy.Year - 1) };
                ComboBox periodos = Ui.Campo<ComboBox>(f, "comboBoxPeriodo");
                Assert.Equal(esperados, periodos.Items.Cast<string>());
                // The current period is selected even though it has no status row.
                Assert.Equal(0, periodos.SelectedIndex);
                // With its status rows deleted, the current period shows none of 2001's four
                // students as released.
                Assert.Contains("Liberados:░0▓Faltantes:░4▓", Item(f, "exListBoxProfesores", "2001").Detalles);

                // In the previous period 2001 counts 2 released and 2 missing of 4, and 2002
                // counts 1 released and 2 missing of 3.
                Cambia(() => periodos.SelectedIndex = 1, () => Item(f, "exListBoxProfesores", "2001").Detalles.Contains("Liberados:░2▓"));
                Assert.Equal(esperados[1], Ui.Campo<TextBox>(f, "textBoxPeriodo").Text);
                Assert.Contains("Alumnos:░4▓Liberados:░2▓Faltantes:░2▓", Item(f, "exListBoxProfesores", "2001").Detalles);
                Assert.Contains("Alumnos:░3▓Liberados:░1▓Faltantes:░2▓", Item(f, "exListBoxProfesores", "2002").Detalles);
                Ui.Espera(() => Muestra(f, "250001", "Estatus Tutoría:░Liberado▓"));

                // A period with no verification row of its own counts every generation, not the range of the one before.
                Consulta("DELETE FROM dbo.AlumnosTutoria_Verificacion WHERE id = 1");
                // Row 2's range now ends at 2023, so 2001 keeps 1 student in the current period.
                // The previous period, left without row 1, counts all 4.
                Consulta("UPDATE dbo.AlumnosTutoria_Verificacion SET generacion_final = 2023 WHERE id = 2");
                Cambia(() => periodos.SelectedIndex = 0, () => Item(f, "exListBoxProfesores", "2001").Detalles.Contains("Alumnos:░1▓"));
                Cambia(() => periodos.SelectedIndex = 1, () => Item(f, "exListBoxProfesores", "2001").Detalles.Contains("Alumnos:░4▓"));
            });
        }

        [Fact]
        public void ElegirSupervisorListaSusTutoresConCuentasYFoto()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                exListBox profesores = Ui.Campo<exListBox>(f, "exListBoxProfesores");
                // Four tutor cards while the all-supervisors entry is selected; index 1 narrows
                // them to the chosen supervisor's two.
                Assert.Equal(4, profesores.Items.Count);
                Cambia(() => Ui.Campo<ComboBox>(f, "comboBoxSupervisor").SelectedIndex = 1, () => profesores.Items.Count == 2);
                Assert.Equal("TORRES VEGA MIGUEL, MTRO.", Ui.Campo<TextBox>(f, "textBoxSupervisor").Text);

                string garcia = Item(f, "exListBoxProfesores", "2001").Detalles, hernandez = Item(f, "exListBoxProfesores", "2002").Detalles;
                // Per-career counts add up to the student count: 3 + 1 = 4 for 2001, and 1 + 2 = 3
                // for 2002.
                Assert.StartsWith("RPE:░2001▓Profesor:░GARCÍA MORALES JUAN, ING.▓Alumnos:░4▓Liberados:░1▓Faltantes:░3▓Por Carrera:░", garcia);
                Assert.Contains("3 de ING. EN COMPUTACIÓN", garcia);
                Assert.Contains("1 de ING. CIVIL", garcia);
                Assert.StartsWith("RPE:░2002▓Profesor:░HERNÁNDEZ SOTO ANA, DRA.▓Alumnos:░3▓Liberados:░0▓Faltantes:░3▓Por Carrera:░", hernandez);
                Assert.Contains("1 de ING. EN COMPUTACIÓN", hernandez);
                Assert.Contains("2 de ING. CIVIL", hernandez);
                // 2001's photo (8×8) against the 1×1 stand-in of a tutor without one.
                Assert.Equal(8, Item(f, "exListBoxProfesores", "2001").Foto.Width);
                Assert.Equal(1, Item(f, "exListBoxProfesores", "2002").Foto.Width);
            });
        }

        [Fact]
        public void CuentasDelTutorDejanFueraBajasYGeneracionesInactivas()
        {
            Ui.RecargaBase();
            // Status '2' takes 250004 out of the counts, and ending the range at 2024 takes out
            // 250003. This leaves 2001 with 250001 and 250002: one released and one missing.
            Consulta("UPDATE dbo.AlumnosCarreras SET clave_estatus = '2' WHERE clave_unica = @p0", 250004);
            Consulta("UPDATE dbo.AlumnosTutoria_Verificacion SET generacion_final = 2024 WHERE id = 2");
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Assert.EndsWith("Alumnos:░2▓Liberados:░1▓Faltantes:░1▓Por Carrera:░2 de ING. EN COMPUTACIÓN", Item(f, "exListBoxProfesores", "2001").Detalles);
                // The student list is awaited on its own before its ids are compared.
                Ui.Espera(() => Ids(f).Length > 0);
                Assert.Equal(new[] { "250001", "250002" }, Ids(f));
            });
        }

        [Fact]
        public void AlumnosDelTutorConFiltroFotosYFaltaEncuesta()
        {
            Ui.RecargaBase();
            // Three bytes that are not an image are stored as 250003's photo.
            Consulta("UPDATE dbo.Alumnos SET fotografia = @p0 WHERE clave_unica = @p1", new byte[] { 1, 2, 3 }, 250003);
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                // All four students must be listed before the checks start.
                Ui.Espera(() => Ids(f).Length == 4);
                Assert.Equal(new[] { "250001", "250002", "250003", "250004" }, Ids(f));
                Assert.StartsWith("Clave Única:░250001▓Nombre:░ACOSTA BRAVO MARÍA FERNANDA▓Carrera:░ING. EN COMPUTACIÓN▓", Item(f, "exListBoxAlumnos", "250001").Detalles);
                Assert.Contains("Estatus Tutoría:░Falta 1 entrevista▓", Item(f, "exListBoxAlumnos", "250001").Detalles);

                // Photos arrive in the background: 250001's thumbnail shows its photo, 250002 (none) stays blank.
                Bitmap porDefecto = Ui.Campo<Bitmap>(f, "FOTO_LISTADO_POR_DEFECTO");
                // Both thumbnails must be replaced before their pixels are sampled. The comparison
                // with the default bitmap is by reference, which shows a replacement happened.
                Ui.Espera(() => Item(f, "exListBoxAlumnos", "250001").Foto != porDefecto && Item(f, "exListBoxAlumnos", "250002").Foto != porDefecto);
                Assert.NotEqual(Color.WhiteSmoke.ToArgb(), ((Bitmap)Item(f, "exListBoxAlumnos", "250001").Foto).GetPixel(32, 43).ToArgb());
                // The sampled pixel is WhiteSmoke for 250002, which has no photo, and another
                // colour for 250001.
                Assert.Equal(Color.WhiteSmoke.ToArgb(), ((Bitmap)Item(f, "exListBoxAlumnos", "250002").Foto).GetPixel(32, 43).ToArgb());
                // 250003's stored bytes are not an image: it keeps the default picture.
                Assert.Same(porDefecto, Item(f, "exListBoxAlumnos", "250003").Foto);

                ComboBox muestra = Ui.Campo<ComboBox>(f, "comboBoxMuestraAlumnos");
                // Index 1 shows LIBERADOS: 250003 and 250004 leave while 250002 stays. Index 2
                // then brings both back.
                Cambia(() => muestra.SelectedIndex = 1, () => !Ids(f).Contains("250003"));
                Assert.Contains("250002", Ids(f));
                Assert.DoesNotContain("250004", Ids(f));
                Assert.Equal("LIBERADOS", Ui.Campo<TextBox>(f, "textBoxMuestraAlumnos").Text);
                Cambia(() => muestra.SelectedIndex = 2, () => Ids(f).Contains("250003"));
                Assert.Contains("250004", Ids(f));

                // 250006 and 250007 have every interview; only 250006 answered the period's survey.
                Ui.EligeAlumno(f, "2002", "250007");
                // Two statuses for students with every interview done: one still needs the survey,
                // and one is ready for release.
                Assert.Contains("Estatus Tutoría:░Falta encuesta▓", Item(f, "exListBoxAlumnos", "250007").Detalles);
                Assert.Contains("Estatus Tutoría:░Ya se puede liberar▓", Item(f, "exListBoxAlumnos", "250006").Detalles);
            });
        }

        [Fact]
        public void DobleClicMuestraLasEntrevistasDelAlumno()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                exListBox alumnos = Ui.Campo<exListBox>(f, "exListBoxAlumnos");
                // Dates come from 250001's current-period rows in interview order, formatted
                // dd/MM/yyyy as the dialog shows them.
                string[] fechas = Consulta("SELECT x.fecha_realizacion FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.clave_unica = @p0 ORDER BY x.numero_entrevista", 250001)
                    .Rows.Cast<DataRow>().Select(r => ((DateTime)r[0]).ToString("dd/MM/yyyy")).ToArray();
                // Raises a left double-click at (20, 20) on the student list itself.
                Action dobleClic = () => Ui.Llama(alumnos, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, 20, 0));

                Ui.EligeAlumno(f, "2001", "250001");
                // One line per interview, each ending in CRLF: its number, its date, and its type
                // with the mode.
                Assert.Equal(new[] { "1°   " + fechas[0] + "   Individual (Presencial)\r\n2°   " + fechas[1] + "   Grupal General (Conferencia)\r\n3°   " + fechas[2] + "   Individual (Presencial)\r\n" },
                    Ui.Responde(dobleClic, Ui.Con(DialogResult.OK)));
                Ui.EligeAlumno(f, "2001", "250004");
                // 250004's only line is an absence; its date is matched by pattern because it was
                // not queried.
                Assert.Matches(@"^1°   \d\d/\d\d/\d{4}   Falta\r\n$", Ui.Responde(dobleClic, Ui.Con(DialogResult.OK)).Single());
            });
        }

        [Fact]
        public void LiberarYQuitarLaLiberacionGuardanElEstatus()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Button liberar = Ui.Campo<Button>(f, "buttonLiberarAlumnos");
                // Returns Verifica_tutoria and clave_estatus_tutoria: "1-1" after a release and
                // "0-0" after undoing one.
                const string estatus = "SELECT a.Verifica_tutoria, x.clave_estatus_tutoria FROM dbo.Alumnos a INNER JOIN dbo.AlumnosTutoriaEstatus x ON x.clave_unica = a.clave_unica" + Actual + "WHERE a.clave_unica = @p0";

                Ui.EligeAlumno(f, "2002", "250006");
                // The button text follows the selected student's status: "Liberar Alumno" for one
                // not released, and "Poner \"No Liberado\"" for one released.
                Assert.Equal("Liberar Alumno", liberar.Text);
                Assert.Equal(new[] { "¿Estás seguro que quieres Liberar de sus Tutorías al Alumno seleccionado?" }, Ui.Responde(liberar.PerformClick, Ui.Con(DialogResult.Yes)));
                Ui.Espera(() => Muestra(f, "250006", "Estatus Tutoría:░Liberado▓"));
                Assert.Equal("1-1", Lista(Consulta(estatus, 250006)));

                Ui.EligeAlumno(f, "2001", "250002");
                Assert.Equal("Poner \"No Liberado\"", liberar.Text);
                Assert.Equal(new[] { "¿Estás seguro que quieres cambiar el Estatus del Alumno seleccionado a No Liberado?" }, Ui.Responde(liberar.PerformClick, Ui.Con(DialogResult.Yes)));
                // Undoing 250002's release brings back its pending-interview status.
                Ui.Espera(() => Muestra(f, "250002", "Estatus Tutoría:░Falta 1 entrevista▓"));
                Assert.Equal("0-0", Lista(Consulta(estatus, 250002)));
            });
        }

        [Fact]
        public void LiberarSinFilaDeEstatusLaInsertaConElAreaDeLaCarrera()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Ui.EligeAlumno(f, "2002", "250005");
                // Releases 250005, which has no status row in the current period, so a row must be
                // inserted.
                Ui.Responde(Ui.Campo<Button>(f, "buttonLiberarAlumnos").PerformClick, Ui.Con(DialogResult.Yes));
                // Career 2 is area 1: with 0 the row misses the joins of the lists (checked before the
                // reload, which would then show the student under POR LIBERAR).
                Assert.Equal("1-2-2015-2025-1", Lista(Consulta("SELECT x.clave_estatus_tutoria, x.clave_carrera, x.clave_plan_estudios, x.generacion, x.Clave_area_especializacion FROM dbo.AlumnosTutoriaEstatus x" + Actual + "WHERE x.clave_unica = @p0", 250005)));
                // After the reload the card shows the student as released.
                Ui.Espera(() => Muestra(f, "250005", "Estatus Tutoría:░Liberado▓"));
            });
        }

        [Fact]
        public void FaltaEnLaUltimaEntrevistaDebidaYErrorSinMaterias()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Button asistencia = Ui.Campo<Button>(f, "buttonAsistencia");
                Ui.EligeAlumno(f, "2001", "250003");
                // 250003's next due interview is the 2nd, so the button offers an absence for it.
                Assert.Equal("Poner falta 2º", asistencia.Text);
                asistencia.PerformClick();
                // The card must count one assigned absence after the click.
                Ui.Espera(() => Muestra(f, "250003", "Faltas asignadas:░1▓"));
                // The absence is stored as interview 2 with tipo_entrevista 4, and the status
                // stays 0.
                Assert.Equal("250003-2-4", Lista(Consulta("SELECT x.clave_unica, x.numero_entrevista, x.tipo_entrevista FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.clave_unica = @p0 AND x.tipo_entrevista = 4", 250003)));
                Assert.Equal("0", Lista(Consulta("SELECT x.clave_estatus_tutoria FROM dbo.AlumnosTutoriaEstatus x" + Actual + "WHERE x.clave_unica = @p0", 250003)));
                // One D.A. per subject taken (101, 102), filled by the system, with 5 "nivel 7" details each.
                Assert.Equal("101-1,102-1", Lista(Consulta("SELECT x.clave_materia, x.llenado_por_sistema FROM dbo.AlumnosTutoria_DesempenoAcademico x" + Actual + "WHERE x.clave_unica = @p0 AND x.numero = 2 ORDER BY x.clave_materia", 250003)));
                // Two subjects times five nivel 7 details each give 10.
                Assert.Equal("10", Lista(Consulta("SELECT COUNT(*) FROM dbo.AlumnosTutoria_DesempenoAcademicoDetalle WHERE clave_unica = @p0 AND nivel_afectacion = 7", 250003)));
                f.Close();

                f = Ui.Abre("SUPERVISORESTUTORIA", "PSICOTUTORIAS");
                Ui.EligeAlumno(f, "2004", "250011");
                // Under another user, 250011 of tutor 2004 is due its 1st interview.
                Assert.Equal("Poner falta 1º", Ui.Campo<Button>(f, "buttonAsistencia").Text);
                // Without enrolled subjects in the current period, the absence is refused, and the
                // message names the combo's first period.
                Assert.Equal(new[] { "El/La alumno(a): NÚÑEZ ORTEGA DIEGO, no tiene materias inscritas en el periodo:" + Ui.Campo<ComboBox>(f, "comboBoxPeriodo").Items[0] + "." },
                    Ui.Responde(Ui.Campo<Button>(f, "buttonAsistencia").PerformClick, Ui.Con(DialogResult.OK)));
                // No interview row may be stored for 250011.
                Assert.Equal("0", Lista(Consulta("SELECT COUNT(*) FROM dbo.AlumnosTutoria WHERE clave_unica = @p0", 250011)));
            });
        }

        [Fact]
        public void CoordinacionRellenaConFaltasLasEntrevistasPasadasAlAbrir()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                // The fill-in runs on opening, and the cards show one absence for 250003 and two
                // for 250004.
                Ui.Espera(() => Muestra(f, "250003", "Faltas asignadas:░1▓") && Muestra(f, "250004", "Faltas asignadas:░2▓"));
                // Five absences: the 2nd for 250003, and the 1st and 2nd for both 250004 and
                // 250005.
                Assert.Equal("250003-2,250004-1,250004-2,250005-1,250005-2", Lista(Consulta("SELECT x.clave_unica, x.numero_entrevista FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.tipo_entrevista = 4 ORDER BY 1, 2")));
                // 250005 had no status row: the fill-in adds it, with its career's area.
                Assert.Equal("0-1", Lista(Consulta("SELECT x.clave_estatus_tutoria, x.Clave_area_especializacion FROM dbo.AlumnosTutoriaEstatus x" + Actual + "WHERE x.clave_unica = @p0", 250005)));
                // Each absence is stored under the student's own tutor, not the one selected.
                Assert.Equal("2002", Lista(Consulta("SELECT DISTINCT x.clave_tutor FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.clave_unica = @p0", 250005)));
                f.Close();

                // With nobody enrolled in the period there is nobody to fill in.
                Consulta("DELETE FROM dbo.AlumnosInscripciones");
                // After every enrollment is deleted, reopening leaves the count at the 5 rows
                // already stored.
                f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Assert.Equal("5", Lista(Consulta("SELECT COUNT(*) FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.tipo_entrevista = 4")));
            });
        }

        [Fact]
        public void DentroDeLaToleranciaPreguntaAntesDeRellenarConFaltas()
        {
            Ui.RecargaBase();
            // No interview in course (the 3rd starts tomorrow) and 250005, the only one missing the 1st, on leave:
            // only the 2nd, 3 days past its end, is pending, inside the 8 days of tolerance.
            Consulta("UPDATE dbo.CalendarioProcesos SET fecha_inicial = DATEADD(dd, 1, GETDATE()) WHERE fecha_inicial < GETDATE() AND fecha_final > GETDATE()");
            Consulta("UPDATE dbo.AlumnosCarreras SET clave_estatus = '2' WHERE clave_unica = @p0", 250005);
            // Lists the current period's absences as key-interview pairs in that order.
            const string faltas = "SELECT x.clave_unica, x.numero_entrevista FROM dbo.AlumnosTutoria x" + Actual + "WHERE x.tipo_entrevista = 4 ORDER BY 1, 2";
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Panel pregunta = Ui.Campo<Panel>(f, "panelRellenarConFaltas");
                // Inside the tolerance the window asks before filling. For the 2nd interview it
                // counts 7 students with an interview and 2 without.
                Assert.True(pregunta.Visible);
                Assert.StartsWith("Para la entrevista 2, hay 7 alumnos con entrevista y 2 sin entrevista.", Ui.Campo<TextBox>(f, "textBoxRellenarConFaltas").Text);
                // Before confirming, the only absence is 250004's 1st.
                Assert.Equal("250004-1", Lista(Consulta(faltas)));

                Cambia(Ui.Campo<Button>(f, "buttonRellenarConFaltas").PerformClick, () => !pregunta.Visible && !Ui.Campo<Panel>(f, "panelEspera").Visible);
                // Confirming adds the 2nd for 250003 and 250004, the two students without an
                // interview.
                Assert.Equal("250003-2,250004-1,250004-2", Lista(Consulta(faltas)));
                f.Close();

                // 250005 back: its 1st interview is filled in first, then the 2nd is confirmed; each absence is stored once.
                Consulta("UPDATE dbo.AlumnosCarreras SET clave_estatus = '1' WHERE clave_unica = @p0", 250005);
                // Removes absences dated within the last day before the window opens again.
                Consulta("DELETE FROM dbo.AlumnosTutoria WHERE tipo_entrevista = 4 AND fecha_realizacion > DATEADD(dd, -1, GETDATE())");
                f = new FormAlumnosTutorias(Ui.Cadena, "COORDINACIONTUTORIA", "COORDTUTORIAS");
                f.Show();
                // Waits until labelRellenarM reads "1" and panelRellenarFaltas has closed, then
                // the confirmation for the 2nd is answered.
                Ui.Espera(() => Ui.Campo<Label>(f, "labelRellenarM").Text == "1" && !Ui.Campo<Panel>(f, "panelRellenarFaltas").Visible);
                pregunta = Ui.Campo<Panel>(f, "panelRellenarConFaltas");
                Ui.Campo<Button>(f, "buttonRellenarConFaltas").PerformClick();
                Ui.Espera(() => !pregunta.Visible && !Ui.Campo<Panel>(f, "panelEspera").Visible);
                // All five pairs appear once each: 250005's 1st and 2nd are added, and no pair is
                // duplicated.
                Assert.Equal("250003-2,250004-1,250004-2,250005-1,250005-2", Lista(Consulta(faltas)));
            });
        }
    }
}
