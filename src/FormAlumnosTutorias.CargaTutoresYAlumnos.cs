/*
 * Loads the tutors linked to a supervisor key into a photo list box and a tutor combo box, and
 * loads the students of a chosen tutor into a second list box, all for the current
 * CLAVE_CICLO_ESCOLAR and PERIODO. cargaProfesores drives the flow. It builds a comma-separated
 * list of tutor keys, refreshes the interview counts, batch-queries students, tutoring records,
 * names and photos, and builds one text line per tutor with armaLineaInfoProfesores before
 * selecting a tutor. cargaAlumnos then picks a student query by the display mode, batch-queries
 * names, performance, interviews and referrals, and adds one line per student. Form fields carry
 * state between these calls, and the PRESELECCIONA_* keys are used once and then reset to empty.
 * Key lists go straight into SQL IN clauses, so empty lists are padded with "0" to keep the SQL
 * valid.
 */
using System;
using System.IO;
using System.Data;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Reporting.WinForms;
using MandarGridAExcel;


namespace Alumnos_Tutorias
{
    public partial class FormAlumnosTutorias : System.Windows.Forms.Form
    {

        #region Eventos
        /// <summary>
        /// Rebuilds the whole tutor side of the screen. Both lists are emptied and the action
        /// buttons hidden first, so if the supervisor has no tutors the screen is left empty with
        /// an empty combo. The supervisor value is compared with LIKE against the supervisor key
        /// converted to text.
        /// </summary>
        private void cargaProfesores(string supervisor_tutoria, DataTable carreras)
        {
            //obten multiples rpes separados por coma
            string rpes = obtenRPEsDeProfesores(supervisor_tutoria);


            // Photos must be disposed while the items are still reachable, so this runs before
            // Items.Clear; the shared default image is skipped because other items still use it.
            limpiaImagenesListBox(exListBoxProfesores, obtenFotoListadoPorDefecto());
            exListBoxProfesores.Items.Clear();
            limpiaImagenesListBox(exListBoxAlumnos, obtenFotoListadoPorDefecto());
            exListBoxAlumnos.Items.Clear();
            // Action buttons stay hidden until a student list is loaded and a student is selected.
            buttonVerCanalizaciones.Visible = buttonCambiarTutor.Visible = buttonLiberarAlumnos.Visible = buttonAsistencia.Visible = false;
            tomaPeriodoSeleccionadoEnComboBoxPeriodo();
            // The interview counts are read using the CLAVE_CICLO_ESCOLAR and PERIODO values as
            // they stand after the previous call, so these two calls keep this order.
            obtenNumeroDeEntrevistasAlSemestre(ref NUMERO_DE_ENTREVISTAS_AL_SEMESTRE, CLAVE_CICLO_ESCOLAR, PERIODO);
            obtenNumEntrevistasHastaAhora();

            //VERIFICA QUE EXISTA UN PROFESOR SELECCIONADO EN COMBO
            if(comboBoxTutor.SelectedItem!=null)
                PRESELECCIONA_RPE_TUTOR_COMBO = (comboBoxTutor.SelectedItem as ComboboxItem).Value.ToString();

            //Llena combo de profesores
            comboBoxTutor.Items.Clear();            
            // The combo's previous selection was saved into PRESELECCIONA_RPE_TUTOR_COMBO just
            // above, before Items.Clear, so the tutor loop can find it again.
            textBoxTutor.Text = "";



            // An empty key list means the supervisor has no tutors, and everything stays cleared.
            if (rpes != "")
            {
                // GENERACIONES_ACTIVAS must be set before obtenDatosDeProfesores, which builds its
                // generation filter from it.
                obtenGeneracionesVisibles();




                // select que registra los tutores de alumnos activos en la generación asignada
                DataTable alumnos_activos = new DataTable();
                DataTable registros_tutoria = new DataTable();



                DataTable nombres = new DataTable();
                DataTable fotografias = new DataTable();
                // Each of the four tables is filled by one query covering all tutors, and the loop
                // below filters them per tutor in memory.
                obtenDatosDeProfesores(rpes, ref alumnos_activos, ref registros_tutoria, ref nombres, ref fotografias);

                // An empty filter returns every row, and the sort string orders by paternal
                // surname, maternal surname and then name. That order sets both the list position
                // and the combo position of each tutor.
                DataRow[] profesores_ordenados = nombres.Select("", "apellido_paterno, apellido_materno, nombre");

                //arma linea de profesores
                string linea = "";

                // -1 marks "no match found"; the two indexes refer to the list box and to the
                // combo before the extra first entry is inserted.
                int INDEX_PRESELECCIONADO = -1;
                int INDEX_PRESELECCIONADO_COMBO = -1;
                for (int x = 0; x < profesores_ordenados.Length; x++)
                {
                    String nombreProfesor = "";
                    string claves_alumnos_x_profesor_todos = "";
                    string claves_alumnos_x_profesor_registrados = "";
                    string claves_alumnos_x_profesor_no_registrados = "";
                    // Besides the display line, the call returns by ref the formatted name and
                    // three comma-separated student key lists: all students, those with a tutoring
                    // record, and those without one.
                    linea = armaLineaInfoProfesores(profesores_ordenados[x], alumnos_activos, registros_tutoria, carreras, ref nombreProfesor, ref claves_alumnos_x_profesor_todos, ref claves_alumnos_x_profesor_registrados, ref claves_alumnos_x_profesor_no_registrados);

                    ComboboxItem item = new ComboboxItem();
                    item.Text = nombreProfesor;
                    // The combo value is the tutor key, which is later compared with
                    // PRESELECCIONA_RPE_TUTOR_COMBO.
                    item.Value = profesores_ordenados[x]["rpe_profesor"].ToString();
                    comboBoxTutor.Items.Add(item);



                    // Takes the first photo row whose key matches this tutor. The photo query
                    // replaces a NULL photo with a fixed binary literal, so the cell is always a
                    // byte array.
                    MemoryStream Foto = new MemoryStream((Byte[])fotografias.Select(" rpe_profesor = " + profesores_ordenados[x]["rpe_profesor"].ToString())[0]["fotografia"]);

                    // The first argument is the 1-based position (x + 1). The three student key
                    // lists are stored on the item so a later tutor selection can pass them to
                    // cargaAlumnos without querying again.
                    exListBoxProfesores.Items.Add(new exListBoxItem(x + 1, profesores_ordenados[x]["rpe_profesor"].ToString(), "Profesor", linea, new Bitmap(Foto), nombreProfesor, claves_alumnos_x_profesor_todos, claves_alumnos_x_profesor_registrados, claves_alumnos_x_profesor_no_registrados));

                    //PRESELECCIÓN DE REGISTRO AL PRESIONAR BTN ALUMNO
                    if (PRESELECCIONA_RPE_TUTOR != "")
                        if (PRESELECCIONA_RPE_TUTOR == profesores_ordenados[x]["rpe_profesor"].ToString())
                            INDEX_PRESELECCIONADO = x;

                    // Keeps the combo on the tutor that was selected before the combo was rebuilt,
                    // when that tutor is still in the list.
                    if (PRESELECCIONA_RPE_TUTOR_COMBO != "")
                        if (PRESELECCIONA_RPE_TUTOR_COMBO == profesores_ordenados[x]["rpe_profesor"].ToString())
                            INDEX_PRESELECCIONADO_COMBO = x;

                }
                // The list-box preselection is used only once per load.
                PRESELECCIONA_RPE_TUTOR = "";

                if (exListBoxProfesores.Items.Count > 0)
                {
                    // A match at position 0 and no match (-1) both select index 0. For example,
                    // INDEX_PRESELECCIONADO = 3 selects the fourth tutor, and -1 selects the
                    // first.
                    int indexPreseleccionado = INDEX_PRESELECCIONADO > 0 ? INDEX_PRESELECCIONADO : 0;

                    // Assigning the index the list box already has does not signal a selection
                    // change, so in that case the students are loaded by the direct call below.
                    bool ignorarCambioDeIndice = indexPreseleccionado == exListBoxProfesores.SelectedIndex;
                    exListBoxProfesores.SelectedIndex = indexPreseleccionado;
                    if (ignorarCambioDeIndice)
                    {
                        var exItem = (exListBoxItem)exListBoxProfesores.Items[indexPreseleccionado];
                        // Loads the students of the tutor already selected, passing the key lists
                        // stored on its item.
                        cargaAlumnos(
                            exItem.Id,
                            CLAVE_CICLO_ESCOLAR,
                            PERIODO,
                            CARRERAS,
                            NUMERO_DE_ENTREVISTAS_AL_SEMESTRE,
                            exItem.claves_alumnos_x_profesor_todos,
                            exItem.claves_alumnos_x_profesor_registrados,
                            exItem.claves_alumnos_x_profesor_no_registrados);
                    }
                }

                //TODOS LOS TUTORES
                if (comboBoxTutor.Items.Count > 0)
                {
                    // The "%" entry is inserted at position 0, so every real tutor moves down one
                    // place in the combo.
                    ComboboxItem item = new ComboboxItem();
                    item.Text = "TODOS LOS TUTORES";
                    item.Value = "%";
                    comboBoxTutor.Items.Insert(0, item);

                    // The +1 makes up for that inserted entry. For example, a saved tutor found at
                    // x = 2 is reselected at combo index 3, and with no saved tutor the "%" entry
                    // is selected.
                    comboBoxTutor.SelectedIndex = INDEX_PRESELECCIONADO_COMBO >= 0 ? INDEX_PRESELECCIONADO_COMBO + 1 : 0;
                    PRESELECCIONA_RPE_TUTOR_COMBO = "";
                }

                // When a compliance filter radio button is checked, it is applied again with the
                // freshly counted number of interviews so far.
                if (radioButtonCumple.Checked || radioButtonNoCumple.Checked)
                    ponControlDeEntrevistasRevisando(NUM_ENTREVISTAS_HASTA_AHORA, radioButtonCumple.Checked);               
            }
        }

        /// <summary>
        /// Reads the generation range from the verification row with the highest id for the current
        /// cycle and period. It expands the range, both ends included, into a comma list: 2018 to
        /// 2020 gives "2018,2019,2020".
        /// </summary>
        private void obtenGeneracionesVisibles()
        {
            string select = "" +
                " SELECT generacion_inicial, generacion_final " +
                " FROM dbo.AlumnosTutoria_Verificacion " +
                " WHERE clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "' AND periodo = '" + escapaTextoSql(PERIODO) + "' " +
                " ORDER BY id DESC ";

            DataTable tabla = new DataTable();
            consultaDatos(ref tabla, select);
            // Reset first, so that when no row is found the string stays empty and the student
            // queries apply no generation filter. A range whose start is after its end also leaves
            // it empty.
            GENERACIONES_ACTIVAS = "";
            if (tabla.Rows.Count > 0)
            {
                // Convert.ToInt32 throws if either column is empty or not numeric.
                int inicial = Convert.ToInt32(tabla.Rows[0]["generacion_inicial"].ToString());
                int final = Convert.ToInt32(tabla.Rows[0]["generacion_final"].ToString()); 

                for (int g = inicial; g <= final; g++)
                    GENERACIONES_ACTIVAS += g.ToString() + ",";

                // Removes the trailing comma left by the loop.
                GENERACIONES_ACTIVAS=GENERACIONES_ACTIVAS.TrimEnd(',');
            }
        }

        /// <summary>
        /// Returns the tutor keys of the matching supervisor rows as a comma list, skipping empty
        /// values. Rows "12", "" and "34" give "12,34", and no rows give "".
        /// </summary>
        private string obtenRPEsDeProfesores(string supervisor_tutoria)
        {
            //formato = 1234,12345,21233

            string SelectTutoria =
                " SELECT rpe_profesor_tutor " +
                " FROM   dbo.ProfesoresTutoresxSupervisor " +
                " WHERE(CONVERT(VARCHAR, rpe_profesor_supervisor) LIKE '" + escapaTextoSql(supervisor_tutoria) + "') ";

            DataTable tutor = new DataTable();
            consultaDatos(ref tutor, SelectTutoria);
            string rpes = "";

            for (int x = 0; x < tutor.Rows.Count; x++)
                if (tutor.Rows[x]["rpe_profesor_tutor"].ToString() != "")
                    rpes += tutor.Rows[x]["rpe_profesor_tutor"].ToString() + ",";       

            // TrimEnd removes the last separator, and an empty string stays empty.
            return rpes.TrimEnd(',');
        }
        /// <summary>
        /// Fills the four tables used to build the tutor lines. rpes is placed directly inside IN
        /// lists, so it must be a non-empty comma list; cargaProfesores only calls this after
        /// checking that it is not empty.
        /// </summary>
        private void obtenDatosDeProfesores(
            string rpes,
            ref DataTable alumnos_activos, ref DataTable registros_tutoria,
            ref DataTable nombres, ref DataTable fotografias)
        {
            // With no visible generations the condition is empty. Otherwise it restricts
            // AlumnosCarreras.generacion to the list, for example "IN(2018,2019,2020)".
            string condicion_generacion =
                GENERACIONES_ACTIVAS == "" ? "" :
                " AND (dbo.AlumnosCarreras.generacion IN(" + GENERACIONES_ACTIVAS + ")) ";
            // Active, enrolled students whose academic tutor is any of the listed tutors. The
            // ORDER BY on the students' names makes each tutor's key list come out in name order.
            string selectProfesor = "" +
                " SELECT    dbo.Alumnos.tutor_academico, dbo.Alumnos.clave_unica " +
                " FROM      dbo.Alumnos INNER JOIN " +
                " dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica " +
                " WHERE    (tutor_academico IN(" + rpes + ")) AND (dbo.AlumnosCarreras.activo = 1) " +
                " AND (dbo.AlumnosCarreras.clave_estatus IN (" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + condicion_generacion +
                " ORDER BY  apellido_paterno, apellido_materno, nombre, clave_unica ";

            consultaDatos(ref alumnos_activos, selectProfesor);



            //Registros Curso Tutoria
            string selectCursoTutoria = "" +
                " SELECT AlumnosTutoriaEstatus.clave_unica, AlumnosTutoriaEstatus.clave_estatus_tutoria, AlumnosTutoriaEstatus.clave_carrera " +
                " FROM dbo.AlumnosTutoriaEstatus " +
                " INNER JOIN dbo.AlumnosCarreras ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosCarreras.clave_unica " +
                " WHERE (clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "') " +
                " AND(periodo = '" + escapaTextoSql(PERIODO) + "') " +
                " AND (dbo.AlumnosCarreras.activo = 1) " +
                " AND (dbo.AlumnosCarreras.clave_estatus IN (" + ESTATUS_DE_ALUMNOS_INSCRITOS + ")) " + condicion_generacion;

            // These tutoring records are limited to the cycle, period and active enrolled
            // students, but not to these tutors. armaLineaInfoProfesores filters them per tutor by
            // student key.
            consultaDatos(ref registros_tutoria, selectCursoTutoria);
            //FIN obten registros de curso tutoria

            //nombre y fotografia profesores seleccionados
            string selectNombre =
                " SELECT  rpe_profesor, apellido_paterno, apellido_materno, nombre, abreviatura " +
                " FROM    dbo.Profesores " +
                " WHERE   (rpe_profesor IN(" + rpes + ")) ";

            consultaDatos(ref nombres, selectNombre);


            // The ISNULL fallback gives every tutor row a binary value, which the Bitmap creation
            // in cargaProfesores relies on.
            string selectFotografia =
                " SELECT  rpe_profesor, ISNULL(fotografia, CAST(0x424d42000000000000003e0000002800000001000000010000000100010000000000040000000000000000000000000000000000000000000000ffffff008000000000 as varbinary(max))) AS fotografia " +
                " FROM    dbo.Profesores " +
                " WHERE   (rpe_profesor IN(" + rpes + ")) ";

            consultaDatos(ref fotografias, selectFotografia);
        }
        /// <summary>
        /// Builds one tutor's display text as "label", div, value, finDIV pairs: key, name, student
        /// count, released count, pending count, and a per-career breakdown. The last segment has
        /// no closing finDIV. It also returns the name and three comma-separated key lists through
        /// the ref parameters.
        /// </summary>
        private string armaLineaInfoProfesores(
            DataRow profesores,
            DataTable alumnos_activos, DataTable registros_tutoria,
            DataTable carreras,
            ref string nombre_profesor,
            ref string claves_alumnos_x_profesor_todos,
            ref string claves_alumnos_x_profesor_registrados, ref string claves_alumnos_x_profesor_no_registrados)
        {
            string div = "░";
            string finDIV = "▓";
            string linea = "";
            linea += "RPE:" + div + profesores["rpe_profesor"].ToString() + finDIV;

            // The name is "paternal maternal given", with ", abbreviation" appended only when the
            // abbreviation is not blank after trimming.
            nombre_profesor = profesores["apellido_paterno"].ToString() + " " + profesores["apellido_materno"].ToString() + " " + profesores["nombre"].ToString();
            if (profesores["abreviatura"].ToString().Trim() != "")
                nombre_profesor += ", " + profesores["abreviatura"].ToString().Trim();
            linea += "Profesor:" + div + nombre_profesor + finDIV;

            int Alum = 0;
            int Liberados = 0;
            int Faltantes = 0;

            //Alumnos
            DataRow[] alumnos_del_tutor = alumnos_activos.Select("tutor_academico = " + profesores["rpe_profesor"].ToString());
            // Alum counts the tutor's active, enrolled students in the visible generations.
            Alum = alumnos_del_tutor.Length;

            // Keys are joined with a trailing comma; the version without that comma becomes the
            // "all students" list.
            string claves_unicas = "";
            for (int x = 0; x < alumnos_del_tutor.Length; x++)
                claves_unicas += alumnos_del_tutor[x]["clave_unica"].ToString() + ",";
            claves_alumnos_x_profesor_todos = claves_unicas.TrimEnd(',');
            // Padding with "0," and ",0" puts every real key between commas, so the Replace below
            // removes whole keys only, and keeps the SQL IN list valid when the tutor has no
            // students. Keys 5 and 7 give "0,5,7,0".
            claves_unicas = "0," + claves_unicas + "0";

            //alumnos registrados
            DataRow[] registrados_del_tutor = registros_tutoria.Select("clave_unica IN (" + claves_unicas + ")");
            // Holds one SumasXcarrera per career, in the order each career is first seen.
            ArrayList sumas_x_carrera = new ArrayList();
            for (int x = 0; x < registrados_del_tutor.Length; x++)
            {
                // Each record key is added with a trailing comma, which is trimmed after the loop.
                claves_alumnos_x_profesor_registrados += registrados_del_tutor[x]["clave_unica"].ToString() + ",";

                //cuentas liberados
                if (registrados_del_tutor[x]["clave_estatus_tutoria"].ToString() == "1")
                    Liberados += 1;

                //elimina clave unica preexistente    1,2,3,4,
                claves_unicas = claves_unicas.Replace("," + registrados_del_tutor[x]["clave_unica"].ToString() + ",", ",");


                // For registered students, the career comes from the tutoring record.
                sumasXcarrera(ref sumas_x_carrera, registrados_del_tutor[x]["clave_carrera"].ToString());
            }
            claves_alumnos_x_profesor_registrados = claves_alumnos_x_profesor_registrados.TrimEnd(',');
            // Trim('0') removes only the outer padding zeros, because it stops at the commas.
            // "0,7,10,0" becomes ",7,10," and then "7,10", and "0,0" becomes "".
            claves_alumnos_x_profesor_no_registrados = claves_unicas.Trim('0').Trim(',');


            //cuentas faltantes
            Faltantes = Alum - Liberados;



            DataTable no_registrados = new DataTable();
            // For unregistered students the career comes from their active AlumnosCarreras rows,
            // one tally per row. The "0" padding keeps the IN list valid when none remain.
            consultaDatos(ref no_registrados, " SELECT clave_unica, clave_carrera FROM dbo.AlumnosCarreras WHERE (clave_unica IN(" + claves_unicas + ")) AND(activo = 1) ");

            for (int x = 0; x < no_registrados.Rows.Count; x++)
                sumasXcarrera(ref sumas_x_carrera, no_registrados.Rows[x]["clave_carrera"].ToString());






            //por carrera
            String carrerasxcuenta = "";

            // Each career gives "N de career name, ", with a line break after every third entry (x
            // = 2, 5, 8...). The [0] lookup needs every career key to exist in carreras.
            for (int x = 0; x < sumas_x_carrera.Count; x++)
            {
                SumasXcarrera sumar= ((SumasXcarrera)sumas_x_carrera[x]);
                carrerasxcuenta += sumar.suma.ToString() + " de " + carreras.Select("clave_carrera = '" + sumar.clave_carrera + "'")[0]["nombre_carrera"].ToString() + ", ";
                
                if (x > 0)
                    if ((x + 1) % 3 == 0)
                        carrerasxcuenta += "\r\n";
            }
            // Removes the trailing ", " and any final line break, so three careers do not end with
            // an empty line.
            carrerasxcuenta = carrerasxcuenta.TrimEnd(' ', ',', '\r', '\n');


            linea += "Alumnos:" + div + Alum.ToString() + finDIV;
            linea += "Liberados:" + div + Liberados.ToString() + finDIV;
            linea += "Faltantes:" + div + Faltantes.ToString() + finDIV;
            linea += "Por Carrera:" + div + carrerasxcuenta;
            return linea;
        }
        /// <summary>
        /// A value type, so a copy read from the ArrayList must be written back for a change to
        /// stick.
        /// </summary>
        struct SumasXcarrera
        {
            public string clave_carrera;
            public int suma;
        }
        /// <summary>
        /// Adds one to the tally of the given career with a linear search, or appends a new entry
        /// starting at 1. For example, careers A, B, A give [A:2, B:1].
        /// </summary>
        private void sumasXcarrera(ref ArrayList sumas_x_carrera, string clave_carrera)
        {
            bool existe=false;
            for (int x = 0; x < sumas_x_carrera.Count; x++)
            {
                SumasXcarrera suma = (SumasXcarrera)sumas_x_carrera[x];
                if (suma.clave_carrera == clave_carrera)
                {
                    suma.suma += 1;
                    // Writing the copy back is required; without it the increment would be lost,
                    // because the cast produced a copy of the struct.
                    sumas_x_carrera[x] = suma;
                    existe = true;
                    break;
                }
            }

            if(!existe)
            {
                SumasXcarrera suma;
                suma.clave_carrera=clave_carrera;
                suma.suma=1;
                sumas_x_carrera.Add(suma);
            }
        }
        /// <summary>
        /// Counts the interview windows (process 15, type 34) of the current cycle and period whose
        /// start date is today or earlier. The dates are compared as yyyy/mm/dd strings, which sort
        /// in date order. COUNT always returns one row, so Rows[0] exists.
        /// </summary>
        private void obtenNumEntrevistasHastaAhora()
        {
            DataTable nume = new DataTable();
            consultaDatos(ref nume, " SELECT COUNT(id)AS N FROM dbo.CalendarioProcesos WHERE(clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "') AND(periodo = '" + escapaTextoSql(PERIODO) + "') AND(id_proceso = '15') AND(id_tipo_proceso = 34) AND(CONVERT(VARCHAR, fecha_inicial, 111) <= CONVERT(VARCHAR, GETDATE(), 111)) ");
            NUM_ENTREVISTAS_HASTA_AHORA = Convert.ToInt32(nume.Rows[0]["N"].ToString());
        }
        /// <summary>
        /// Stores the start and end dates of up to six interview windows, ordered by start date, in
        /// FECHAS_ENTREVISTAS_PROGRAMADAS, and returns how many were stored. Four rows give 4, and
        /// eight rows give 6. Slots beyond that count are not cleared here.
        /// </summary>
        private void obtenNumeroDeEntrevistasAlSemestre(ref int NumeroDeEntrevistasAlSemestre, string clave_ciclo_escolar, string periodo)
        {
            string select =
                " SELECT      CONVERT(VARCHAR, fecha_inicial, 111) AS fecha_inicial, CONVERT(VARCHAR, fecha_final, 111) AS fecha_final " +
                " FROM        dbo.CalendarioProcesos " +
                " WHERE      (clave_ciclo_escolar = '" + escapaTextoSql(clave_ciclo_escolar) + "') AND(periodo = '" + escapaTextoSql(periodo) + "') AND(id_proceso = '15') AND(id_tipo_proceso = 34) " +
                " ORDER BY    fecha_inicial ";
            DataTable clave_dia_entrevistas = new DataTable();
            consultaDatos(ref clave_dia_entrevistas, select);


            //saca fechas
            int x = 0;
            for (; x < clave_dia_entrevistas.Rows.Count && x < 6; x++)
            {
                string fechaInicial = clave_dia_entrevistas.Rows[x]["fecha_inicial"].ToString();
                string[] AnoMesDiaInicial_s = fechaInicial.Split('/');
                // The query formats dates with style 111 (yyyy/mm/dd), so the parts after
                // Split('/') are year, month and day in that order.
                DateTime fechaIni = new DateTime(Convert.ToInt32(AnoMesDiaInicial_s[0]), Convert.ToInt32(AnoMesDiaInicial_s[1]), Convert.ToInt32(AnoMesDiaInicial_s[2]));
                FECHAS_ENTREVISTAS_PROGRAMADAS[x, 0] = fechaIni;

                string fechaFinal = clave_dia_entrevistas.Rows[x]["fecha_final"].ToString();
                string[] AnoMesDiaFinal_s = fechaFinal.Split('/');
                DateTime fechaFin = new DateTime(Convert.ToInt32(AnoMesDiaFinal_s[0]), Convert.ToInt32(AnoMesDiaFinal_s[1]), Convert.ToInt32(AnoMesDiaFinal_s[2]));
                FECHAS_ENTREVISTAS_PROGRAMADAS[x, 1] = fechaFin;
            }

            // x is declared outside the loop so its final value is the number of windows stored.
            NumeroDeEntrevistasAlSemestre = x;
        }
        /// <summary>
        /// Fills alumnos with the student rows for the display mode chosen in
        /// comboBoxMuestraAlumnos. In mode 2 it also replaces ClaveUnica_s with the keys returned,
        /// in the query's name order. In the other modes the caller's key order, already sorted by
        /// name, is kept.
        /// </summary>
        private void obtenInfoBasicaAlumno(
            ref string ClaveUnica_s, string rpe_profesor,
            ref DataTable alumnos,string registrados, string no_registrados)
        {
            //  Obten Alumnos Registrados
            string selectTodos = "";
            // A "0" placeholder keeps the IN lists valid when one of the two groups is empty.
            if (registrados == "") registrados = "0";
            if (no_registrados == "") no_registrados = "0";

            switch (comboBoxMuestraAlumnos.SelectedIndex)
            {
                // Registered students with their stored tutoring status, unioned with active
                // unregistered students, who get status 0.
                case 0:  //mostrar TODOS       
                    selectTodos =
                    " SELECT      dbo.AlumnosTutoriaEstatus.clave_unica, dbo.AlumnosCarreras.clave_estatus, dbo.AlumnosTutoriaEstatus.clave_carrera, dbo.AlumnosTutoriaEstatus.generacion,  dbo.AlumnosTutoriaEstatus.clave_plan_estudios, dbo.AlumnosTutoriaEstatus.clave_estatus_tutoria, dbo.AlumnosDatosFacultad.semestre_actual, dbo.AlumnosCarreras.Clave_area_especializacion " +
                    " FROM        dbo.AlumnosTutoriaEstatus INNER JOIN " +
                    "              dbo.AlumnosCarreras ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosCarreras.clave_unica AND dbo.AlumnosTutoriaEstatus.clave_carrera = dbo.AlumnosCarreras.clave_carrera AND " +
                    "              dbo.AlumnosTutoriaEstatus.clave_plan_estudios = dbo.AlumnosCarreras.clave_plan_estudios AND dbo.AlumnosTutoriaEstatus.generacion = dbo.AlumnosCarreras.generacion AND " +
                    "              dbo.AlumnosTutoriaEstatus.Clave_area_especializacion = dbo.AlumnosCarreras.Clave_area_especializacion INNER JOIN " +
                    "              dbo.AlumnosDatosFacultad ON dbo.AlumnosCarreras.clave_unica = dbo.AlumnosDatosFacultad.clave_unica AND dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosDatosFacultad.clave_carrera AND " +
                    "              dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosDatosFacultad.clave_plan_estudios AND dbo.AlumnosCarreras.generacion = dbo.AlumnosDatosFacultad.generacion " +
                    " WHERE      (dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "') AND(dbo.AlumnosTutoriaEstatus.periodo = '" + escapaTextoSql(PERIODO) + "') AND(dbo.AlumnosTutoriaEstatus.clave_unica IN(" + registrados + ")) " +
                    " UNION " +
                    " SELECT     dbo.AlumnosCarreras.clave_unica, dbo.AlumnosCarreras.clave_estatus, dbo.AlumnosDatosFacultad.clave_carrera, dbo.AlumnosDatosFacultad.generacion, dbo.AlumnosDatosFacultad.clave_plan_estudios, 0 AS clave_estatus_tutoria, dbo.AlumnosDatosFacultad.semestre_actual, dbo.AlumnosCarreras.Clave_area_especializacion " +
                    " FROM       dbo.AlumnosCarreras INNER JOIN " +
                    "             dbo.AlumnosDatosFacultad ON dbo.AlumnosCarreras.clave_unica = dbo.AlumnosDatosFacultad.clave_unica AND dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosDatosFacultad.clave_carrera AND " +
                    "             dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosDatosFacultad.clave_plan_estudios AND dbo.AlumnosCarreras.generacion = dbo.AlumnosDatosFacultad.generacion " +
                    " WHERE     (dbo.AlumnosCarreras.activo = 1) AND(dbo.AlumnosCarreras.clave_unica IN(" + no_registrados + ")) ";
                    break;
                // Only registered students that also have a referral row in the same cycle and
                // period.
                case 1: //mostrar LIBERADOS
                    selectTodos =
                        " SELECT   dbo.AlumnosTutoriaEstatus.clave_unica, dbo.AlumnosCarreras.clave_estatus, dbo.AlumnosTutoriaEstatus.clave_carrera, dbo.AlumnosTutoriaEstatus.generacion, dbo.AlumnosTutoriaEstatus.clave_plan_estudios, dbo.AlumnosTutoriaEstatus.clave_estatus_tutoria, dbo.AlumnosDatosFacultad.semestre_actual , dbo.AlumnosCarreras.Clave_area_especializacion " +
                        " FROM     dbo.AlumnosTutoriaEstatus INNER JOIN " +
                        "           dbo.AlumnosCarreras ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosCarreras.clave_unica AND dbo.AlumnosTutoriaEstatus.clave_carrera = dbo.AlumnosCarreras.clave_carrera AND " +
                        "           dbo.AlumnosTutoriaEstatus.clave_plan_estudios = dbo.AlumnosCarreras.clave_plan_estudios AND dbo.AlumnosTutoriaEstatus.generacion = dbo.AlumnosCarreras.generacion AND " +
                        "           dbo.AlumnosTutoriaEstatus.Clave_area_especializacion = dbo.AlumnosCarreras.Clave_area_especializacion INNER JOIN " +
                        "           dbo.AlumnosDatosFacultad ON dbo.AlumnosCarreras.clave_unica = dbo.AlumnosDatosFacultad.clave_unica AND dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosDatosFacultad.clave_carrera AND " +
                        "           dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosDatosFacultad.clave_plan_estudios AND dbo.AlumnosCarreras.generacion = dbo.AlumnosDatosFacultad.generacion INNER JOIN " +
                        "           dbo.AlumnosTutoria_Canalizacion ON dbo.AlumnosTutoriaEstatus.clave_unica = dbo.AlumnosTutoria_Canalizacion.clave_unica AND " +
                        "           dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = dbo.AlumnosTutoria_Canalizacion.clave_ciclo_escolar AND dbo.AlumnosTutoriaEstatus.periodo = dbo.AlumnosTutoria_Canalizacion.periodo " +
                        " WHERE   (dbo.AlumnosTutoriaEstatus.clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "') AND(dbo.AlumnosTutoriaEstatus.periodo = '" + escapaTextoSql(PERIODO) + "') AND(dbo.AlumnosTutoriaEstatus.clave_unica IN(" + registrados + ")) ";
                    break;

                // Every active career row of students whose academic tutor is this tutor, without
                // the generation or status filters. The tutoring status comes from a subquery and
                // is NULL when there is no record.
                case 2:  //mostrar POR LIBERAR
                    selectTodos =
                       " SELECT dbo.Alumnos.clave_unica, dbo.AlumnosCarreras.clave_estatus, dbo.AlumnosCarreras.clave_carrera, dbo.AlumnosCarreras.generacion, dbo.AlumnosCarreras.clave_plan_estudios, " +
                       "        (SELECT clave_estatus_tutoria FROM dbo.AlumnosTutoriaEstatus WHERE clave_unica = dbo.Alumnos.clave_unica AND clave_ciclo_escolar = '" + escapaTextoSql(CLAVE_CICLO_ESCOLAR) + "' AND periodo = '" + escapaTextoSql(PERIODO) + "') AS clave_estatus_tutoria, " +
                       "        dbo.AlumnosDatosFacultad.semestre_actual, dbo.AlumnosCarreras.Clave_area_especializacion " +
                       " FROM   dbo.Alumnos INNER JOIN " +
                       "        dbo.AlumnosCarreras ON dbo.Alumnos.clave_unica = dbo.AlumnosCarreras.clave_unica INNER JOIN " +
                       "        dbo.AlumnosDatosFacultad ON dbo.Alumnos.clave_unica = dbo.AlumnosDatosFacultad.clave_unica AND dbo.AlumnosCarreras.clave_carrera = dbo.AlumnosDatosFacultad.clave_carrera AND " +
                       "        dbo.AlumnosCarreras.clave_plan_estudios = dbo.AlumnosDatosFacultad.clave_plan_estudios AND dbo.AlumnosCarreras.generacion = dbo.AlumnosDatosFacultad.generacion " +
                       " WHERE (dbo.Alumnos.tutor_academico = " + rpe_profesor + ") AND(dbo.AlumnosCarreras.activo = 1) " +
                       " ORDER BY dbo.Alumnos.apellido_paterno, dbo.Alumnos.apellido_materno, dbo.Alumnos.nombre ";
                    break;
            }

            consultaDatos(ref alumnos, selectTodos);
            // Only mode 2 rebuilds the key list. If that query returns no rows, ClaveUnica_s keeps
            // the value passed in.
            if (comboBoxMuestraAlumnos.SelectedIndex == 2)
            {
                //ARMA QUERY PARA DATOS DE MUCHOS ALUMNOS DE GOLPE
                if (alumnos.Rows.Count > 0)
                {
                    ClaveUnica_s = "";
                    for (int x = 0; x < alumnos.Rows.Count; x++)
                        ClaveUnica_s += alumnos.Rows[x]["clave_unica"].ToString() + ",";
                    ClaveUnica_s = ClaveUnica_s.TrimEnd(',');
                }
            }
        }
        /// <summary>
        /// Replaces the student list with the students of one tutor and always returns true. If a
        /// preselected student is missing from the current mode, it switches to mode 2 and calls
        /// itself once. Mode 2 never sets cargaOtroIndice, so the recursion stops there.
        /// </summary>
        private bool cargaAlumnos(
                string rpe_profesor, string clave_ciclo_escolar, string periodo,
                DataTable carreras, int NumeroDeEntrevistasAlSemestre,
                string claves_alumnos_x_profesor_todos, string claves_alumnos_x_profesor_registrados, string claves_alumnos_x_profesor_no_registrados)

        {
            bool cargaOtroIndice = false;
            // The version is increased before loading and passed to the background photo load at
            // the end, so each load carries its own number.
            VERSION_CARGA_FOTOS_ALUMNOS++;
            limpiaImagenesListBox(exListBoxAlumnos, obtenFotoListadoPorDefecto());
            exListBoxAlumnos.Items.Clear();
            buttonVerCanalizaciones.Visible = buttonCambiarTutor.Visible = buttonLiberarAlumnos.Visible = buttonAsistencia.Visible = false;

           string ClaveUnica_s=claves_alumnos_x_profesor_todos;
           if (ClaveUnica_s != "")
           {

               // A preselected student who is not among the tutor's listed students can only
               // appear in mode 2, so that mode is chosen before querying.
               if (PRESELECCIONA_CLAVE_UNICA != "")
                   if (!("," + ClaveUnica_s + ",").Contains("," + PRESELECCIONA_CLAVE_UNICA + ","))
                       comboBoxMuestraAlumnos.SelectedIndex = 2;

                DataTable alumnos = new DataTable();
               // In mode 2 this call may replace ClaveUnica_s; everything below uses the replaced
               // list.
               obtenInfoBasicaAlumno(ref ClaveUnica_s, rpe_profesor, ref alumnos, claves_alumnos_x_profesor_registrados, claves_alumnos_x_profesor_no_registrados);



                DataTable nombres = new DataTable();
                DataTable desempeno_academico = new DataTable();
                DataTable entrevistas_realizadas = new DataTable();
                DataTable canalizaciones_realizadas = new DataTable();
                // One batch of queries covers all listed students. Each result is then filtered
                // per student inside the loop.
                obtenDatosAlumnos(ClaveUnica_s, clave_ciclo_escolar, periodo,
                                    ref nombres, ref desempeno_academico, ref entrevistas_realizadas, ref canalizaciones_realizadas);



                if (ClaveUnica_s != "")
                {
                    string[] claves = ClaveUnica_s.Split(',');
                    int INDEX_PRESELECCIONADO = 0;

                    // x walks over every key, while item counts only the students actually added,
                    // so list positions have no gaps.
                    for (int x = 0, item = 0; x < claves.Length; x++)
                    {
                        // A key with no row in the mode's result is not shown. For example, in
                        // mode 1 a student without a referral is skipped.
                        DataRow[] rows = alumnos.Select("clave_unica = " + claves[x]);

                        if (rows.Length != 0)
                        {

                            //Linea de Alumno
                            string nombre_alumno = nombres.Select("clave_unica = " + claves[x])[0]["nombre_alumno"].ToString();
                            // The [0] lookups need a name, a status description and a career row
                            // for every shown student. The preselection index is recorded before
                            // ++item, so it is the 0-based position the new item will take.
                            string linea = armaLineaInfoAlumnos(claves[x], nombre_alumno,
                                ESTATUS.Select("clave_estatus = '" + rows[0]["clave_estatus"].ToString() + "'")[0]["desc_estatus"].ToString(),
                                desempeno_academico.Select("clave_unica = " + claves[x], "numero"),
                                entrevistas_realizadas.Select("clave_unica = " + claves[x]),
                                canalizaciones_realizadas.Select("clave_unica = " + claves[x]),
                                carreras.Select("clave_carrera = '" + rows[0]["clave_carrera"].ToString() + "'")[0]["nombre_carrera"].ToString(),
                                rows[0]["generacion"].ToString(), rows[0]["clave_plan_estudios"].ToString(),
                                rows[0]["clave_estatus_tutoria"].ToString(),
                                NumeroDeEntrevistasAlSemestre, rows[0]["semestre_actual"].ToString(), rows[0]["clave_carrera"].ToString(), rows[0]["Clave_area_especializacion"].ToString());




                            // INDICE POR CAMBIO DE PANTALLA PRINCIPAL
                            if (claves[x] == PRESELECCIONA_CLAVE_UNICA)
                                INDEX_PRESELECCIONADO = item;

                            //Datos Alumnos en ListBox
                            exListBoxAlumnos.Items.Add(new exListBoxItem(++item, claves[x], "Alumno", linea,
                                                                        obtenFotoListadoPorDefecto(), nombre_alumno, "", "", ""));
                        }
                        else if (comboBoxMuestraAlumnos.SelectedIndex == 2)
                        {
                            //no ha sido registrado por aun...
                        }
                        else
                        {
                            // In modes 0 and 1, a preselected student filtered out by the mode
                            // stops the loop and triggers a reload in mode 2 below.
                            if (claves[x] == PRESELECCIONA_CLAVE_UNICA)
                            {
                                cargaOtroIndice = true;
                                break;
                            }
                        }

                        
                    }

                    // When a reload is pending, the selection, the reset of
                    // PRESELECCIONA_CLAVE_UNICA and the photo load are left to the recursive call.
                    if (!cargaOtroIndice)
                    {
                        if (exListBoxAlumnos.Items.Count > 0)
                        {
                            buttonCambiarTutor.Visible = true;
                            // Selects the preselected student, or the first one when there is no
                            // match.
                            exListBoxAlumnos.SelectedIndex = INDEX_PRESELECCIONADO;
                        }
                        else
                            buttonVerCanalizaciones.Visible = buttonCambiarTutor.Visible = buttonLiberarAlumnos.Visible = buttonAsistencia.Visible = false;


                        // Used only once, so later loads do not jump back to that student.
                        PRESELECCIONA_CLAVE_UNICA = "";

                        // Starts the photo load for the shown keys, passing the version taken at
                        // the start of this call.
                        cargaFotosAlumnosEnSegundoPlano(ClaveUnica_s, VERSION_CARGA_FOTOS_ALUMNOS);
                    }
                }
            }

            if (cargaOtroIndice)
            {
                // HACER_CAMBIO_AUTOMATICOS is false while the mode changes and the list reloads,
                // and is restored afterwards.
                HACER_CAMBIO_AUTOMATICOS = false;
                comboBoxMuestraAlumnos.SelectedIndex = 2;
                cargaAlumnos(rpe_profesor, clave_ciclo_escolar, periodo,
                                    carreras, NumeroDeEntrevistasAlSemestre,
                                    claves_alumnos_x_profesor_todos, claves_alumnos_x_profesor_registrados, claves_alumnos_x_profesor_no_registrados);
                HACER_CAMBIO_AUTOMATICOS = true;
            }
            return true;
        }
        /// <summary>
        /// Runs four queries that all use ClaveUnica_s inside an IN list, so it must be non-empty.
        /// The four results feed armaLineaInfoAlumnos through per-student Select calls in
        /// cargaAlumnos.
        /// </summary>
        private void obtenDatosAlumnos(
            string ClaveUnica_s, string clave_ciclo_escolar, string periodo,
            ref DataTable nombres, ref DataTable desempeno_academico, ref DataTable entrevistas_realizadas, ref DataTable canalizaciones_realizadas)
        {
            //  SELECT datos Alumno
            string selectNombres =
             " SELECT  clave_unica, apellido_paterno + ' ' + apellido_materno + ' ' + nombre AS nombre_alumno " +
             " FROM    dbo.Alumnos " +
             " WHERE   (clave_unica IN (" + ClaveUnica_s + ")) ";

            // Full names are built in SQL as paternal, maternal, given.
            consultaDatos(ref nombres, selectNombres);


            // SELECT desempeno_academico

            string selectDesempenoAcademico =
                " SELECT    numero, clave_unica " +
                " FROM      dbo.AlumnosTutoria_DesempenoAcademico " +
                " WHERE     (clave_ciclo_escolar = '" + escapaTextoSql(clave_ciclo_escolar) + "') AND (periodo = '" + escapaTextoSql(periodo) + "') " +
                " AND (ISNULL(CONVERT(INT, llenado_por_sistema), 0) = 0) " +
                " GROUP BY  numero, clave_unica " +
                " HAVING    (clave_unica IN (" + ClaveUnica_s + ")) ";

            // Excludes rows whose llenado_por_sistema is set (a NULL counts as 0, so it is kept).
            // GROUP BY leaves one row per distinct numero for each student.
            consultaDatos(ref desempeno_academico, selectDesempenoAcademico);


            // SELECT Entrevistas_realizadas

            string selectEntrevistasRealizadas =
                " SELECT    clave_unica, COUNT(*) AS numero, ISNULL(tipo_entrevista, 1) AS tipo_entrevista " +
                " FROM      dbo.AlumnosTutoria " +
                " WHERE     (clave_ciclo_escolar = '" + escapaTextoSql(clave_ciclo_escolar) + "') AND (periodo = '" + escapaTextoSql(periodo) + "') " +
                " GROUP BY  clave_unica, ISNULL(tipo_entrevista, 1) " +
                " HAVING    (clave_unica IN (" + ClaveUnica_s + ")) ";

            // Counts interviews per student and per type, and a NULL type is counted as type 1. A
            // student with interviews of two types gets two rows.
            consultaDatos(ref entrevistas_realizadas, selectEntrevistasRealizadas);


            // SELECT Canalizaciones_realizadas
            string selectCanalizacionesRealizadas =
                " SELECT      clave_unica, COUNT(*) AS numero_canalizaciones_realizadas " +
                " FROM        dbo.AlumnosTutoria_Canalizacion " +
                " WHERE       (clave_tipo_apoyo <> 0) AND (clave_ciclo_escolar = '" + escapaTextoSql(clave_ciclo_escolar) + "') AND (periodo = '" + escapaTextoSql(periodo) + "') " +
                " GROUP BY    clave_unica " +
                " HAVING      (clave_unica IN (" + ClaveUnica_s + ")) ";

            // Counts referrals per student, ignoring rows whose support type is 0.
            consultaDatos(ref canalizaciones_realizadas, selectCanalizacionesRealizadas);
        }
        /// <summary>
        /// Creates the shared placeholder image on first use and returns the same instance after
        /// that. That is why limpiaImagenesListBox must not dispose it. The drawing offsets are
        /// fixed pixel values inside TAMANO_FOTO_LISTADO.
        /// </summary>
        private Bitmap obtenFotoListadoPorDefecto()
        {
            if (FOTO_LISTADO_POR_DEFECTO == null)
            {
                FOTO_LISTADO_POR_DEFECTO = new Bitmap(TAMANO_FOTO_LISTADO.Width, TAMANO_FOTO_LISTADO.Height);
                using (Graphics graphics = Graphics.FromImage(FOTO_LISTADO_POR_DEFECTO))
                {
                    graphics.Clear(Color.Gainsboro);
                    // A 4-pixel Gainsboro border remains on each side, so the fill is 8 pixels
                    // smaller than the image in each direction.
                    graphics.FillRectangle(Brushes.WhiteSmoke, 4, 4, TAMANO_FOTO_LISTADO.Width - 8, TAMANO_FOTO_LISTADO.Height - 8);

                    // DrawRectangle covers one pixel more than the size given, so width - 9 makes
                    // the outline end on the fill's last pixel. With a width of 64, both run from
                    // 4 to 59.
                    graphics.DrawRectangle(Pens.Silver, 4, 4, TAMANO_FOTO_LISTADO.Width - 9, TAMANO_FOTO_LISTADO.Height - 9);
                    graphics.DrawEllipse(Pens.Gray, 19, 14, 26, 26);
                    // The ellipse and the arc are drawn in gray above and below each other in the
                    // center of the frame.
                    graphics.DrawArc(Pens.Gray, 13, 37, 38, 28, 200, 140);
                }
            }

            return FOTO_LISTADO_POR_DEFECTO;
        }
        /// <summary>
        /// Disposes each item's photo unless it is the shared image. It does not remove the items,
        /// so callers clear the list right afterwards instead of keeping items whose photos are
        /// disposed.
        /// </summary>
        private void limpiaImagenesListBox(exListBox listado, Image imagen_compartida)
        {
            for (int x = 0; x < listado.Items.Count; x++)
            {
                var exItem = listado.Items[x] as exListBoxItem;
                if (exItem != null)
                    if (exItem.Foto != null)
                        if (exItem.Foto != imagen_compartida)
                            exItem.Foto.Dispose();
            }
        }
        #endregion Eventos
    }
}
