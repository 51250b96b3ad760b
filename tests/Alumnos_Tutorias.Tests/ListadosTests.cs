/*
 * Tests the listings on the window's second tab: who meets or misses the chosen interviews, who is
 * released, who was referred and to what, and the per-interview attendance list. Each test reloads
 * the database and opens that tab through Listados. Genera picks a listing and returns the keys
 * left in the grid. DobleClic raises a double-click on a student's row and returns the texts of
 * the windows it answered. Effects are checked in the grid and in the database through Lista,
 * Entrevistas, and Grupales. The last test opens the interview dates window from the menu and only
 * reads it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    /// <summary>Listados de la pestaña 2, asistencia grupal, su detalle y el menú de fechas (trabajos 12, 14, 16 y 18).</summary>
    public class ListadosTests
    {
        /// <summary>Recarga la base, abre la ventana y pasa a la pestaña de listados.</summary>
        static FormAlumnosTutorias Listados(string grupo, string usuario)
        {
            // Every test that uses this helper starts from the reloaded data, so the student keys
            // asserted below are fixed.
            Ui.RecargaBase();
            FormAlumnosTutorias f = Ui.Abre(grupo, usuario);
            Ui.Campo<Button>(f, "buttonListadoAlumnos").PerformClick();
            return f;
        }

        /// <summary>Marca el listado, pulsa Generar contestando sus ventanas y da las claves que quedan en la tabla.</summary>
        static string Genera(FormAlumnosTutorias f, string listado, params Action<Form>[] respuestas)
        {
            // The radio name is "radioButton" plus the listing name, so listing must be one of the
            // suffixes used here, such as "Cumple", "NoLiberado", or "Alumnos".
            Ui.Campo<RadioButton>(f, "radioButton" + listado).Checked = true;
            Ui.Responde(() => Ui.Campo<Button>(f, "buttonGenararListado").PerformClick(), respuestas);
            // There is no condition to wait on here, so a fixed 300 ms pause lets the grid fill
            // before its keys are read.
            Ui.Pausa(300);
            return Claves(f);
        }

        static string Claves(FormAlumnosTutorias f)
        {
            // Keys are joined in grid row order, and an empty grid gives "". This is what the
            // assertions compare with strings like "250002,250009".
            return string.Join(",", Tabla(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ClaveUnica"].Value));
        }

        static DataGridView Tabla(FormAlumnosTutorias f) { return Ui.Campo<DataGridView>(f, "dataGridViewListado"); }

        static DataGridViewRow Renglon(FormAlumnosTutorias f, string clave)
        {
            // First throws if the key is not in the grid, which fails the test.
            return Tabla(f).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ClaveUnica"].Value == clave);
        }

        /// <summary>Doble clic en una celda del renglón del alumno; el programa atiende la columna 1 (Clave Única) y la 3 (Nombre).</summary>
        static List<string> DobleClic(FormAlumnosTutorias f, string clave, string columna, params Action<Form>[] respuestas)
        {
            DataGridView g = Tabla(f);
            DataGridViewRow r = Renglon(f, clave);
            // Makes the student's row the current row before the event is raised, whichever column
            // is clicked.
            g.CurrentCell = r.Cells["Num"];
            // Calls the grid's OnCellDoubleClick by name, with the column's index and the row's
            // index, instead of simulating mouse input.
            List<string> textos = Ui.Responde(() => Ui.Llama(g, "OnCellDoubleClick", new DataGridViewCellEventArgs(g.Columns[columna].Index, r.Index)), respuestas);
            // Waits for the wait panel to hide, then pauses so the grid's colors and values are
            // updated before the test reads them.
            Ui.Espera(() => !Ui.Campo<Panel>(f, "panelEspera").Visible);
            Ui.Pausa(300);
            return textos;
        }

        /// <summary>Ya en la pestaña de tutores: "tutor/alumno" seleccionados.</summary>
        static string EnTutores(FormAlumnosTutorias f)
        {
            // Index 0 is the tutors tab. The double-click must have switched to it before the
            // selections are read.
            Assert.Equal(0, Ui.Campo<TabControl>(f, "tabControlTutorias").SelectedIndex);
            Ui.Espera(() => Ui.Campo<exListBox>(f, "exListBoxAlumnos").SelectedItem != null);
            return ((exListBoxItem)Ui.Campo<exListBox>(f, "exListBoxProfesores").SelectedItem).Id + "/" + ((exListBoxItem)Ui.Campo<exListBox>(f, "exListBoxAlumnos").SelectedItem).Id;
        }

        static Action<Form> Clic(string boton)
        {
            return d => En<Button>(d, boton).PerformClick();
        }

        /// <summary>
        /// Searches nested controls too and takes the first match. A name that is not found throws
        /// IndexOutOfRangeException.
        /// </summary>
        static T En<T>(Form d, string nombre) where T : Control { return (T)d.Controls.Find(nombre, true)[0]; }

        /// <summary>Los renglones de la consulta, su primera columna, separados por comas.</summary>
        static string Lista(string sql, params SqlParameter[] parametros)
        {
            // Takes the first column of each row as text and joins them with commas; no rows gives
            // "".
            return string.Join(",", Ui.Consulta(sql, parametros).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        /// <summary>Las entrevistas del alumno en el periodo actual (las del anterior tienen más de 60 días), "número:tipo" en orden.</summary>
        static string Entrevistas(string clave)
        {
            // A result of "1:4,2:2", for example, means interview 1 with type 4 and interview 2
            // with type 2, in number order.
            return Lista("SELECT CONVERT(VARCHAR, numero_entrevista) + ':' + CONVERT(VARCHAR, tipo_entrevista) FROM dbo.AlumnosTutoria WHERE clave_unica = @c AND fecha_realizacion > DATEADD(dd, -60, GETDATE()) ORDER BY numero_entrevista",
                new SqlParameter("@c", Convert.ToInt32(clave)));
        }

        /// <summary>Conclusiones|evento distintos de la entrevista 2 del periodo actual con ese tipo de entrevista.</summary>
        static string Grupales(int tipo)
        {
            // Because of DISTINCT, a single value means every matching row shares the same
            // conclusions and event type.
            return Lista("SELECT DISTINCT ConclusionesRecomenaciones + '|' + CONVERT(VARCHAR, tipo_evento) FROM dbo.AlumnosTutoria WHERE numero_entrevista = 2 AND tipo_entrevista = @t AND fecha_realizacion > DATEADD(dd, -20, GETDATE())", new SqlParameter("@t", tipo));
        }

        [Fact]
        public void CumpleYNoCumpleSegunLasEntrevistasElegidas()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                ComboBox revisada = Ui.Campo<ComboBox>(f, "comboBoxEntrevistaRevisada");
                Ui.Campo<RadioButton>(f, "radioButtonCumple").Checked = true;
                // Checks the selector's items as soon as Cumple is marked, before any listing is
                // generated.
                Assert.Equal(new[] { "1", "1, 2", "1, 2, 3" }, revisada.Items.Cast<ComboboxItem>().Select(i => i.Text));
                revisada.SelectedIndex = 2;
                // The five keys must also appear as the count in the Núm. header and in the label.
                Assert.Equal("250001,250002,250006,250007,250009", Genera(f, "Cumple"));
                Assert.Equal("Núm.\n5", Tabla(f).Columns["Num"].HeaderText);
                Assert.Equal("Lista de Alumnos: 5", Ui.Campo<Label>(f, "labelAlumnosListado").Text);
                // Tras el relleno de faltas de la coordinación, a estos les falta sólo la 3ª.
                Assert.Equal("250003,250004,250005,250008,250010", Genera(f, "NoCumple"));
                // For NoCumple the selector's items differ: the earlier choice now reads "3", and
                // index 2 reads "3, 2, 1".
                Assert.Equal("3", revisada.Text);
                // "3, 2, 1": sin ninguna entrevista, también los que no tienen fila de estatus.
                revisada.SelectedIndex = 2;
                Assert.Equal("3, 2, 1", revisada.Text);
                // Only 250011 has no interview at all, so it is the only student listed.
                Assert.Equal("250011", Genera(f, "NoCumple"));
            });
        }

        [Fact]
        public void LiberadosYNoLiberados()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Assert.Equal("250002,250009", Genera(f, "Liberado"));
                Assert.Equal("250001,250003,250004,250005,250006,250007,250008,250010,250011", Genera(f, "NoLiberado"));
                // 250011 no tiene fila de estatus: va en la lista de no registrados; 250012 no tiene tutor.
                Assert.Equal("250011", Ui.Campo<string>(f, "CLAVES_UNICAS_NO_REGISTRADAS"));
            });
        }

        [Fact]
        public void LosFiltrosAcotanCadaListado()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                ComboBox carrera = Ui.Campo<ComboBox>(f, "comboBoxCarrera"), tutor = Ui.Campo<ComboBox>(f, "comboBoxTutor");
                // Index 1 of the career combo is this career, and index 0 is the first entry.
                Assert.Equal("Ing. en Computación", ((ComboboxItem)carrera.Items[1]).Text);
                carrera.SelectedIndex = 1;
                ComboBox genero = Ui.Campo<ComboBox>(f, "comboBoxGenero");
                genero.SelectedIndex = 2;
                // With this career and gender, Liberado (2 keys) and NoLiberado (2 keys) together
                // give the four students that the Alumnos listing shows.
                Assert.Equal("250002,250006,250009", Genera(f, "Cumple"));
                Assert.Equal("250002,250009", Genera(f, "Liberado"));
                Assert.Equal("250006,250011", Genera(f, "NoLiberado"));
                Assert.Equal("250002,250009", Genera(f, "Canalizados"));
                Assert.Equal("250002,250006,250009,250011", Genera(f, "Alumnos", Clic("buttonE2")));
                genero.SelectedIndex = 1;
                // The other gender has no released student in this career, so the grid is empty.
                Assert.Equal("", Genera(f, "Liberado"));
                Assert.Equal("250001,250003", Genera(f, "NoLiberado"));
                genero.SelectedIndex = 2;
                // El tutor (García) y luego el supervisor (Salas, que recarga sus tutores) conservan carrera y género.
                tutor.SelectedIndex = 1;
                Assert.Equal("250002", Genera(f, "Liberado"));
                Ui.Campo<ComboBox>(f, "comboBoxSuper").SelectedIndex = 2;
                // The new supervisor's tutor list has two entries, one of them the first entry.
                // The test waits for it before generating.
                Ui.Espera(() => tutor.Items.Count == 2 && !Ui.Campo<Panel>(f, "panelEspera").Visible);
                Assert.Equal("250009", Genera(f, "Liberado"));
            });
        }

        [Fact]
        public void CanalizadosConColoresSegunQuienRespondeYLeyenda()
        {
            Ui.Run(() =>
            {
                foreach (string usuario in new[] { "COORDTUTORIAS", "PSICOTUTORIAS" })
                {
                    // Each pass reloads the database and opens a new window with its own group and
                    // user.
                    FormAlumnosTutorias f = Listados(usuario == "COORDTUTORIAS" ? "COORDINACIONTUTORIA" : "PSICOLOGIA", usuario);
                    Assert.Equal("250001,250002,250008,250009,250010", Genera(f, "Canalizados"));
                    Assert.True(Ui.Campo<Panel>(f, "panelNomenclaturaCanalizaciones").Visible);
                    Assert.True(Tabla(f).Columns["TipoDeCanalizacion"].Visible);
                    Assert.Equal("1) Académico\r\n3) Psicológico", Renglon(f, "250001").Cells["TipoDeCanalizacion"].Value);
                    // Long referral texts are shortened in the cell and end in "...".
                    Assert.Equal("2) Otro-Orientació...", Renglon(f, "250009").Cells["TipoDeCanalizacion"].Value);
                    Func<string, Color> color = c => Renglon(f, c).Cells["ClaveUnica"].Style.BackColor;
                    // La coordinación responde las académicas (1) y psicología las psicológicas (3): las suyas pendientes en amarillo.
                    bool coord = usuario == "COORDTUTORIAS";
                    Assert.Equal(coord ? Color.Salmon : Color.Yellow, color("250001"));
                    Assert.Equal(coord ? Color.Tomato : Color.Yellow, color("250002"));
                    // 250008 is light green and 250009 is tomato for both users; the other three
                    // colors swap between them.
                    Assert.Equal(Color.LightGreen, color("250008"));
                    Assert.Equal(Color.Tomato, color("250009"));
                    Assert.Equal(coord ? Color.Yellow : Color.Tomato, color("250010"));
                    // Closes this pass's window before the next pass opens another one.
                    f.Dispose();
                }
            });
        }

        [Fact]
        public void AlumnosPorEntrevistaElegidaEnElSelector()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                string[] botones = null;
                string descripcion = null;
                Genera(f, "Alumnos", d =>
                {
                    // Collects the texts of the visible buttons among buttonE1 to buttonE6; four
                    // must be visible.
                    botones = Enumerable.Range(1, 6).Where(i => En<Button>(d, "buttonE" + i).Visible).Select(i => En<Button>(d, "buttonE" + i).Text).ToArray();
                    descripcion = En<Label>(d, "labelD2").Text;
                    Clic("buttonE2")(d);
                });
                Assert.Equal(new[] { "Entrevista 1", "Entrevista 2", "Entrevista 3", "Entrevista 4" }, botones);
                Assert.Equal("Grupal General (Conferencia)", descripcion);
                Assert.Equal("Ver detalle de Entrevista núm. 2", Ui.Campo<LinkLabel>(f, "linkLabelEntrevistaNumero").Text);
                Assert.True(Ui.Campo<Panel>(f, "panelCapturaEntrevistas").Visible);
                // 11 rows: students 250001 to 250011, without 250012.
                Assert.Equal(11, Tabla(f).Rows.Count);
                // Verde: asistió a la grupal; rojo: falta; azul: entrevista del tutor; blanco: ninguna.
                Assert.Equal(Color.LightGreen, Renglon(f, "250001").DefaultCellStyle.BackColor);
                Assert.Equal(Color.Tomato, Renglon(f, "250005").DefaultCellStyle.BackColor);
                Assert.Equal(Color.LightBlue, Renglon(f, "250008").DefaultCellStyle.BackColor);
                Assert.Equal(Color.White, Renglon(f, "250011").DefaultCellStyle.BackColor);
                // Cerrar el selector sin elegir no lista nada.
                Assert.Equal("", Genera(f, "Alumnos", d => d.Close()));
                // Closing without a choice also hides the capture panel.
                Assert.False(Ui.Campo<Panel>(f, "panelCapturaEntrevistas").Visible);
            });
        }

        [Fact]
        public void AsistenciaGrupalPonePrimeroLasFaltasYSeQuita()
        {
            Ui.Run(() =>
            {
                // Como supervisor no se rellenan faltas al abrir: 250005 no tiene ninguna entrevista.
                FormAlumnosTutorias f = Listados("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Genera(f, "Alumnos", Clic("buttonE2"));
                string pregunta = "Para ponerle Asistencia Grupal en la 2° entrevista a éste alumno, antes hay que asignarle Falta en la 1° entrevista.\r\n¿Quieres continuar?";
                Assert.Equal(new[] { pregunta }, DobleClic(f, "250005", "ClaveUnica", Ui.Con(DialogResult.No)));
                Assert.Equal("", Entrevistas("250005"));
                Assert.Equal(new[] { pregunta }, DobleClic(f, "250005", "ClaveUnica", Ui.Con(DialogResult.Yes)));
                // Interview 1 is stored with type 4 and interview 2 with type 2.
                Assert.Equal("1:4,2:2", Entrevistas("250005"));
                // La falta queda a nombre de su tutor (2002), no del elegido en la pestaña de tutores (2001).
                Assert.Equal("2002", Lista("SELECT DISTINCT CONVERT(VARCHAR, clave_tutor) FROM dbo.AlumnosTutoria WHERE clave_unica = 250005"));
                Assert.Equal(Color.LightGreen, Renglon(f, "250005").DefaultCellStyle.BackColor);
                // Still one distinct value, so the new row carries the same conclusions and event
                // 3 as the existing group rows.
                Assert.Equal("Se habló de hábitos de estudio y manejo del tiempo.|3", Grupales(2));
                // Otro doble clic la quita; la falta queda.
                Assert.Empty(DobleClic(f, "250005", "ClaveUnica"));
                Assert.Equal("1:4", Entrevistas("250005"));
                Assert.Equal(Color.White, Renglon(f, "250005").DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void SecuenciaDeFaltasQueSePidenAntes()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Genera(f, "Alumnos", Clic("buttonE4"));
                // La 4ª no tiene conclusiones: las pide y abre el detalle, donde se capturan.
                List<string> textos = DobleClic(f, "250005", "ClaveUnica", Ui.Con(DialogResult.OK), d =>
                {
                    En<TextBox>(d, "textBoxConclusiones").Text = "Plática de cierre.";
                    En<ComboBox>(d, "comboBoxEvento").SelectedIndex = 1;
                    Clic("buttonGuardar")(d);
                });
                Assert.StartsWith("Falta capturar las Conclusiones", textos[0]);
                // The second text is the detail window's own.
                Assert.Equal("Detalle de la entrevista grupal", textos[1]);
                Assert.Contains("antes hay que asignarle Falta en la 1°, 2° y 3° entrevistas.", DobleClic(f, "250005", "ClaveUnica", Ui.Con(DialogResult.No))[0]);
                // 250003 already has interview 1, so only 2 and 3 are listed.
                Assert.Contains("antes hay que asignarle Falta en la 2° y 3° entrevistas.", DobleClic(f, "250003", "ClaveUnica", Ui.Con(DialogResult.No))[0]);
                Assert.Equal("", Entrevistas("250005"));
                Assert.Equal("1:1", Entrevistas("250003"));
            });
        }

        [Fact]
        public void NoQuitaLaEntrevistaDelTutorYCambiaFaltaPorAsistencia()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Genera(f, "Alumnos", Clic("buttonE2"));
                Assert.Equal(new[] { "No se puede quitar ésta entrevista porque está marcada como: Individual realizada por el Tutor." }, DobleClic(f, "250010", "ClaveUnica", Ui.Con(DialogResult.OK)));
                Assert.Equal(new[] { "No se puede quitar ésta entrevista porque está marcada como: Grupal realizada por el Tutor." }, DobleClic(f, "250008", "ClaveUnica", Ui.Con(DialogResult.OK)));
                Assert.Equal(new[] { "No se puede quitar esta entrevista porque ya tiene otra(s) entrevista(s) superior(es) a ésta." }, DobleClic(f, "250006", "ClaveUnica", Ui.Con(DialogResult.OK)));
                // The three refusals leave the rows exactly as they were.
                Assert.Equal("1:1,2:1", Entrevistas("250010"));
                Assert.Equal("1:1,2:3", Entrevistas("250008"));
                Assert.Equal("1:1,2:2,3:1,4:1", Entrevistas("250006"));
                // La falta rellenada de 250003 se cambia por asistencia grupal.
                Assert.StartsWith("¿Quieres quitar la Falta Asignada", DobleClic(f, "250003", "ClaveUnica", Ui.Con(DialogResult.Yes))[0]);
                // Interview 2 changes to type 2, which gives the light green row.
                Assert.Equal("1:1,2:2", Entrevistas("250003"));
                Assert.Equal(Color.LightGreen, Renglon(f, "250003").DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void DetalleDeEntrevistaGrupalGuardaOCancela()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Genera(f, "Alumnos", Clic("buttonE2"));
                LinkLabel detalle = Ui.Campo<LinkLabel>(f, "linkLabelEntrevistaNumero");
                string texto = null, evento = null;
                // Builds a responder that records the current text and event, types new
                // conclusions, picks event index 3, and clicks the given button.
                Func<string, string, Action<Form>> edita = (conclusiones, boton) => d =>
                {
                    texto = En<TextBox>(d, "textBoxConclusiones").Text;
                    ComboBox c = En<ComboBox>(d, "comboBoxEvento");
                    evento = c.Text;
                    En<TextBox>(d, "textBoxConclusiones").Text = conclusiones;
                    c.SelectedIndex = 3;
                    Clic(boton)(d);
                };
                // Raises OnLinkClicked with the link's first Link, as if it were clicked.
                Action<Action<Form>> abre = r => Ui.Responde(() => Ui.Llama(detalle, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(detalle.Links[0])), r);
                string original = "Se habló de hábitos de estudio y manejo del tiempo.";
                abre(edita("Cambio que no se guarda.", "buttonCancelar"));
                Assert.Equal(original, texto);
                Assert.Equal("Conferencia", evento);
                // Event "Conferencia" is stored as 3.
                Assert.Equal(original + "|3", Grupales(2));
                abre(edita("Taller sobre el estrés.", "buttonGuardar"));
                Assert.Equal(original, texto);
                Assert.Equal("Conferencia", evento);
                // Index 3 of the event combo is stored as 4 and shown as "Taller" when reopened.
                Assert.Equal("Taller sobre el estrés.|4", Grupales(2));
                // Rows of type 3 keep their own conclusions but now also carry event 4.
                Assert.Equal("Entrevista con el tutor.|4", Grupales(3));
                // The third open only reads what was saved; Cancel keeps it.
                abre(edita("", "buttonCancelar"));
                Assert.Equal("Taller sobre el estrés.", texto);
                Assert.Equal("Taller", evento);
            });
        }

        [Fact]
        public void DobleClicEnElNombreAbreAlAlumnoEnTutores()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("COORDINACIONTUTORIA", "COORDTUTORIAS");
                Genera(f, "NoLiberado");
                Assert.Empty(DobleClic(f, "250008", "Nombre"));
                // 250008's tutor is 2003.
                Assert.Equal("2003/250008", EnTutores(f));
            });
        }

        [Fact]
        public void ElSupervisorSoloAbreAlumnosDelSupervisorElegido()
        {
            Ui.Run(() =>
            {
                FormAlumnosTutorias f = Listados("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                Genera(f, "NoLiberado");
                Assert.Equal(new[] { "La Alumna: IBARRA JUÁREZ LUCÍA está siendo Tutoriada por el Profesor(a): LÓPEZ REYES CARLOS.\r\nQue a su vez es Supervisado por el Profesor(a): SALAS NÚÑEZ PATRICIA." },
                    DobleClic(f, "250008", "Nombre", Ui.Con(DialogResult.OK)));
                Assert.Equal(1, Ui.Campo<TabControl>(f, "tabControlTutorias").SelectedIndex);
                // Con su propio supervisor elegido sí se abre.
                Ui.Campo<ComboBox>(f, "comboBoxSuper").SelectedIndex = 1;
                // This supervisor's tutor list has three entries. The test waits for it and for
                // the wait panel before generating.
                Ui.Espera(() => Ui.Campo<ComboBox>(f, "comboBoxTutor").Items.Count == 3 && !Ui.Campo<Panel>(f, "panelEspera").Visible);
                // Six keys: NoLiberado limited to this supervisor's students.
                Assert.Equal("250001,250003,250004,250005,250006,250007", Genera(f, "NoLiberado"));
                Assert.Empty(DobleClic(f, "250006", "Nombre"));
                Assert.Equal("2002/250006", EnTutores(f));
            });
        }

        [Fact]
        public void MenuVerFechasDeEntrevistasSoloMuestra()
        {
            Ui.Run(() =>
            {
                Ui.RecargaBase();
                FormAlumnosTutorias f = Ui.Abre("SUPERVISORESTUTORIA", "SUPTUTORIAS1");
                string[] meses = { "Ene.", "Feb.", "Mar.", "Abr.", "May.", "Jun.", "Jul.", "Ago.", "Sep.", "Oct.", "Nov.", "Dic." };
                // Formats a date as a two-digit day, "de", the month abbreviation from meses,
                // "del", and the year; for example, day 5 is written "05".
                Func<int, string> fecha = n => { DateTime d = DateTime.Today.AddDays(n); return d.Day.ToString("00") + " de " + meses[d.Month - 1] + " del " + d.Year; };
                string[] fechas = null, entrevistas = null;
                string titulo = null, descripcion = null;
                bool botones = true;
                Ui.Responde(() => Ui.Campo<ToolStripMenuItem>(f, "verFechasDeEntrevistasToolStripMenuItem").PerformClick(), d =>
                {
                    titulo = En<Label>(d, "labelTitulo").Text;
                    fechas = Enumerable.Range(1, 6).Where(i => En<Label>(d, "labelF" + i).Visible).Select(i => En<Label>(d, "labelF" + i).Text).ToArray();
                    entrevistas = Enumerable.Range(1, 6).Where(i => En<Label>(d, "labelE" + i).Visible).Select(i => En<Label>(d, "labelE" + i).Text).ToArray();
                    botones = Enumerable.Range(1, 6).Any(i => En<Button>(d, "buttonE" + i).Visible);
                    descripcion = En<Label>(d, "labelD2").Text;
                    d.Close();
                });
                Assert.Equal("FECHAS DE ENTREVISTAS EN " + Ui.Campo<TextBox>(f, "textBoxPeriodo").Text, titulo);
                // The four ranges run from 45 to 35 days ago, 14 to 3 days ago, 2 days ago to 10
                // days ahead, and 25 to 35 days ahead.
                Assert.Equal(new[] { fecha(-45) + " - " + fecha(-35), fecha(-14) + " - " + fecha(-3), fecha(-2) + " - " + fecha(10), fecha(25) + " - " + fecha(35) }, fechas);
                Assert.Equal(new[] { "Entrevista 1", "Entrevista 2", "Entrevista 3", "Entrevista 4" }, entrevistas);
                // True if any of buttonE1 to buttonE6 is visible; here none may be.
                Assert.False(botones);
                Assert.Equal("Grupal General (Conferencia)", descripcion);
            });
        }
    }
}
