/*
 * Runs the group-interview attendance listing for tutoring. A chosen interview number drives a
 * grid of students, split by whether they already have a tutoring status row for the current cycle
 * and period. Double-clicking a row assigns an absence, a group attendance or removes a record.
 * Each assignment first clears the student's academic-performance rows for that interview number,
 * then rebuilds placeholder rows per enrolled subject, and writes the interview row only if the
 * student has subjects. The methods share CLAVE_CICLO_ESCOLAR, PERIODO, the interview number read
 * back from linkLabelEntrevistaNumero's text, CONCLUSIONES_ENTREVISTA_GRUPAL,
 * TIPO_EVENTO_ENTREVISTA_GRUPAL and the ALUMNOS_CON_ENTREVISTA table. All SQL is built as strings
 * and run through consultaDatos.
 */
namespace Alumnos_Tutorias
{
    using BuscaAlumnoADetalle;
    using BuscaProfesores;
    using MandarGridAExcel;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormAlumnosTutorias : Form
    {
        /// <summary>
        /// An empty num_entrevista means the user picks the interview in a modal dialog. If the
        /// result is still empty, the capture panel and print button are hidden and both key
        /// strings stay as the caller passed them. Otherwise the panel is shown, the Excel button
        /// hidden, and the keys are appended by the _SoloClaves variant.
        /// </summary>
        private void obtenClavesUnicasParaListado_Alumnos(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo, string num_entrevista)
        {
            bool eligio_entrevista = false;
            if (num_entrevista == "")
            {
                // Descriptions are refreshed first so the dialog receives current text through
                // DESCRIPCION_ENTREVISTAS_PROGRAMADAS.
                this.actualizaDescripcionEntrevistas();
                FormEntrevistasAlSemestre formEntrevistas = new FormEntrevistasAlSemestre(this.textBoxPeriodo.Text, this.FECHAS_ENTREVISTAS_PROGRAMADAS, this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE, true, this.DESCRIPCION_ENTREVISTAS_PROGRAMADAS);
                formEntrevistas.ShowDialog();
                // The selection is read before Dispose, while the dialog object is still usable.
                num_entrevista = formEntrevistas.NUMERO_ENTREVISTA_SELECCIONADA;
                formEntrevistas.Dispose();
                formEntrevistas = null;
                eligio_entrevista = true;
            }
            if (num_entrevista != "")
            {
                this.linkLabelEntrevistaNumero.Text = "Ver detalle de Entrevista núm. " + num_entrevista;
                this.panelCapturaEntrevistas.Visible = true;
                this.buttonImprimirListaAsistencia.Visible = true;
                this.labelDobleClick.Visible = true;
                this.buttonEnviarAExcel.Visible = false;
                // Besides returning the conclusions, this call fills TIPO_EVENTO_ENTREVISTA_GRUPAL
                // through the ref argument.
                string conclusiones = this.obtenConclusionesEntrevistaGrupal(num_entrevista, ref this.TIPO_EVENTO_ENTREVISTA_GRUPAL);
                // After a fresh pick, the stored conclusions are replaced even by an empty value,
                // so a new interview does not inherit old text. When the number came from the
                // caller, existing conclusions are kept unless the database returned non-empty
                // ones.
                if (eligio_entrevista)
                {
                    this.CONCLUSIONES_ENTREVISTA_GRUPAL = conclusiones;
                }
                else if (conclusiones != "")
                {
                    this.CONCLUSIONES_ENTREVISTA_GRUPAL = conclusiones;
                }
                // The keys are concatenated onto the strings passed in, not assigned fresh.
                this.obtenClavesUnicasParaListado_Alumnos_SoloClaves(ref claves_unicas_registradas, ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor, carrera, sexo);
            }
            else
            {
                this.panelCapturaEntrevistas.Visible = false;
                this.buttonImprimirListaAsistencia.Visible = false;
            }
        }

        /// <summary>
        /// Splits the tutor's inscribed students into two comma-separated key lists by whether an
        /// AlumnosTutoriaEstatus row exists for the current cycle and period. The filters are
        /// compared with LIKE, so a '%' argument matches any value. Because the query joins
        /// AlumnosCarreras, a student with several matching career rows yields one key per row.
        /// Example: rows 101 (status), 102 (none), 103 (status) give "101,103" and "102".
        /// </summary>
        private void obtenClavesUnicasParaListado_Alumnos_SoloClaves(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo)
        {
            // An empty GENERACIONES_ACTIVAS applies no generation filter. Otherwise it is pasted
            // as-is into an IN list, so it must already be comma-separated values.
            string generacion_where = (this.GENERACIONES_ACTIVAS == "") ? "" : (" AND (dbo.AlumnosCarreras.generacion IN(" + this.GENERACIONES_ACTIVAS + ")) ");
            string query = " SELECT    dbo.Alumnos.clave_unica,            (SELECT clave_unica             FROM   dbo.AlumnosTutoriaEstatus             WHERE  (clave_unica = dbo.Alumnos.clave_unica) AND(clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + this.PERIODO + "')            ) AS estatus  FROM      dbo.Alumnos INNER JOIN dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica  WHERE    (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND           (dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND           (dbo.AlumnosCarreras.clave_estatus IN(" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + generacion_where;
            DataTable dt = new DataTable();
            this.consultaDatos(ref dt, query);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The estatus subquery yields NULL when no status row exists, and
                // DBNull.ToString() is "", which sends the key to the unregistered list.
                if (dt.Rows[i]["estatus"].ToString() == "")
                {
                    claves_unicas_no_registradas = claves_unicas_no_registradas + dt.Rows[i]["clave_unica"].ToString() + ",";
                }
                else
                {
                    claves_unicas_registradas = claves_unicas_registradas + dt.Rows[i]["clave_unica"].ToString() + ",";
                }
            }
            // Every key is written with a trailing comma, and one TrimEnd removes the last one. An
            // empty result stays "".
            claves_unicas_registradas = claves_unicas_registradas.TrimEnd(',');
            claves_unicas_no_registradas = claves_unicas_no_registradas.TrimEnd(',');
        }

        /// <summary>
        /// Only exports when the grid has rows, with a multi-line header naming the supervisor,
        /// tutor, period and career.
        /// </summary>
        private void buttonEnviarAExcel_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewListado.Rows.Count > 0)
            {
                // The period label comes from the cycle key split on '-'. "S1" uses the first part
                // with AGO-DIC, and any other period uses the second part with ENE-JUN. Example:
                // "2023-2024" gives "AGO-DIC 2023" for S1 and "ENE-JUN 2024" otherwise. A key
                // without '-' fails in the second case.
                string periodo = (this.PERIODO == "S1") ? ("AGO-DIC " + this.CLAVE_CICLO_ESCOLAR.Split('-')[0]) : ("ENE-JUN " + this.CLAVE_CICLO_ESCOLAR.Split('-')[1]);
                string encabezado = "LISTADO DE ALUMNOS DE TUTORIAS\r\n";
                encabezado = encabezado + "Supervisor: " + this.textBoxSuper.Text + "\r\n";
                encabezado = encabezado + "Tutor Académico: " + this.textBoxTutor.Text + "\r\n";
                encabezado = encabezado + "Periodo: " + periodo + "\r\n";
                encabezado = encabezado + "Carrera: " + this.textBoxCarrera.Text + "\r\n";
                ExportadorUltra.ExportarDatosExcelUltra(this.dataGridViewListado, encabezado);
            }
        }

        /// <summary>
        /// RELLENANDO_FALTAS_PREGUNTAR acts as a small state machine with the values "SI",
        /// "TERMINADO" and "NO". This handler runs when the panel becomes visible or when the state
        /// is "TERMINADO", even if the panel was just hidden.
        /// </summary>
        private void panelEspera_VisibleChanged(object sender, EventArgs e)
        {
            this.pictureBoxEsperaPeriodo2.Visible = false;
            if (this.panelEspera.Visible || (this.RELLENANDO_FALTAS_PREGUNTAR == "TERMINADO"))
            {
                this.panelEspera.Location = new System.Drawing.Point(35, 64);
                this.panelEspera.Size = new System.Drawing.Size(998, 760);
                // While the state is "SI", the panel is only resized and no reload starts.
                if (this.RELLENANDO_FALTAS_PREGUNTAR != "SI")
                {
                    // "TERMINADO" is consumed once: the fill-with-absences panel is hidden and the
                    // state resets to "NO" before the reload timer starts.
                    if (this.RELLENANDO_FALTAS_PREGUNTAR == "TERMINADO")
                    {
                        this.panelRellenarConFaltas.Visible = false;
                        this.RELLENANDO_FALTAS_PREGUNTAR = "NO";
                    }
                    // Showing panelEspera, as insertaFaltaAsignada does, reaches this line and
                    // starts the professor reload through the timer.
                    this.timerCargaProfesoresDesdePeriodos.Start();
                }
            }
        }

        /// <summary>
        /// textBoxGenero mirrors the combo's text.
        /// </summary>
        private void comboBoxGenero_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxGenero.Text = this.comboBoxGenero.Text;
        }

        /// <summary>
        /// Focus is moved to panelOpciones as soon as the box is entered, so it can only change
        /// through the combo.
        /// </summary>
        private void textBoxGenero_Enter(object sender, EventArgs e)
        {
            this.panelOpciones.Focus();
        }

        /// <summary>
        /// Two layouts for the professors panel: taller and higher when the admin panel is hidden,
        /// shorter and shifted down to make room when it is shown.
        /// </summary>
        private void panelAdministrarProfesor_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.panelAdministrarProfesor.Visible)
            {
                this.panelProfesores.Location = new System.Drawing.Point(23, 66);
                this.panelProfesores.Size = new System.Drawing.Size(425, 611);
            }
            else
            {
                this.panelProfesores.Location = new System.Drawing.Point(23, 130);
                this.panelProfesores.Size = new System.Drawing.Size(427, 546);
            }
        }

        /// <summary>
        /// This and the next two handlers push focus to label1 as soon as one of these buttons
        /// receives it.
        /// </summary>
        private void buttonAgregarTutor_Enter(object sender, EventArgs e)
        {
            this.label1.Focus();
        }

        private void buttonCambiarSupervisor_Enter(object sender, EventArgs e)
        {
            this.label1.Focus();
        }

        private void buttonQuitarTutor_Enter(object sender, EventArgs e)
        {
            this.label1.Focus();
        }

        /// <summary>
        /// Fills up to six descriptions, indexed from 0 for interview numbers from 1. It stops at
        /// the first row whose date has Year 1, which is the unset DateTime value. Example: dates
        /// in rows 0 to 2 and a default in row 3 fill descriptions for interviews 1, 2 and 3 only.
        /// </summary>
        private void actualizaDescripcionEntrevistas()
        {
            for (int i = 0; i < 6; i++)
            {
                if (this.FECHAS_ENTREVISTAS_PROGRAMADAS[i, 0].Year == 1)
                {
                    break;
                }
                this.DESCRIPCION_ENTREVISTAS_PROGRAMADAS[i] = this.obtenDescripcionEntrevistaGrupal((i + 1).ToString());
            }
        }

        /// <summary>
        /// Assigns an absence to the selected student for the interview number shown on the button.
        /// </summary>
        private void buttonAsistencia_Click(object sender, EventArgs e)
        {
            // The number is the third token after splitting on spaces and 'º'. For text such as
            // "Asignar falta 3º" the tokens are "Asignar", "falta", "3" and "", giving "3".
            string n_entrevista = this.buttonAsistencia.Text.Split(' ', 'º')[2];
            // Requires a selected student item; a null selection fails at the cast's member
            // access.
            exListBoxItem seleccion = (exListBoxItem)this.exListBoxAlumnos.SelectedItem;
            string clave_unica = seleccion.Id;
            // insertaFaltaAsignada returns false only when the student has no enrolled subjects
            // for the period.
            if (!this.insertaFaltaAsignada(clave_unica, n_entrevista))
            {
                MessageBox.Show("El/La alumno(a): " + seleccion.Nombre + ", no tiene materias inscritas en el periodo:" + this.textBoxPeriodo.Text + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The order matters. Existing performance rows for this interview are removed first, then
        /// placeholder rows are rebuilt per subject. Only when subjects exist does it insert the
        /// absence row, ensure a status row, store the tutor and student to preselect, and show
        /// panelEspera, which triggers the reload in panelEspera_VisibleChanged. With no subjects,
        /// nothing but the deletion is written.
        /// </summary>
        private bool insertaFaltaAsignada(string clave_unica, string n_entrevista)
        {
            bool tiene_materias = true;
            this.eliminaDAcapturado(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            tiene_materias = this.insertaDAsinDefinir(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            if (tiene_materias)
            {
                this.insertaEntrevistaFalta(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
                this.insertaEstatusAlumno(clave_unica);
                // No selected professor leaves the tutor preselection empty.
                this.PRESELECCIONA_RPE_TUTOR = (this.exListBoxProfesores.SelectedItem == null) ? "" : ((exListBoxItem)this.exListBoxProfesores.SelectedItem).Id;
                this.PRESELECCIONA_CLAVE_UNICA = clave_unica;
                this.panelEspera.Visible = true;
            }
            return tiene_materias;
        }

        /// <summary>
        /// Ensures the student has an AlumnosTutoriaEstatus row for the current cycle and period,
        /// inserted with clave_estatus_tutoria 0. Returns true only when it actually inserted. An
        /// existing row, no career data or any query exception returns false, and the callers in
        /// this file ignore the result.
        /// </summary>
        private bool insertaEstatusAlumno(string clave_unica)
        {
            string cadenaComandos = " SELECT clave_unica, clave_ciclo_escolar, periodo  FROM dbo.AlumnosTutoriaEstatus  WHERE (clave_unica = " + clave_unica + ") AND (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "') ";
            DataTable estatus = new DataTable();
            try
            {
                this.consultaDatos(ref estatus, cadenaComandos);
            }
            catch
            {
                return false;
            }
            if (estatus.Rows.Count == 0)
            {
                // Before ordering, each clave_estatus is wrapped in asterisks and an exact '*1*'
                // is rewritten to '*-1*'. The asterisks make the match exact, so '11' becomes
                // '*11*' and is left alone. Whichever row sorts first supplies the career data
                // used below.
                string consulta_carrera = " SELECT      dbo.AlumnosCarreras.clave_carrera, dbo.AlumnosCarreras.clave_plan_estudios, dbo.AlumnosCarreras.Clave_area_especializacion, dbo.AlumnosCarreras.generacion,              dbo.AlumnosCarreras.clave_estatus  FROM        dbo.AlumnosCarreras INNER JOIN              dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica  WHERE      (dbo.AlumnosCarreras.clave_unica = " + clave_unica + ")  ORDER BY    REPLACE('*' + dbo.AlumnosCarreras.clave_estatus + '*', '*1*', '*-1*') ";
                DataTable carrera = new DataTable();
                try
                {
                    this.consultaDatos(ref carrera, consulta_carrera);
                }
                catch
                {
                    return false;
                }
                if (carrera.Rows.Count > 0)
                {
                    // Values come from the first career row. Plan, generation and area are
                    // inserted unquoted, so they must be numeric text.
                    string insercion = " INSERT INTO AlumnosTutoriaEstatus (clave_unica, clave_ciclo_escolar, periodo, clave_estatus_tutoria, clave_carrera, clave_plan_estudios, generacion, Clave_area_especializacion)  VALUES (" + clave_unica + ", '" + this.CLAVE_CICLO_ESCOLAR + "', '" + this.PERIODO + "', 0, '" + carrera.Rows[0]["clave_carrera"].ToString() + "', " + carrera.Rows[0]["clave_plan_estudios"].ToString() + ", " + carrera.Rows[0]["generacion"].ToString() + ", " + carrera.Rows[0]["Clave_area_especializacion"].ToString() + "); ";
                    DataTable resultado = new DataTable();
                    try
                    {
                        this.consultaDatos(ref resultado, insercion);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
            }
            // Reached when a status row already existed or the student has no career rows.
            return false;
        }

        /// <summary>
        /// Removes every academic-performance row, and its detail rows, for one student, cycle,
        /// period and interview number, whether filled by hand or by the system.
        /// </summary>
        private void eliminaDAcapturado(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            // The ids are collected before deleting because detail rows are matched only by
            // student and id, not by cycle or period.
            string cadenaComandos = " SELECT id_desempeno_academico  FROM dbo.AlumnosTutoria_DesempenoAcademico  WHERE(clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND(periodo = '" + periodo + "') AND(numero = " + n_entrevista + ") ";
            DataTable capturados = new DataTable();
            this.consultaDatos(ref capturados, cadenaComandos);
            string ids = "";
            for (int i = 0; i < capturados.Rows.Count; i++)
            {
                ids = ids + capturados.Rows[i]["id_desempeno_academico"].ToString() + ",";
            }
            ids = ids.TrimEnd(',');
            // With no matching ids, nothing is deleted and the IN list is never built empty.
            if (ids != "")
            {
                // Details are deleted before their parent rows in the same batch, while the id
                // list still identifies them.
                string borrado = " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle WHERE (clave_unica = " + clave_unica + ") AND (id_desempeno_academico IN (" + ids + "));  DELETE FROM AlumnosTutoria_DesempenoAcademico WHERE (clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND(periodo = '" + periodo + "') AND(numero = " + n_entrevista + ");";
                DataTable resultado = new DataTable();
                this.consultaDatos(ref resultado, borrado);
            }
        }

        /// <summary>
        /// Creates one placeholder performance row per subject the student has with
        /// id_edo_inscripcion 1 this period, each with five detail rows for tipo_afectacion 1 to 5
        /// at nivel_afectacion 7. Returns false and writes nothing when there are no such subjects.
        /// </summary>
        private bool insertaDAsinDefinir(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            string consulta_ultimo_id = " SELECT   TOP (1) id_desempeno_academico  FROM     dbo.AlumnosTutoria_DesempenoAcademico  WHERE    (clave_unica = " + clave_unica + ")  ORDER BY id_desempeno_academico DESC ";
            DataTable ultimo_id = new DataTable();
            this.consultaDatos(ref ultimo_id, consulta_ultimo_id);
            // Ids are numbered per student: the highest existing id plus one, or 1 when the
            // student has none. Example: with a maximum of 12 and three subjects, the new rows get
            // ids 13, 14 and 15, with 15 detail rows in total.
            int id_desempeno_academico = (ultimo_id.Rows.Count == 0) ? 1 : (Convert.ToInt32(ultimo_id.Rows[0]["id_desempeno_academico"].ToString()) + 1);
            string consulta_materias = " SELECT   dbo.AlumnosInscripciones.clave_materia, dbo.AlumnosInscripciones.clave_grupo, dbo.Materias.nombre, dbo.Materias.clave_habitat  FROM     dbo.AlumnosInscripciones INNER JOIN          dbo.Materias ON dbo.AlumnosInscripciones.clave_materia = dbo.Materias.clave_materia  WHERE    (dbo.AlumnosInscripciones.clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND (dbo.AlumnosInscripciones.periodo = '" + periodo + "') AND (dbo.AlumnosInscripciones.clave_unica = " + clave_unica + ") AND          (dbo.AlumnosInscripciones.id_edo_inscripcion = 1)  ORDER BY dbo.Materias.nombre ";
            DataTable materias = new DataTable();
            this.consultaDatos(ref materias, consulta_materias);
            string borrados = "";
            string inserciones = "";
            // The id advances once per subject in the loop header, so the delete, the insert and
            // the five detail rows of one subject share the same id.
            for (int i = 0; i < materias.Rows.Count; i++, id_desempeno_academico++)
            {
                // Each insert is paired with a delete on the same keys, so any row already sitting
                // on the new id is cleared before the insert batch runs.
                borrados = borrados + " DELETE FROM AlumnosTutoria_DesempenoAcademico WHERE clave_unica = " + clave_unica + "AND id_desempeno_academico = " + id_desempeno_academico.ToString() + " AND clave_ciclo_escolar = '" + clave_ciclo_escolar + "' AND periodo = '" + periodo + "' AND clave_materia = " + materias.Rows[i]["clave_materia"].ToString() + " AND clave_grupo = '" + materias.Rows[i]["clave_grupo"].ToString() + "' AND numero = " + n_entrevista + "; ";
                inserciones = inserciones + " INSERT INTO AlumnosTutoria_DesempenoAcademico (clave_unica, id_desempeno_academico, clave_ciclo_escolar, periodo, clave_materia, clave_grupo, numero, fecha_realizacion, llenado_por_sistema)  VALUES (" + clave_unica + ", " + id_desempeno_academico.ToString() + ", '" + clave_ciclo_escolar + "', '" + periodo + "', " + materias.Rows[i]["clave_materia"].ToString() + ", '" + materias.Rows[i]["clave_grupo"].ToString() + "', " + n_entrevista + ", GETDATE(), 1); ";
                for (int j = 1; j <= 5; j++)
                {
                    borrados = borrados + " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle WHERE clave_unica = " + clave_unica + " AND id_desempeno_academico = " + id_desempeno_academico.ToString() + " AND tipo_afectacion = " + j.ToString() + " AND nivel_afectacion = 7; ";
                    inserciones = inserciones + " INSERT INTO AlumnosTutoria_DesempenoAcademicoDetalle (clave_unica, id_desempeno_academico, tipo_afectacion, nivel_afectacion)  VALUES (" + clave_unica + ", " + id_desempeno_academico.ToString() + ", " + j.ToString() + ", 7); ";
                }
            }
            // An empty insert string means the student has no enrolled subjects. The whole delete
            // batch runs before the whole insert batch.
            if (inserciones != "")
            {
                DataTable resultado_borrados = new DataTable();
                this.consultaDatos(ref resultado_borrados, borrados);
                DataTable resultado_inserciones = new DataTable();
                this.consultaDatos(ref resultado_inserciones, inserciones);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the absence interview row with tipo_entrevista 4 and tipo_evento 0. The tutor
        /// comes from the student's tutor_academico via a subquery, and a fixed absence text fills
        /// three of the text columns. ponerOquitarAsistenciaGlobal treats type 4 as the convertible
        /// "Falta Asignada".
        /// </summary>
        private void insertaEntrevistaFalta(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            string cadenaComandos = " INSERT INTO AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, InduccionAdaptacion, RendimientoAcademico, PsicologicoEmocional, SocialAfectivo, NecesidadAtencionTutorial, ReporteMaterias, Compromisos, ConclusionesRecomenaciones, AcuerdosParaMejorar, InformeDeAvances, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento)  VALUES (" + clave_unica + ", " + n_entrevista + ", '" + clave_ciclo_escolar + "', '" + periodo + "', (SELECT tutor_academico FROM dbo.Alumnos WHERE clave_unica = " + clave_unica + "), GETDATE(), 'El alumno faltó a ésta Entrevista', '', '', '', 'El alumno faltó a ésta Entrevista', '', '', 'El alumno faltó a ésta Entrevista', '', '', 0, '', 4, 0); ";
            DataTable resultado = new DataTable();
            this.consultaDatos(ref resultado, cadenaComandos);
        }

        /// <summary>
        /// RowIndex -1 is the header row and is ignored. Column 3 opens the student or explains who
        /// tutors them. Column 1 toggles attendance or opens the referral, depending on the
        /// selected listing.
        /// </summary>
        private void dataGridViewListado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow renglon = this.dataGridViewListado.Rows[e.RowIndex];
                if (e.ColumnIndex == 3)
                {
                    // COORDINACIONTUTORIA and PSICOLOGIA may always open the student.
                    // SUPERVISORESTUTORIA may only when the row's Supervisor equals the text
                    // before the first comma of textBoxSupervisor.
                    bool puede_ver_alumno = ((this.GRUPO == "COORDINACIONTUTORIA") || (this.GRUPO == "PSICOLOGIA")) || ((this.GRUPO == "SUPERVISORESTUTORIA") && (renglon.Cells["Supervisor"].Value.ToString().Trim() == this.textBoxSupervisor.Text.Split(',')[0].Trim()));
                    if (puede_ver_alumno)
                    {
                        this.tabControlTutorias.SelectedIndex = 0;
                        // The privileged groups search with "%". Supervisors use the selected
                        // combo item's value, which must be a ComboboxItem.
                        string rpe_buscando = ((this.GRUPO == "COORDINACIONTUTORIA") || (this.GRUPO == "PSICOLOGIA")) ? "%" : (this.comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString();
                        this.PRESELECCIONAR_SUPERVISOR = false;
                        this.buscarAlumno(renglon.Cells["ClaveUnica"].Value.ToString(), renglon.Cells["Nombre"].Value.ToString(), renglon.Cells["sexo"].Value.ToString(), rpe_buscando);
                    }
                    else
                    {
                        string sexo = renglon.Cells["sexo"].Value.ToString();
                        string nombre = renglon.Cells["Nombre"].Value.ToString();
                        string tutor = renglon.Cells["Tutor"].Value.ToString();
                        string supervisor = renglon.Cells["Supervisor"].Value.ToString();
                        // The wording is feminine only for sexo "F" and masculine for any other
                        // value.
                        string mensaje_continuacion = (sexo == "F") ? "La Alumna: " : "El Alumno: ";
                        string palabra = (sexo == "F") ? "Tutoriada" : "Tutoriado";
                        // Trailing periods are trimmed from the tutor's name so the sentence ends
                        // with exactly one.
                        MessageBox.Show(mensaje_continuacion + nombre + " está siendo " + palabra + " por el Profesor(a): " + tutor.TrimEnd('.') + ".\r\nQue a su vez es Supervisado por el Profesor(a): " + supervisor + ".", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (e.ColumnIndex == 1)
                {
                    // The same column means attendance in the students listing and referral
                    // handling in the referred-students listing. With neither radio checked,
                    // nothing happens.
                    if (this.radioButtonAlumnos.Checked)
                    {
                        this.ponerOquitarAsistenciaGlobal(e.RowIndex);
                    }
                    else if (this.radioButtonCanalizados.Checked)
                    {
                        this.atenderCanalizacion();
                    }
                }
            }
        }

        /// <summary>
        /// REVISA_CANA_DESDE_LISTADO is set before revisaCanalizacionAlumno runs. The view then
        /// switches to tab 2 and leaves the report rendering to the timer.
        /// </summary>
        private void atenderCanalizacion()
        {
            this.panelRespuestaCanalizacion.Visible = true;
            this.reportViewerCanalizacion.Size = new System.Drawing.Size(1024, 597);
            this.REVISA_CANA_DESDE_LISTADO = true;
            this.revisaCanalizacionAlumno();
            this.tabControlTutorias.SelectedIndex = 2;
            this.timerReporteCanalizacion.Start();
        }

        /// <summary>
        /// The row's back color carries the state: white means no record for this interview, and
        /// any other color (LightGreen after asignarAsistenciaGrupal) means one exists. Types 1 and
        /// 3 cannot be removed. Type 4 can become group attendance after confirmation. Any other
        /// type, including 2 from asignarAsistenciaGrupal, is removed only if no later interview
        /// exists. A white row gets missing earlier interviews filled with absences and then group
        /// attendance.
        /// </summary>
        private void ponerOquitarAsistenciaGlobal(int indice)
        {
            DataGridViewRow renglon = this.dataGridViewListado.Rows[indice];
            if (renglon.DefaultCellStyle.BackColor != Color.White)
            {
                // The interview number is the text after the first '.' of the link label. From
                // "Ver detalle de Entrevista núm. 3" the split gives "Ver detalle de Entrevista
                // núm" and " 3", which trims to "3".
                DataRow[] entrevista = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + renglon.Cells["ClaveUnica"].Value.ToString() + " AND numero_entrevista = " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim());
                // A colored row with no matching entry in ALUMNOS_CON_ENTREVISTA does nothing.
                if (entrevista.Length != 0)
                {
                    if ((entrevista[0]["tipo_entrevista"].ToString() == "1") || (entrevista[0]["tipo_entrevista"].ToString() == "3"))
                    {
                        string mensaje = "No se puede quitar ésta entrevista porque está marcada como: " + ((entrevista[0]["tipo_entrevista"].ToString() == "1") ? "Individual" : "Grupal") + " realizada por el Tutor.";
                        MessageBox.Show(mensaje, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (entrevista[0]["tipo_entrevista"].ToString() == "4")
                    {
                        if (MessageBox.Show("¿Quieres quitar la Falta Asignada al alumno y marcar que asistió a la entrevista Grupal realizada por el Departamento de Tutorias?.", "ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            // The conclusions are required because asignarAsistenciaGrupal writes
                            // them into the new row. Without them, the detail dialog opens
                            // instead.
                            if (this.CONCLUSIONES_ENTREVISTA_GRUPAL == "")
                            {
                                MessageBox.Show("Falta capturar las Conclusiones o recomendaciones de la Entrevista Grupal.\r\nLo puedes hacer en: Ver detalles de la Entrevista.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.muestaDetalleEntrevista();
                            }
                            else
                            {
                                // The absence row and its system-filled performance rows are
                                // removed before the attendance is inserted, so the same interview
                                // number does not end up with both rows.
                                this.quitarAsistencia();
                                this.asignarAsistenciaGrupal();
                                // ALUMNOS_CON_ENTREVISTA is reloaded so the next double-click sees
                                // the change, and the flag requests an update when the user
                                // returns.
                                this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                                this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                            }
                        }
                    }
                    else
                    {
                        string mensaje = "No se puede quitar esta entrevista porque ya tiene otra(s) entrevista(s) superior(es) a ésta.";
                        // Removal is refused when the student has any higher-numbered interview,
                        // which keeps their interviews numbered from 1 without gaps.
                        DataRow[] entrevistas_superiores = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + renglon.Cells["ClaveUnica"].Value.ToString() + " AND numero_entrevista > " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim());
                        if (entrevistas_superiores.Length == 0)
                        {
                            this.quitarAsistencia();
                            this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                            this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                        }
                        else
                        {
                            MessageBox.Show(mensaje, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            else if (this.CONCLUSIONES_ENTREVISTA_GRUPAL == "")
            {
                MessageBox.Show("Falta capturar las Conclusiones o recomendaciones de la Entrevista Grupal.\r\nLo puedes hacer en: Ver detalles de la Entrevista.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.muestaDetalleEntrevista();
            }
            else
            {
                bool continuar = true;
                string faltantes = this.verificaEntrevistasFaltantes(renglon);
                if (faltantes != "")
                {
                    // Each missing interview carries one '°', so the piece count minus one picks
                    // the singular or plural word. "1°, 2° y 3°" counts 3.
                    string palabra = ((faltantes.Split('°').Length - 1) == 1) ? "entrevista" : "entrevistas";
                    if (MessageBox.Show("Para ponerle Asistencia Grupal en la " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + "° entrevista a éste alumno, antes hay que asignarle Falta en la " + faltantes + " " + palabra + ".\r\n¿Quieres continuar?", "ATENCIÓN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string[] entrevistas_faltantes = faltantes.Split('°');
                        // The piece after the last '°' is empty, hence Length - 1. Trimming
                        // spaces, commas and 'y' turns "1", ", 2" and " y 3" into "1", "2" and
                        // "3".
                        for (int i = 0; i < (entrevistas_faltantes.Length - 1); i++)
                        {
                            entrevistas_faltantes[i] = entrevistas_faltantes[i].TrimStart(' ', ',', 'y').TrimEnd(' ', ',', 'y');
                            // The result is ignored, so a student without subjects still continues
                            // to the attendance step, which then shows its own error.
                            this.insertaFaltaAsignada(renglon.Cells["ClaveUnica"].Value.ToString(), entrevistas_faltantes[i]);
                        }
                    }
                    else
                    {
                        // Declining skips the attendance as well, so no interview is assigned out
                        // of sequence.
                        continuar = false;
                    }
                }
                if (continuar)
                {
                    this.asignarAsistenciaGrupal();
                    this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                    this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                }
            }
        }

        /// <summary>
        /// Lists, as "1°, 2° y 3°", the interview numbers below the current one that must be filled
        /// before it. The check compares the student's count of interviews plus one with the
        /// current number, and filling starts after their highest number.
        /// </summary>
        private string verificaEntrevistasFaltantes(DataGridViewRow renglon)
        {
            string faltantes = "";
            int n_entrevista = Convert.ToInt32(this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim());
            DataRow[] entrevistas = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + renglon.Cells["ClaveUnica"].Value.ToString(), " numero_entrevista DESC ");
            // Example: current 4 with only interview 1 gives count 1; 1 + 1 < 4, so filling starts
            // after 1 and yields "2° y 3°". With no interviews, it yields "1°, 2° y 3°".
            if ((entrevistas.Length + 1) < n_entrevista)
            {
                int ultima_entrevista = 0;
                if (entrevistas.Length != 0)
                {
                    ultima_entrevista = Convert.ToInt32(entrevistas[0]["numero_entrevista"].ToString());
                }
                for (int i = ultima_entrevista; (i + 1) < n_entrevista; i++)
                {
                    // Nothing follows the last number, " y " goes before the last one, and ", "
                    // goes elsewhere.
                    string separador = ((i + 2) == n_entrevista) ? "" : (((i + 3) == n_entrevista) ? " y " : ", ");
                    faltantes = faltantes + (i + 1).ToString() + "°" + separador;
                }
            }
            return faltantes;
        }

        /// <summary>
        /// Works on SelectedRows[0], so the row being double-clicked must be the selected one. It
        /// repeats the clear-then-rebuild performance sequence and, only when the student has
        /// subjects, inserts a tipo_entrevista 2 row. The tutor comes from the grid's rpe_tutor
        /// column and the event type from TIPO_EVENTO_ENTREVISTA_GRUPAL.
        /// </summary>
        private void asignarAsistenciaGrupal()
        {
            bool tiene_materias = true;
            string clave_unica = this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString();
            string n_entrevista = this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim();
            this.eliminaDAcapturado(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            tiene_materias = this.insertaDAsinDefinir(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            if (tiene_materias)
            {
                // Single quotes in the conclusions are doubled so the text stays inside its SQL
                // string literal.
                string cadenaComandos = " INSERT INTO AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, InduccionAdaptacion, RendimientoAcademico, PsicologicoEmocional, SocialAfectivo, NecesidadAtencionTutorial, ReporteMaterias, Compromisos, ConclusionesRecomenaciones, AcuerdosParaMejorar, InformeDeAvances, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento)  VALUES (" + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ", " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + ", '" + this.CLAVE_CICLO_ESCOLAR + "', '" + this.PERIODO + "', " + this.dataGridViewListado.SelectedRows[0].Cells["rpe_tutor"].Value.ToString() + ", GETDATE(), 'Entrevista Grupal realizada por el Departamento de Tutorias', '', '', '', 'Entrevista Grupal realizada por el Departamento de Tutorias', '', '', '" + this.CONCLUSIONES_ENTREVISTA_GRUPAL.Replace("'", "''") + "', '', '', 0, '', 2, " + this.TIPO_EVENTO_ENTREVISTA_GRUPAL + "); ";
                DataTable resultado = new DataTable();
                this.consultaDatos(ref resultado, cadenaComandos);
                this.insertaEstatusAlumno(clave_unica);
                // The green color is what ponerOquitarAsistenciaGlobal later reads as "has a
                // record" for this interview.
                this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.BackColor = Color.LightGreen;
                this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.DarkSeaGreen;
            }
            else
            {
                MessageBox.Show("El/La alumno(a): " + this.dataGridViewListado.SelectedRows[0].Cells["Nombre"].Value.ToString() + ", no tiene materias inscritas en el periodo:" + this.textBoxPeriodo.Text + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected student's interview row for the current number. Among performance
        /// rows it removes only those with llenado_por_sistema 1, unlike eliminaDAcapturado, which
        /// removes all of them. It then resets the row to white.
        /// </summary>
        private void quitarAsistencia()
        {
            string borrado = " DELETE FROM AlumnosTutoria  WHERE (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "')  AND        (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero_entrevista = " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + "); ";
            DataTable resultado = new DataTable();
            this.consultaDatos(ref resultado, borrado);
            string cadenaComandos = " SELECT    id_desempeno_academico  FROM      dbo.AlumnosTutoria_DesempenoAcademico  WHERE     (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "') AND (CONVERT(INT, llenado_por_sistema) = 1) AND            (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero = " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + ") ";
            DataTable llenados_por_sistema = new DataTable();
            this.consultaDatos(ref llenados_por_sistema, cadenaComandos);
            if (llenados_por_sistema.Rows.Count > 0)
            {
                string ids = "";
                for (int i = 0; i < llenados_por_sistema.Rows.Count; i++)
                {
                    ids = ids + llenados_por_sistema.Rows[i]["id_desempeno_academico"].ToString() + ",";
                }
                ids = ids.TrimEnd(',');
                // Detail rows go first, by the collected ids, then the system-filled parent rows
                // with the same filter as the query above.
                string borrado_detalle = " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle  WHERE (id_desempeno_academico IN (" + ids + ")) AND (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ");  DELETE FROM AlumnosTutoria_DesempenoAcademico  WHERE (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "')  AND        (CONVERT(INT, llenado_por_sistema) = 1) AND (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero = " + this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + "); ";
                DataTable resultado_detalle = new DataTable();
                this.consultaDatos(ref resultado_detalle, borrado_detalle);
            }
            this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.BackColor = Color.White;
            this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Gainsboro;
        }

        private void linkLabelEntrevistaNumero_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.muestaDetalleEntrevista();
        }

        /// <summary>
        /// TIPO_EVENTO_ENTREVISTA_GRUPAL must hold integer text for Convert.ToInt32. The dialog is
        /// modal, and its conclusions and event type are copied back before Dispose, replacing the
        /// stored values.
        /// </summary>
        private void muestaDetalleEntrevista()
        {
            FormEntrevistaGrupal grupal = new FormEntrevistaGrupal(this.CADENA_CONEXION, this.CLAVE_CICLO_ESCOLAR, this.PERIODO, this.linkLabelEntrevistaNumero.Text.Split('.')[1].Trim(), this.CONCLUSIONES_ENTREVISTA_GRUPAL, Convert.ToInt32(this.TIPO_EVENTO_ENTREVISTA_GRUPAL));
            grupal.ShowDialog();
            this.CONCLUSIONES_ENTREVISTA_GRUPAL = grupal.CONCLUSIONES;
            this.TIPO_EVENTO_ENTREVISTA_GRUPAL = grupal.TIPO_EVENTO.ToString();
            grupal.Dispose();
            grupal = null;
        }

        /// <summary>
        /// Only shows the wait indicator; the signature-list report is produced later on
        /// timerImprimirReporteFirmas's tick.
        /// </summary>
        private void buttonImprimirListaAsistencia_Click(object sender, EventArgs e)
        {
            this.pictureBoxEsperaListado.Visible = true;
            this.timerImprimirReporteFirmas.Start();
        }
    }
}
