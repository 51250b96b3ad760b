/*
 * Handles the form's listing, report and absence-filling events. The signature list is built by
 * rewriting a print table from the grid and refilling the report dataset. The absence flow starts
 * in revisarEntrevistasFaltantes: revisarSecuenciaDeEntrevistas counts the interview windows
 * already closed, and students with no record for a closed interview become "clave-entrevista"
 * pairs in a comma list. timerRellenaFaltas_Tick then inserts those pairs one per tick, with
 * labelRellenarM and labelRellenarN holding the total and the current position. For the last
 * closed interview inside the tolerance margin, the user is asked first: the needed state goes
 * into form fields that buttonRellenarConFaltas_Click reads later. The referral answers are saved
 * here, and the referral report is loaded in a full or restricted layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Linq;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using MandarGridAExcel;

namespace Alumnos_Tutorias
{
    public partial class FormAlumnosTutorias : Form
    {

        private void timerImprimirReporteFirmas_Tick(object sender, EventArgs e)
        {
            // The timer stops itself first so that one start produces exactly one report build.
            timerImprimirReporteFirmas.Stop();

            // The print table is always emptied. An empty grid therefore leaves it empty, and the
            // report shows no students.
            string sql = " DELETE FROM Impresion_Tutorias_ListadoDeAlumnos; ";

            // Salvamos la lista de claves de alumnos actual
            if (dataGridViewListado.Rows.Count > 0)
            {
                // Every grid row becomes one tuple of a single multi-row INSERT, appended after
                // the DELETE in the same batch.
                sql = sql + " INSERT INTO Impresion_Tutorias_ListadoDeAlumnos(rpe_profesor, clave_ciclo_escolar, periodo, numero_entrevistas, clave_plan_estudios, clave_unica, generacion, clave_carrera) " +
                            " VALUES ";
                // The interview number is the text after the first '.' of
                // linkLabelEntrevistaNumero, trimmed. For example, "No. 3" gives "3". If that text
                // has no '.', Split returns one element and indexing [1] throws.
                for (int i = 0; i < dataGridViewListado.Rows.Count; i++)
                    sql = sql + "  (" + dataGridViewListado.Rows[i].Cells["rpe_tutor"].Value.ToString() + ",   '" + CLAVE_CICLO_ESCOLAR + "', '" + PERIODO + "',    "
                              + linkLabelEntrevistaNumero.Text.Split('.')[1].Trim() + ",    "
                              + dataGridViewListado.Rows[i].Cells["Num"].Value.ToString() + ",    "
                              + dataGridViewListado.Rows[i].Cells["ClaveUnica"].Value.ToString() + ",    "
                              + dataGridViewListado.Rows[i].Cells["Generacion"].Value.ToString() + ",    '"
                              + dataGridViewListado.Rows[i].Cells["clave_carrera"].Value.ToString() + "'),";
                // Removes the comma left after the last tuple, so the statement ends in ")" before
                // the ";" is added.
                sql = sql.TrimEnd(',');
                sql = sql + ";";
            }

            DataTable dataTableParaInsertar = new DataTable();
            // Runs the DELETE and INSERT as one batch. The DataTable is passed only because
            // consultaDatos takes one, and nothing reads it afterwards.
            consultaDatos(ref dataTableParaInsertar, sql);

            // The fill must follow the rewrite so that the report reads the list just saved.
            this.ReporteListaDeFirmasTableAdapter.Fill(this.escolarDataSet.ReporteListaDeFirmas);
            reportViewerFirmas.RefreshReport();

            // Abrimos la ventana del reporte
            panelReporteFirmas.Visible = true;
            // The wait picture is hidden once the report panel is ready.
            pictureBoxEsperaListado.Visible = false;
        }

        private void exListBoxAlumnos_DoubleClick(object sender, EventArgs e)
        {
            // Mostramos las fechas de las entrevistas realziadas en caso de que existan
            if (exListBoxAlumnos.SelectedItems.Count > 0)
            {
                // ISNULL maps a missing interview type to type 1 so the row still joins. The LEFT
                // JOIN keeps interviews with no event. Style 103 formats the date as dd/mm/yyyy.
                string sql = " SELECT   dbo.AlumnosTutoria.numero_entrevista, CONVERT(VARCHAR, dbo.AlumnosTutoria.fecha_realizacion, 103) AS fecha_realizacion, dbo.TiposTutoria_Entrevista.descripcion_entrevista,           ISNULL(dbo.TiposTutoria_Evento.descripcion, '') AS descripcion_evento " +
                            " FROM     dbo.AlumnosTutoria INNER JOIN           dbo.TiposTutoria_Entrevista ON ISNULL(dbo.AlumnosTutoria.tipo_entrevista, 1) = dbo.TiposTutoria_Entrevista.tipo_entrevista LEFT OUTER JOIN           dbo.TiposTutoria_Evento ON dbo.AlumnosTutoria.tipo_evento = dbo.TiposTutoria_Evento.tipo_evento " +
                            " WHERE   (dbo.AlumnosTutoria.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(dbo.AlumnosTutoria.periodo = '" + PERIODO + "') AND(dbo.AlumnosTutoria.clave_unica = " + ((exListBoxItem)exListBoxAlumnos.SelectedItem).Id + ") " +
                            " ORDER BY dbo.AlumnosTutoria.numero_entrevista ";


                // The selected list item's Id is the clave_unica used in the WHERE clause.
                DataTable dataTableRegresoConsulta = new DataTable();
                consultaDatos(ref dataTableRegresoConsulta, sql);
                string mensajeEntrevistas = "";
                for (int i = 0; i < dataTableRegresoConsulta.Rows.Count; i++)
                {
                    // A "Falta" entry is shown bare. Any other type gets its event in parentheses,
                    // which is empty when there is no event, because of the ISNULL in the query.
                    string entrevista = (dataTableRegresoConsulta.Rows[i]["descripcion_entrevista"].ToString() == "Falta") ? "Falta" : dataTableRegresoConsulta.Rows[i]["descripcion_entrevista"].ToString() + " (" + dataTableRegresoConsulta.Rows[i]["descripcion_evento"].ToString() + ")";
                    // Each row adds one line, for example "2°   <fecha>   <descripción>
                    // (<evento>)", in the order of the interview number.
                    mensajeEntrevistas = mensajeEntrevistas +
                                         dataTableRegresoConsulta.Rows[i]["numero_entrevista"].ToString() + "°   " +
                                         dataTableRegresoConsulta.Rows[i]["fecha_realizacion"].ToString() + "   " + entrevista + "\r\n";
                }

                // The message stays empty only when the query returned no rows.
                if (mensajeEntrevistas != "")
                    MessageBox.Show(mensajeEntrevistas, "DETALLE DE LAS ENTREVISTAS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("No tiene Entrevistas Realizadas.", "DETALLE DE LAS ENTREVISTAS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonCerrarReporte_Click(object sender, EventArgs e)
        {
            panelReporteFirmas.Visible = false;
        }

        private void buttonCerrarReporte_Enter(object sender, EventArgs e)
        {
            // Moves focus off the close button as soon as the button receives it.
            panelEncabezado.Focus();
        }

        private void buttonGenararListado_LocationChanged(object sender, EventArgs e)
        {
            // Keeps labelDobleClick centred under the button. For example, a button at X 400 with
            // width 100 has its centre at 450, so a label 60 wide goes to X 420.
            int xCentroDelBoton = buttonGenararListado.Location.X + buttonGenararListado.Size.Width / 2;
            labelDobleClick.Location = new Point(xCentroDelBoton - labelDobleClick.Size.Width / 2, labelDobleClick.Location.Y);
        }

        private void buttonEnviarAExcel_VisibleChanged(object sender, EventArgs e)
        {
            // Both this handler and the next write the same label, so the label follows whichever
            // button changed visibility last.
            labelDobleClick.Visible = buttonEnviarAExcel.Visible;
        }

        private void buttonImprimirListaAsistencia_VisibleChanged(object sender, EventArgs e)
        {
            labelDobleClick.Visible = buttonImprimirListaAsistencia.Visible;
        }

        private void panelReporteFirmas_VisibleChanged(object sender, EventArgs e)
        {
            // While the report panel is open, the options and filters are disabled, so the listing
            // cannot change underneath the report.
            panelOpciones.Enabled = !panelReporteFirmas.Visible;
            panelFiltros.Enabled = !panelReporteFirmas.Visible;
        }

        private void label2_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show("Grupo: " + GRUPO + "\r\nUsuario: " + USUARIO);
        }

        private void revisarEntrevistasFaltantes(string rpe_profesor)
        {
            // The three locals are filled by revisarSecuenciaDeEntrevistas through ref parameters.
            int entrevistas_que_ya_pasaron = 0;
            bool preguntar_antes_de_rellener_con_faltas = false;
            string fecha_de_relleno_automatico = "";
            revisarSecuenciaDeEntrevistas(ref entrevistas_que_ya_pasaron, ref preguntar_antes_de_rellener_con_faltas, ref fecha_de_relleno_automatico);

            // When no interview window has closed, nothing is checked and only the wait message is
            // hidden.
            if (entrevistas_que_ya_pasaron > 0)
            {
                string claves = obtenClavesUnicasDeAlumnosParaChecarEntrevistas(rpe_profesor);

                // An empty string is tested separately because "".Split(',') returns one element
                // and would count as 1 student.
                int num_alumnos_con_entrevista_que_se_debe_ver = (claves == "") ? 0 : claves.Split(',').Length;

                // Both result lists are reset, so pairs from an earlier run are never inserted
                // again.
                ALUMNOS_PARA_RELLENER_CON_FALTAS = "";
                ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR = "";
                // "%" stands for every tutor, so no tutor filter is added.
                string filtro_del_tutor = (rpe_profesor == "%") ? "" : " AND (clave_tutor = " + rpe_profesor + ")";
                string filtro_generacion = (GENERACIONES_ACTIVAS == "") ? "" : " AND (dbo.AlumnosTutoriaEstatus.generacion IN(" + GENERACIONES_ACTIVAS + ")) ";

                // Closed interviews are taken to be numbers 1 through the count, so each one is
                // checked in turn.
                for (int i = 1; i <= entrevistas_que_ya_pasaron; i++)
                {


                    // Gets the distinct students of the current cycle and period who have a record
                    // for interview i, with enrolment state 1, narrowed by the tutor and
                    // generation filters.
                    string sql = " SELECT DISTINCT dbo.AlumnosTutoria.clave_unica " +
                                 " FROM    dbo.AlumnosTutoria INNER JOIN " +
                                        " dbo.AlumnosTutoriaEstatus ON dbo.AlumnosTutoria.clave_unica = dbo.AlumnosTutoriaEstatus.clave_unica AND dbo.AlumnosTutoria.clave_ciclo_escolar = dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar AND " +
                                        " dbo.AlumnosTutoria.periodo = dbo.AlumnosTutoriaEstatus.periodo INNER JOIN " +
                                        " dbo.AlumnosInscripciones ON dbo.AlumnosTutoria.clave_unica = dbo.AlumnosInscripciones.clave_unica AND dbo.AlumnosTutoria.clave_ciclo_escolar = dbo.AlumnosInscripciones.clave_ciclo_escolar AND " +
                                        " dbo.AlumnosTutoria.periodo = dbo.AlumnosInscripciones.periodo " +
                                 " WHERE  (dbo.AlumnosTutoria.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(dbo.AlumnosTutoria.periodo = '" + PERIODO + "') AND(dbo.AlumnosTutoria.numero_entrevista = " + i.ToString() + ") AND (dbo.AlumnosInscripciones.id_edo_inscripcion = 1) " + filtro_del_tutor + filtro_generacion;

                    DataTable tableAlumnosConEntYaRevisados = new DataTable();
                    consultaDatos(ref tableAlumnosConEntYaRevisados, sql);

                    // The check compares counts only: fewer students with a record than expected
                    // students means some record is missing.
                    if (tableAlumnosConEntYaRevisados.Rows.Count < num_alumnos_con_entrevista_que_se_debe_ver)
                    {
                        // Only the most recent closed interview can be deferred to the user.
                        // Earlier ones are always filled directly.
                        if (i == entrevistas_que_ya_pasaron)
                        {
                            if (preguntar_antes_de_rellener_con_faltas)
                            {
                                // For example, 30 expected students with 24 records gives 6
                                // students without an interview.
                                int num_alumnos_sin_entrevista = num_alumnos_con_entrevista_que_se_debe_ver - tableAlumnosConEntYaRevisados.Rows.Count;
                                textBoxRellenarConFaltas.Text = "Para la entrevista " + i.ToString() + ", hay " + tableAlumnosConEntYaRevisados.Rows.Count.ToString() + " alumnos con entrevista y " + num_alumnos_sin_entrevista.ToString() + " sin entrevista. Los Alumnos sin entrevista serán" +
                                                                "\r\nregistrados con falta automaticamente a partir del día: " + fecha_de_relleno_automatico + ". ¿Quieres registrarlos con falta de una vez? ";
                                panelRellenarConFaltas.Visible = true;
                                // These three fields keep what buttonRellenarConFaltas_Click needs
                                // to build the pairs later. The table is copied, so the local
                                // table can go.
                                CLAVES_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = claves;
                                ALUMNOS_CON_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = tableAlumnosConEntYaRevisados.Copy();
                                N_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR = i;
                            }
                            else
                                ALUMNOS_PARA_RELLENER_CON_FALTAS = ALUMNOS_PARA_RELLENER_CON_FALTAS + rellenarEntrevistaPasadaConFaltas(claves, tableAlumnosConEntYaRevisados, i) + ",";
                        }
                        else
                            ALUMNOS_PARA_RELLENER_CON_FALTAS = ALUMNOS_PARA_RELLENER_CON_FALTAS + rellenarEntrevistaPasadaConFaltas(claves, tableAlumnosConEntYaRevisados, i) + ",";
                    }
                }
                // TrimEnd removes the last separator, so an empty result stays "" and no timer run
                // starts.
                ALUMNOS_PARA_RELLENER_CON_FALTAS = ALUMNOS_PARA_RELLENER_CON_FALTAS.TrimEnd(',').Trim();
                if (ALUMNOS_PARA_RELLENER_CON_FALTAS != "")
                {
                    // "-" in labelRellenarM tells timerRellenaFaltas_Tick to initialise on its
                    // next tick.
                    labelRellenarM.Text = "-";
                    timerRellenaFaltas.Start();
                }
                else
                    timerOcultaMsgEspera.Start();
            }
            else
                timerOcultaMsgEspera.Start();
        }

        private void timerRellenaFaltas_Tick(object sender, EventArgs e)
        {
            // The timer stops itself, and at most one pair is handled per tick.
            timerRellenaFaltas.Stop();
            // On the first tick, the automatic list is merged with the list the user approved.
            // Trim(',') removes the stray comma when either list is empty. M becomes the number of
            // pairs and N starts at 1. The control box is hidden so the form cannot be closed
            // midway.
            if (labelRellenarM.Text == "-")
            {
                ALUMNOS_PARA_RELLENER_CON_FALTAS = ALUMNOS_PARA_RELLENER_CON_FALTAS + "," + ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR;
                ALUMNOS_PARA_RELLENER_CON_FALTAS = ALUMNOS_PARA_RELLENER_CON_FALTAS.Trim(',');
                labelRellenarM.Text = ALUMNOS_PARA_RELLENER_CON_FALTAS.Split(',').Length.ToString();
                labelRellenarN.Text = "1";
                panelRellenarFaltas.Visible = true;
                this.ControlBox = false;
            }

            // m is the total number of pairs and n the position being handled, both kept in labels
            // between ticks.
            int m = Convert.ToInt32(labelRellenarM.Text);
            int n = Convert.ToInt32(labelRellenarN.Text);

            string cadenaLlegaParaInsertar = "";
            try
            {
                // This takes the text before the first comma. When no comma is left, IndexOf
                // returns -1 and Substring throws, so the catch takes the whole remainder as the
                // last pair.
                cadenaLlegaParaInsertar = ALUMNOS_PARA_RELLENER_CON_FALTAS.Substring(0, ALUMNOS_PARA_RELLENER_CON_FALTAS.IndexOf(','));
            }
            catch
            {
                cadenaLlegaParaInsertar = ALUMNOS_PARA_RELLENER_CON_FALTAS;
            }
            // Drops the pair just taken. For example, "101-2,205-2" inserts 101 for interview 2
            // and leaves "205-2".
            ALUMNOS_PARA_RELLENER_CON_FALTAS = (ALUMNOS_PARA_RELLENER_CON_FALTAS.IndexOf(',') < 0) ? "" : ALUMNOS_PARA_RELLENER_CON_FALTAS.Substring(ALUMNOS_PARA_RELLENER_CON_FALTAS.IndexOf(',') + 1);

            // Each pair splits on '-' into the student key and the interview number.
            string[] alumnos_by_entrevista = cadenaLlegaParaInsertar.Split('-');
            insertaFaltaAsignada(alumnos_by_entrevista[0], alumnos_by_entrevista[1]);

            n++;
            // After a pair is inserted, the timer restarts for the next one. The label is updated
            // between inserts, so the form can show progress.
            if (n <= m)
            {
                labelRellenarN.Text = n.ToString();
                timerRellenaFaltas.Start();
            }
            else
            {
                // After the last pair, the control box comes back, the progress panel hides, and
                // the run is marked "TERMINADO".
                this.ControlBox = true;
                panelRellenarFaltas.Visible = false;
                RELLENANDO_FALTAS_PREGUNTAR = "TERMINADO";
                timerOcultaMsgEspera.Start();
            }
        }

        private string obtenClavesUnicasDeAlumnosParaChecarEntrevistas(string rpe_profesor)
        {
            string claves_alumnos = "";
            string clave_unica_alumno_posible = "";
            // "%" passes a wildcard for the supervisor and the career.
            obtenClavesUnicasParaListado_Alumnos_SoloClaves(ref claves_alumnos,
                                                            ref clave_unica_alumno_posible,
                                                            "%", // rpe_supervisor
                                                            rpe_profesor,
                                                            "%", // carrera
                                                            "%");

            // Unimos ambas claves
            string claves = claves_alumnos;
            // The second output list, when present, is appended to the first.
            if (clave_unica_alumno_posible != "")
                claves = claves + "," + clave_unica_alumno_posible;

            if (claves != "")
            {
                // Obtenemos sólo las claves de los alumnos inscritos y activos/reinscritos

                string sql = " SELECT DISTINCT clave_unica " +
                             " FROM   dbo.AlumnosInscripciones " +
                             " WHERE (clave_unica IN(" + claves.Trim(',') + ")) AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') AND(id_edo_inscripcion = 1) ";

                DataTable tableAlumnosConEnt = new DataTable();
                consultaDatos(ref tableAlumnosConEnt, sql);

                // The result is rebuilt only from the query rows, so any key that fails the
                // enrolment filter drops out.
                claves = "";
                for (int i = 0; i < tableAlumnosConEnt.Rows.Count; i++)
                    claves = claves + tableAlumnosConEnt.Rows[i]["clave_unica"].ToString() + ",";
            }
            // Returns an empty string when no student qualifies.
            return claves.Trim(',');
        }

        private string rellenarEntrevistaPasadaConFaltas(string claves, DataTable alumnos_con_entrevista, int n_entrevista)
        {
            // Wrapping the list in commas makes Replace match whole keys only. In ",12,123,",
            // removing 12 leaves 123 untouched.
            claves = "," + claves + ",";
            for (int i = 0; i < alumnos_con_entrevista.Rows.Count; i++)
                claves = claves.Replace("," + alumnos_con_entrevista.Rows[i]["clave_unica"].ToString() + ",", ",");
            claves = claves.Trim(',');

            string[] claves_unicas = claves.Split(',');
            claves = "";
            for (int i = 0; i < claves_unicas.Length; i++)
                claves = claves + claves_unicas[i] + "-" + n_entrevista.ToString() + ",";

            return claves.Trim(',');
        }

        private void revisarSecuenciaDeEntrevistas(ref int entrevistas_que_ya_pasaron, ref bool preguntar_antes_de_rellener_con_faltas, ref string fecha_de_relleno_automatico)
        {
            // Today's date is written as yyyy/MM/dd, the same shape as CONVERT style 111. The
            // string comparisons in DataTable.Select then follow date order.
            string ffa = FECHA_ACTUAL.Year.ToString().PadLeft(4, '0') + "/" + FECHA_ACTUAL.Month.ToString().PadLeft(2, '0') + "/" + FECHA_ACTUAL.Day.ToString().PadLeft(2, '0');

            // Each calendar row with these process ids is one interview window. The extra columns
            // are the same window shifted later by DIAS_DE_TOLERANCIA_ANTES_DE_RELLENAR_CON_FALTAS
            // days.
            string sql = " SELECT  CONVERT(VARCHAR, fecha_inicial, 111) AS fecha_inicial, CONVERT(VARCHAR, fecha_final, 111) AS fecha_final, CONVERT(VARCHAR, DATEADD(dd, " + DIAS_DE_TOLERANCIA_ANTES_DE_RELLENAR_CON_FALTAS + ", fecha_inicial), 111) AS fecha_inicial_1semDesp, CONVERT(VARCHAR, DATEADD(dd, " + DIAS_DE_TOLERANCIA_ANTES_DE_RELLENAR_CON_FALTAS + ", fecha_final), 111) AS fecha_final_1semDesp " +
                         " FROM    dbo.CalendarioProcesos " +
                         " WHERE   (clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') AND(id_proceso = '15') AND(id_tipo_proceso = 34) ";

            DataTable tableFechasEntAViejas = new DataTable();
            consultaDatos(ref tableFechasEntAViejas, sql);

            // A window counts as closed when its end date is earlier than today.
            DataRow[] entPasadas = tableFechasEntAViejas.Select("(fecha_final < '" + ffa + "')");
            entrevistas_que_ya_pasaron = entPasadas.Length;

            preguntar_antes_de_rellener_con_faltas = false;
            if (entrevistas_que_ya_pasaron > 0)
            {
                // If today falls inside some window, the flag stays false, so every closed
                // interview is filled without asking.
                DataRow[] entDondeVive = tableFechasEntAViejas.Select("(fecha_inicial <= '" + ffa + "') AND (fecha_final >= '" + ffa + "')");
                if (entDondeVive.Length == 0)
                {
                    // Outside every window but inside a shifted window means the tolerance margin
                    // is still running, so the user is asked.
                    DataRow[] entConMargen = tableFechasEntAViejas.Select("(fecha_inicial_1semDesp <= '" + ffa + "') AND (fecha_final_1semDesp >= '" + ffa + "')");
                    if (entConMargen.Length != 0)
                    {
                        preguntar_antes_de_rellener_con_faltas = true;
                        // The automatic filling date is the end of the shifted window. If that
                        // date falls inside another interview window, the start of that window is
                        // used instead.
                        fecha_de_relleno_automatico = entConMargen[0]["fecha_final_1semDesp"].ToString();
                        DataRow[] entParaFecha = tableFechasEntAViejas.Select("(fecha_inicial <= '" + fecha_de_relleno_automatico + "') AND (fecha_final >= '" + fecha_de_relleno_automatico + "')");
                        if (entParaFecha.Length != 0)
                            fecha_de_relleno_automatico = entParaFecha[0]["fecha_inicial"].ToString();
                        
                        // The date is reversed from yyyy/mm/dd to dd/mm/yyyy for the message shown
                        // to the user.
                        string[] fda = fecha_de_relleno_automatico.Split('/');
                        fecha_de_relleno_automatico = fda[2] + "/" + fda[1] + "/" + fda[0];
                    }
                    else
                        preguntar_antes_de_rellener_con_faltas = false;
                }
            }
        }

        private void buttonRellenarConFaltas_Click(object sender, EventArgs e)
        {
            // An empty CLAVES_PARA_RELLENAR_CON_FALTAS_PREGUNTAR means nothing is pending, so only
            // the wait message is hidden.
            if (CLAVES_PARA_RELLENAR_CON_FALTAS_PREGUNTAR != "")
            {
                // Builds the pairs from the state stored by revisarEntrevistasFaltantes for the
                // deferred interview.
                ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR = rellenarEntrevistaPasadaConFaltas(CLAVES_PARA_RELLENAR_CON_FALTAS_PREGUNTAR, ALUMNOS_CON_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR, N_ENTREVISTA_PARA_RELLENAR_CON_FALTAS_PREGUNTAR);
                ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR = ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR.TrimEnd(',').Trim();
                if (ALUMNOS_PARA_RELLENER_CON_FALTAS_PREGUNTAR != "")
                {
                    // "SI" marks the approved run as in progress. The timer sets "TERMINADO" when
                    // the run finishes.
                    RELLENANDO_FALTAS_PREGUNTAR = "SI";
                    buttonRellenarConFaltas.Visible = false;
                    panelEspera.Visible = true;
                    // "-" makes the next tick merge this list with
                    // ALUMNOS_PARA_RELLENER_CON_FALTAS and start counting.
                    labelRellenarM.Text = "-";
                    timerRellenaFaltas.Start();
                }
                else
                    timerOcultaMsgEspera.Start();
            }
            else
                timerOcultaMsgEspera.Start();
        }

        private void textBoxRellenarConFaltas_Enter(object sender, EventArgs e)
        {
            // Moves focus off the control as soon as it is entered.
            label2.Focus();
        }

        private void buttonRellenarConFaltas_Enter(object sender, EventArgs e)
        {
            label2.Focus();
        }

        private void textBoxEntrevistaRevisada_Enter(object sender, EventArgs e)
        {
            labelEntrevistaRevisada.Focus();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void verFechasDeEntrevistasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Actualizamos la descripción de las entrevistas en caso de que se haya actualizado la secuencia
            actualizaDescripcionEntrevistas();
            // The dialog receives the programmed dates and descriptions that were just refreshed.
            FormEntrevistasAlSemestre formEntrevistas = new FormEntrevistasAlSemestre(textBoxPeriodo.Text,
                                                                                      FECHAS_ENTREVISTAS_PROGRAMADAS,
                                                                                      NUMERO_DE_ENTREVISTAS_AL_SEMESTRE,
                                                                                      false,
                                                                                      DESCRIPCION_ENTREVISTAS_PROGRAMADAS);
            // Shown modally. The form is disposed once the dialog closes.
            formEntrevistas.ShowDialog();
            formEntrevistas.Dispose();
            formEntrevistas = null;
        }

        private void generacionesActivasToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog gets its own connection string and the current cycle, period and group.
            FormGeneracionesActivas formGeneracionesActivas = new FormGeneracionesActivas(CADENA_CONEXION,
                                                                                          textBoxPeriodo.Text,
                                                                                          CLAVE_CICLO_ESCOLAR,
                                                                                          PERIODO,
                                                                                          GRUPO_REAL);
            formGeneracionesActivas.ShowDialog();
            formGeneracionesActivas.Dispose();
            formGeneracionesActivas = null;
        }

        private void liberarEntrevistaAutomaticamenteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also receives the number of interviews per semester.
            FormLiberarEntrevistaAutomaticamente formLiberarEntAuto = new FormLiberarEntrevistaAutomaticamente(CADENA_CONEXION,
                                                                                                                textBoxPeriodo.Text,
                                                                                                                CLAVE_CICLO_ESCOLAR,
                                                                                                                PERIODO,
                                                                                                                NUMERO_DE_ENTREVISTAS_AL_SEMESTRE,
                                                                                                                GRUPO_REAL);
            formLiberarEntAuto.ShowDialog();
            formLiberarEntAuto.Dispose();
            formLiberarEntAuto = null;
        }

        private void comboBoxEntrevistaRevisada_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new interview choice clears the grid so that rows for the old interview are not
            // shown. The "Núm." header is set back.
            textBoxEntrevistaRevisada.Text = comboBoxEntrevistaRevisada.Text;
            dataGridViewListado.Rows.Clear();

            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";
        }

        private void panelCapturaEntrevistas_VisibleChanged(object sender, EventArgs e)
        {
            // The button moves to X 545 while the capture panel shows and to X 450 otherwise. The
            // move fires LocationChanged, which recentres labelDobleClick.
            buttonGenararListado.Location = (panelCapturaEntrevistas.Visible == true) ? new Point(545, 133) : new Point(450, 133);
        }

        private void buttonGuardarRespuestaCanalizacion_Click(object sender, EventArgs e)
        {
            // The student comes from the grid's selected row when the referral was opened from the
            // listing, and otherwise from the list box.
            string claveUnicaAlumno = (REVISA_CANA_DESDE_LISTADO == true) ? dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() : ((exListBoxItem)exListBoxAlumnos.SelectedItem).Id;
            string sql = "";
            string valor = "";
            string numero_entrevista = "";
            string vcfr = "";
            int indiceSelec = comboBoxRespXEntrevista.SelectedIndex;
            // One UPDATE is built per combo item, each item being one interview, and all of them
            // run as a single batch.
            for (int i = 0; i < comboBoxRespXEntrevista.Items.Count; i++)
            {
                // The selected item takes the text box value. The other items keep their stored
                // Value. Single quotes are doubled inside the SQL literal.
                valor = (indiceSelec == i) ? textBoxRespuestaCanalizacion.Text.Trim().Replace("'", "''") : ((ComboboxItem)comboBoxRespXEntrevista.Items[i]).Value.ToString().Trim().Replace("'", "''");
                // The interview number is the item text before '°'. For example, "2° entrevista"
                // gives "2".
                numero_entrevista = ((ComboboxItem)comboBoxRespXEntrevista.Items[i]).Text.Split('°')[0].Trim();

                // A non-empty answer sets fechaRespuesta to now only if RESPUESTAS_VACIAS contains
                // the index with a space on each side; otherwise the date is left as it is. The
                // spaces stop "1" from matching "11". An empty answer sets the date to NULL.
                if (valor != "")
                {
                    if (RESPUESTAS_VACIAS.Contains(" " + i.ToString() + " "))
                        vcfr = ", fechaRespuesta = GETDATE() ";
                    else
                        vcfr = "";
                }
                else
                    vcfr = ", fechaRespuesta = NULL ";

                sql = sql +
                      " UPDATE AlumnosTutoria_Canalizacion " +
                      " SET    RespuestaCanalizacion = '" + valor + "' " + vcfr +
                      " WHERE (clave_unica = " + claveUnicaAlumno + ") AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') AND(clave_tipo_apoyo = " + PUEDE_RESPONDER_CANALIZACIONES + ") AND(numero_entrevista = " + numero_entrevista + "); ";
            }

            // Any exception while saving or refreshing shows the error box instead of the success
            // box.
            try
            {
                DataTable dataTableParaInsertar = new DataTable();
                consultaDatos(ref dataTableParaInsertar, sql);
                // After saving, the referral data is re-read, the report is rebuilt by timer, and
                // the combo selection is set back to the edited interview.
                revisaCanalizacionAlumno();
                timerReporteCanalizacion.Start();
                comboBoxRespXEntrevista.SelectedIndex = indiceSelec;
                MessageBox.Show("Se ha actualizado la información correctamente.", "ACTUALIZACIÓN TERMINADA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                actualizaColorRenglonListadoCana(claveUnicaAlumno);
            }
            catch
            {
                MessageBox.Show("No se ha podido actualizar la información.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void textBoxRespXEntrevista_Enter(object sender, EventArgs e)
        {
            labelRespCana.Focus();
        }

        private void actualizaColorRenglonListadoCana(string clave_unica)
        {
            // Only the referred-students listing colours its rows. Other listings are left
            // unchanged.
            if (radioButtonCanalizados.Checked == true)
            {
                // The colour is updated only when the selected row is the student who was saved.
                if (dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() == clave_unica)
                {
                    // Verificamos si el alumno tiene permitido ver las canalizaciones que tiene traíz
                    DataTable dataTableCanalizacionesDelAlumnoQuePuedeVerTutor = new DataTable();
                    if (radioButtonCanalizados.Checked == true)
                        obtenCanalizacionesAtendidas(ref dataTableCanalizacionesDelAlumnoQuePuedeVerTutor);

                    Color color_obtenido = Color.White;
                    bool puede_ver_cana = false;
                    obtenColorEstadoCanalizacion(clave_unica, dataTableCanalizacionesDelAlumnoQuePuedeVerTutor, ref color_obtenido, ref puede_ver_cana);

                    // White means no state colour was found, and the cell keeps its colour. Both
                    // colours are set so the state shows even while the row is selected.
                    if (color_obtenido != Color.White)
                        dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Style.BackColor = dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Style.SelectionBackColor = color_obtenido;
                }
            }
        }

        private void textBoxNoCumple_Enter(object sender, EventArgs e)
        {
            // Moves focus off the text box to the options panel.
            panelOpciones.Focus();
        }

        private void textBoxLiberado_Enter(object sender, EventArgs e)
        {
            panelOpciones.Focus();
        }

        private void textBoxNoLiberado_Enter(object sender, EventArgs e)
        {
            panelOpciones.Focus();
        }

        private void textBoxCumple_Click(object sender, EventArgs e)
        {
            // The text box acts as a clickable caption that selects its radio button.
            radioButtonCumple.Checked = true;
        }

        private void textBoxNoCumple_Click(object sender, EventArgs e)
        {
            radioButtonNoCumple.Checked = true;
        }

        private void textBoxLiberado_Click(object sender, EventArgs e)
        {
            radioButtonLiberado.Checked = true;
        }

        private void textBoxNoLiberado_Click(object sender, EventArgs e)
        {
            radioButtonNoLiberado.Checked = true;
        }

        private void textBoxCanalizados_Click(object sender, EventArgs e)
        {
            radioButtonCanalizados.Checked = true;
        }

        private void textBoxAlumnos_Click(object sender, EventArgs e)
        {
            radioButtonAlumnos.Checked = true;
        }

        private void buttonListadoAlumnos_Click(object sender, EventArgs e)
        {
            // Switches to the listing tab. Its setup runs in
            // tabControlTutorias_SelectedIndexChanged.
            tabControlTutorias.SelectedIndex = 1;
        }

        private void tabControlTutorias_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlTutorias.SelectedIndex == 0)
            {
                textBoxTitulo.Text = "LISTA DE TUTORES Y SUS ALUMNOS";
                textBoxPeriodoSelec.Visible = false;
                this.panelReporteFirmas.Visible = false;
            }
            else if (tabControlTutorias.SelectedIndex == 1)
            {
                textBoxTitulo.Text = "LISTADOS DE ALUMNOS";

                // The wait picture is placed exactly over the grid so it covers it while the
                // listing loads.
                pictureBoxEsperaListado.Location = dataGridViewListado.Location;
                pictureBoxEsperaListado.Size = dataGridViewListado.Size;
                pictureBoxEsperaListado.Visible = false;

                textBoxPeriodoSelec.Visible = true;
            }
            else if (tabControlTutorias.SelectedIndex == 2)
            {
                // The title takes the student name from the same source as the referral: the grid
                // or the list box.
                textBoxTitulo.Text = "          CANALIZACIÓN: " + (REVISA_CANA_DESDE_LISTADO ? dataGridViewListado.SelectedRows[0].Cells["Nombre"].Value.ToString() : ((exListBoxItem)exListBoxAlumnos.SelectedItem).Nombre);

                pictureBoxEsperaCanalizacion.Location = reportViewerCanalizacion.Location;
                pictureBoxEsperaCanalizacion.Size = reportViewerCanalizacion.Size;
                // The wait picture stays until timerReporteCanalizacion_Tick hides it after
                // loading the report.
                pictureBoxEsperaCanalizacion.Visible = true;

                textBoxPeriodoSelec.Visible = true;

                // The signature report panel is closed on the tabs where it does not apply.
                this.panelReporteFirmas.Visible = false;
            }
        }

        private void timerReporteCanalizacion_Tick(object sender, EventArgs e)
        {
            // Stops itself so the report loads once per start.
            timerReporteCanalizacion.Stop();

            string claveUnicaAlumno = (REVISA_CANA_DESDE_LISTADO == true) ? dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() : ((exListBoxItem)exListBoxAlumnos.SelectedItem).Id;

            string clave_plan_estudios = "";
            string clave_periodo_ingreso_bachillerato = "";
            string clave_carrera_ingreso_bachillerato = "";
            string periodo_ingreso_bachillerato = "";
            // If the student has no career row, the four values stay empty strings.
            obtenDatosAlumnoParaReporte(claveUnicaAlumno, ref clave_plan_estudios, ref clave_periodo_ingreso_bachillerato, ref clave_carrera_ingreso_bachillerato, ref periodo_ingreso_bachillerato);
            // defineReporte picks the layout, and cargaReporte fills the data and the parameters
            // for it.
            int noDeReporte = defineReporte();
            cargaReporte(noDeReporte, claveUnicaAlumno, clave_plan_estudios, periodo_ingreso_bachillerato, clave_periodo_ingreso_bachillerato, clave_carrera_ingreso_bachillerato);

            // Hiding the wait picture fires its VisibleChanged handler, which shows the back
            // button.
            pictureBoxEsperaCanalizacion.Visible = false;
        }

        /// <summary>
        /// The student's study plan and entry data (career and generation of entry), for the report.
        /// </summary>
        private void obtenDatosAlumnoParaReporte(string clave_unica, ref string clave_plan_estudios, ref string clave_periodo_ingreso_bachillerato, ref string clave_carrera_ingreso_bachillerato, ref string periodo_ingreso_bachillerato)
        {
            DataTable datos = new DataTable();
            // TOP (1) with ORDER BY activo DESC prefers the active career row when there is one.
            consultaDatos(ref datos,
                " SELECT TOP (1) clave_plan_estudios, clave_carrera, generacion FROM dbo.AlumnosCarreras WHERE clave_unica = @clave_unica ORDER BY activo DESC ",
                new SqlParameter("@clave_unica", Convert.ToInt32(clave_unica)));
            // Without a row, the ref values keep what the caller passed in.
            if (datos.Rows.Count == 0) return;

            clave_plan_estudios = datos.Rows[0]["clave_plan_estudios"].ToString();
            clave_carrera_ingreso_bachillerato = datos.Rows[0]["clave_carrera"].ToString();
            // The generation is the year of entry, at the start of that year's cycle (S1).
            int generacion = Convert.ToInt32(datos.Rows[0]["generacion"]);
            // For example, generation 2020 gives the cycle key "2020-2021".
            clave_periodo_ingreso_bachillerato = generacion.ToString() + "-" + (generacion + 1).ToString();
            periodo_ingreso_bachillerato = obtenDescPeriodo(clave_periodo_ingreso_bachillerato, "S1");
        }

        /// <summary>
        /// 1: the referral report with the psychological data, for psychology and for whoever answers
        /// every psychology referral; 2: the report without them.
        /// </summary>
        private int defineReporte()
        {
            // With the restriction flag off, every user gets report 1. With it on, only the
            // PSICOLOGIA group or PUEDE_RESPONDER_CANALIZACIONES "3" gets it.
            if (!ACCESO_RESTRINGIDO_A_DATOS_PSICOLOGICOS || GRUPO == "PSICOLOGIA" || PUEDE_RESPONDER_CANALIZACIONES == "3") return 1;
            return 2;
        }

        private void cargaReporte(int noDeReporte, string clave_unica, string clave_plan_estudios, string periodo_ingreso_bachillerato, string clave_periodo_ingreso_bachillerato, string clave_carrera_ingreso_bachillerato)
        {
            DataTable canalizaciones = escolarDataSet.ReporteTutoriasCanalizaciones;
            // Fills the dataset table that the report binds to, for this student, cycle and
            // period.
            reporteTutoriasCanalizacionesTableAdapter.Fill(canalizaciones, clave_unica, CLAVE_CICLO_ESCOLAR, PERIODO);

            // The four text fields are reset so that a previous student's text is not carried
            // over.
            reporteMotivoCanalizacion = reporteRespuestaCanalizacion = reporteTipoApoyoSolicitado = reporteFechaAplicacion = "";
            foreach (DataRow canalizacion in canalizaciones.Rows)
            {
                // The restricted report keeps the referrals other than the academic ones (1) without their text.
                if (noDeReporte == 2 && canalizacion["clave_tipo_apoyo"].ToString() != "1")
                    canalizacion["motivo_canalizacion"] = canalizacion["respuesta_canalizacion"] = "[Restringido]";
                // Each referral adds one line per field, prefixed with its interview number, for
                // example "2° entrevista: <motivo>".
                string entrevista = canalizacion["numero_entrevista"].ToString() + "° entrevista: ";
                reporteMotivoCanalizacion += entrevista + canalizacion["motivo_canalizacion"] + "\r\n";
                reporteRespuestaCanalizacion += entrevista + canalizacion["respuesta_canalizacion"] + "\r\n";
                reporteTipoApoyoSolicitado += entrevista + canalizacion["descripcion_apoyo"] + " " + canalizacion["otro_tipo_apoyo"] + "\r\n";
                // A date that is not a DateTime, such as DBNull, leaves the date part empty.
                reporteFechaAplicacion += entrevista + (canalizacion["fecha_canalizacion"] is DateTime ? ((DateTime)canalizacion["fecha_canalizacion"]).ToString("dd/MM/yyyy") : "") + "\r\n";
            }

            DataTable materias = new DataTable();
            // Lists the names of the subjects with enrolment state 1 this cycle and period, sorted
            // by name.
            consultaDatos(ref materias,
                " SELECT dbo.Materias.nombre FROM dbo.AlumnosInscripciones INNER JOIN dbo.Materias ON dbo.AlumnosInscripciones.clave_materia = dbo.Materias.clave_materia " +
                " WHERE dbo.AlumnosInscripciones.clave_unica = @clave_unica AND dbo.AlumnosInscripciones.clave_ciclo_escolar = @ciclo AND dbo.AlumnosInscripciones.periodo = @periodo AND dbo.AlumnosInscripciones.id_edo_inscripcion = 1 ORDER BY dbo.Materias.nombre ",
                new SqlParameter("@clave_unica", Convert.ToInt32(clave_unica)), new SqlParameter("@ciclo", CLAVE_CICLO_ESCOLAR), new SqlParameter("@periodo", PERIODO));
            // Joined with ", ". No subjects gives an empty string.
            reporteMaterias = string.Join(", ", materias.Rows.Cast<DataRow>().Select(m => m["nombre"].ToString()));

            // Report 1 uses the full layout and any other number uses the restricted one. The
            // resource is set before the parameters that it declares.
            reportViewerCanalizacion.LocalReport.ReportEmbeddedResource = noDeReporte == 1 ? "Alumnos_Tutorias.ReporteTutoriasCanalizaciones.rdlc" : "Alumnos_Tutorias.ReporteTutoriasCanalizacionesRestringido.rdlc";
            reportViewerCanalizacion.LocalReport.SetParameters(new ReportParameter[] {
                new ReportParameter("Periodo", textBoxPeriodo.Text),
                new ReportParameter("PlanEstudios", clave_plan_estudios),
                new ReportParameter("CarreraIngreso", clave_carrera_ingreso_bachillerato),
                new ReportParameter("PeriodoIngreso", periodo_ingreso_bachillerato + " (" + clave_periodo_ingreso_bachillerato + ")"),
                new ReportParameter("Materias", reporteMaterias),
                new ReportParameter("TipoApoyoSolicitado", reporteTipoApoyoSolicitado),
                new ReportParameter("FechaCanalizacion", reporteFechaAplicacion),
                new ReportParameter("MotivoCanalizacion", reporteMotivoCanalizacion),
                new ReportParameter("RespuestaCanalizacion", reporteRespuestaCanalizacion) });
            // The refresh comes last so the report renders with the new data and parameters.
            reportViewerCanalizacion.RefreshReport();
        }

        private void pictureBoxEsperaCanalizacion_VisibleChanged(object sender, EventArgs e)
        {
            // The back button shows only on the referral tab, and only once the wait picture is
            // gone.
            buttonRegresarDesdeCanalizaciones.Visible = (tabControlTutorias.SelectedIndex == 2 && !pictureBoxEsperaCanalizacion.Visible);
        }
    }
}
