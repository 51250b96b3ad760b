/*
 * Drives two menu dialogs of the tutoring window: the active-generations range and the automatic
 * interview release. Each test reloads the database, opens the window under a group and user, and
 * clicks a menu item. It handles the dialog that opens with an Action<Form>, then checks the
 * collected texts, the database and the tutor or student cards. The cards only reflect a saved
 * change after a reload, so the tests switch the period combo away and back before reading them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Trabajos 19 y 20: generaciones activas y liberar una entrevista automáticamente, desde el menú.</summary>
    public class MenuTests
    {
        [Fact]
        public void GeneracionesGuardadasCambianLosAlumnosDeLasTarjetas()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS", "COORDINACIONTUTORIA");
                // Baseline from the seed data, before any range is saved: tutor 2001's card counts
                // 4 students and 2002's counts 3.
                Assert.Contains("Alumnos:░4▓", Tarjeta(f, "exListBoxProfesores", "2001"));
                Assert.Contains("Alumnos:░3▓", Tarjeta(f, "exListBoxProfesores", "2002"));

                // Saving the range 2023 to 2024 must produce only the dialog's name followed by
                // the Guardado confirmation.
                List<string> textos = Ui.Responde(() => Menu(f, "generacionesActivasToolStripMenuItem"), Generaciones("2023", "2024"));
                Assert.Equal(new[] { "Generaciones activas", "Guardado" }, textos);
                // Selecting index 1 and then index 0 makes the combo report a change back to the
                // current period. Setting index 0 while it is already 0 would raise no change, so
                // the cards would not reload.
                Periodo(f, 1);
                Periodo(f, 0);
                // 250003 y 250005 (2025) y 250006 (2022) quedan fuera del rango 2023-2024
                Assert.Contains("Alumnos:░3▓", Tarjeta(f, "exListBoxProfesores", "2001"));
                // Worked from the seed: 2001 had 4 and loses 250003, leaving 3; 2002 had 3 and
                // loses 250005 and 250006, leaving 1.
                Assert.Contains("Alumnos:░1▓", Tarjeta(f, "exListBoxProfesores", "2002"));
                // The full key list kept on 2001's item must also drop 250003, so the range
                // filters the stored keys and not only the displayed count.
                Assert.DoesNotContain("250003", Ui.Campo<exListBox>(f, "exListBoxProfesores").Items.Cast<exListBoxItem>().First(i => i.Id == "2001").claves_alumnos_x_profesor_todos);
            });
        }

        [Fact]
        public void GeneracionesFueraDeOrdenSeRechazanSinGuardar()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("PSICOLOGIA", "PSICOTUTORIAS", "PSICOLOGIA");
                // Two rejected ranges: an inverted pair, and a start year with two digits. The
                // cancel flag is set because the dialog stays open after each rejection.
                foreach (string[] rango in new[] { new[] { "2025", "2023" }, new[] { "23", "2024" } })
                {
                    List<string> textos = Ui.Responde(() => Menu(f, "generacionesActivasToolStripMenuItem"), Generaciones(rango[0], rango[1], true));
                    // Each attempt yields two texts, the second being the warning, so no save
                    // confirmation may follow it.
                    Assert.Equal(2, textos.Count);
                    Assert.StartsWith("Escriba la generación inicial y la final con cuatro dígitos", textos[1]);
                }
                // The verification table must still hold 2 rows after both rejected attempts.
                Assert.Equal("2", Ui.Consulta("SELECT COUNT(*) FROM dbo.AlumnosTutoria_Verificacion").Rows[0][0].ToString());
            });
        }

        [Fact]
        public void EntrevistaLiberadaSeAcreditaAlRecargarElPeriodoActual()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS", "COORDINACIONTUTORIA");
                // Before the release, 250003 has one individual interview and no grupal one.
                Assert.Contains("Entrevistas:░1    (Individual = 1, Grupal Tutor = 0, Grupal General = 0)▓", Tarjeta(f, "exListBoxAlumnos", "250003"));

                // La 3ª ya empezó; la 4ª no
                List<string> textos = Ui.Responde(() => Menu(f, "liberarEntrevistaAutomaticamenteToolStripMenuItem"), d =>
                {
                    ((CheckBox)d.Controls["checkBoxE3"]).Checked = ((CheckBox)d.Controls["checkBoxE4"]).Checked = true;
                    ((Button)d.Controls["buttonGuardar"]).PerformClick();
                });
                Assert.Equal(new[] { "Liberar entrevista automáticamente", "Guardado" }, textos);
                Periodo(f, 1);
                Periodo(f, 0);

                DataTable filas = Ui.Consulta("SELECT clave_unica, numero_entrevista, tipo_entrevista FROM dbo.AlumnosTutoria WHERE ConclusionesRecomenaciones LIKE 'Entrevista liberada autom%' ORDER BY clave_unica");
                // All six rows are interview 3 with tipo_entrevista 2 and none is numbered 4, so
                // ticking the 4th interview produced no rows.
                Assert.Equal(new[] { "250003:3:2", "250004:3:2", "250005:3:2", "250008:3:2", "250010:3:2", "250011:3:2" },
                    filas.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1] + ":" + r[2]));
                // After the release, exactly one status row must exist for 250011.
                Assert.Equal("1", Ui.Consulta("SELECT COUNT(*) FROM dbo.AlumnosTutoriaEstatus WHERE clave_unica = 250011").Rows[0][0].ToString());
                // 1 individual + la liberada, más la falta de la 2ª que el trabajo 21 puso al abrir
                string alumno = Tarjeta(f, "exListBoxAlumnos", "250003");
                // The released type-2 row is counted under Grupal General, which raises the
                // interview total from 1 to 2.
                Assert.Contains("Entrevistas:░2    (Individual = 1, Grupal Tutor = 0, Grupal General = 1)▓", alumno);
                Assert.Contains("Estatus Tutoría:░Falta 1 entrevista▓", alumno);
            });
        }

        [Fact]
        public void SinGrupoRealQuePuedaCambiarlosLosDialogosSonDeSoloLectura()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS", "SUPERVISORESTUTORIA");
                List<string> editables = new List<string>();
                // Collects every control the user could change: visible, enabled check boxes, the
                // save button and text boxes not marked ReadOnly. It then cancels so that the next
                // dialog can open.
                Action<Form> revisa = d =>
                {
                    editables.AddRange(d.Controls.Cast<Control>().Where(c => c.Visible && c.Enabled && (c is CheckBox || c.Name == "buttonGuardar" || (c is TextBox && !((TextBox)c).ReadOnly))).Select(c => c.Name));
                    ((Button)d.Controls["buttonCancelar"]).PerformClick();
                };
                Ui.Responde(() => Menu(f, "generacionesActivasToolStripMenuItem"), revisa);
                Ui.Responde(() => Menu(f, "liberarEntrevistaAutomaticamenteToolStripMenuItem"), revisa);
                // Any editable name found in either dialog fails the test.
                Assert.Empty(editables);
            });
        }

        static void Menu(FormAlumnosTutorias f, string nombre)
        {
            Ui.Campo<ToolStripMenuItem>(f, nombre).PerformClick();
        }

        /// <summary>Escribe el rango y guarda; si el diálogo sigue abierto (rechazo), lo cancela.</summary>
        static Action<Form> Generaciones(string inicial, string final, bool cancelar = false)
        {
            // The Controls string indexer searches only direct children, so both text boxes and
            // buttons must sit on the dialog itself. Guardar is clicked before Cancelar, which
            // only has an effect when a rejection left the dialog open.
            return d =>
            {
                d.Controls["textBoxGeneracionInicial"].Text = inicial;
                d.Controls["textBoxGeneracionFinal"].Text = final;
                ((Button)d.Controls["buttonGuardar"]).PerformClick();
                if (cancelar) ((Button)d.Controls["buttonCancelar"]).PerformClick();
            };
        }

        /// <summary>Elige el periodo como el usuario y espera a que terminen de cargar tutores y alumnos.</summary>
        static void Periodo(FormAlumnosTutorias f, int indice)
        {
            // The wait ends when textBoxPeriodo shows the chosen item's text, which shows that the
            // new period was taken in.
            ComboBox periodo = Ui.Campo<ComboBox>(f, "comboBoxPeriodo");
            periodo.SelectedIndex = indice;
            Ui.Espera(() => Ui.Campo<TextBox>(f, "textBoxPeriodo").Text == periodo.Text);
            Ui.Quieta(f);
        }

        static string Tarjeta(FormAlumnosTutorias f, string lista, string id)
        {
            // Single throws when the id is missing or repeated, so a vanished card fails here and
            // not in a later Contains check.
            return Ui.Campo<exListBox>(f, lista).Items.Cast<exListBoxItem>().Single(i => i.Id == id).Detalles;
        }

    }
}
