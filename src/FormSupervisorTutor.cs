/*
 * Lets the user make a professor a tutor under a supervisor, change a tutor's supervisor, or
 * remove a tutor, chosen by the case string the constructor receives ("agregar", "cambiar" or
 * "quitar"). On load, the add case reads the professors not yet in
 * dbo.ProfesoresTutoresxSupervisor once and lists them, refiltering in memory as the search text
 * changes. The other cases hide the search, show the tutor and current supervisor, and shrink the
 * window. The save button checks the selections, picks one SQL text per case and runs it through
 * FormAlumnosTutorias.consultaDatos. Only after that succeeds are the public result fields set and
 * the form closed, so the caller reads them afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Alumnos_Tutorias
{
    public partial class FormSupervisorTutor : Form
    {
        string CADENA_CONEXION = "";
        string CASO = "";
        /// <summary>
        /// Filled once in Load for the add case and afterwards only filtered by muestraProfesores,
        /// so tutors added elsewhere while the form is open still show up here.
        /// </summary>
        DataTable PROFESORES_NO_TUTORES = new DataTable();
        /// <summary>
        /// Quedan en "-1" si no se guardó nada; ELIMINADO es "Bien" sólo después de quitar al tutor.
        /// </summary>
        public string RPE_TUTOR = "-1";
        /// <summary>
        /// Stays "-1" when removing, because only the add and change cases copy the chosen values
        /// into these fields.
        /// </summary>
        public string RPE_SUPERVISOR = "-1";
        public string ELIMINADO = "";
        /// <summary>
        /// Read only in the change and remove cases, and it must hold an integer, since both Load
        /// and the save convert it with Convert.ToInt32.
        /// </summary>
        string rpe_tutor_recibido = "";

        public FormSupervisorTutor(string cadena_conexion, ArrayList supervisores, string caso, string rpe_tutor)
        {
            this.CADENA_CONEXION = cadena_conexion;
            this.CASO = caso;
            this.rpe_tutor_recibido = rpe_tutor;

            InitializeComponent();

            // Every element of supervisores must be a ComboboxItem or the foreach cast throws; the
            // items can only be added after InitializeComponent has created the combo box.
            foreach (ComboboxItem supervisor in supervisores) comboBoxSupervisor.Items.Add(supervisor);
        }

        private void FormSupervisorTutor_Load(object sender, EventArgs e)
        {
            if (CASO == "agregar")
            {
                labelTitulo.Text = "AGREGAR TUTOR";
                //Profesores que todavía no son tutores
                FormAlumnosTutorias.consultaDatos(CADENA_CONEXION, ref PROFESORES_NO_TUTORES,
                    " SELECT  rpe_profesor, apellido_paterno + ' ' + apellido_materno + ' ' + nombre AS nombre_profesor " +
                    " FROM    dbo.Profesores " +
                    " WHERE   NOT EXISTS (SELECT rpe_profesor_tutor FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = dbo.Profesores.rpe_profesor) " +
                    " ORDER BY apellido_paterno, apellido_materno, nombre ");
                // The search box starts empty and every name contains "", so all rows are listed;
                // the return skips the window shrinking below, which only the other cases need.
                muestraProfesores();
                return;
            }

            //cambiar o quitar: se muestra el tutor y su supervisor actual en lugar de la búsqueda
            DataTable tutor = new DataTable();
            // The LEFT OUTER JOINs keep the tutor's row even with no supervisor entry, in which
            // case the supervisor column is DBNull and shows as an empty name. If no professor has
            // that RPE, no row comes back and the labels keep their designer text.
            FormAlumnosTutorias.consultaDatos(CADENA_CONEXION, ref tutor,
                " SELECT  P.apellido_paterno + ' ' + P.apellido_materno + ' ' + P.nombre AS tutor, " +
                "         S.apellido_paterno + ' ' + S.apellido_materno + ' ' + S.nombre AS supervisor " +
                " FROM    dbo.Profesores AS P LEFT OUTER JOIN " +
                "         dbo.ProfesoresTutoresxSupervisor AS T ON T.rpe_profesor_tutor = P.rpe_profesor LEFT OUTER JOIN " +
                "         dbo.Profesores AS S ON T.rpe_profesor_supervisor = S.rpe_profesor " +
                " WHERE   P.rpe_profesor = @rpe_tutor ",
                new SqlParameter("@rpe_tutor", Convert.ToInt32(rpe_tutor_recibido)));

            labelBuscar.Visible = textBoxBuscar.Visible = listBoxProfesores.Visible = false;
            labelTutor.Visible = labelSupervisorActual.Visible = true;
            if (tutor.Rows.Count > 0)
            {
                labelTutor.Text = "Tutor(a): " + tutor.Rows[0]["tutor"].ToString();
                labelSupervisorActual.Text = "Supervisor actual: " + tutor.Rows[0]["supervisor"].ToString();
            }

            // Los controles de abajo están anclados al borde inferior y suben con él.
            int reduce = 140;
            if (CASO == "cambiar")
            {
                labelTitulo.Text = "CAMBIAR SUPERVISOR DEL TUTOR";
                labelSupervisor.Text = "Nuevo supervisor:";
            }
            else
            {
                labelTitulo.Text = "QUITAR TUTOR";
                buttonGuardar.Text = "Quitar";
                labelSupervisor.Visible = comboBoxSupervisor.Visible = false;
                reduce += 40;
            }
            // Shrinks the window by 140 pixels for the hidden search area, plus 40 for the hidden
            // supervisor combo when removing: from a 500-pixel client height, changing leaves 360
            // and removing leaves 320.
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - reduce);
        }

        private void muestraProfesores()
        {
            // Both sides are upper-cased, so letter case does not matter but accents do: "lopez"
            // matches "LOPEZ" but not "López", whose upper case is "LÓPEZ".
            string filtro = textBoxBuscar.Text.Trim().ToUpper();
            // BeginUpdate keeps the list from repainting for each item while it is rebuilt;
            // EndUpdate then draws it once.
            listBoxProfesores.BeginUpdate();
            listBoxProfesores.Items.Clear();
            foreach (DataRow profesor in PROFESORES_NO_TUTORES.Rows)
            {
                if (!profesor["nombre_profesor"].ToString().ToUpper().Contains(filtro)) continue;
                ComboboxItem item = new ComboboxItem();
                item.Text = profesor["nombre_profesor"].ToString();
                item.Value = profesor["rpe_profesor"].ToString();
                listBoxProfesores.Items.Add(item);
            }
            listBoxProfesores.EndUpdate();
        }

        private void textBoxBuscar_TextChanged(object sender, EventArgs e)
        {
            muestraProfesores();
        }

        private void buttonGuardar_Click(object sender, EventArgs e)
        {
            // In the add case the tutor is the selected list item, or null when nothing is
            // selected; in the other cases it is the RPE given to the constructor.
            string rpe_tutor = CASO == "agregar" ? (listBoxProfesores.SelectedItem as ComboboxItem)?.Value.ToString() : rpe_tutor_recibido;
            string rpe_supervisor = (comboBoxSupervisor.SelectedItem as ComboboxItem)?.Value.ToString();

            if (rpe_tutor == null)
            {
                MessageBox.Show("Selecciona el profesor(a) que será tutor(a).", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Removing needs no supervisor, so only the other cases stop here when none is chosen.
            if (CASO != "quitar" && rpe_supervisor == null)
            {
                MessageBox.Show("Selecciona el supervisor del tutor(a).", "ATENCIÓN", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only removal asks for confirmation, and the tutor's name is taken back from the
            // label by cutting off its prefix.
            if (CASO == "quitar" && MessageBox.Show("¿Quieres quitar a " + labelTutor.Text.Replace("Tutor(a): ", "") + " de los tutores?", "ATENCIÓN", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string sql;
            // Removal only deletes the tutor's row in dbo.ProfesoresTutoresxSupervisor; unlike the
            // change case, it leaves the students' tutor_academico and Supervisor_Tutoria as they
            // are.
            if (CASO == "agregar")
                sql = " INSERT INTO dbo.ProfesoresTutoresxSupervisor (rpe_profesor_tutor, rpe_profesor_supervisor) VALUES (@rpe_tutor, @rpe_supervisor) ";
            else if (CASO == "cambiar")
                //También cambia el supervisor de los alumnos de ese tutor
                sql = " UPDATE dbo.ProfesoresTutoresxSupervisor SET rpe_profesor_supervisor = @rpe_supervisor WHERE rpe_profesor_tutor = @rpe_tutor; " +
                      " UPDATE dbo.Alumnos SET Supervisor_Tutoria = @rpe_supervisor WHERE tutor_academico = @rpe_tutor; ";
            else
                sql = " DELETE FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_tutor = @rpe_tutor ";

            try
            {
                DataTable resultado = new DataTable();
                // Both parameters are always passed. When removing there is no supervisor, so "0"
                // is parsed instead, and the DELETE does not use it.
                FormAlumnosTutorias.consultaDatos(CADENA_CONEXION, ref resultado, sql,
                    new SqlParameter("@rpe_tutor", Convert.ToInt32(rpe_tutor)),
                    new SqlParameter("@rpe_supervisor", Convert.ToInt32(rpe_supervisor ?? "0")));
            }
            catch (SqlException ex)
            {
                // On a database error the form stays open and the result fields keep their initial
                // values, so the caller sees that nothing was saved.
                MessageBox.Show("No se pudo guardar: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // ELIMINADO is set only for removal, and RPE_TUTOR and RPE_SUPERVISOR only for the
            // other cases, so the caller can tell which action happened by which field changed.
            if (CASO == "quitar") ELIMINADO = "Bien";
            else
            {
                RPE_TUTOR = rpe_tutor;
                RPE_SUPERVISOR = rpe_supervisor;
            }
            Close();
        }
    }
}
