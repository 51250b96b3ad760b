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
        private void obtenClavesUnicasParaListado_Alumnos(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo, string num_entrevista)
        {
            bool flag = false;
            if (num_entrevista == "")
            {
                this.actualizaDescripcionEntrevistas();
                FormEntrevistasAlSemestre semestre = new FormEntrevistasAlSemestre(this.textBoxPeriodo.Text, this.FECHAS_ENTREVISTAS_PROGRAMADAS, this.NUMERO_DE_ENTREVISTAS_AL_SEMESTRE, true, this.DESCRIPCION_ENTREVISTAS_PROGRAMADAS);
                semestre.ShowDialog();
                num_entrevista = semestre.NUMERO_ENTREVISTA_SELECCIONADA;
                semestre.Dispose();
                semestre = null;
                flag = true;
            }
            if (num_entrevista != "")
            {
                this.linkLabelEntrevistaNumero.Text = "Ver detalle de Entrevista núm. " + num_entrevista;
                this.panelCapturaEntrevistas.Visible = true;
                this.buttonImprimirListaAsistencia.Visible = true;
                this.labelDobleClick.Visible = true;
                this.buttonEnviarAExcel.Visible = false;
                string str = this.obtenConclusionesEntrevistaGrupal(num_entrevista, ref this.TIPO_EVENTO_ENTREVISTA_GRUPAL);
                if (flag)
                {
                    this.CONCLUSIONES_ENTREVISTA_GRUPAL = str;
                }
                else if (str != "")
                {
                    this.CONCLUSIONES_ENTREVISTA_GRUPAL = str;
                }
                this.obtenClavesUnicasParaListado_Alumnos_SoloClaves(ref claves_unicas_registradas, ref claves_unicas_no_registradas, rpe_supervisor, rpe_tutor, carrera, sexo);
            }
            else
            {
                this.panelCapturaEntrevistas.Visible = false;
                this.buttonImprimirListaAsistencia.Visible = false;
            }
        }

        private void obtenClavesUnicasParaListado_Alumnos_SoloClaves(ref string claves_unicas_registradas, ref string claves_unicas_no_registradas, string rpe_supervisor, string rpe_tutor, string carrera, string sexo)
        {
            string str = (this.GENERACIONES_ACTIVAS == "") ? "" : (" AND (dbo.AlumnosCarreras.generacion IN(" + this.GENERACIONES_ACTIVAS + ")) ");
            string str2 = " SELECT    dbo.Alumnos.clave_unica,            (SELECT clave_unica             FROM   dbo.AlumnosTutoriaEstatus             WHERE  (clave_unica = dbo.Alumnos.clave_unica) AND(clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + this.PERIODO + "')            ) AS estatus  FROM      dbo.Alumnos INNER JOIN dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica  WHERE    (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + rpe_tutor + "') AND(ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + rpe_supervisor + "') AND           (dbo.AlumnosCarreras.clave_carrera LIKE '" + carrera + "') AND(dbo.Alumnos.sexo LIKE '" + sexo + "') AND           (dbo.AlumnosCarreras.clave_estatus IN('1', '7', '11', '12', '13', '14', '16', '17', '18')) " + str;
            DataTable dataTable = new DataTable();
            this.consultaDatos(ref dataTable, str2);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                if (dataTable.Rows[i]["estatus"].ToString() == "")
                {
                    claves_unicas_no_registradas = claves_unicas_no_registradas + dataTable.Rows[i]["clave_unica"].ToString() + ",";
                }
                else
                {
                    claves_unicas_registradas = claves_unicas_registradas + dataTable.Rows[i]["clave_unica"].ToString() + ",";
                }
            }
            claves_unicas_registradas = claves_unicas_registradas.TrimEnd(new char[] { ',' });
            claves_unicas_no_registradas = claves_unicas_no_registradas.TrimEnd(new char[] { ',' });
        }

        private void buttonEnviarAExcel_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewListado.Rows.Count > 0)
            {
                string str = (this.PERIODO == "S1") ? ("AGO-DIC " + this.CLAVE_CICLO_ESCOLAR.Split(new char[] { '-' })[0]) : ("ENE-JUN " + this.CLAVE_CICLO_ESCOLAR.Split(new char[] { '-' })[1]);
                string str2 = "LISTADO DE ALUMNOS DE TUTORIAS\r\n";
                str2 = str2 + "Supervisor: " + this.textBoxSuper.Text + "\r\n";
                str2 = str2 + "Tutor Académico: " + this.textBoxTutor.Text + "\r\n";
                str2 = str2 + "Periodo: " + str + "\r\n";
                str2 = str2 + "Carrera: " + this.textBoxCarrera.Text + "\r\n";
                ExportadorUltra.ExportarDatosExcelUltra(this.dataGridViewListado, str2);
            }
        }

        private void panelEspera_VisibleChanged(object sender, EventArgs e)
        {
            this.pictureBoxEsperaPeriodo2.Visible = false;
            if (this.panelEspera.Visible || (this.RELLENANDO_FALTAS_PREGUNTAR == "TERMINADO"))
            {
                this.panelEspera.Location = new System.Drawing.Point(0x23, 0x40);
                this.panelEspera.Size = new System.Drawing.Size(0x3e6, 760);
                if (this.RELLENANDO_FALTAS_PREGUNTAR != "SI")
                {
                    if (this.RELLENANDO_FALTAS_PREGUNTAR == "TERMINADO")
                    {
                        this.panelRellenarConFaltas.Visible = false;
                        this.RELLENANDO_FALTAS_PREGUNTAR = "NO";
                    }
                    this.timerCargaProfesoresDesdePeriodos.Start();
                }
            }
        }

        private void comboBoxGenero_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textBoxGenero.Text = this.comboBoxGenero.Text;
        }

        private void textBoxGenero_Enter(object sender, EventArgs e)
        {
            this.panelOpciones.Focus();
        }

        private void panelAdministrarProfesor_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.panelAdministrarProfesor.Visible)
            {
                this.panelProfesores.Location = new System.Drawing.Point(0x17, 0x42);
                this.panelProfesores.Size = new System.Drawing.Size(0x1a9, 0x263);
            }
            else
            {
                this.panelProfesores.Location = new System.Drawing.Point(0x17, 130);
                this.panelProfesores.Size = new System.Drawing.Size(0x1ab, 0x222);
            }
        }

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

        private void buttonAsistencia_Click(object sender, EventArgs e)
        {
            string str = this.buttonAsistencia.Text.Split(new char[] { ' ', 'º' })[2];
            exListBoxItem selectedItem = (exListBoxItem)this.exListBoxAlumnos.SelectedItem;
            string id = selectedItem.Id;
            if (!this.insertaFaltaAsignada(id, str))
            {
                MessageBox.Show("El/La alumno(a): " + selectedItem.Nombre + ", no tiene materias inscritas en el periodo:" + this.textBoxPeriodo.Text + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private bool insertaFaltaAsignada(string clave_unica, string n_entrevista)
        {
            bool flag = true;
            this.eliminaDAcapturado(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            flag = this.insertaDAsinDefinir(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
            if (flag)
            {
                this.insertaEntrevistaFalta(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, clave_unica, n_entrevista);
                this.insertaEstatusAlumno(clave_unica);
                this.PRESELECCIONA_RPE_TUTOR = (this.exListBoxProfesores.SelectedItem == null) ? "" : ((exListBoxItem)this.exListBoxProfesores.SelectedItem).Id;
                this.PRESELECCIONA_CLAVE_UNICA = clave_unica;
                this.panelEspera.Visible = true;
            }
            return flag;
        }

        private bool insertaEstatusAlumno(string clave_unica)
        {
            string cadenaComandos = " SELECT clave_unica, clave_ciclo_escolar, periodo  FROM dbo.AlumnosTutoriaEstatus  WHERE (clave_unica = " + clave_unica + ") AND (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "') ";
            DataTable dataTable = new DataTable();
            try
            {
                this.consultaDatos(ref dataTable, cadenaComandos);
            }
            catch
            {
                return false;
            }
            if (dataTable.Rows.Count == 0)
            {
                string str2 = " SELECT      dbo.AlumnosCarreras.clave_carrera, dbo.AlumnosCarreras.clave_plan_estudios, dbo.AlumnosCarreras.Clave_area_especializacion, dbo.AlumnosCarreras.generacion,              dbo.AlumnosCarreras.clave_estatus  FROM        dbo.AlumnosCarreras INNER JOIN              dbo.Alumnos ON dbo.AlumnosCarreras.clave_unica = dbo.Alumnos.clave_unica  WHERE      (dbo.AlumnosCarreras.clave_unica = " + clave_unica + ")  ORDER BY    REPLACE('*' + dbo.AlumnosCarreras.clave_estatus + '*', '*1*', '*-1*') ";
                DataTable table2 = new DataTable();
                try
                {
                    this.consultaDatos(ref table2, str2);
                }
                catch
                {
                    return false;
                }
                if (table2.Rows.Count > 0)
                {
                    string str3 = " INSERT INTO AlumnosTutoriaEstatus (clave_unica, clave_ciclo_escolar, periodo, clave_estatus_tutoria, clave_carrera, clave_plan_estudios, generacion, Clave_area_especializacion)  VALUES (" + clave_unica + ", '" + this.CLAVE_CICLO_ESCOLAR + "', '" + this.PERIODO + "', 0, '" + table2.Rows[0]["clave_carrera"].ToString() + "', " + table2.Rows[0]["clave_plan_estudios"].ToString() + ", " + table2.Rows[0]["generacion"].ToString() + ", " + table2.Rows[0]["Clave_area_especializacion"].ToString() + "); ";
                    DataTable table3 = new DataTable();
                    try
                    {
                        this.consultaDatos(ref table3, str3);
                    }
                    catch
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        private void eliminaDAcapturado(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            string cadenaComandos = " SELECT id_desempeno_academico  FROM dbo.AlumnosTutoria_DesempenoAcademico  WHERE(clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND(periodo = '" + periodo + "') AND(numero = " + n_entrevista + ") ";
            DataTable dataTable = new DataTable();
            this.consultaDatos(ref dataTable, cadenaComandos);
            string str2 = "";
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                str2 = str2 + dataTable.Rows[i]["id_desempeno_academico"].ToString() + ",";
            }
            str2 = str2.TrimEnd(new char[] { ',' });
            if (str2 != "")
            {
                string str3 = " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle WHERE (clave_unica = " + clave_unica + ") AND (id_desempeno_academico IN (" + str2 + "));  DELETE FROM AlumnosTutoria_DesempenoAcademico WHERE (clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND(periodo = '" + periodo + "') AND(numero = " + n_entrevista + ");";
                DataTable table2 = new DataTable();
                this.consultaDatos(ref table2, str3);
            }
        }

        private bool insertaDAsinDefinir(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            string str = " SELECT   TOP (1) id_desempeno_academico  FROM     dbo.AlumnosTutoria_DesempenoAcademico  WHERE    (clave_unica = " + clave_unica + ")  ORDER BY id_desempeno_academico DESC ";
            DataTable dataTable = new DataTable();
            this.consultaDatos(ref dataTable, str);
            int num = (dataTable.Rows.Count == 0) ? 1 : (Convert.ToInt32(dataTable.Rows[0]["id_desempeno_academico"].ToString()) + 1);
            string str2 = " SELECT   dbo.AlumnosInscripciones.clave_materia, dbo.AlumnosInscripciones.clave_grupo, dbo.Materias.nombre, dbo.Materias.clave_habitat  FROM     dbo.AlumnosInscripciones INNER JOIN          dbo.Materias ON dbo.AlumnosInscripciones.clave_materia = dbo.Materias.clave_materia  WHERE    (dbo.AlumnosInscripciones.clave_ciclo_escolar = '" + clave_ciclo_escolar + "') AND (dbo.AlumnosInscripciones.periodo = '" + periodo + "') AND (dbo.AlumnosInscripciones.clave_unica = " + clave_unica + ") AND          (dbo.AlumnosInscripciones.id_edo_inscripcion = 1)  ORDER BY dbo.Materias.nombre ";
            DataTable table2 = new DataTable();
            this.consultaDatos(ref table2, str2);
            string str3 = "";
            string str4 = "";
            for (int i = 0; i < table2.Rows.Count; i++, num++)
            {
                str3 = str3 + " DELETE FROM AlumnosTutoria_DesempenoAcademico WHERE clave_unica = " + clave_unica + "AND id_desempeno_academico = " + num.ToString() + " AND clave_ciclo_escolar = '" + clave_ciclo_escolar + "' AND periodo = '" + periodo + "' AND clave_materia = " + table2.Rows[i]["clave_materia"].ToString() + " AND clave_grupo = '" + table2.Rows[i]["clave_grupo"].ToString() + "' AND numero = " + n_entrevista + "; ";
                str4 = str4 + " INSERT INTO AlumnosTutoria_DesempenoAcademico (clave_unica, id_desempeno_academico, clave_ciclo_escolar, periodo, clave_materia, clave_grupo, numero, fecha_realizacion, llenado_por_sistema)  VALUES (" + clave_unica + ", " + num.ToString() + ", '" + clave_ciclo_escolar + "', '" + periodo + "', " + table2.Rows[i]["clave_materia"].ToString() + ", '" + table2.Rows[i]["clave_grupo"].ToString() + "', " + n_entrevista + ", GETDATE(), 1); ";
                for (int j = 1; j <= 5; j++)
                {
                    str3 = str3 + " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle WHERE clave_unica = " + clave_unica + " AND id_desempeno_academico = " + num.ToString() + " AND tipo_afectacion = " + j.ToString() + " AND nivel_afectacion = 7; ";
                    str4 = str4 + " INSERT INTO AlumnosTutoria_DesempenoAcademicoDetalle (clave_unica, id_desempeno_academico, tipo_afectacion, nivel_afectacion)  VALUES (" + clave_unica + ", " + num.ToString() + ", " + j.ToString() + ", 7); ";
                }
            }
            if (str4 != "")
            {
                DataTable table3 = new DataTable();
                this.consultaDatos(ref table3, str3);
                DataTable table4 = new DataTable();
                this.consultaDatos(ref table4, str4);
            }
            else
            {
                return false;
            }
            return true;
        }

        private void insertaEntrevistaFalta(string clave_ciclo_escolar, string periodo, string clave_unica, string n_entrevista)
        {
            string cadenaComandos = " INSERT INTO AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, InduccionAdaptacion, RendimientoAcademico, PsicologicoEmocional, SocialAfectivo, NecesidadAtencionTutorial, ReporteMaterias, Compromisos, ConclusionesRecomenaciones, AcuerdosParaMejorar, InformeDeAvances, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento)  VALUES (" + clave_unica + ", " + n_entrevista + ", '" + clave_ciclo_escolar + "', '" + periodo + "', (SELECT tutor_academico FROM dbo.Alumnos WHERE clave_unica = " + clave_unica + "), GETDATE(), 'El alumno faltó a ésta Entrevista', '', '', '', 'El alumno faltó a ésta Entrevista', '', '', 'El alumno faltó a ésta Entrevista', '', '', 0, '', 4, 0); ";
            DataTable dataTable = new DataTable();
            this.consultaDatos(ref dataTable, cadenaComandos);
        }

        private void dataGridViewListado_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow dataGridViewRow = this.dataGridViewListado.Rows[e.RowIndex];
                if (e.ColumnIndex == 3)
                {
                    bool flag = ((this.GRUPO == "COORDINACIONTUTORIA") || (this.GRUPO == "PSICOLOGIA")) || ((this.GRUPO == "SUPERVISORESTUTORIA") && (dataGridViewRow.Cells["Supervisor"].Value.ToString().Trim() == this.textBoxSupervisor.Text.Split(new char[] { ',' })[0].Trim()));
                    if (flag)
                    {
                        this.tabControlTutorias.SelectedIndex = 0;
                        string str = ((this.GRUPO == "COORDINACIONTUTORIA") || (this.GRUPO == "PSICOLOGIA")) ? "%" : (this.comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString();
                        this.PRESELECCIONAR_SUPERVISOR = false;
                        this.buscarAlumno(dataGridViewRow.Cells["ClaveUnica"].Value.ToString(), dataGridViewRow.Cells["Nombre"].Value.ToString(), dataGridViewRow.Cells["sexo"].Value.ToString(), str);
                    }
                    else
                    {
                        string str2 = dataGridViewRow.Cells["sexo"].Value.ToString();
                        string str3 = dataGridViewRow.Cells["Nombre"].Value.ToString();
                        string str4 = dataGridViewRow.Cells["Tutor"].Value.ToString();
                        string str5 = dataGridViewRow.Cells["Supervisor"].Value.ToString();
                        string str6 = (str2 == "F") ? "La Alumna: " : "El Alumno: ";
                        string str7 = (str2 == "F") ? "Tutoriada" : "Tutoriado";
                        MessageBox.Show((str6 + str3 + " está siendo " + str7 + " por el Profesor(a): " + str4.TrimEnd(new char[] { '.' }) + ".\r\nQue a su vez es Supervisado por el Profesor(a): ") + str5 + ".", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (e.ColumnIndex == 1)
                {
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

        private void atenderCanalizacion()
        {
            this.panelRespuestaCanalizacion.Visible = true;
            this.reportViewerCanalizacion.Size = new System.Drawing.Size(0x400, 0x255);
            this.REVISA_CANA_DESDE_LISTADO = true;
            this.revisaCanalizacionAlumno();
            this.tabControlTutorias.SelectedIndex = 2;
            this.timerReporteCanalizacion.Start();
        }

        private void ponerOquitarAsistenciaGlobal(int indice)
        {
            DataGridViewRow row = this.dataGridViewListado.Rows[indice];
            if (row.DefaultCellStyle.BackColor != Color.White)
            {
                DataRow[] dataRowArray = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + row.Cells["ClaveUnica"].Value.ToString() + " AND numero_entrevista = " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim());
                if (dataRowArray.Length != 0)
                {
                    if ((dataRowArray[0]["tipo_entrevista"].ToString() == "1") || (dataRowArray[0]["tipo_entrevista"].ToString() == "3"))
                    {
                        string text1 = "No se puede quitar ésta entrevista porque está marcada como: " + ((dataRowArray[0]["tipo_entrevista"].ToString() == "1") ? "Individual" : "Grupal") + " realizada por el Tutor.";
                        MessageBox.Show(text1, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (dataRowArray[0]["tipo_entrevista"].ToString() == "4")
                    {
                        if (MessageBox.Show("¿Quieres quitar la Falta Asignada al alumno y marcar que asistió a la entrevista Grupal realizada por el Departamento de Tutorias?.", "ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                        {
                            if (this.CONCLUSIONES_ENTREVISTA_GRUPAL == "")
                            {
                                MessageBox.Show("Falta capturar las Conclusiones o recomendaciones de la Entrevista Grupal.\r\nLo puedes hacer en: Ver detalles de la Entrevista.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.muestaDetalleEntrevista();
                            }
                            else
                            {
                                this.quitarAsistencia();
                                this.asignarAsistenciaGrupal();
                                this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                                this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                            }
                        }
                    }
                    else
                    {
                        string text2 = "No se puede quitar esta entrevista porque ya tiene otra(s) entrevista(s) superior(es) a ésta.";
                        DataRow[] dataRowArray2 = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + row.Cells["ClaveUnica"].Value.ToString() + " AND numero_entrevista > " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim());
                        if (dataRowArray2.Length == 0)
                        {
                            this.quitarAsistencia();
                            this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                            this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                        }
                        else
                        {
                            MessageBox.Show(text2, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            else if (this.CONCLUSIONES_ENTREVISTA_GRUPAL == "")
            {
                MessageBox.Show("Falta capturar las Conclusiones o recomendaciones de la Entrevista Grupal.\r\nLo puedes hacer en: Ver detalles de la Entrevista.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.muestaDetalleEntrevista();
            }
            else
            {
                bool flag = true;
                string str2 = this.verificaEntrevistasFaltantes(row);
                if (str2 != "")
                {
                    string str = ((str2.Split(new char[] { '°' }).Length - 1) == 1) ? "entrevista" : "entrevistas";
                    if (MessageBox.Show("Para ponerle Asistencia Grupal en la " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim() + "° entrevista a éste alumno, antes hay que asignarle Falta en la " + str2 + " " + str + ".\r\n¿Quieres continuar?", "ATENCIÓN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string[] strArray = str2.Split(new char[] { '°' });
                        for (int i = 0; i < (strArray.Length - 1); i++)
                        {
                            strArray[i] = strArray[i].TrimStart(new char[] { ' ', ',', 'y' }).TrimEnd(new char[] { ' ', ',', 'y' });
                            this.insertaFaltaAsignada(row.Cells["ClaveUnica"].Value.ToString(), strArray[i]);
                        }
                    }
                    else
                    {
                        flag = false;
                    }
                }
                if (flag)
                {
                    this.asignarAsistenciaGrupal();
                    this.obtenAlumnosConEntrevista(this.CLAVES_UNICAS_REGISTRADAS + ", " + this.CLAVES_UNICAS_NO_REGISTRADAS);
                    this.NECESARIO_ACTUALIZAR_AL_REGRESAR = true;
                }
            }
        }

        private string verificaEntrevistasFaltantes(DataGridViewRow renglon)
        {
            string str = "";
            int num = Convert.ToInt32(this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim());
            DataRow[] dataRowArray = this.ALUMNOS_CON_ENTREVISTA.Select(" clave_unica = " + renglon.Cells["ClaveUnica"].Value.ToString(), " numero_entrevista DESC ");
            if ((dataRowArray.Length + 1) < num)
            {
                int num2 = 0;
                if (dataRowArray.Length != 0)
                {
                    num2 = Convert.ToInt32(dataRowArray[0]["numero_entrevista"].ToString());
                }
                for (int i = num2; (i + 1) < num; i++)
                {
                    string text1 = ((i + 2) == num) ? "" : (((i + 3) == num) ? " y " : ", ");
                    str = str + (i + 1).ToString() + "°" + text1;
                }
            }
            return str;
        }

        private void asignarAsistenciaGrupal()
        {
            bool flag = true;
            string str = this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString();
            string str2 = this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim();
            this.eliminaDAcapturado(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, str, str2);
            flag = this.insertaDAsinDefinir(this.CLAVE_CICLO_ESCOLAR, this.PERIODO, str, str2);
            if (flag)
            {
                string cadenaComandos = " INSERT INTO AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, InduccionAdaptacion, RendimientoAcademico, PsicologicoEmocional, SocialAfectivo, NecesidadAtencionTutorial, ReporteMaterias, Compromisos, ConclusionesRecomenaciones, AcuerdosParaMejorar, InformeDeAvances, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento)  VALUES (" + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ", " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim() + ", '" + this.CLAVE_CICLO_ESCOLAR + "', '" + this.PERIODO + "', " + this.dataGridViewListado.SelectedRows[0].Cells["rpe_tutor"].Value.ToString() + ", GETDATE(), 'Entrevista Grupal realizada por el Departamento de Tutorias', '', '', '', 'Entrevista Grupal realizada por el Departamento de Tutorias', '', '', '" + this.CONCLUSIONES_ENTREVISTA_GRUPAL.Replace("'", "''") + "', '', '', 0, '', 2, " + this.TIPO_EVENTO_ENTREVISTA_GRUPAL + "); ";
                DataTable dataTable = new DataTable();
                this.consultaDatos(ref dataTable, cadenaComandos);
                this.insertaEstatusAlumno(str);
                this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.BackColor = Color.LightGreen;
                this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.DarkSeaGreen;
            }
            else
            {
                MessageBox.Show("El/La alumno(a): " + this.dataGridViewListado.SelectedRows[0].Cells["Nombre"].Value.ToString() + ", no tiene materias inscritas en el periodo:" + this.textBoxPeriodo.Text + ".", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void quitarAsistencia()
        {
            string str = " DELETE FROM AlumnosTutoria  WHERE (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "')  AND        (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero_entrevista = " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim() + "); ";
            DataTable dataTable = new DataTable();
            this.consultaDatos(ref dataTable, str);
            string cadenaComandos = " SELECT    id_desempeno_academico  FROM      dbo.AlumnosTutoria_DesempenoAcademico  WHERE     (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "') AND (CONVERT(INT, llenado_por_sistema) = 1) AND            (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero = " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim() + ") ";
            DataTable table2 = new DataTable();
            this.consultaDatos(ref table2, cadenaComandos);
            if (table2.Rows.Count > 0)
            {
                string str3 = "";
                for (int i = 0; i < table2.Rows.Count; i++)
                {
                    str3 = str3 + table2.Rows[i]["id_desempeno_academico"].ToString() + ",";
                }
                str3 = str3.TrimEnd(new char[] { ',' });
                string str4 = " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle  WHERE (id_desempeno_academico IN (" + str3 + ")) AND (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ");  DELETE FROM AlumnosTutoria_DesempenoAcademico  WHERE (clave_ciclo_escolar = '" + this.CLAVE_CICLO_ESCOLAR + "') AND (periodo = '" + this.PERIODO + "')  AND        (CONVERT(INT, llenado_por_sistema) = 1) AND (clave_unica = " + this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() + ") AND (numero = " + this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim() + "); ";
                DataTable table3 = new DataTable();
                this.consultaDatos(ref table3, str4);
            }
            this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.BackColor = Color.White;
            this.dataGridViewListado.SelectedRows[0].DefaultCellStyle.SelectionBackColor = Color.Gainsboro;
        }

        private void linkLabelEntrevistaNumero_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.muestaDetalleEntrevista();
        }

        private void muestaDetalleEntrevista()
        {
            FormEntrevistaGrupal grupal = new FormEntrevistaGrupal(this.CADENA_CONEXION, this.CLAVE_CICLO_ESCOLAR, this.PERIODO, this.linkLabelEntrevistaNumero.Text.Split(new char[] { '.' })[1].Trim(), this.CONCLUSIONES_ENTREVISTA_GRUPAL, Convert.ToInt32(this.TIPO_EVENTO_ENTREVISTA_GRUPAL));
            grupal.ShowDialog();
            this.CONCLUSIONES_ENTREVISTA_GRUPAL = grupal.CONCLUSIONES;
            this.TIPO_EVENTO_ENTREVISTA_GRUPAL = grupal.TIPO_EVENTO.ToString();
            grupal.Dispose();
            grupal = null;
        }

        private void buttonImprimirListaAsistencia_Click(object sender, EventArgs e)
        {
            this.pictureBoxEsperaListado.Visible = true;
            this.timerImprimirReporteFirmas.Start();
        }
    }
}
