/*
 * Tests how the coordination group adds a tutor, moves a tutor to another supervisor and removes
 * one, through dialogs opened from the main window. Abre opens the window, selects a supervisor
 * and waits for a settled tutor list. Each dialog is driven by an Action<Form> that picks values
 * with Elige and clicks buttons with Clic. The tests then check ProfesoresTutoresxSupervisor and
 * the shown ids, compared as comma-joined strings such as "2003,2005".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Job 10: agregar tutor, cambiar su supervisor y quitarlo (FormSupervisorTutor).</summary>
    public class TutoresAdministracionTests
    {
        static string Tutores(FormAlumnosTutorias f)
        {
            // Joins item ids in list order: 2001 and 2002 give "2001,2002", and an empty list
            // gives an empty string.
            return string.Join(",", Ui.Campo<exListBox>(f, "exListBoxProfesores").Items.Cast<exListBoxItem>().Select(i => i.Id));
        }

        static string TutorSeleccionado(FormAlumnosTutorias f)
        {
            // With nothing selected the cast yields null and reading Id throws.
            return ((exListBoxItem)Ui.Campo<exListBox>(f, "exListBoxProfesores").SelectedItem).Id;
        }

        static void Elige(ListControl lista, string valor)
        {
            // Only ComboBox and ListBox are handled; any other ListControl fails the cast.
            IList items = lista is ComboBox ? (IList)((ComboBox)lista).Items : ((ListBox)lista).Items;
            // Items must be ComboboxItem. When no Value matches, FindIndex returns -1, and setting
            // that index clears the selection.
            lista.SelectedIndex = items.Cast<ComboboxItem>().ToList().FindIndex(i => i.Value.ToString() == valor);
        }

        /// <summary>Abre como coordinación y elige al supervisor; espera a que su lista de tutores cargue.</summary>
        static FormAlumnosTutorias Abre(string supervisor, string tutores)
        {
            FormAlumnosTutorias f = Ui.Abre("COORDINACIONTUTORIA", "COORDTUTORIAS");
            Elige(Ui.Campo<ComboBox>(f, "comboBoxSupervisor"), supervisor);
            // Both conditions must hold together: the expected ids are shown and
            // CARGANDO_PROFESORES is false, so no tutor load is still running.
            Ui.Espera(() => Tutores(f) == tutores && !Ui.Campo<bool>(f, "CARGANDO_PROFESORES"));
            return f;
        }

        static void Clic(Form f, string boton)
        {
            Ui.Campo<Button>(f, boton).PerformClick();
        }

        [Fact]
        public void AgregarTutorLoGuardaYLoMuestraConSuSupervisor()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Abre("1003", "2003");
                Ui.Responde(() => Clic(f, "buttonAgregarTutor"), d =>
                {
                    // Tutor 2005 is put under supervisor 1003.
                    Elige(Ui.Campo<ListBox>(d, "listBoxProfesores"), "2005");
                    Elige(Ui.Campo<ComboBox>(d, "comboBoxSupervisor"), "1003");
                    Clic(d, "buttonGuardar");
                });
                Assert.Equal(1003, Convert.ToInt32(Ui.Valor("SELECT rpe_profesor_supervisor FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = 2005")));
                // The list grows from "2003" to "2003,2005" and the new tutor becomes the selected
                // one.
                Ui.Espera(() => Tutores(f) == "2003,2005");
                Assert.Equal("2005", TutorSeleccionado(f));
            });
        }

        [Fact]
        public void CambiarSupervisorMueveAlTutorYASusAlumnos()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Abre("1003", "2003");
                Ui.Responde(() => Clic(f, "buttonCambiarSupervisor"), d =>
                {
                    // Moves tutor 2003 from supervisor 1003 to 1002.
                    Elige(Ui.Campo<ComboBox>(d, "comboBoxSupervisor"), "1002");
                    Clic(d, "buttonGuardar");
                });
                Assert.Equal(1002, Convert.ToInt32(Ui.Valor("SELECT rpe_profesor_supervisor FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = 2003")));
                // No student of tutor 2003 may keep a Supervisor_Tutoria other than 1002.
                Assert.Equal(0, Convert.ToInt32(Ui.Valor("SELECT COUNT(*) FROM dbo.Alumnos WHERE tutor_academico = 2003 AND Supervisor_Tutoria <> 1002")));
                // La ventana pasa al nuevo supervisor y su lista muestra al tutor seleccionado.
                ComboBox supervisores = Ui.Campo<ComboBox>(f, "comboBoxSupervisor");
                Ui.Espera(() => Tutores(f) == "2001,2002,2003");
                Assert.Equal("1002", (supervisores.SelectedItem as ComboboxItem).Value.ToString());
                Assert.Equal("2003", TutorSeleccionado(f));
            });
        }

        [Fact]
        public void QuitarTutorConfirmadoLoBorraDeLaLista()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Abre("1002", "2001,2002");
                // Index 1 in "2001,2002" selects tutor 2002.
                Ui.Campo<exListBox>(f, "exListBoxProfesores").SelectedIndex = 1;
                Ui.Pausa();
                // Answering Yes confirms the removal. The confirmation, second among the texts,
                // must name the tutor.
                var textos = Ui.Responde(() => Clic(f, "buttonQuitarTutor"), d => Clic(d, "buttonGuardar"), Ui.Con(DialogResult.Yes));
                Assert.Contains("HERNÁNDEZ", textos[1]);
                Assert.Equal(0, Convert.ToInt32(Ui.Valor("SELECT COUNT(*) FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = 2002")));
                Ui.Espera(() => Tutores(f) == "2001");
            });
        }

        [Fact]
        public void SinEleccionONoConfirmadoNoGuardaNada()
        {
            Ui.RecargaBase();
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Abre("1002", "2001,2002");
                // Agregar: sin profesor, luego con profesor pero sin supervisor; después Cancelar.
                var textos = Ui.Responde(() => Clic(f, "buttonAgregarTutor"), d =>
                {
                    // Guardar with nothing chosen raises the warning about the teacher. After 2005
                    // is chosen, Guardar raises the one about the supervisor; each warning is
                    // closed with OK.
                    Clic(d, "buttonGuardar");
                    Elige(Ui.Campo<ListBox>(d, "listBoxProfesores"), "2005");
                    Clic(d, "buttonGuardar");
                    Clic(d, "buttonCancelar");
                }, Ui.Con(DialogResult.OK), Ui.Con(DialogResult.OK));
                // Three texts: one before the two warnings, which come at positions 1 and 2.
                Assert.Equal(3, textos.Count);
                Assert.Contains("profesor(a) que será tutor", textos[1]);
                Assert.Contains("supervisor", textos[2]);
                // Quitar respondiendo No.
                textos = Ui.Responde(() => Clic(f, "buttonQuitarTutor"), d => { Clic(d, "buttonGuardar"); Clic(d, "buttonCancelar"); }, Ui.Con(DialogResult.No));
                Assert.Contains("GARCÍA", textos[1]);
                // Four rows in total, so no tutor was added or removed.
                Assert.Equal(4, Convert.ToInt32(Ui.Valor("SELECT COUNT(*) FROM dbo.ProfesoresTutoresxSupervisor")));
                Assert.Equal(0, Convert.ToInt32(Ui.Valor("SELECT COUNT(*) FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = 2005")));
                Ui.Pausa();
                // The shown list is still "2001,2002".
                Assert.Equal("2001,2002", Tutores(f));
            });
        }
    }
}
