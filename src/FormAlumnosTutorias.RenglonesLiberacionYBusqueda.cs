/*
 * Builds the tutoring student grid for one interview number and handles the student list box,
 * referral answers, releasing students and student search. llenarRenglones fills the two
 * class-level key lists, CLAVES_UNICAS_REGISTRADAS and CLAVES_UNICAS_NO_REGISTRADAS. It then
 * queries student, tutor and supervisor data, and colors rows by interview type in Alumnos mode or
 * by referral state in Canalizados mode. obtenCanalizacionesAtendidas reuses those key lists, so
 * it depends on llenarRenglones having filled them first. The release and search paths store
 * PRESELECCIONA_RPE_TUTOR and PRESELECCIONA_CLAVE_UNICA and then show panelEspera. The search path
 * resolves a student's tutor and supervisor, writing missing assignments back to the Alumnos table
 * when it can.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Drawing.Imaging;


using Microsoft.Reporting.WinForms;


namespace Alumnos_Tutorias
{
  public partial class FormAlumnosTutorias : Form
  {
    #region Alumnos registrados y no registrados
    private void llenarRenglones(string num_entrevista)
    {
      // Both key lists are reset and then filled by reference. A list equal to "0" counts as
      // empty, and only when both are "0" is the grid left untouched while the label is still
      // refreshed at the end.
      CLAVES_UNICAS_REGISTRADAS = CLAVES_UNICAS_NO_REGISTRADAS = "";
      obtenClavesUnicasParaListado(ref CLAVES_UNICAS_REGISTRADAS, ref CLAVES_UNICAS_NO_REGISTRADAS, num_entrevista);

      if (CLAVES_UNICAS_REGISTRADAS != "0" || CLAVES_UNICAS_NO_REGISTRADAS != "0")
      {
        // Interview data is loaded only in Alumnos mode, before the row loop, because
        // revisaEntrevista is called only in that mode.
        if (radioButtonAlumnos.Checked)
          obtenAlumnosConEntrevista(CLAVES_UNICAS_REGISTRADAS + ", " + CLAVES_UNICAS_NO_REGISTRADAS);

        // Stays empty outside Canalizados mode and is read only inside that mode, so an empty
        // table is harmless.
        DataTable info_canalizacion = new DataTable();
        if (radioButtonCanalizados.Checked)
        {
          // Para mostrar las canalizaciones, debo quitar el formato a clave_tipo_apoyo porque varía mucho entre una y otra búsqueda 
          String sql =
            " SELECT  " +
            "        dbo.AlumnosTutoria_Canalizacion.clave_unica, dbo.AlumnosTutoria_Canalizacion.numero_entrevista, dbo.TiposTutoria_Apoyo.descripcion_apoyo, dbo.TiposTutoria_Apoyo.clave_tipo_apoyo, " +
            "        dbo.AlumnosTutoria.otro_tipo_apoyo " +
            " FROM " +
            "        dbo.AlumnosTutoria_Canalizacion INNER JOIN " +
            "        dbo.TiposTutoria_Apoyo ON dbo.AlumnosTutoria_Canalizacion.clave_tipo_apoyo = dbo.TiposTutoria_Apoyo.clave_tipo_apoyo INNER JOIN " +
            "        dbo.AlumnosTutoria ON dbo.AlumnosTutoria_Canalizacion.clave_unica = dbo.AlumnosTutoria.clave_unica AND dbo.AlumnosTutoria_Canalizacion.numero_entrevista = dbo.AlumnosTutoria.numero_entrevista AND " +
            "        dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar = dbo.AlumnosTutoria.clave_ciclo_escolar AND dbo.AlumnosTutoria_Canalizacion.periodo = dbo.AlumnosTutoria.periodo AND " +
            "        dbo.AlumnosTutoria_Canalizacion.clave_tipo_apoyo = dbo.AlumnosTutoria.clave_tipo_apoyo " +
            " WHERE " +
            "  (dbo.AlumnosTutoria_Canalizacion.clave_unica IN(" + CLAVES_UNICAS_REGISTRADAS + ", " + CLAVES_UNICAS_NO_REGISTRADAS + ")) " +
            "  AND(dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND (dbo.AlumnosTutoria_Canalizacion.periodo = '" + PERIODO + "') ";
          // The join to AlumnosTutoria matches on key, interview, cycle, period and support type
          // together, so otro_tipo_apoyo belongs to the same referral row and not just to the same
          // student.
          consultaDatos(ref info_canalizacion, sql);
        }

        // The first UNION branch covers registered students and takes generation from
        // AlumnosTutoriaEstatus for the current cycle and period. The second covers unregistered
        // students and takes generation from AlumnosCarreras. Both use inner joins to the tutor
        // and the tutor-to-supervisor mapping, so a student without either drops out of the grid.
        // Rows are sorted by name, then by key.
        string consulta_datos =
          " SELECT  " +
          "        dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno + ' ' + dbo.Alumnos.apellido_materno + ' ' + dbo.Alumnos.nombre AS nombre_alumno, dbo.Carreras.nombrecorto AS carrera, " +
          "        dbo.Estatus.nombre AS estatus_academico, dbo.AlumnosTutoriaEstatus.generacion, dbo.Profesores.apellido_paterno + ' ' + dbo.Profesores.apellido_materno + ' ' + dbo.Profesores.nombre AS tutor_academico, " +
          "        dbo.Profesores.rpe_profesor AS rpe_tutor, Profesores_1.apellido_paterno + ' ' + Profesores_1.apellido_materno + ' ' + Profesores_1.nombre AS supervisor, dbo.Carreras.clave_carrera, dbo.Alumnos.sexo, " +
          "        dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor " +
          " FROM " +
          "        dbo.AlumnosTutoriaEstatus INNER JOIN " +
          "        dbo.Alumnos INNER JOIN " +
          "        dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN " +
          "        dbo.Estatus ON dbo.AlumnosCarreras.clave_estatus = dbo.Estatus.clave_estatus INNER JOIN " +
          "        dbo.Profesores ON dbo.Alumnos.tutor_academico = dbo.Profesores.rpe_profesor ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.Alumnos.clave_unica INNER JOIN " +
          "        dbo.Carreras ON dbo.AlumnosTutoriaEstatus.clave_carrera = dbo.Carreras.clave_carrera INNER JOIN " +
          "        dbo.ProfesoresTutoresxSupervisor ON dbo.Alumnos.tutor_academico = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_tutor INNER JOIN " +
          "        dbo.Profesores AS Profesores_1 ON dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor = Profesores_1.rpe_profesor " +
          " WHERE " +
          "        dbo.AlumnosCarreras.activo = 1 AND dbo.Alumnos.clave_unica IN(" + CLAVES_UNICAS_REGISTRADAS + ") AND dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "' AND dbo.AlumnosTutoriaEstatus.periodo = '" + PERIODO + "' " +
          " UNION " +
          " SELECT  " +
          "        dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno + ' ' + dbo.Alumnos.apellido_materno + ' ' + dbo.Alumnos.nombre AS nombre_alumno, dbo.Carreras.nombrecorto AS carrera, " +
          "        dbo.Estatus.nombre AS estatus_academico, dbo.AlumnosCarreras.generacion, dbo.Profesores.apellido_paterno + ' ' + dbo.Profesores.apellido_materno + ' ' + dbo.Profesores.nombre AS tutor_academico, " +
          "        dbo.Profesores.rpe_profesor AS rpe_tutor, Profesores_1.apellido_paterno + ' ' + Profesores_1.apellido_materno + ' ' + Profesores_1.nombre AS supervisor, dbo.Carreras.clave_carrera, dbo.Alumnos.sexo, " +
          "        dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor " +
          " FROM " +
          "        dbo.Profesores INNER JOIN " +
          "        dbo.Alumnos INNER JOIN " +
          "        dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN " +
          "        dbo.Carreras ON dbo.AlumnosCarreras.clave_carrera = dbo.Carreras.clave_carrera INNER JOIN " +
          "        dbo.Estatus ON dbo.AlumnosCarreras.clave_estatus = dbo.Estatus.clave_estatus ON dbo.Profesores.rpe_profesor = dbo.Alumnos.tutor_academico INNER JOIN " +
          "        dbo.ProfesoresTutoresxSupervisor ON dbo.Alumnos.tutor_academico = dbo.ProfesoresTutoresxSupervisor.rpe_profesor_tutor INNER JOIN " +
          "        dbo.Profesores AS Profesores_1 ON dbo.ProfesoresTutoresxSupervisor.rpe_profesor_supervisor = Profesores_1.rpe_profesor " +
          " WHERE " +
          "        dbo.AlumnosCarreras.activo = 1 AND dbo.Alumnos.clave_unica IN(" + CLAVES_UNICAS_NO_REGISTRADAS + ") " +
          " ORDER BY nombre_alumno, dbo.Alumnos.clave_unica ";
        DataTable tabla_info = new DataTable();
        consultaDatos(ref tabla_info, consulta_datos);
        // Holds every referral with its trimmed response for all listed students, and is filled
        // only in Canalizados mode for coloring and permission checks.
        DataTable cana_atendidas = new DataTable();
        if (radioButtonCanalizados.Checked)
          obtenCanalizacionesAtendidas(ref cana_atendidas);

        // Grid index of the student whose key equals CLAVE_UNICA_PRESELEC_EN_LISTADO, or -1 while
        // that student has not been seen.
        int renglon_encontrado = -1;
        // renglon walks the query rows and contador counts the grid rows actually added. They
        // differ once a row is rejected, and Rows[contador] addresses the new row only if the grid
        // is empty on entry.
        for (int renglon = 0, contador = 0; renglon < tabla_info.Rows.Count; renglon++)
        {
          // White means "no referral color". It stays white in Alumnos mode and for students with
          // no referrals.
          Color color_clave_unica = Color.White;
          bool puede_ver_cana = false;
          if (radioButtonCanalizados.Checked)
            obtenColorEstadoCanalizacion(tabla_info.Rows[renglon]["clave_unica"].ToString(), cana_atendidas, ref color_clave_unica, ref puede_ver_cana);

          // Permission filtering happens after coloring because the referral permission flag
          // computed just above is one of the inputs.
          if (revisaSiSePuedeInsertaElRenglon(tabla_info.Rows[renglon], puede_ver_cana))
          {
            DataGridViewRow nuevo_renglon = new DataGridViewRow();
            nuevo_renglon.Height = 40;
            dataGridViewListado.Rows.Add(nuevo_renglon);
            // The sequence number is padded to width 4, so row 7 shows "   7", keeping the column
            // visually aligned.
            dataGridViewListado.Rows[contador].Cells["Num"].Value = (contador + 1).ToString().PadLeft(4, ' ');
            dataGridViewListado.Rows[contador].Cells["ClaveUnica"].Value = tabla_info.Rows[renglon]["clave_unica"].ToString();
            dataGridViewListado.Rows[contador].Cells["Nombre"].Value = tabla_info.Rows[renglon]["nombre_alumno"].ToString();
            dataGridViewListado.Rows[contador].Cells["Carrera"].Value = tabla_info.Rows[renglon]["carrera"].ToString();
            dataGridViewListado.Rows[contador].Cells["EstatusAcademico"].Value = tabla_info.Rows[renglon]["estatus_academico"].ToString();
            dataGridViewListado.Rows[contador].Cells["Generacion"].Value = tabla_info.Rows[renglon]["generacion"].ToString();
            dataGridViewListado.Rows[contador].Cells["Tutor"].Value = tabla_info.Rows[renglon]["tutor_academico"].ToString();
            dataGridViewListado.Rows[contador].Cells["Supervisor"].Value = tabla_info.Rows[renglon]["supervisor"].ToString();
            dataGridViewListado.Rows[contador].Cells["rpe_tutor"].Value = tabla_info.Rows[renglon]["rpe_tutor"].ToString();
            dataGridViewListado.Rows[contador].Cells["clave_carrera"].Value = tabla_info.Rows[renglon]["clave_carrera"].ToString();
            dataGridViewListado.Rows[contador].Cells["sexo"].Value = tabla_info.Rows[renglon]["sexo"].ToString();

            if (radioButtonCanalizados.Checked)
            {
              string canalizaciones = "";
              // The key is concatenated unquoted into the DataTable filter, so it is compared as a
              // number.
              DataRow[] info_ref = info_canalizacion.Select("clave_unica = " + tabla_info.Rows[renglon]["clave_unica"].ToString());
              for (int i = 0; i < info_ref.Length; i++)
              {
                string temp = info_ref[i]["descripcion_apoyo"].ToString();
                // Support type "4" appends the free-text otro_tipo_apoyo cut to 10 characters plus
                // "...". When the text is shorter than 10, Substring throws and the catch appends
                // the whole text, so "Deporte" stays "Deporte" with no ellipsis.
                if (info_ref[i]["clave_tipo_apoyo"].ToString() == "4")
                {
                  try
                  {
                    temp += "-" + info_ref[i]["otro_tipo_apoyo"].ToString().Substring(0, 10) + "...";
                  }
                  catch
                  {
                    temp += "-" + info_ref[i]["otro_tipo_apoyo"].ToString();
                  }
                }
                // Each referral becomes "interview) description" followed by '▒' as a separator.
                // The trailing separator is trimmed and the rest become line breaks, so referrals
                // from interviews 1 and 3 render as "1) A" and "3) B" on two lines.
                canalizaciones += info_ref[i]["numero_entrevista"].ToString() + ") " + temp + "▒";
              }
              dataGridViewListado.Rows[contador].Cells["TipoDeCanalizacion"].Value = canalizaciones.TrimEnd('▒').Replace("▒", "\r\n");
              // Rows with more than two referrals grow to 20 px per line, so 3 referrals give 60.
              // One or two referrals keep the default 40.
              if (info_ref.Length > 2)
                dataGridViewListado.Rows[contador].Height = 20 * info_ref.Length;
            }

            if (dataGridViewListado.Rows[contador].Cells["ClaveUnica"].Value.ToString() == CLAVE_UNICA_PRESELEC_EN_LISTADO)
              renglon_encontrado = contador;
            // Row background color comes from the interview type, which is only meaningful in
            // Alumnos mode.
            if (radioButtonAlumnos.Checked)
              revisaEntrevista(dataGridViewListado.Rows[contador]);

            // Only the key cell gets the referral color. It is set for both normal and selected
            // states so selecting the row does not hide it.
            if (color_clave_unica != Color.White)
              dataGridViewListado.Rows[contador].Cells["ClaveUnica"].Style.BackColor =
                dataGridViewListado.Rows[contador].Cells["ClaveUnica"].Style.SelectionBackColor = color_clave_unica;

            contador++;
          }
        }
        if (dataGridViewListado.Rows.Count > 0)
        {
          // The column header carries the total count on a second line, for example "Núm." over
          // "25".
          dataGridViewListado.Columns["Num"].HeaderText = "Núm.\n" + dataGridViewListado.Rows.Count.ToString();
          if (renglon_encontrado != -1)
          {
            dataGridViewListado.Rows[renglon_encontrado].Selected = true;
            dataGridViewListado.FirstDisplayedScrollingRowIndex = renglon_encontrado;
            // The preselection is cleared after use so the next refill does not jump back to the
            // same student.
            CLAVE_UNICA_PRESELEC_EN_LISTADO = "";
          }
        }
      }
      // Runs even when both key lists were empty, so the label always reflects the current grid
      // count.
      labelAlumnosListado.Text = "Lista de Alumnos: " + dataGridViewListado.Rows.Count.ToString();
    }

    /// <summary>
    /// Colors one student's key cell from their referrals in cana_atendidas. All answered gives
    /// LightGreen. Otherwise, any unanswered referral of the respondable type gives Yellow; none
    /// answered gives Tomato; partly answered gives Salmon. A student with no referrals leaves both
    /// ref outputs as the caller set them.
    /// </summary>
    private void obtenColorEstadoCanalizacion(string clave_unica, DataTable cana_atendidas, ref Color color_clave_unica, ref bool puede_ver_cana)
    {
      DataRow[] canalizaciones = cana_atendidas.Select("clave_unica = " + clave_unica);
      if (canalizaciones.Length > 0)
      {
        int num_de_cana = canalizaciones.Length;
        int respondidas = 0;
        int esta_pendiente = 0;
        for (int i = 0; i < canalizaciones.Length; i++)
        {
          // The permission flag is set by any referral of the respondable type, answered or not.
          // The pending count includes only unanswered ones of that type.
          if(canalizaciones[i]["clave_tipo_apoyo"].ToString().Trim() == PUEDE_RESPONDER_CANALIZACIONES)
            puede_ver_cana = true;
          // Revisar si existe una respuesta
          if (canalizaciones[i]["RespuestaCanalizacion"].ToString().Trim() != "")
            respondidas++;
          else if(canalizaciones[i]["clave_tipo_apoyo"].ToString().Trim() == PUEDE_RESPONDER_CANALIZACIONES)
            esta_pendiente++;
        }

        // With 3 referrals and 1 answered, where both unanswered ones are of other types,
        // esta_pendiente is 0 and respondidas is 1, so the result is Salmon.
        if (respondidas >= num_de_cana)
          color_clave_unica = Color.LightGreen;
        else if (esta_pendiente > 0)
          color_clave_unica = Color.Yellow;
        else if (respondidas == 0)
          color_clave_unica = Color.Tomato;
        else
          color_clave_unica = Color.Salmon;
      }
    }

    /// <summary>
    /// Decides whether a query row appears in the grid. The COORDINACIONTUTORIA and PSICOLOGIA
    /// groups see every row, and Alumnos mode shows every row to all groups. In Canalizados mode,
    /// other groups see a row only if its supervisor matches the one selected in
    /// comboBoxSupervisor, or if the student has a referral of the respondable type.
    /// </summary>
    private bool revisaSiSePuedeInsertaElRenglon(DataRow info, bool puede_ver_cana)
    {
      if (GRUPO == "COORDINACIONTUTORIA" || GRUPO == "PSICOLOGIA")
        return true;
      else
      {
        bool regresa = false;
        if (radioButtonCanalizados.Checked)
        {
          // Si es Supervisor
          if (info["rpe_profesor_supervisor"].ToString() == (comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString())
            regresa = true;
          // Si tiene el permiso de CANALIZACIONES
          else if (puede_ver_cana)
            regresa = true;
        }
        else
          regresa = true;

        return regresa;
      }
    }

    /// <summary>
    /// Reads the key lists built by llenarRenglones, so it must run after them. ISNULL and RTRIM
    /// turn missing or blank responses into "", which is what obtenColorEstadoCanalizacion checks
    /// for "unanswered".
    /// </summary>
    private void obtenCanalizacionesAtendidas(ref DataTable cana_atendidas)
    {
      String sql =
        "SELECT clave_unica, ISNULL(RTRIM(RespuestaCanalizacion), '') AS RespuestaCanalizacion, clave_tipo_apoyo FROM dbo.AlumnosTutoria_Canalizacion WHERE(clave_unica IN(" +
        CLAVES_UNICAS_REGISTRADAS + ", " + CLAVES_UNICAS_NO_REGISTRADAS + ") AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "')); ";
      consultaDatos(ref cana_atendidas, sql);
    }

    private void revisaEntrevista(DataGridViewRow renglon)
    {
      // The interview number is the text after the first '.' in the link label, trimmed. Only the
      // first matching record is used.
      DataRow[] info = ALUMNOS_CON_ENTREVISTA.Select(
        " clave_unica = " + renglon.Cells["ClaveUnica"].Value.ToString() + " AND numero_entrevista = " + linkLabelEntrevistaNumero.Text.Split('.')[1].Trim());
      // Types 1 and 3 are blue, 2 is green and 4 is Tomato. Any other type leaves the row style
      // unchanged, while a student with no record for this interview is reset to white.
      if (info.Length > 0)
      {
        // A Distancia
        if (info[0]["tipo_entrevista"].ToString() == "1" || info[0]["tipo_entrevista"].ToString() == "3")
        {
          renglon.DefaultCellStyle.BackColor = Color.LightBlue;
          renglon.DefaultCellStyle.SelectionBackColor = Color.LightSkyBlue;
        }
        // Presencial
        else if (info[0]["tipo_entrevista"].ToString() == "2")
        {
          renglon.DefaultCellStyle.BackColor = Color.LightGreen;
          renglon.DefaultCellStyle.SelectionBackColor = Color.DarkSeaGreen;
        }
        else if (info[0]["tipo_entrevista"].ToString() == "4")
        {
          renglon.DefaultCellStyle.BackColor = Color.Tomato;
          renglon.DefaultCellStyle.SelectionBackColor = Color.Tomato;
        }
      }
      else
      {
        renglon.DefaultCellStyle.BackColor = Color.White;
        renglon.DefaultCellStyle.SelectionBackColor = Color.Gainsboro;
      }
    }
    #endregion Alumnos registrados y no registrados

    #region Alumnos
    /// <summary>
    /// Reads the selected item's Detalles as fields split by '▓', each holding a label and a value
    /// split by '░'. Field 9 decides whether the referrals button appears, and field 10 holds the
    /// tutoring state text that drives the release and absence buttons.
    /// </summary>
    private void exListBoxAlumnos_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (exListBoxAlumnos.SelectedIndex >= 0)
      {
        // Primero revisa si tiene canalizaciones
        exListBoxItem seleccion = (exListBoxItem)exListBoxAlumnos.SelectedItem;
        string[] tags = seleccion.Detalles.Split('▓');
        // Busca la canalización para ver si el alumno tiene o no
        buttonVerCanalizaciones.Visible = tags[9].Split('░')[1] != "Ninguna";

        // Revisa el estado de la tutoría para ver qué botón mostrar
        string estado_tutoria = tags[10].Split('░')[1];
        // Botón para LIBERAR o NO LIBERAR
        if (estado_tutoria != "Liberado")
          buttonLiberarAlumnos.Text = "Liberar Alumno";
        else
          buttonLiberarAlumnos.Text = "Poner \"No Liberado\"";
        // The release button is shown for every selection; only its text changes between releasing
        // and reverting to "No Liberado".
        buttonLiberarAlumnos.Visible = true;

        // Botón para poner Asistencia/Falta de la última entrevista
        int num_entrevistas_fata = estado_tutoria == "Liberado" || estado_tutoria == "Sin entrevistas programadas" || estado_tutoria == "Ya se puede liberar" || estado_tutoria == "Falta encuesta" ?
          0 : Convert.ToInt32(estado_tutoria.Split(' ')[1]);

        // Falta la información de entrevista del alumno --> se dejan los botones sin mostrar
        if (num_entrevistas_fata == 0)
          buttonAsistencia.Visible = false;
        else
        {
          // The pending count picks the row of the scheduled dates matrix. With 3 interviews per
          // semester and 2 pending, row 1 is used, and the button appears only if today is on or
          // after its column 0 date and strictly after its column 1 date, labelled "Poner falta
          // 2º".
          buttonAsistencia.Visible = FECHA_ACTUAL >= FECHAS_ENTREVISTAS_PROGRAMADAS[NUMERO_DE_ENTREVISTAS_AL_SEMESTRE - num_entrevistas_fata, 0] && FECHA_ACTUAL > FECHAS_ENTREVISTAS_PROGRAMADAS[NUMERO_DE_ENTREVISTAS_AL_SEMESTRE - num_entrevistas_fata, 1];
          if (buttonAsistencia.Visible)
            buttonAsistencia.Text = "Poner falta " + (NUMERO_DE_ENTREVISTAS_AL_SEMESTRE - num_entrevistas_fata + 1).ToString() + "º";
        }
      }
      else
      {
        // Without a selection, all four action buttons are hidden, including buttonCambiarTutor,
        // which this handler never shows.
        buttonVerCanalizaciones.Visible = false;
        buttonLiberarAlumnos.Visible = false;
        buttonAsistencia.Visible = false;
        buttonCambiarTutor.Visible = false;
      }
    }

    private void revisaCanalizacionAlumno()
    {
      // REVISA_CANA_DESDE_LISTADO chooses the source of the key: the selected grid row or the
      // selected list box item.
      string clave_unica = REVISA_CANA_DESDE_LISTADO ? dataGridViewListado.SelectedRows[0].Cells["ClaveUnica"].Value.ToString() : ((exListBoxItem)exListBoxAlumnos.SelectedItem).Id;
      string consulta =
        " SELECT " +
        "   numero_entrevista, RespuestaCanalizacion, clave_tipo_apoyo " +
        " FROM " +
        "   AlumnosTutoria_Canalizacion " +
        " WHERE " +
        "   (clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') " +
        " ORDER BY " +
        "   numero_entrevista ";
      DataTable info = new DataTable();
      consultaDatos(ref info, consulta);
      if (info.Rows.Count > 0)
      {
        // The combo is rebuilt only when referrals exist. With none, the combo, text box and panel
        // keep their previous contents.
        comboBoxRespXEntrevista.Items.Clear();
        textBoxRespXEntrevista.Text = "";
        // Esta variable se usa para guardar las entrevistas que no se han contestado (solo afecta a múltiples apoyos)
        RESPUESTAS_VACIAS = "";
        for (int i = 0; i < info.Rows.Count; i++)
        {
          ComboboxItem item = new ComboboxItem();
          item.Value = info.Rows[i]["RespuestaCanalizacion"].ToString();
          item.Text = info.Rows[i]["numero_entrevista"].ToString() + "° ENTREVISTA";
          // Only referrals of the respondable support type are editable in the answer box.
          item.PuedeModificar = info.Rows[i]["clave_tipo_apoyo"].ToString() == PUEDE_RESPONDER_CANALIZACIONES;
          comboBoxRespXEntrevista.Items.Add(item);
          if (item.Value.ToString() == "")
            RESPUESTAS_VACIAS = RESPUESTAS_VACIAS + " " + i.ToString() + " ";
        }

        // Selecting index 0 fires SelectedIndexChanged, which loads the first response into the
        // answer box and sets its read-only state.
        comboBoxRespXEntrevista.SelectedIndex = 0;
        // The per-interview panel is shown only for more than one referral and is not hidden again
        // here when there is just one.
        if (info.Rows.Count > 1)
          panelRespXEntrevista.Visible = true;
      }
    }
    #endregion Alumnos

    #region Respuesta de Canalizaciones
    /// <summary>
    /// Before the list opens, the current edit is written back into the selected item. Switching
    /// interviews therefore keeps each unsaved answer in memory.
    /// </summary>
    private void comboBoxRespXEntrevista_DropDown(object sender, EventArgs e)
    {
      (comboBoxRespXEntrevista.SelectedItem as ComboboxItem).Value = textBoxRespuestaCanalizacion.Text;
    }

    /// <summary>
    /// Copies the selected interview's label and stored response into the text boxes. Editing and
    /// the save button are enabled only when the item is marked as modifiable.
    /// </summary>
    private void comboBoxRespXEntrevista_SelectedIndexChanged(object sender, EventArgs e)
    {
      textBoxRespXEntrevista.Text = comboBoxRespXEntrevista.Text;
      textBoxRespuestaCanalizacion.Text = (comboBoxRespXEntrevista.SelectedItem as ComboboxItem).Value.ToString();
      if ((bool)(comboBoxRespXEntrevista.SelectedItem as ComboboxItem).PuedeModificar)
      {
        textBoxRespuestaCanalizacion.ReadOnly = false;
        buttonGuardarRespuestaCanalizacion.Visible = true;
      }
      else
      {
        textBoxRespuestaCanalizacion.ReadOnly = true;
        buttonGuardarRespuestaCanalizacion.Visible = false;
      }
    }
    #endregion Respuesta de Canalizaciones

    #region Proceso de Liberar Alumnos y Ponerles Falta
    private void buttonVerCanalizaciones_Click(object sender, EventArgs e)
    {
      // Clearing the flag makes revisaCanalizacionAlumno take the key from the list box and not
      // from the grid. Tab 2 is then shown before the timer starts.
      REVISA_CANA_DESDE_LISTADO = false;
      revisaCanalizacionAlumno();
      tabControlTutorias.SelectedIndex = 2;
      timerReporteCanalizacion.Start();
    }

    /// <summary>
    /// After confirmation, status "1" releases the student and "0" reverts to not released, decided
    /// by the button's current text. If a status row already exists for this cycle and period, both
    /// tables are updated; otherwise Alumnos is updated and a status row is inserted.
    /// </summary>
    private void buttonLiberarAlumnos_Click(object sender, EventArgs e)
    {
      string mensaje = buttonLiberarAlumnos.Text == "Liberar Alumno" ?
        "¿Estás seguro que quieres Liberar de sus Tutorías al Alumno seleccionado?" :
        "¿Estás seguro que quieres cambiar el Estatus del Alumno seleccionado a No Liberado?";
      DialogResult result = MessageBox.Show(mensaje, "ATENCIÓN", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (result == DialogResult.Yes)
      {
        string status = buttonLiberarAlumnos.Text == "Liberar Alumno" ? "1" : "0";

        exListBoxItem seleccion = (exListBoxItem)exListBoxAlumnos.SelectedItem;
        string clave_unica = seleccion.Id;
        string consulta =
          " SELECT " +
          "   clave_unica, clave_ciclo_escolar, periodo " +
          " FROM " +
          "   dbo.AlumnosTutoriaEstatus " +
          " WHERE " +
          "   (clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') ";
        // Actualización de alumno
        DataTable valida = new DataTable();
        consultaDatos(ref valida, consulta);
        if (valida.Rows.Count > 0)
        {
          DataTable resultados = new DataTable();
          consultaDatos(ref resultados, " UPDATE dbo.Alumnos SET Verifica_tutoria = " + status + " WHERE  (clave_unica = " + clave_unica + "); UPDATE AlumnosTutoriaEstatus SET clave_estatus_tutoria = " + status + " WHERE (clave_unica = " + clave_unica + ") AND(clave_ciclo_escolar = '" + CLAVE_CICLO_ESCOLAR + "') AND(periodo = '" + PERIODO + "') ");
        }
        // Inserción de datos
        else
        {
          // Fields 13 and 14 are used whole, while 5 and 4 take the value after '░'. Only the
          // career key is quoted in the INSERT; plan, generation and area are inserted as numbers.
          string[] tags = seleccion.Detalles.Split('▓');
          string carrera = tags[13];
          string plan_estudios = tags[5].Split('░')[1];
          string generacion = tags[4].Split('░')[1];
          string clave_area_especializacion = tags[14];

          string insercion =
            " UPDATE dbo.Alumnos SET Verifica_tutoria = " + status + " WHERE  (clave_unica = " + clave_unica + ");" +
            "  INSERT INTO AlumnosTutoriaEstatus(clave_unica, clave_ciclo_escolar, periodo, clave_estatus_tutoria, clave_carrera, clave_plan_estudios, generacion, Clave_area_especializacion) " +
            " VALUES(" + clave_unica + ", '" + CLAVE_CICLO_ESCOLAR + "', '" + PERIODO + "', " + status + ", '" + carrera + "', " + plan_estudios + ", " + generacion + ", " + clave_area_especializacion + ") ";
          DataTable resultados = new DataTable();
          consultaDatos(ref resultados, insercion);
        }

        // Se guarda para no perder la posición de la lista y el profesor
        PRESELECCIONA_RPE_TUTOR = ((exListBoxItem)exListBoxProfesores.SelectedItem).Id;

        // Se guarda para mostrarlo seleccionado
        PRESELECCIONA_CLAVE_UNICA = clave_unica;

        // Mostrar el panel de "Espera..."
        panelEspera.Visible = true;
      }
    }
    #endregion Proceso de Liberar Alumnos y Ponerles Falta

    #region Buscar Alumno
    private void buttonBuscarAlumno_Click(object sender, EventArgs e)
    {
      // Localizar al alumno
      BuscaAlumnoADetalle.FormBuscaAlumnoADetalle busca_alumno = new BuscaAlumnoADetalle.FormBuscaAlumnoADetalle(CADENA_CONEXION);
      busca_alumno.ShowDialog();
      // An empty key means no student was chosen in the dialog. The coordination groups search
      // with "%" (any supervisor); others search with the supervisor selected in the combo.
      if (busca_alumno.clave_obtenida != "")
      {
        string rpe_buscando = GRUPO == "COORDINACIONTUTORIA" || GRUPO == "PSICOLOGIA" ? "%" : (comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString();
        buscarAlumno(busca_alumno.clave_obtenida, busca_alumno.nombre_obtenido, busca_alumno.sexo_obtenido, rpe_buscando);
      }
    }

    /// <summary>
    /// Returns true, stores the tutor and student to preselect and shows the wait panel, only when
    /// a tutor and supervisor were both resolved and the supervisor is allowed for this search.
    /// Otherwise it returns false, showing the other-supervisor message only when the supervisor
    /// differs.
    /// </summary>
    private bool buscarAlumno(string clave_unica, string nombre, string sexo, string rpe_buscando)
    {
      // Comprueba que el profesor tutor tiene supervisor
      string rpe_tutor = "", rpe_supervisor = "";
      compruebaTutor_y_Supervisor(clave_unica, nombre, sexo, rpe_buscando, ref rpe_tutor, ref rpe_supervisor);
      // Si encontró al supervisor del alumno y le tiene asignado entonces se puede buscar por RPE de tutor
      if (rpe_tutor != "" && rpe_supervisor != "")
      {
        // Si el alumno está en el supervisor que lo buscaron continúa el proceso, de lo contrario avisa
        if (rpe_buscando == "%" || rpe_buscando == rpe_supervisor)
        {
          // Se pone para que se seleccione de forma automática al supervisor en el combobox
          if (PRESELECCIONAR_SUPERVISOR)
            preSeleccionaSupervisor(rpe_buscando, rpe_supervisor);
          else
            PRESELECCIONAR_SUPERVISOR = true;

          PRESELECCIONA_RPE_TUTOR = rpe_tutor;
          PRESELECCIONA_CLAVE_UNICA = clave_unica;
          panelEspera.Visible = true;
          return true;
        }
        else
          mostrarMensajeDeAlumnoDeOtroSupervisor(rpe_tutor, rpe_supervisor, nombre, sexo);
      }
      return false;
    }

    /// <summary>
    /// Moves comboBoxSupervisor to the student's supervisor when it differs from the one searched,
    /// so "%" always triggers the lookup. If the supervisor is not among the items, the combo stays
    /// as is.
    /// </summary>
    private void preSeleccionaSupervisor(string rpe_buscando, string rpe_supervisor)
    {
      if (rpe_buscando != rpe_supervisor)
      {
        for (int i = 0; i < comboBoxSupervisor.Items.Count; i++)
        {
          if ((comboBoxSupervisor.Items[i] as ComboboxItem).Value.ToString() == rpe_supervisor)
          {
            // HACER_CAMBIO_AUTOMATICOS is false while the index changes and always reset to true
            // afterwards, even when no change was made.
            HACER_CAMBIO_AUTOMATICOS = false;
            comboBoxSupervisor.SelectedIndex = i;
            break;
          }
        }
      }
      HACER_CAMBIO_AUTOMATICOS = true;
    }

    /// <summary>
    /// Looks up the tutor and the supervisor in Profesores and informs the user which tutor and
    /// supervisor the student belongs to. An unknown RPE leaves that name empty in the message.
    /// </summary>
    private void mostrarMensajeDeAlumnoDeOtroSupervisor(string rpe_tutor, string rpe_supervisor, string nombre_alumno, string sexo_alumno)
    {
      DataTable info = new DataTable();
      consultaDatos(ref info, "SELECT apellido_paterno, apellido_materno, nombre, abreviatura FROM Profesores WHERE rpe_profesor = " + rpe_tutor);
      string tutor = "";
      if (info.Rows.Count > 0)
      {
        tutor = info.Rows[0]["apellido_paterno"].ToString() + " " + info.Rows[0]["apellido_materno"].ToString() + " " + info.Rows[0]["nombre"].ToString();
        if (info.Rows[0]["abreviatura"].ToString() != "")
          tutor += ", " + info.Rows[0]["abreviatura"].ToString();
      }

      DataTable info_supervi = new DataTable();
      consultaDatos(ref info_supervi, "SELECT apellido_paterno, apellido_materno, nombre, abreviatura FROM Profesores WHERE rpe_profesor = " + rpe_supervisor);
      string supervisor = "";
      if (info_supervi.Rows.Count > 0)
      {
        supervisor = info_supervi.Rows[0]["apellido_paterno"].ToString() + " " + info_supervi.Rows[0]["apellido_materno"].ToString() + " " + info_supervi.Rows[0]["nombre"].ToString();
        if (info_supervi.Rows[0]["abreviatura"].ToString() != "")
          supervisor += ", " + info_supervi.Rows[0]["abreviatura"].ToString();
      }

      string mensaje_continuacion = sexo_alumno == "F" ? "La Alumna: " : "El Alumno: ";
      string palabra = sexo_alumno == "F" ? "Tutoriada" : "Tutoriado";
      // The tutor's trailing dots are trimmed because the message adds its own "."; an
      // abbreviation ending in "." would otherwise show two.
      MessageBox.Show(mensaje_continuacion + nombre_alumno + " está siendo " + palabra + " por el Profesor(a): " + tutor.TrimEnd('.') + ".\r\nQue a su vez es Supervisado por el Profesor(a): " + supervisor + ".", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Resolves the student's tutor and supervisor into the ref outputs, leaving them "" when
    /// unresolved, which buscarAlumno treats as failure. It reads Rows[0] without a count check, so
    /// the student key must exist in Alumnos.
    /// </summary>
    private void compruebaTutor_y_Supervisor(string clave_unica, string nombre, string sexo, string rpe_buscando, ref string rpe_tutor, ref string rpe_supervisor)
    {
      DataTable busca_info = new DataTable();
      consultaDatos(ref busca_info, " SELECT tutor_academico, Supervisor_Tutoria FROM dbo.Alumnos WHERE(clave_unica = " + clave_unica + ") ");
      string genero = sexo == "F" ? "la Alumna: " : "el Alumno: ";
      // Primero revisa si el alumno tiene profesor tutor
      if (busca_info.Rows[0]["tutor_academico"].ToString() == "" || busca_info.Rows[0]["tutor_academico"].ToString() == "0")
      {
        DialogResult result = MessageBox.Show("Actualmente " + genero + nombre + " no tiene Tutor Académico.\r\n¿Quiere asignarle uno ahora?", "ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
        if (result == DialogResult.Yes)
          asignarTutorAcademico(clave_unica, ref rpe_tutor, ref rpe_supervisor);
      }
      // Después revisa si tiene asignado el profesor supervisor
      else if (busca_info.Rows[0]["Supervisor_Tutoria"].ToString() == "")
      {
        rpe_tutor = busca_info.Rows[0]["tutor_academico"].ToString();
        DataTable busca_supervisor = new DataTable();
        consultaDatos(ref busca_supervisor, "SELECT rpe_profesor_supervisor FROM dbo.ProfesoresTutoresxSupervisor WHERE(rpe_profesor_tutor = " + rpe_tutor + ")");
        if (busca_supervisor.Rows.Count > 0)
        {
          rpe_supervisor = busca_supervisor.Rows[0]["rpe_profesor_supervisor"].ToString();
          // Asigna al supervisor al alumno
          DataTable actualiza_alumnos = new DataTable();
          // The supervisor is written to every student of this tutor, not only the searched one,
          // since the UPDATE filters by tutor_academico.
          consultaDatos(ref actualiza_alumnos, "UPDATE Alumnos SET Supervisor_Tutoria = " + rpe_supervisor + " WHERE tutor_academico = " + rpe_tutor + ";");
        }
        else if (rpe_buscando == "%")
        {
          DialogResult result = MessageBox.Show("Actualmente, " + genero + nombre + " no tiene Tutor Académico.\r\n¿Quiere asignarle uno ahora?", "ERROR", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
          if (result == DialogResult.Yes)
            asignarTutorAcademico(clave_unica, ref rpe_tutor, ref rpe_supervisor);
        }
        else
        {
          MessageBox.Show("Actualmente, " + genero + nombre + " no tiene Tutor Académico.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else
      {
        // Both values already stored on the student are used as they are, without checking the
        // tutor-to-supervisor mapping.
        rpe_tutor = busca_info.Rows[0]["tutor_academico"].ToString();
        rpe_supervisor = busca_info.Rows[0]["Supervisor_Tutoria"].ToString();
      }
    }

    private void asignarTutorAcademico(string clave_unica, ref string rpe_tutor, ref string rpe_supervisor)
    {
      // A visible supervisor combo passes "%" to the professor search; otherwise the selected
      // supervisor limits it.
      string quien = comboBoxSupervisor.Visible ? "%" : (comboBoxSupervisor.SelectedItem as ComboboxItem).Value.ToString();
      // Mostrar pantalla para que se busque un tutor y se le asigne al alumno en cuestión
      BuscaProfesores.FormBuscaProfesores busqueda = new BuscaProfesores.FormBuscaProfesores(CADENA_CONEXION, 1, quien);
      busqueda.ShowDialog();
      DataTable busca_supervisor = new DataTable();
      // RPE_ENCONTRADO is read whatever way the dialog closed. The student is updated, and the
      // outputs set, only when that professor has a supervisor mapping.
      consultaDatos(ref busca_supervisor, "SELECT rpe_profesor_supervisor FROM dbo.ProfesoresTutoresxSupervisor WHERE(rpe_profesor_tutor = " + busqueda.RPE_ENCONTRADO.ToString() + ")");
      if (busca_supervisor.Rows.Count > 0)
      {
        rpe_supervisor = busca_supervisor.Rows[0]["rpe_profesor_supervisor"].ToString();
        rpe_tutor = busqueda.RPE_ENCONTRADO.ToString();
        DataTable asigna = new DataTable();
        consultaDatos(ref asigna, "UPDATE Alumnos SET tutor_academico = " + rpe_tutor + ", Supervisor_Tutoria = " + rpe_supervisor + " WHERE clave_unica = " + clave_unica);
      }
      // The dialog is disposed after its result is read, since ShowDialog does not dispose the
      // form.
      busqueda.Dispose();
      busqueda = null;
    }
    #endregion Buscar Alumno

    #region Focus a label4
    /// <summary>
    /// Truco para que no se muestra el efecto de la tecla tab
    /// </summary>
    private void buttonAsistencia_Enter(object sender, EventArgs e)
    {
      label4.Focus();
    }

    private void buttonBuscarAlumno_Enter(object sender, EventArgs e)
    {
      // Uses the same focus redirection to label4 as buttonAsistencia_Enter.
      label4.Focus();
    }

    private void buttonVerCanalizaciones_Enter(object sender, EventArgs e)
    {
      // Uses the same focus redirection to label4 as buttonAsistencia_Enter.
      label4.Focus();
    }

    private void buttonLiberarAlumnos_Enter(object sender, EventArgs e)
    {
      // Uses the same focus redirection to label4 as buttonAsistencia_Enter.
      label4.Focus();
    }

    #endregion Focus a label4
  }
}
