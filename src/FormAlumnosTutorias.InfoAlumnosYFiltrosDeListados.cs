/*
 * Builds student-list thumbnails on a pool thread and hands them to the UI thread, composes the
 * delimited info text for one student, runs SQL into DataTables, and drives the filter controls
 * and listing generation of the listings tab. Photo loads carry a version number; the UI-thread
 * callback throws the bitmaps away if the form is disposed or VERSION_CARGA_FOTOS_ALUMNOS has
 * moved on. armaLineaInfoAlumnos formats interview counts through obtenDescEntrevistasPorAlumno,
 * then parses those same strings back to work out the tutoring status, possibly consulting the
 * survey cache kept by revisaEncuesta. Each filter radio button clears the grid and hides its
 * action controls; generating a listing fills rows and starts a timer that reveals the export
 * buttons.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;


namespace Alumnos_Tutorias
{
    public partial class FormAlumnosTutorias : System.Windows.Forms.Form
    {

        //**************
        // Carga de fotografías

        void cargaFotosAlumnosEnSegundoPlano(string ClaveUnica_s, int version_carga)
        {
            // With no keys the method returns before queuing any background work, so existing
            // thumbnails stay as they are.
            if (ClaveUnica_s == "") return;

            // The query and thumbnail drawing run on a thread-pool thread so the list stays
            // responsive; only the final assignment to list items goes back to the UI thread.
            ThreadPool.QueueUserWorkItem(delegate
            {
                DataTable DatosDeFotos = new DataTable();
                // ClaveUnica_s is written straight into the IN list, so callers pass an already
                // comma-separated list of keys. A null photo is replaced in SQL by a fixed
                // varbinary value, so every row reaches creaMiniaturaListado with bytes.
                string comando = " SELECT " +
                                 "   clave_unica, " +
                                 "   ISNULL(fotografia, CAST(0x424d42000000000000003e0000002800000001000000010000000100010000000000040000000000000000000000000000000000000000000000ffffff008000000000 as varbinary(max))) AS fotografia " +
                                 " FROM dbo.Alumnos " +
                                 " WHERE(clave_unica IN(" + ClaveUnica_s + ")) ";

                try
                {
                    // Any query failure ends the background work quietly, leaving every current
                    // picture in the list.
                    consultaDatos(ref DatosDeFotos, comando);
                }
                catch
                {
                    return;
                }


                // Keys are the clave_unica text, the same form later compared against
                // exListBoxItem.Id.
                Hashtable miniaturas = new Hashtable();

                for (int i = 0; i < DatosDeFotos.Rows.Count; i++)
                {
                    DataRow d = DatosDeFotos.Rows[i];
                    try
                    {
                        miniaturas[d["clave_unica"].ToString()] = creaMiniaturaListado((byte[])d["fotografia"]);
                    }
                    catch (ArgumentException)
                    {
                        // A stored photo that is not a readable image leaves that student's
                        // default picture in place.
                    }
                }

                // A disposed form has no handle to invoke on, so the bitmaps are released right
                // here instead.
                if (this.IsDisposed)
                {
                    foreach (Bitmap b in miniaturas.Values)
                    {
                        b.Dispose();
                    }
                }
                else
                {
                    // BeginInvoke queues the update and returns at once; the checks inside run
                    // again on the UI thread because the form can close or a newer load can start
                    // in the meantime.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        //Si alguna operación de edición se ha ejecutado después de que se inició esta carga de fotografías, voy a detener el proceso y eliminar los datos de la tabla que contiene lo que se había cargado hasta el momento.
                        //Puedo tener varios casos en caso de error
                        //1. El formulario se cerró, con lo cuál esta misma señal, liberará los recursos que se hayan creado hasta el momento.


                        if (IsDisposed || version_carga != VERSION_CARGA_FOTOS_ALUMNOS)
                        {
                            //2. En cualquier caso solo hay que eliminar los recursos y detener la carga de fotografías.
                            foreach (Bitmap b in miniaturas.Values)
                            {
                                // Stale or orphaned results are disposed because no list item will
                                // take ownership of them.
                                b.Dispose();
                            }
                        }
                        else
                        {


                            //La carga de datos no presenta conflicto con alguna otra operación en el filtrado y consulta de alumnos, vamos a cargar la imagen a cada uno de los botones de los alumnos en el panel
                            //Ya estamos en el lado de la interfaz, podemos comenzar a modificar la propiedad de imagen para cada alumno, buscando las que cargamos
                            for (int i = 0; i < exListBoxAlumnos.Items.Count; i++)
                            {
                                // Items that are not exListBoxItem are skipped by the null check.
                                exListBoxItem eLBI = exListBoxAlumnos.Items[i] as exListBoxItem;

                                if (eLBI != null && miniaturas.ContainsKey(eLBI.Id))
                                {
                                    // The old image is kept so it can be disposed after the swap;
                                    // the shared FOTO_LISTADO_POR_DEFECTO is excluded because
                                    // other items still draw it.
                                    Image imgPrevia = eLBI.Foto;

                                    eLBI.Foto = (Bitmap)miniaturas[eLBI.Id];
                                    if (imgPrevia != null && imgPrevia != FOTO_LISTADO_POR_DEFECTO)
                                        imgPrevia.Dispose();

                                    // Only the changed item's rectangle is repainted instead of
                                    // the whole list.
                                    exListBoxAlumnos.Invalidate(exListBoxAlumnos.GetItemRectangle(i));
                                }
                            }


                        }
                    }

                       ));
                }


            });
        }

        Bitmap creaMiniaturaListado(byte[] bytes_foto)
        {
            // The result always has TAMANO_FOTO_LISTADO dimensions; the WhiteSmoke fill shows
            // through the margins left by aspect-ratio fitting.
            Bitmap img_Salida = new Bitmap(TAMANO_FOTO_LISTADO.Width, TAMANO_FOTO_LISTADO.Height);
            using (Graphics g = Graphics.FromImage(img_Salida))
            {
                g.Clear(Color.WhiteSmoke);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;

                // Image.FromStream throws if the bytes are not a readable image. That exception
                // escapes this method; the worker delegate catches it.
                using (MemoryStream ms = new MemoryStream(bytes_foto))
                {
                    // The MemoryStream outlives the Image because Image.FromStream reads from the
                    // stream for as long as the image is in use; the nested usings keep that
                    // order.
                    using (Image img = Image.FromStream(ms))
                    {

                        // An image that is one pixel in both directions is not drawn, so the
                        // thumbnail stays plain WhiteSmoke.
                        if (img.Width > 1 || img.Height > 1)
                        {
                            Rectangle dest_rect = calculaRectanguloAjustado(img.Size, TAMANO_FOTO_LISTADO);
                            g.DrawImage(img, dest_rect);
                        }
                    }
                }
            }
            return img_Salida;
        }

        Rectangle calculaRectanguloAjustado(Size tamano_original, Size tamano_destino)
        {
            //Me da una proporción de escala para su destino, si es mayor significa que es muy pequeño el origen comparado con el destino, si es menor, que es muy grande para ajustarse.
            float proporcionX = (float)tamano_destino.Width / tamano_original.Width;
            float proporcionY = (float)tamano_destino.Height / tamano_original.Height;
            // Taking the smaller ratio makes both sides fit; it may exceed 1, so small photos are
            // enlarged. Example: 400x200 into 100x100 gives ratios 0.25 and 0.5, so 0.25 is used
            // and the image becomes 100x50.
            float proporcionParaAmpliar = (proporcionX < proporcionY) ? proporcionX : proporcionY;

            int nuevoAncho = (int)(tamano_original.Width * proporcionParaAmpliar);
            int nuevoAlto = (int)(tamano_original.Height * proporcionParaAmpliar);
            //-------------------
            int xDestino = (tamano_destino.Width - nuevoAncho) / 2;//Entre el ancho de la imagen a escala para el destino y el ancho del destino me da un valor que multiplicado por 2 me indica cuanto es el margen que quedó de ambos lados entre el destino y la imagen
            // Integer division centers the image; continuing the example, x = (100-100)/2 = 0 and
            // y = (100-50)/2 = 25, giving Rectangle(0, 25, 100, 50). An odd margin leaves the
            // extra pixel on the right or bottom.
            int yDestino = (tamano_destino.Height - nuevoAlto) / 2;//Entre la altura de la imagen a escala para el destino y la altura del destino me da un valor que multiplicado por 2 me indica cuanto es el margen que quedó de arriba y abajo entre el destino y la imagen
            return new Rectangle(xDestino, yDestino, nuevoAncho, nuevoAlto);
        }

        /// <summary>
        /// Produces label/value pairs with "░" between label and value and "▓" after each pair; the
        /// last three pieces are unlabeled (supervisor flag, career key, specialization key, the
        /// last with no trailing "▓"), so readers of this string depend on the exact order of the
        /// appends below.
        /// </summary>
        string armaLineaInfoAlumnos(string clave_unica, string nombre, string estatus, DataRow[] desempeno_academico, DataRow[] entrevistas_realizadas, DataRow[] canalizaciones_realizadas, string carrera, string generacion, string plan_estudios, string verifica_tutoria, int NumeroDeEntrevistasAlSemestre, string semestre_actual, string clave_carrera, string Clave_area_especializacion)
        {
            string sep = "░";
            string sep_reng = "▓";

            string line = "Clave Única:" + sep + clave_unica + sep_reng;
            line += "Nombre:" + sep + nombre + sep_reng;
            line += "Carrera:" + sep + carrera + sep_reng;
            line += "Estatus:" + sep + estatus + sep_reng;
            line += "Generación:" + sep + generacion + sep_reng;
            line += "Plan de Estudios:" + sep + plan_estudios + sep_reng;

            string desempenos_descrip = "";

            // Example: rows numbered 1 and 2 give "1º, 2º, ", and TrimEnd drops the trailing comma
            // and space.
            if (desempeno_academico.Length > 0)
            {
                for (int i = 0; i < desempeno_academico.Length; i++)
                    desempenos_descrip += desempeno_academico[i]["numero"].ToString() + "º, ";
                desempenos_descrip = desempenos_descrip.TrimEnd(' ', ',');
            }
            else desempenos_descrip = "Ninguno";

            line += "D.A. contestado:" + sep + desempenos_descrip + sep_reng;

            string numero_faltas_asignadas = "";
            string numero_entrevistas = "";

            // Both strings are always assigned by the helper, either "Ninguna" or a count.
            obtenDescEntrevistasPorAlumno(entrevistas_realizadas, ref numero_faltas_asignadas, ref numero_entrevistas);
            line += "Faltas asignadas:" + sep + numero_faltas_asignadas + sep_reng;
            line += "Entrevistas:" + sep + numero_entrevistas + sep_reng;


            string canalizaciones_descrip = "";

            if (canalizaciones_realizadas.Length > 0)
            {
                // Only the first row is read; a count of exactly "1" gets the singular wording.
                if (canalizaciones_realizadas[0]["numero_canalizaciones_realizadas"].ToString() == "1")
                    canalizaciones_descrip = " 1 Canalización";
                else
                    canalizaciones_descrip = canalizaciones_realizadas[0]["numero_canalizaciones_realizadas"].ToString() + " Canalizaciones";
            }
            else
                canalizaciones_descrip = "Ninguna";

            line += "Canalizaciones:" + sep + canalizaciones_descrip + sep_reng;

            //**********************
            //Calcula lo del liberado y el supervisor de la tutoría
            string estatus_tutoria = "";

            // A verifica_tutoria of "1" marks the student "Liberado" without counting interviews
            // or checking the survey.
            if (verifica_tutoria != "1")
            {
                // Parses the leading number out of the strings built by
                // obtenDescEntrevistasPorAlumno: "Ninguna" is 0, otherwise the first
                // space-separated token, e.g. "5    (Individual = 3, ...)" gives 5. Changing that
                // text format breaks this parse, and a non-numeric token makes Convert.ToInt32
                // throw.
                int cantidad_entrevistas = numero_entrevistas == "Ninguna" ? 0 : Convert.ToInt32(numero_entrevistas.Split(' ')[0]);
                int cantidad_faltas = numero_faltas_asignadas == "Ninguna" ? 0 : Convert.ToInt32(numero_faltas_asignadas.Split(' ')[0]);

                // Absences count toward release just like interviews. Example: 4 scheduled, 2
                // interviews and 1 absence leave 1, shown as "Falta 1 entrevista".
                int cantidad_para_liberar = NumeroDeEntrevistasAlSemestre - (cantidad_entrevistas + cantidad_faltas);

                // Zero scheduled interviews takes precedence over every other outcome, so a
                // student with none scheduled is never reported as releasable.
                estatus_tutoria = NumeroDeEntrevistasAlSemestre == 0 ? "Sin entrevistas programadas" : cantidad_para_liberar <= 0 ? "Ya se puede liberar" : cantidad_para_liberar == 1 ? "Falta 1 entrevista" : "Faltan " + cantidad_para_liberar.ToString() + " entrevistas";

                // Only a releasable student goes through the survey check, which can downgrade the
                // text to "Falta encuesta".
                if (estatus_tutoria == "Ya se puede liberar")
                    revisaEncuesta(clave_unica, ref estatus_tutoria);

            }
            else
                estatus_tutoria = "Liberado";

            line += "Estatus Tutoría:" + sep + estatus_tutoria + sep_reng;

            line += "Semestre Actual:" + sep + semestre_actual + sep_reng;
            // "1" when the supervisor panel is visible, "0" otherwise.
            line += (this.panelSupervisor.Visible)?"1"+sep_reng : "0"+sep_reng;
            line += clave_carrera + sep_reng;
            line += Clave_area_especializacion;

            return line;
        }

        string escapaTextoSql(string valor)
        {
            // Null becomes empty, and each single quote is doubled for use inside a SQL string
            // literal, e.g. O'Neil becomes O''Neil.
            return (valor ?? "").Replace("'", "''");
        }
        /// <summary>
        /// Uses the form's CADENA_CONEXION; the static overload below does the work.
        /// </summary>
        void consultaDatos(ref DataTable tabla, string sql, params SqlParameter[] parametros)
        {
            consultaDatos(CADENA_CONEXION, ref tabla, sql, parametros);
        }

        /// <summary>
        /// Runs the SQL over a connection of its own; the dialogs use it with the connection they are given.
        /// </summary>
        internal static void consultaDatos(string cadena_conexion, ref DataTable tabla, string sql, params SqlParameter[] parametros)
        {
            // The connection is not opened here; SqlDataAdapter.Fill opens and closes it itself.
            using (SqlConnection conexion = new SqlConnection(cadena_conexion))
            using (SqlDataAdapter adaptador = new SqlDataAdapter(sql, conexion))
            {
                adaptador.SelectCommand.Parameters.AddRange(parametros);
                // Fill appends rows to whatever tabla already holds, so callers pass a new or
                // cleared table (obtenAlumnosConEntrevista clears first).
                adaptador.Fill(tabla);
            }
        }

        void revisaEncuesta(string clave_unica, ref string liberar_alumno)
        {
            // The survey check applies only when ENCUESTA_PERIODO equals the cycle key followed by
            // the period; otherwise the status passed in is left unchanged.
            if (this.ENCUESTA_PERIODO == CLAVE_CICLO_ESCOLAR + PERIODO)
            {
                // The list of students who answered is loaded once and cached in
                // ENCUESTAS_CAPTURADAS_POR_SEMESTRE; later students reuse it, and only setting the
                // field back to null forces a reload.
                if (ENCUESTAS_CAPTURADAS_POR_SEMESTRE == null)
                {
                    string comando = " SELECT  dbo.AlumnosTutoriasEncuesta_AlumnoRespuestas.clave_unica " +
                                    " FROM    dbo.AlumnosTutoriasEncuesta_AlumnoRespuestas INNER JOIN " +
                                    "          dbo.AlumnosTutoriasEncuesta ON dbo.AlumnosTutoriasEncuesta_AlumnoRespuestas.id_encuesta = dbo.AlumnosTutoriasEncuesta.id_encuesta " +
                                    " WHERE  (dbo.AlumnosTutoriasEncuesta.clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "') AND(dbo.AlumnosTutoriasEncuesta.periodo = '" + escapaTextoSql(PERIODO) + "') ";

                    ENCUESTAS_CAPTURADAS_POR_SEMESTRE = new DataTable();
                    consultaDatos(ref ENCUESTAS_CAPTURADAS_POR_SEMESTRE, comando);
                }

                // The key goes into the DataTable filter unquoted; no matching row means the
                // survey is still missing.
                if (ENCUESTAS_CAPTURADAS_POR_SEMESTRE.Select(" clave_unica = " + clave_unica).Length == 0)
                    liberar_alumno = "Falta encuesta";

            }
        }

        void obtenDescEntrevistasPorAlumno(DataRow[] entrevistas_realizadas, ref string numero_faltas_asignadas, ref string numero_entrevistas)
        {
            int entrevistas_individ = 0;
            int entrevistas_grupo = 0;
            int entrevistas_grupo_gral = 0;
            int total_entrevistas = 0;

            // Stays "Ninguna" unless a row of type 4 supplies the absence count.
            numero_faltas_asignadas = "Ninguna";

            if (entrevistas_realizadas.Length > 0)
            {
                for (int i = 0; i < entrevistas_realizadas.Length; i++)
                {
                    // Each row holds the count for one type; a repeated type overwrites the
                    // earlier count instead of adding to it.
                    switch (entrevistas_realizadas[i]["tipo_entrevista"].ToString())
                    {
                        case ("1"):
                            entrevistas_individ = Convert.ToInt32(entrevistas_realizadas[i]["numero"].ToString());
                            break;
                        case ("2"):
                            entrevistas_grupo_gral = Convert.ToInt32(entrevistas_realizadas[i]["numero"].ToString());
                            break;
                        case ("3"):
                            entrevistas_grupo = Convert.ToInt32(entrevistas_realizadas[i]["numero"].ToString());
                            break;
                        case ("4"):
                            numero_faltas_asignadas = entrevistas_realizadas[i]["numero"].ToString();
                            break;
                    }
                }

                // Absences (type 4) are not part of the total. Example: 2 individual, 1
                // tutor-group and 1 general-group give "4    (Individual = 2, Grupal Tutor = 1,
                // Grupal General = 1)".
                total_entrevistas = entrevistas_individ + entrevistas_grupo + entrevistas_grupo_gral;
                numero_entrevistas = total_entrevistas.ToString() + "    (Individual = " + entrevistas_individ.ToString() + ", Grupal Tutor = " + entrevistas_grupo.ToString() + ", Grupal General = " + entrevistas_grupo_gral.ToString() + ")";
            }
            else
                numero_entrevistas = "Ninguna";
        }

        /// <summary>
        /// These Enter handlers move focus to another control the moment the box is entered, so the
        /// box never keeps the caret.
        /// </summary>
        private void textBoxSupervisor_Enter(object sender, EventArgs e)
        {
            label1.Focus();
        }

        private void buttonRegresarDesdeCanalizaciones_Click(object sender, EventArgs e)
        {
            // Returns to the listings tab (index 1) when the canalizations were opened from a
            // listing, otherwise to the first tab.
            if (REVISA_CANA_DESDE_LISTADO)
                this.tabControlTutorias.SelectedIndex = 1;
            else
                this.tabControlTutorias.SelectedIndex = 0;
        }

        private void textBoxMuestraAlumnos_Enter(object sender, EventArgs e)
        {
            label1.Focus();
        }

        private void buttonListadoAlumnos_Enter(object sender, EventArgs e)
        {
            label1.Focus();
        }

        private void textBoxTitulo_Enter(object sender, EventArgs e)
        {
            tabControlTutorias.Focus();
        }

        private void textBoxCumple_Enter(object sender, EventArgs e)
        {
            panelOpciones.Focus();
        }

        private void textBoxCanalizados_Enter(object sender, EventArgs e)
        {
            panelOpciones.Focus();
        }

        private void textBoxAlumnos_Enter(object sender, EventArgs e)
        {
            panelOpciones.Focus();
        }

        /// <summary>
        /// Each filter handler runs for both the newly checked and the unchecked button, so its
        /// box's colors flip both ways; every one clears the grid and hides the print, Excel and
        /// capture controls until a new listing is generated. Only the two compliance filters call
        /// ponControlDeEntrevistasRevisando, passing true or false.
        /// </summary>
        private void radioButtonCumple_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCumple.BackColor = (radioButtonCumple.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxCumple.ForeColor = (radioButtonCumple.Checked ? Color.White : Color.Black);

            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = false;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelNomenclaturaCanalizaciones.Visible = panelCapturaEntrevistas.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;
            ponControlDeEntrevistasRevisando(NUM_ENTREVISTAS_HASTA_AHORA, true);
        }

        private void radioButtonNoCumple_CheckedChanged(object sender, EventArgs e)
        {

            textBoxNoCumple.BackColor = (radioButtonNoCumple.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxNoCumple.ForeColor = (radioButtonNoCumple.Checked ? Color.White : Color.Black);

            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = false;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelNomenclaturaCanalizaciones.Visible = panelCapturaEntrevistas.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;
            ponControlDeEntrevistasRevisando(NUM_ENTREVISTAS_HASTA_AHORA, false);
        }

        private void radioButtonLiberado_CheckedChanged(object sender, EventArgs e)
        {
            textBoxLiberado.BackColor = (radioButtonLiberado.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxLiberado.ForeColor = (radioButtonLiberado.Checked ? Color.White : Color.Black);

            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = false;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelNomenclaturaCanalizaciones.Visible = panelCapturaEntrevistas.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;
        }

        private void radioButtonNoLiberado_CheckedChanged(object sender, EventArgs e)
        {
            textBoxNoLiberado.BackColor = (radioButtonNoLiberado.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxNoLiberado.ForeColor = (radioButtonNoLiberado.Checked ? Color.White : Color.Black);


            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = false;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelCapturaEntrevistas.Visible = panelNomenclaturaCanalizaciones.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;
        }

        private void radioButtonCanalizados_CheckedChanged(object sender, EventArgs e)
        {
            textBoxCanalizados.BackColor = (radioButtonCanalizados.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxCanalizados.ForeColor = (radioButtonCanalizados.Checked ? Color.White : Color.Black);

            dataGridViewListado.Rows.Clear();
            
            // Only the canalized filter shows the TipoDeCanalizacion column; the other filters
            // hide it.
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = true;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelCapturaEntrevistas.Visible = panelNomenclaturaCanalizaciones.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;
        }

        private void radioButtonAlumnos_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAlumnos.BackColor = (radioButtonAlumnos.Checked ? Color.SlateGray : Color.FromArgb(238, 236, 244));
            textBoxAlumnos.ForeColor = (radioButtonAlumnos.Checked ? Color.White : Color.Black);

            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["TipoDeCanalizacion"].Visible = false;
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            panelCapturaEntrevistas.Visible = panelNomenclaturaCanalizaciones.Visible = false;
            this.panelEntrevistaRevisada.Visible = false;

        }

        private void buttonRegresarDesdeListados_Click(object sender, EventArgs e)
        {

            //se evalúa si en el listado de lla pestaña de alumnos no se hicieron cambios en un apartado que no actualizaría al regresar a la pestaña del tutor, en cuyo caso, se hace esa actualización de forma automática aqui,
            //si no el usuario estaría obligado a lanzar la consulta desde el listado de alumnos, lo cuál es un poco molesto y solo obliga a recordar algo que el programa puede recordar tambien.
            if (this.NECESARIO_ACTUALIZAR_AL_REGRESAR)
            {
                // The flag is cleared first so coming back again does not schedule a second
                // reload.
                NECESARIO_ACTUALIZAR_AL_REGRESAR = false;

                try
                {
                    // The current tutor and student are remembered so they can be selected again
                    // after the reload; with nothing selected there is nothing to remember.
                    this.PRESELECCIONA_RPE_TUTOR = (this.exListBoxProfesores.SelectedItem == null) ? "" : ((exListBoxItem)this.exListBoxProfesores.SelectedItem).Id;
                    this.PRESELECCIONA_CLAVE_UNICA = (this.exListBoxAlumnos.SelectedItem == null) ? "" : ((exListBoxItem)this.exListBoxAlumnos.SelectedItem).Id;

                    //Tenemos ya todo lo que se necesita para lanzar las consultas de actualización y selección automática de un item, la carga de alumnos se lanza a través del timer.
                    this.timerCargaAlumnos_DesdeCambioProfesor.Start();
                }
                catch
                {
                }

            }

            // The tab switch happens even when the reload setup throws.
            this.tabControlTutorias.SelectedIndex = 0;
        }

        //***************************
        //TAB Listados
        //***************************

        private void textBoxTutor_Enter(object sender, EventArgs e)
        {
            labelTutorAcademico.Focus();
        }

        private void textBoxSuper_Enter(object sender, EventArgs e)
        {
            labelTutorAcademico.Focus();
        }

        private void textBoxEstatus_Enter(object sender, EventArgs e)
        {
            labelTutorAcademico.Focus();
        }

        private void textBoxCarrera_Enter(object sender, EventArgs e)
        {
            labelTutorAcademico.Focus();
        }

        private void textBoxGeneracion_Enter(object sender, EventArgs e)
        {
            labelTutorAcademico.Focus();
        }

        private void comboBoxSuper_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The textbox mirrors the combo; on tab 1 comboBoxSupervisor follows by index, which
            // relies on both combos listing items in the same order.
            textBoxSuper.Text = comboBoxSuper.Text;

            if (this.tabControlTutorias.SelectedIndex == 1)
                this.comboBoxSupervisor.SelectedIndex = comboBoxSuper.SelectedIndex;
        }

        private void comboBoxTutor_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxTutor.Text = comboBoxTutor.Text;

            // Changing the tutor rebuilds the career filter and, if a listing is showing,
            // regenerates it.
            buscaInfoDeFiltros();
        }

        private void comboBoxCarrera_SelectedIndexChanged(object sender, EventArgs e)
        {
            textBoxCarrera.Text = comboBoxCarrera.Text;
        }

        void buscaInfoDeFiltros()
        {
            int IndiceDelCombo = 0;
            int IndiceDelComboSexos = 0;

            // Current selections are read before the combos are rebuilt so they can be restored
            // afterwards.
            string val_carrera = comboBoxCarrera.SelectedItem != null ? (comboBoxCarrera.SelectedItem as ComboboxItem).Value.ToString() : "";
            string val_sexo = comboBoxGenero.SelectedItem != null ? comboBoxGenero.SelectedItem.ToString() : "";

            // Both combos must have a selection here; a null SelectedItem throws. The values go
            // into LIKE patterns, so "%" matches any tutor or supervisor.
            string val_tutor_super = (comboBoxSuper.SelectedItem as ComboboxItem).Value.ToString();
            string val_tutor = (comboBoxTutor.SelectedItem as ComboboxItem).Value.ToString();

            string comandoConsulta = "SELECT " +
                                     "  dbo.AlumnosCarreras.clave_estatus, " +
                                     "  dbo.Estatus.nombre AS estatus, " +
                                     "  dbo.AlumnosCarreras.clave_carrera, " +
                                     "  dbo.Carreras.nombrecorto AS carrera, " +
                                     "  dbo.AlumnosCarreras.generacion " +
                                     " FROM " +
                                     "    dbo.Alumnos INNER JOIN " +
                                     "         dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN " +
                                     "         dbo.Estatus ON dbo.AlumnosCarreras.clave_estatus = dbo.Estatus.clave_estatus INNER JOIN " +
                                     "         dbo.Carreras ON dbo.AlumnosCarreras.clave_carrera = dbo.Carreras.clave_carrera " +
                                     " WHERE    (NOT (dbo.Alumnos.tutor_academico IS NULL)) AND    (NOT (dbo.Alumnos.Supervisor_Tutoria IS NULL)) AND (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '" + escapaTextoSql(val_tutor) + "') AND (ISNULL(CONVERT(VARCHAR, dbo.Alumnos.Supervisor_Tutoria), '') LIKE '" + escapaTextoSql(val_tutor_super) + "') AND (CONVERT(INT, dbo.AlumnosCarreras.activo) = 1) " +
                                     " GROUP BY dbo.AlumnosCarreras.clave_estatus, dbo.Estatus.nombre, dbo.AlumnosCarreras.clave_carrera, dbo.Carreras.nombrecorto, dbo.AlumnosCarreras.generacion";

            DataTable DatosDeCarreras = new DataTable();
            consultaDatos(ref DatosDeCarreras, comandoConsulta);

            DataRow[] dr_estatus = DatosDeCarreras.Select("", "clave_estatus");
            string EstatusActual = "";

            for (int i = 0; i < dr_estatus.Length; i++)
                if (EstatusActual != dr_estatus[i]["clave_estatus"].ToString())
                    EstatusActual = dr_estatus[i]["clave_estatus"].ToString();

            comboBoxCarrera.Items.Clear();
            textBoxCarrera.Text = "";

            //****************************
            //Mete las carreras que ya se encontraron en la consulta principal
            DataRow[] dr_carreras = DatosDeCarreras.Select("", "clave_carrera");
            string CarreraActual = "";

            // Rows are sorted by clave_carrera, so equal keys sit together and each career is
            // added once.
            for (int i = 0; i < dr_carreras.Length; i++)
            {
                if (CarreraActual != dr_carreras[i]["clave_carrera"].ToString())
                {
                    CarreraActual = dr_carreras[i]["clave_carrera"].ToString();
                    ComboboxItem it = new ComboboxItem();
                    it.Text = dr_carreras[i]["carrera"].ToString();
                    it.Value = dr_carreras[i]["clave_carrera"].ToString();

                    comboBoxCarrera.Items.Add(it);
                    // Count after the add equals the item's index once "TODAS" is inserted at 0;
                    // e.g. a match added as the third item gives 3, its index after the insert.
                    // Without a match the index stays 0, selecting "TODAS".
                    if (it.Value.ToString() == val_carrera)
                        IndiceDelCombo = comboBoxCarrera.Items.Count;
                }
            }

            // "TODAS" with value "%" is added only when some career was found; otherwise the combo
            // stays empty with nothing selected.
            if (comboBoxCarrera.Items.Count > 0)
            {
                ComboboxItem it = new ComboboxItem();
                it.Text = "TODAS";
                it.Value = "%";

                comboBoxCarrera.Items.Insert(0, it);
                comboBoxCarrera.SelectedIndex = IndiceDelCombo;
            }

            //****************************
            DataRow[] dr_generacion = DatosDeCarreras.Select("", "generacion");
            string GeneracionActual = "";

            for (int i = 0; i < dr_generacion.Length; i++)
                if (GeneracionActual != dr_generacion[i]["generacion"].ToString())
                    GeneracionActual = dr_generacion[i]["generacion"].ToString();

            //************************
            // Esto es nomás para conservar la selección que se había hecho, dado que siempre refresca la selección a índice 0
            for (int i = 0; i < comboBoxGenero.Items.Count; i++)
            {
                if (comboBoxGenero.Items[i].ToString() == val_sexo)
                    IndiceDelComboSexos = i;
            }

            // Restores the gender by text, falling back to index 0 when the old value is no longer
            // listed.
            comboBoxGenero.SelectedIndex = IndiceDelComboSexos;

            CLAVE_UNICA_PRESELEC_EN_LISTADO = "";

            // When a listing is showing, the selected student is remembered and the listing is
            // rebuilt with the new filters.
            if (dataGridViewListado.Rows.Count > 0)
            {
                if (dataGridViewListado.SelectedRows.Count > 0)
                    CLAVE_UNICA_PRESELEC_EN_LISTADO = this.dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString();

                dataGridViewListado.Rows.Clear();
                dataGridViewListado.Columns["Num"].HeaderText = "Núm.";
                // The argument is the text after the first "." of linkLabelEntrevistaNumero, so
                // that label must contain a dot or indexing [1] throws.
                llenarRenglones(linkLabelEntrevistaNumero.Text.Split('.')[1].Trim());
            }
        }

        private void buttonGenararListado_Click(object sender, EventArgs e)
        {
            botonGenerarListado();
        }

        void botonGenerarListado()
        {
            this.buttonRegresarDesdeListados.Visible = false;

            buttonImprimirListaAsistencia.Visible = buttonEnviarAExcel.Visible = labelDobleClick.Visible = false;
            this.pictureBoxEsperaListado.Visible = true;
            dataGridViewListado.Rows.Clear();
            dataGridViewListado.Columns["Num"].HeaderText = "Núm.";
            this.panelCapturaEntrevistas.Visible = this.panelNomenclaturaCanalizaciones.Visible = false;

            // The rows are filled synchronously with an empty argument; the timer that follows
            // only hides the wait image and shows the buttons.
            llenarRenglones("");
            this.timerGenerarListado.Start();
        }

        private void timerGenerarListado_Tick(object sender, EventArgs e)
        {
            this.timerGenerarListado.Stop();
            this.pictureBoxEsperaListado.Visible = false;
            // The Excel button appears only when the print button does not, so whichever
            // llenarRenglones made visible wins.
            buttonEnviarAExcel.Visible = !buttonImprimirListaAsistencia.Visible;
            this.buttonRegresarDesdeListados.Visible = true;
        }

        void obtenAlumnosConEntrevista(string claves)
        {
            // Cleared first because consultaDatos appends to the existing rows.
            ALUMNOS_CON_ENTREVISTA.Rows.Clear();

            // claves is inserted as-is, so it must already be a comma-separated key list; a null
            // tipo_entrevista is read as type 1.
            string comando = " SELECT clave_unica, ISNULL(tipo_entrevista, 1) AS tipo_entrevista, numero_entrevista " +
                             " FROM dbo.AlumnosTutoria " +
                             " WHERE(clave_unica IN (" + claves + ")) AND(clave_ciclo_escolar = '" + escapaTextoSql(this.CLAVE_CICLO_ESCOLAR) + "') AND(periodo = '" + escapaTextoSql(this.PERIODO) + "'); ";

            consultaDatos(ref ALUMNOS_CON_ENTREVISTA, comando);

        }

    }
}
