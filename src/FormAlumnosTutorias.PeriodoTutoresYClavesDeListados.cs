/*
 * Handles what happens when the tutoring period, tutor or supervisor changes on this form, and
 * builds the comma-separated lists of student keys that the interview listings filter on. Choosing
 * a period starts timerPeriodo. Its tick derives PERIODO and CLAVE_CICLO_ESCOLAR from the combo
 * text and resets the listing controls. For the first period entry it also credits released
 * interviews, and then it starts the professor load timer. The obtenClavesUnicasParaListado
 * helpers read the filter combos and radio buttons and fill two ref strings: keys to list, and
 * keys to show as not registered, both queried for the period set earlier. The tutor handlers open
 * FormSupervisorTutor and reload or reselect supervisors from its result, while leeVerificacion
 * and guardaVerificacion read and append the per-period rows that drive the automatic crediting.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Collections;
using System.Diagnostics.Eventing.Reader;

namespace Alumnos_Tutorias
{
    public partial class FormAlumnosTutorias : Form
    {
        /// <summary>
        /// Needs a student selected in exListBoxAlumnos, because the selected item is cast and its
        /// Id, the clave_unica, is read at once. asignarTutorAcademico receives the tutor and
        /// supervisor strings by ref. The tutor it leaves and the key go into
        /// PRESELECCIONA_RPE_TUTOR and PRESELECCIONA_CLAVE_UNICA before panelEspera is shown.
        /// </summary>
        private void buttonCambiarTutor_Click(object sender, EventArgs e)
        {
            exListBoxItem item=(exListBoxItem)exListBoxAlumnos.SelectedItem;
            
            string clave_unica=item.Id;

            String rpe_tutor = ""; String rpe_supervisor = "";
            asignarTutorAcademico(clave_unica,ref rpe_tutor,ref rpe_supervisor);
            PRESELECCIONA_RPE_TUTOR = rpe_tutor;
            PRESELECCIONA_CLAVE_UNICA = clave_unica;
            panelEspera.Visible = true;
        }

        /// <summary>
        /// Passes focus on to panelEncabezado as soon as the button receives it, so the button
        /// never keeps the focus.
        /// </summary>
        private void buttonCambiarTutor_Enter(object sender, EventArgs e) {
            panelEncabezado.Focus();
        }


        /// <summary>
        /// Passes focus on to textBoxTitulo, so keyboard input never lands in the selected-period
        /// text box.
        /// </summary>
        private void textBoxPeriodoSelec_Enter(object sender, EventArgs e) {
            textBoxTitulo.Focus();
        }

        /// <summary>
        /// Stops the eight loading and report timers listed below, so none of their Tick handlers
        /// runs once closing has begun.
        /// </summary>
        private void FormAlumnosTutorias_FormClosing(object sender, FormClosingEventArgs e) {
            timerCargaProfesoresDesdePeriodos.Stop();
            timerCargaProfesoresDesdeSupervisor.Stop();
            timerTerminaCargaProfesor.Stop();
            timerCargaAlumnos_DesdeCambioProfesor.Stop();
            timerCargaAlumnos_DesdeCambioTipo.Stop();
            timerTerminaCargaAlumnos.Stop();
            timerReporteCanalizacion.Stop();
            timerGenerarListado.Stop();
        }

        /// <summary>
        /// Passes focus on to label1, so textBoxPeriodo never keeps it.
        /// </summary>
        private void textBoxPeriodo_Enter(object sender, EventArgs e) {
            label1.Focus();
        }

        /// <summary>
        /// The wait picture is shown only when panelEspera is not already showing. The reload
        /// itself is deferred to timerPeriodo, so the picture can paint before the period work runs
        /// on the UI thread.
        /// </summary>
        private void comboBoxPeriodo_SelectedIndexChanged(object sender, EventArgs e) {
            pictureBoxEsperaPeriodo2.Visible = !panelEspera.Visible;
            timerPeriodo.Start();
        }



        private void timerPeriodo_Tick(object sender, EventArgs e) {
            // Stopped first, so the timer acts as a one-shot delay and the reload runs once per
            // selection.
            timerPeriodo.Stop();
            // The fill-with-absences panel appears only while the first entry of comboBoxPeriodo
            // is selected, and only when its description text is something other than "[sin
            // descripción]".
            panelRellenarConFaltas.Visible = textBoxRellenarConFaltas.Text != "[sin descripción]" && comboBoxPeriodo.SelectedIndex == 0;
            textBoxPeriodo.Text = comboBoxPeriodo.Text;
            textBoxPeriodoSelec.Text = textBoxPeriodo.Text;
            // Must run before VerificacionParaExentarEntrevistas and before the professor load,
            // because it sets PERIODO and CLAVE_CICLO_ESCOLAR, which their queries read.
            tomaPeriodoSeleccionadoEnComboBoxPeriodo();
            // Empties the listing grid, resets its header and count label, and hides the print,
            // Excel, double-click, nomenclature and capture controls, since they belonged to the
            // previous period's listing.
            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["Num"].HeaderText ="Núm."; 
            labelAlumnosListado.Text = "Lista de Alumnos: 0";
            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible=labelDobleClick.Visible = panelNomenclaturaCanalizaciones.Visible = panelCapturaEntrevistas.Visible = false;
            // Automatic crediting of released interviews runs only when the first period entry is
            // selected.
            if (comboBoxPeriodo.SelectedIndex == 0) VerificacionParaExentarEntrevistas();
            // The professor load goes on from its own timer. The wait picture is hidden right
            // after that timer starts, not after the load ends.
            timerCargaProfesoresDesdePeriodos.Start();
            pictureBoxEsperaPeriodo2.Visible = false;
        }

        /// <summary>
        /// Turns the combo text, a period word and a year separated by a space, into PERIODO and
        /// CLAVE_CICLO_ESCOLAR. For example, "AGO-DIC 2023" gives S1 and "2023-2024". Any other
        /// first word with 2024 gives S2 and also "2023-2024", so both halves of one school year
        /// share a cycle key.
        /// </summary>
        private void tomaPeriodoSeleccionadoEnComboBoxPeriodo() {
            // With nothing selected, the period fields keep their previous values.
            if (comboBoxPeriodo.SelectedIndex < 0) return;

            // Any failure is swallowed, such as text with fewer than two words or a non-numeric
            // year. If only the year fails to convert, PERIODO has already changed while
            // CLAVE_CICLO_ESCOLAR keeps its old value.
            try {
                string[] s = comboBoxPeriodo.SelectedItem.ToString().Split(' ');
                PERIODO = s[0] == "AGO-DIC" ? "S1" : "S2";
                int c = Convert.ToInt32(s[1]);
                CLAVE_CICLO_ESCOLAR = PERIODO == "S1" ? c.ToString() + "-" + (c + 1).ToString() : (c - 1).ToString() + "-" + c.ToString();

                // Drops the cached ENCUESTAS_CAPTURADAS_POR_SEMESTRE table after a period change,
                // so what was read for the old period is not reused.
                if (ENCUESTAS_CAPTURADAS_POR_SEMESTRE != null) {
                    ENCUESTAS_CAPTURADAS_POR_SEMESTRE.Dispose();
                    ENCUESTAS_CAPTURADAS_POR_SEMESTRE = null;
                }
            }
            catch { }
          
        }





        /// <summary>
        /// Credits each interview that FormLiberarEntrevistaAutomaticamente released for the period,
        /// once its dates have begun, to the active students of the active generations who lack it:
        /// a type-2 interview row, as the group attendance writes it, and the status row.
        /// </summary>
        private void VerificacionParaExentarEntrevistas()
        {
            // The row is kept in VERIFICACION_EXENTAR_ENTREVISTAS. With no verification row for
            // the period, nothing is credited.
            VERIFICACION_EXENTAR_ENTREVISTAS = leeVerificacion(CADENA_CONEXION, CLAVE_CICLO_ESCOLAR, PERIODO);
            if (VERIFICACION_EXENTAR_ENTREVISTAS.Rows.Count == 0) return;

            DataRow verificacion = VERIFICACION_EXENTAR_ENTREVISTAS.Rows[0];
            // Must run before the loop, whose filter compares each released number with
            // NUM_ENTREVISTAS_HASTA_AHORA.
            obtenNumEntrevistasHastaAhora();
            // entrevistas_liberadas is a comma list, and empty entries are dropped. For example,
            // "1,,3" yields 1 and 3, and with NUM_ENTREVISTAS_HASTA_AHORA at 2 only interview 1 is
            // credited. A non-numeric entry makes Convert.ToInt32 throw, and nothing in this
            // method catches it.
            foreach (string n_entrevista in verificacion["entrevistas_liberadas"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the interviews whose dates have begun are credited.
                if (Convert.ToInt32(n_entrevista) > NUM_ENTREVISTAS_HASTA_AHORA) continue;

                // Finds each student once. The student needs an active career row with an
                // inscribed status in the verified generation range, an assigned tutor, and no
                // AlumnosTutoria row yet for this number in the period. Because of that last
                // condition, running again for the same period does not insert duplicates.
                DataTable alumnos = new DataTable();
                consultaDatos(ref alumnos,
                    " SELECT DISTINCT dbo.Alumnos.clave_unica, dbo.Alumnos.tutor_academico FROM dbo.Alumnos INNER JOIN dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica " +
                    " WHERE (dbo.AlumnosCarreras.activo = 1) AND (dbo.AlumnosCarreras.clave_estatus IN (" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) AND (dbo.Alumnos.tutor_academico IS NOT NULL) " +
                    " AND (dbo.AlumnosCarreras.generacion BETWEEN @inicial AND @final) " +
                    " AND NOT EXISTS (SELECT clave_unica FROM dbo.AlumnosTutoria WHERE dbo.AlumnosTutoria.clave_unica = dbo.Alumnos.clave_unica AND clave_ciclo_escolar = @ciclo AND periodo = @periodo AND numero_entrevista = @numero) ",
                    new SqlParameter("@inicial", verificacion["generacion_inicial"]), new SqlParameter("@final", verificacion["generacion_final"]),
                    new SqlParameter("@ciclo", CLAVE_CICLO_ESCOLAR), new SqlParameter("@periodo", PERIODO), new SqlParameter("@numero", Convert.ToInt32(n_entrevista)));

                // Each insert uses the student's current tutor as clave_tutor and puts the fixed
                // release text into three fields. The number is passed as an int, exactly as in
                // the NOT EXISTS check, so a later run finds this row and skips the student.
                foreach (DataRow alumno in alumnos.Rows)
                {
                    DataTable insercion = new DataTable();
                    consultaDatos(ref insercion,
                        " INSERT INTO AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, InduccionAdaptacion, RendimientoAcademico, PsicologicoEmocional, SocialAfectivo, NecesidadAtencionTutorial, ReporteMaterias, Compromisos, ConclusionesRecomenaciones, AcuerdosParaMejorar, InformeDeAvances, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento) " +
                        " VALUES (@clave_unica, @numero, @ciclo, @periodo, @tutor, GETDATE(), @texto, '', '', '', @texto, '', '', @texto, '', '', 0, '', 2, 0) ",
                        new SqlParameter("@clave_unica", alumno["clave_unica"]), new SqlParameter("@numero", Convert.ToInt32(n_entrevista)),
                        new SqlParameter("@ciclo", CLAVE_CICLO_ESCOLAR), new SqlParameter("@periodo", PERIODO), new SqlParameter("@tutor", alumno["tutor_academico"]),
                        new SqlParameter("@texto", "Entrevista liberada automáticamente por el Departamento de Tutorias"));
                    // Called once per credited interview, so a student credited for two released
                    // numbers goes through it twice.
                    insertaEstatusAlumno(alumno["clave_unica"].ToString());
                }
            }
        }

        /// <summary>
        /// The newest AlumnosTutoria_Verificacion row of the period, the one in force (as obtenGeneracionesVisibles reads it).
        /// </summary>
        internal static DataTable leeVerificacion(string cadena_conexion, string ciclo, string periodo)
        {
            DataTable tabla = new DataTable();
            consultaDatos(cadena_conexion, ref tabla,
                " SELECT TOP (1) generacion_inicial, generacion_final, entrevistas_liberadas FROM dbo.AlumnosTutoria_Verificacion " +
                " WHERE clave_ciclo_escolar = @ciclo AND periodo = @periodo ORDER BY id DESC ",
                new SqlParameter("@ciclo", ciclo), new SqlParameter("@periodo", periodo));
            // An empty table comes back when the period has no verification row.
            // VerificacionParaExentarEntrevistas checks Rows.Count before reading row 0.
            return tabla;
        }

        /// <summary>
        /// Saves a new verification row of the period, which becomes the one in force.
        /// </summary>
        internal static void guardaVerificacion(string cadena_conexion, string ciclo, string periodo, object generacion_inicial, object generacion_final, object entrevistas_liberadas)
        {
            // This method only appends: earlier rows stay, and leeVerificacion picks the one with
            // the highest id. The generations are sent as Int. The released list is sent as
            // VarChar(50), the same comma list that VerificacionParaExentarEntrevistas splits.
            DataTable resultado = new DataTable();
            consultaDatos(cadena_conexion, ref resultado,
                " INSERT INTO dbo.AlumnosTutoria_Verificacion(clave_ciclo_escolar, periodo, generacion_inicial, generacion_final, entrevistas_liberadas, fecha_registro) " +
                " VALUES(@ciclo, @periodo, @inicial, @final, @liberadas, GETDATE()) ",
                new SqlParameter("@ciclo", ciclo), new SqlParameter("@periodo", periodo),
                new SqlParameter("@inicial", SqlDbType.Int) { Value = generacion_inicial },
                new SqlParameter("@final", SqlDbType.Int) { Value = generacion_final },
                new SqlParameter("@liberadas", SqlDbType.VarChar, 50) { Value = entrevistas_liberadas });
        }

        /// <summary>
        /// Opens the tutor dialog in the "agregar" case with "-1" as tutor, the same value this
        /// class checks in the dialog's results to mean nothing was returned.
        /// </summary>
        private void buttonAgregarTutor_Click(object sender, EventArgs e)
        {
            administraTutores("agregar","-1");
        }

        /// <summary>
        /// Needs a professor selected in exListBoxProfesores, whose item Id is passed as the tutor
        /// for the "cambiar" case.
        /// </summary>
        private void buttonCambiarSupervisor_Click(object sender, EventArgs e)
        {
            exListBoxItem itemSeleccionado = (exListBoxItem)exListBoxProfesores.SelectedItem; 
            administraTutores("cambiar",itemSeleccionado.Id);
        }

        /// <summary>
        /// Same as the change handler but with the "quitar" case, and it also needs a selected
        /// professor.
        /// </summary>
        private void buttonQuitarTutor_Click(object sender, EventArgs e)
        {
            exListBoxItem itemSeleccionado= (exListBoxItem)exListBoxProfesores.SelectedItem;
            administraTutores("quitar", itemSeleccionado.Id);
        }

        /// <summary>
        /// Copies the supervisor combo entries after the first into new ComboboxItem objects with
        /// string values. It then shows FormSupervisorTutor modally with them and refreshes the
        /// professor list according to what the dialog returned.
        /// </summary>
        private void administraTutores(string caso, string rpe_tutor) {
            ArrayList l = new ArrayList();
            for (int n = 1; n < comboBoxSupervisor.Items.Count; ++n) {
                ComboboxItem itemSuper = new ComboboxItem();
                itemSuper.Value = (comboBoxSupervisor.Items[n] as ComboboxItem).Value.ToString();
                itemSuper.Text = (comboBoxSupervisor.Items[n] as ComboboxItem).Text;
                l.Add(itemSuper);
            }
            FormSupervisorTutor form = new FormSupervisorTutor(CADENA_CONEXION, l, caso, rpe_tutor);
            form.ShowDialog();

            // When neither RPE value is "-1", the dialog returned a tutor-supervisor pair, and the
            // tutor is kept in PRESELECCIONA_RPE_TUTOR for the coming reload.
            if (form.RPE_TUTOR != "-1" && form.RPE_SUPERVISOR != "-1") {
                PRESELECCIONA_RPE_TUTOR = form.RPE_TUTOR;
                int s = -1;
                // If a specific supervisor is shown and the dialog chose another, the loop finds
                // that supervisor's index so the combo can switch to it. If the same supervisor is
                // shown, or the first entry, the list reloads in place through cargaProfesores.
                if (comboBoxSupervisor.SelectedIndex != 0) {
                    if ((comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString() != form.RPE_SUPERVISOR) {
                        for (int n = 1; n < comboBoxSupervisor.Items.Count; ++n) {
                            if (form.RPE_SUPERVISOR == (comboBoxSupervisor.Items[n] as ComboboxItem).Value.ToString()) {
                                s = n;
                                break;
                            }
                        }
                    }
                    else cargaProfesores((comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString(), CARRERAS);
                }
                else cargaProfesores((comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString(), CARRERAS);

                // s stays -1 when the returned supervisor is not in the combo, and then neither a
                // switch nor a direct reload happens. The switch path itself does not call
                // cargaProfesores here.
                if (s > 0) comboBoxSupervisor.SelectedIndex = s;
            }
            else {
                // Without a returned pair, the list reloads only when ELIMINADO reports "Bien".
                if (form.ELIMINADO == "Bien") cargaProfesores((comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString(), CARRERAS);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here,
            // after its result properties have been read.
            form.Dispose();
        }

        /// <summary>
        /// Fills the two ref lists for the interview-status listings from the four filter combos
        /// and the checked radio button. At most one helper runs. When no listed radio button is
        /// checked, both strings come back as given, or as "0" if they were empty.
        /// </summary>
        private void obtenClavesUnicasParaListado(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas,string num_entrevista) {
           // en los listados de estatus de entrevistas, se debe obtener las Clave_Unica no registradas para mostrarlas en rojo. 
           // Si no, sólo se obtendrán los registrados (no se necesita mostrar rojo)
            string rpe_supervisor = (comboBoxSuper.SelectedItem as ComboboxItem).Value.ToString();
            string rpe_tutor= (comboBoxTutor.SelectedItem as ComboboxItem).Value.ToString();
            string carrera= (comboBoxCarrera.SelectedItem as ComboboxItem).Value.ToString();
            // Gender index 0 maps to the LIKE wildcard "%", index 1 to "F", and index 2 or any
            // other index to "M".
            string sexo = comboBoxGenero.SelectedIndex == 0 ? "%" : (comboBoxGenero.SelectedIndex == 1 ? "F" : "M");
            
            // The meets and does-not-meet buttons share one helper, and the bool tells it which
            // one is checked.
            if(radioButtonCumple.Checked || radioButtonNoCumple.Checked) obtenClavesUnicasParaListado_Cumple_o_No(ref claves_unicas_registradas,ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor, carrera, sexo,radioButtonCumple.Checked);
            else if(radioButtonLiberado.Checked) obtenClavesUnicasParaListado_Liberado(ref claves_unicas_registradas, rpe_supervisor, rpe_tutor, carrera, sexo);
            else if(radioButtonNoLiberado.Checked) obtenClavesUnicasParaListado_NoLiberado(ref claves_unicas_registradas,ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor,carrera, sexo);
            else if(radioButtonCanalizados.Checked) obtenClavesUnicasParaListado_Canalizados(ref claves_unicas_registradas,ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor, carrera, sexo);
            else if(radioButtonAlumnos.Checked) obtenClavesUnicasParaListado_Alumnos(ref claves_unicas_registradas, ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor, carrera, sexo,num_entrevista);

            // An empty result is returned as "0", so neither string comes back empty.
            if (claves_unicas_registradas == "") claves_unicas_registradas = "0";
            if (claves_unicas_no_registradas == "") claves_unicas_no_registradas = "0";
        }

        /// <summary>
        /// Builds the keys whose interview count in the period fits the entry chosen in
        /// comboBoxEntrevistaRevisada. In the does-not-meet case it also builds the active students
        /// that have no interview row of this tutor in the period. When NUM_ENTREVISTAS_HASTA_AHORA
        /// is 0 or less, a notice is shown and both lists stay as given.
        /// </summary>
        private void obtenClavesUnicasParaListado_Cumple_o_No(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo,bool cumple){
            if (NUM_ENTREVISTAS_HASTA_AHORA > 0) {
                if (!cumple) {
                    // When GENERACIONES_ACTIVAS is not empty, only students of those generations
                    // are kept.
                    string generacion_where = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosCarreras.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");

                    // UNION removes duplicate keys, so each student appears once in the list built
                    // below.
                    string q = " SELECT dbo.Alumnos.clave_unica" + //clave única de alumnos activos
                               " FROM   dbo.AlumnosCarreras INNER JOIN" +
                                      "         dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica INNER JOIN" +
                                      "         dbo.ProfesoresTutoresxSupervisor ON dbo.Alumnos.tutor_academico = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_tutor AND" +
                                      "         dbo.Alumnos.Supervisor_Tutoria = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor " +
                               " WHERE (dbo.AlumnosCarreras.activo = 1) AND(dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND(CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND" +
                                      "        (ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND" +
                                      "        (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where +
                               " UNION " +
                             //clave única de alumnos en la tabla AlumnosTutoria. Los alumnos estan repetidos, por eso no se hace Inner join con el subquery de arriba
                               " SELECT DISTINCT clave_unica " +
                               " FROM   dbo.AlumnosTutoria " +
                               " WHERE (CONVERT(VARCHAR, clave_tutor) LIKE '"+rpe_tutor+"') AND(clave_ciclo_escolar = '"+CLAVE_CICLO_ESCOLAR+"') AND(periodo = '"+PERIODO+"') ";

                    DataTable dtSuper = new DataTable();
                    consultaDatos(ref dtSuper, q);

                    // The list starts and ends with a 0 entry, so every real key sits between two
                    // commas. Replace(",key,", ",") can then remove any key, the first and last
                    // included. For example, "0,11,22,33,0" without 22 becomes "0,11,33,0".
                    claves_unicas_no_registradas = "0";
                    for (int i = 0; i < dtSuper.Rows.Count; i++) claves_unicas_no_registradas += "," + dtSuper.Rows[i]["clave_unica"].ToString();
                    claves_unicas_no_registradas += ",0";
                }
                

                // Reads the chosen number from the combo that ponControlDeEntrevistasRevisando
                // fills, so an item must be selected. This local, not the field with the similar
                // name, drives the comparisons below.
                int num_entrevistas_hasta_ahora = (int)(comboBoxEntrevistaRevisada.SelectedItem as ComboboxItem).Value;

                string generacion_where2 = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosTutoriaEstatus.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");

                // Counts, per student, the AlumnosTutoria rows of the period joined to the
                // student's status row with the same career, plan, generation and specialization
                // area. The name columns are grouped only so that the ORDER BY can sort by them.
                string query = " SELECT   dbo.Alumnos.clave_unica, COUNT(*) AS n" +
                             //ahora se busca clave única de la tabla de estatus_tutoria... debido a que se usa otra tabla (que sí contenga alumnos no activos)
                             " FROM     dbo.AlumnosCarreras INNER JOIN" +
                                       "           dbo.Alumnos INNER JOIN" +
                                       "           dbo.AlumnosTutoriaEstatus INNER JOIN" +
                                       "           dbo.AlumnosTutoria ON dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = dbo.AlumnosTutoria.clave_ciclo_escolar AND dbo.AlumnosTutoriaEstatus.periodo = dbo.AlumnosTutoria.periodo AND" +
                                       "           dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosTutoria.clave_unica  ON dbo.Alumnos.clave_unica = dbo.AlumnosTutoria.clave_unica ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica AND" +
                                       "           dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosTutoriaEstatus.clave_carrera AND dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosTutoriaEstatus.clave_plan_estudios AND" +
                                       "           dbo.AlumnosCarreras.generacion = dbo.AlumnosTutoriaEstatus.generacion AND dbo.AlumnosCarreras.Clave_area_especializacion = dbo.AlumnosTutoriaEstatus.Clave_area_especializacion " +        
                             " WHERE   (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND" +
                                       "          (dbo.AlumnosTutoriaEstatus.clave_carrera LIKE '" + carrera + "') AND(dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND" +
                                       "          (dbo.AlumnosTutoriaEstatus.periodo = '" + PERIODO + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND" +
                                       "          (dbo.AlumnosCarreras.clave_estatus IN (" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where2 +
                             " GROUP BY dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno, dbo.Alumnos.apellido_materno, dbo.Alumnos.nombre " +
                             " ORDER BY dbo.Alumnos.apellido_paterno, dbo.Alumnos.apellido_materno, dbo.Alumnos.nombre ";

                 
                DataTable dt = new DataTable();
                consultaDatos(ref dt, query);

                for (int i = 0; i < dt.Rows.Count; i++) {
                    // n es número de entrevistas capturadas ya por el profesor en base de datos
                    if (cumple) {
                        // Meets case: n must reach the chosen number. With 2 chosen, students with
                        // 2 or more rows are listed.
                        if (Convert.ToInt32(dt.Rows[i]["n"].ToString()) >= num_entrevistas_hasta_ahora) claves_unicas_registradas += dt.Rows[i]["clave_unica"].ToString() + ",";
                    }
                    else {
                        // Does-not-meet case: n must be exactly one less than the chosen number,
                        // so with 3 chosen only students with 2 rows are listed. With 1 chosen, no
                        // row can have n equal to 0, because a grouped COUNT(*) is at least 1. The
                        // result then comes only from the list of students without rows.
                        if (Convert.ToInt32(dt.Rows[i]["n"].ToString())  == (num_entrevistas_hasta_ahora-1)) claves_unicas_registradas += dt.Rows[i]["clave_unica"].ToString() + ",";
                        //como num_entrevistas es máximo, mientras que claves_unicas_no_regsitradas trae también a los muertos que lo contienen, hay que hacerle replace al primer query
                        claves_unicas_no_registradas = claves_unicas_no_registradas.Replace("," + dt.Rows[i]["clave_unica"].ToString() + ",", ",");
                    }
                }
                // Drops the trailing comma the loop leaves, so "11,22," becomes "11,22".
                claves_unicas_registradas = claves_unicas_registradas.TrimEnd(',');                                                                                                                                                                                                                                       
                // Trimming '0' removes only the two end entries, since each is separated from the
                // keys by a comma. For example, "0,11,0" becomes ",11," and then "11", and "0,0"
                // becomes empty.
                claves_unicas_no_registradas = claves_unicas_no_registradas.Trim('0').Trim(',');
                if (!cumple && num_entrevistas_hasta_ahora > 1) claves_unicas_no_registradas = ""; //si se quiere ver los que faltan, sólo sirve saber los que tienen al menos una capturada
             }
            else {
                MessageBox.Show("No hay Entrevistas programadas para antes del día de hoy", "AVISO", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fills comboBoxEntrevistaRevisada with one entry per interview up to
        /// num_entrevistas_hasta_ahora and selects the first entry. It does nothing while
        /// panelEntrevistaRevisada is visible, so the entries are built once until that panel is
        /// hidden. With 0 interviews, no entry is added and the panel stays hidden.
        /// </summary>
        private void ponControlDeEntrevistasRevisando(int num_entrevistas_hasta_ahora, bool cumple) {
            if (panelEntrevistaRevisada.Visible) return;

            comboBoxEntrevistaRevisada.Items.Clear();
            for (int i = 1; i <= num_entrevistas_hasta_ahora; i++) {
                ComboboxItem n = new ComboboxItem();
                n.Text= "";
                // Meets case: entry i reads "1, ..., i" with Value i and is appended in order.
                // With 3 interviews the entries are "1", "1, 2" and "1, 2, 3", and "1" is
                // selected.
                if (cumple) {
                    labelEntrevistaRevisada.Text = "Que ya tienen las entrevistas:";
                    for (int j = 1; j <= i; j++) {
                        n.Text += j.ToString() + ", ";
                        n.Value = j;
                    }
                    n.Text = n.Text.TrimEnd(' ', ',');
                    comboBoxEntrevistaRevisada.Items.Add(n);
                }
                else {
                    // Does-not-meet case: entry i reads "N, ..., i" with Value i and is inserted
                    // at the top. With 3 interviews the order becomes "3" (Value 3), "3, 2", "3,
                    // 2, 1", so the default asks for students missing only interview 3.
                    labelEntrevistaRevisada.Text = "Sólo les faltan las entrevistas:";
                    for (int j = num_entrevistas_hasta_ahora; j >= i; j--) {
                        n.Text += j.ToString() + ", ";
                        n.Value = j;
                    }
                    n.Text = n.Text.TrimEnd(' ', ',');
                    comboBoxEntrevistaRevisada.Items.Insert(0,n);
                }
            }
            if (comboBoxEntrevistaRevisada.Items.Count > 0) {
                comboBoxEntrevistaRevisada.SelectedIndex = 0;
                panelEntrevistaRevisada.Visible = true;
            }
        }

        /// <summary>
        /// Lists the filtered students whose status row for the period has clave_estatus_tutoria 1.
        /// It produces no not-registered list, so the caller's second string is left untouched. The
        /// keys come back as, for example, "11,22" once the trailing comma is trimmed, or empty
        /// when nothing matches.
        /// </summary>
        private void obtenClavesUnicasParaListado_Liberado(ref string claves_unicas_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo) {
            string generacion_where = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosTutoriaEstatus.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");
            string query = " SELECT dbo.AlumnosTutoriaEstatus.clave_unica" +
                         " FROM   dbo.AlumnosTutoriaEstatus INNER JOIN" +
                                "         dbo.AlumnosCarreras ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosCarreras.clave_unica AND dbo.AlumnosTutoriaEstatus.Clave_area_especializacion = dbo.AlumnosCarreras.Clave_area_especializacion AND" +
                                "         dbo.AlumnosTutoriaEstatus.generacion = dbo.AlumnosCarreras.generacion AND dbo.AlumnosTutoriaEstatus.clave_plan_estudios = dbo.AlumnosCarreras.clave_plan_estudios AND" +
                                "         dbo.AlumnosTutoriaEstatus.clave_carrera = dbo.AlumnosCarreras.clave_carrera INNER JOIN" +
                                "         dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica " +
                         " WHERE (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND(dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND" +
                                "        (dbo.AlumnosTutoriaEstatus.periodo = '" + PERIODO + "') AND(dbo.AlumnosTutoriaEstatus.clave_estatus_tutoria = 1) AND(dbo.AlumnosTutoriaEstatus.clave_carrera LIKE '" + carrera + "') AND" +
                                " (dbo.Alumnos.sexo LIKE '" + sexo + "') AND" +
                                "        (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where;
            
            DataTable dt = new DataTable();
            consultaDatos(ref dt, query);

            for (int i = 0; i < dt.Rows.Count; i++) claves_unicas_registradas += dt.Rows[i]["clave_unica"].ToString() + ",";
            claves_unicas_registradas = claves_unicas_registradas.TrimEnd(',');
        }

        private void obtenClavesUnicasParaListado_NoLiberado(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo)
        {
            // agarro todas las clave_unica "altas"
            string generacion_where = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosCarreras.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");
            // Same student set as the first query of the meets helper, but without the union of
            // students with interview rows.
            string query = " SELECT   dbo.Alumnos.clave_unica" + //clave única de alumnos activos
                         " FROM     dbo.AlumnosCarreras INNER JOIN" +
                                   "           dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica INNER JOIN" +
                                   "           dbo.ProfesoresTutoresxSupervisor ON dbo.Alumnos.tutor_academico = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_tutor AND" +
                                   "           dbo.Alumnos.Supervisor_Tutoria = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor " +
                         " WHERE   (dbo.AlumnosCarreras.activo = 1) AND(dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND" +
                                   "          (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND (ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND" +
                                    "(Alumnos.sexo LIKE '" + sexo + "') AND" +
                                   "          (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where;
             
            DataTable dt = new DataTable();
            consultaDatos(ref dt, query);
            // Same 0-bounded list as in the meets helper, so Replace can remove any key that sits
            // between commas.
            claves_unicas_no_registradas = "0";
            for (int i = 0; i < dt.Rows.Count; i++) claves_unicas_no_registradas += "," + dt.Rows[i]["clave_unica"].ToString();
            claves_unicas_no_registradas += ",0";


            string generacion_where2 = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosTutoriaEstatus.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");
            //obtengo la tabla AlumnosTutoriaEstatus
            string query2 = " SELECT dbo.AlumnosTutoriaEstatus.clave_unica, dbo.AlumnosTutoriaEstatus.clave_estatus_tutoria" +
                         " FROM   dbo.AlumnosTutoriaEstatus INNER JOIN" +
                               "         dbo.AlumnosCarreras ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosCarreras.clave_unica AND dbo.AlumnosTutoriaEstatus.clave_carrera = dbo.AlumnosCarreras.clave_carrera AND" +
                               "         dbo.AlumnosTutoriaEstatus.clave_plan_estudios = dbo.AlumnosCarreras.clave_plan_estudios AND dbo.AlumnosTutoriaEstatus.generacion = dbo.AlumnosCarreras.generacion AND" +
                               "         dbo.AlumnosTutoriaEstatus.Clave_area_especializacion = dbo.AlumnosCarreras.Clave_area_especializacion INNER JOIN" +
                               "         dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica " +
                         " WHERE (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND" +
                               "        (dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(dbo.AlumnosTutoriaEstatus.periodo = '" + PERIODO + "') AND(dbo.AlumnosTutoriaEstatus.clave_carrera LIKE '" + carrera + "') AND" +
                               "        (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where2;
               
            DataTable dt2 = new DataTable();
            consultaDatos(ref dt2, query2);

            // Any student with a status row for the period, whatever its value, leaves the
            // not-registered list, and only value 0 enters the registered one. For example, active
            // students 11, 22 and 33 with status rows 11 at 0 and 22 at 1 give registered "11" and
            // not registered "33".
            for(int i=0;i< dt2.Rows.Count; i++) {
                if (dt2.Rows[i]["clave_estatus_tutoria"].ToString() == "0")  claves_unicas_registradas += dt2.Rows[i]["clave_unica"].ToString() + ",";
                claves_unicas_no_registradas = claves_unicas_no_registradas.Replace("," + dt2.Rows[i]["clave_unica"].ToString() + ",", ",");
            }
            claves_unicas_registradas = claves_unicas_registradas.TrimEnd(',');                                                                                                                                                                                                                                       
            claves_unicas_no_registradas = claves_unicas_no_registradas.Trim('0').Trim(',');
  
        }

        /// <summary>
        /// Registered keys are canalized students of the period that also have a matching status
        /// row. Not-registered keys are canalized students without one. Both lists are bounded and
        /// trimmed as in the other helpers.
        /// </summary>
        private void obtenClavesUnicasParaListado_Canalizados(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo) {
            // When PUEDE_RESPONDER_CANALIZACIONES is not empty, the supervisor filter is widened
            // to "%", so canalized students of every supervisor are included.
            if (PUEDE_RESPONDER_CANALIZACIONES != "")  rpe_supervisor = "%";
            string generacion_where = (GENERACIONES_ACTIVAS == "" ? "" : " AND (dbo.AlumnosCarreras.generacion IN(" + GENERACIONES_ACTIVAS + ")) ");
            panelNomenclaturaCanalizaciones.Visible = true; //avisamos que estamos viendo a los canalizados, para que sepa cuales son los nominados y los aceptados
          
            // agarro todas las clave_unica "altas"
            string query = " SELECT    dbo.Alumnos.clave_unica" + //clave única de alumnos canalizados
                         " FROM      dbo.Alumnos INNER JOIN" +
                                    "            dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN" +
                                    "            dbo.AlumnosTutoria_Canalizacion ON dbo.Alumnos.clave_unica = dbo.AlumnosTutoria_Canalizacion.clave_unica " +
                         " WHERE    (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND" +
                                    "           (dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND" +
                                    "           (dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND (dbo.AlumnosTutoria_Canalizacion.periodo = '" + PERIODO + "') AND(Alumnos.sexo LIKE '" + sexo + "') AND" +
                                    "           (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where +
                         " ORDER BY  dbo.Alumnos.apellido_paterno, dbo.Alumnos.apellido_materno, dbo.Alumnos.nombre ";
            
            DataTable dt = new DataTable();
            consultaDatos(ref dt, query);

            claves_unicas_no_registradas = "0";
            for (int i = 0; i < dt.Rows.Count; i++) claves_unicas_no_registradas += "," + dt.Rows[i]["clave_unica"].ToString();
            claves_unicas_no_registradas += ",0";                                                                                                                          


            // Adds a join to the status row with the same cycle, period, career, plan, generation
            // and area. That join is the only difference from the first query.
            string query2 = " SELECT    dbo.Alumnos.clave_unica" + 
                          " FROM      dbo.Alumnos INNER JOIN" +
                                     "            dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN" +
                                     "            dbo.AlumnosTutoria_Canalizacion ON dbo.Alumnos.clave_unica = dbo.AlumnosTutoria_Canalizacion.clave_unica INNER JOIN" +
                                     "            dbo.AlumnosTutoriaEstatus ON dbo.AlumnosTutoria_Canalizacion.clave_unica = dbo.AlumnosTutoriaEstatus.clave_unica AND" +
                                     "            dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar = dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar AND dbo.AlumnosTutoria_Canalizacion.periodo = dbo.AlumnosTutoriaEstatus.periodo AND" +
                                     "            dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosTutoriaEstatus.clave_carrera AND dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosTutoriaEstatus.clave_plan_estudios AND" +
                                     "            dbo.AlumnosCarreras.generacion = dbo.AlumnosTutoriaEstatus.generacion AND dbo.AlumnosCarreras.Clave_area_especializacion = dbo.AlumnosTutoriaEstatus.Clave_area_especializacion " +
                          " WHERE    (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND" +
                                     "           (dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND(dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND" +
                                     "           (dbo.AlumnosTutoria_Canalizacion.periodo = '" + PERIODO + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND" +
                                     "           (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where +
                          " ORDER BY  dbo.Alumnos.apellido_paterno, dbo.Alumnos.apellido_materno, dbo.Alumnos.nombre ";
            
             
            DataTable dt2 = new DataTable();
            consultaDatos(ref dt2, query2);

            // Each key from the second query enters the registered list and is removed from the
            // not-registered one.
            for (int i = 0; i < dt2.Rows.Count; i++) {
                claves_unicas_registradas += dt2.Rows[i]["clave_unica"].ToString() + ",";
                claves_unicas_no_registradas = claves_unicas_no_registradas.Replace("," + dt2.Rows[i]["clave_unica"].ToString() + ",", ",");
            }
            claves_unicas_registradas = claves_unicas_registradas.TrimEnd(',');
            claves_unicas_no_registradas = claves_unicas_no_registradas.Trim('0').Trim(',');
        }

        /// <summary>
        /// Reads the conclusions text of a group interview (tipo_entrevista 2) with number
        /// n_entrevista in the period. Its tipo_evento is passed back by ref and read as 2 when the
        /// column is NULL. With no such row, it returns an empty string and leaves tipo_evento as
        /// the caller set it. n_entrevista goes into the SQL unquoted, so it must be numeric text.
        /// </summary>
        private string obtenConclusionesEntrevistaGrupal(string n_entrevista,ref string tipo_evento) {
            // Any matching row can supply the text, including the rows
            // VerificacionParaExentarEntrevistas inserts, since they also have tipo_entrevista 2.
            string s = " SELECT TOP (1) ConclusionesRecomenaciones, ISNULL(tipo_evento, 2) AS tipo_evento" +
                     " FROM   dbo.AlumnosTutoria " +
                     " WHERE (clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') AND(numero_entrevista = " + n_entrevista + ") AND(tipo_entrevista = 2) ";
            DataTable dt = new DataTable();
            consultaDatos(ref dt, s);

            if (dt.Rows.Count > 0) {
                tipo_evento = dt.Rows[0]["tipo_evento"].ToString();
                return dt.Rows[0]["ConclusionesRecomenaciones"].ToString();
            }
            else return "";
        }

        /// <summary>
        /// Returns the interview type description followed by the event description in parentheses,
        /// or an empty string when no group interview row matches. Both type tables are inner
        /// joined, so a row whose tipo_evento is NULL or missing from TiposTutoria_Evento is not
        /// found here. obtenConclusionesEntrevistaGrupal, by contrast, reads such a NULL as 2.
        /// </summary>
        private string obtenDescripcionEntrevistaGrupal(string n_entrevista) {
            string s = " SELECT TOP (1)  dbo.TiposTutoria_Entrevista.descripcion_entrevista, dbo.TiposTutoria_Evento.descripcion AS descripcion_evento" +
                     " FROM            dbo.AlumnosTutoria INNER JOIN" +
                                      "                  dbo.TiposTutoria_Entrevista ON dbo.AlumnosTutoria.tipo_entrevista = dbo.TiposTutoria_Entrevista.tipo_entrevista INNER JOIN" +
                                      "                  dbo.TiposTutoria_Evento ON dbo.AlumnosTutoria.tipo_evento = dbo.TiposTutoria_Evento.tipo_evento" +
                     " WHERE          (dbo.AlumnosTutoria.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(dbo.AlumnosTutoria.periodo = '" + PERIODO + "') AND(dbo.AlumnosTutoria.numero_entrevista = " + n_entrevista + ") AND(dbo.AlumnosTutoria.tipo_entrevista = 2) ";
            DataTable dt = new DataTable();
            consultaDatos(ref dt, s);

            if (dt.Rows.Count > 0) {
                return dt.Rows[0]["descripcion_entrevista"].ToString() + " (" + dt.Rows[0]["descripcion_evento"].ToString() + ")";
            }
            else return "";
        }
    }
}
