// Sustituto de la biblioteca BuscaProfesores (FormBuscaProfesores): diálogo que busca un profesor en
// dbo.Profesores por RPE (número exacto) o por nombre, sobre la conexión que recibe; si el supervisor
// dado no es "%", solo entre los tutores de ese supervisor (dbo.ProfesoresTutoresxSupervisor).
// RPE_ENCONTRADO queda en "0" si se cierra sin escoger: quien llama lo pega en su SQL como número.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BuscaProfesores
{
    public class FormBuscaProfesores : Form
    {
        public string RPE_ENCONTRADO = "0";

        private readonly string CADENA_CONEXION;
        private readonly string RPE_SUPERVISOR;
        private readonly TextBox textBoxBuscar = new TextBox();
        private readonly Button buttonBuscar = new Button();
        private readonly DataGridView dataGridViewProfesores = new DataGridView();
        private readonly Button buttonAceptar = new Button();
        private readonly Button buttonCancelar = new Button();

        public FormBuscaProfesores(string cadena_conexion, int modo, string rpe_supervisor)
        {
            CADENA_CONEXION = cadena_conexion;
            RPE_SUPERVISOR = rpe_supervisor;
            Text = "Buscar profesor";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label { Text = "RPE o nombre:", Location = new Point(10, 14), AutoSize = true };
            textBoxBuscar.Name = "textBoxBuscar";
            textBoxBuscar.SetBounds(150, 10, 300, 23);
            buttonBuscar.Name = "buttonBuscar";
            buttonBuscar.Text = "Buscar";
            buttonBuscar.SetBounds(460, 9, 90, 25);
            dataGridViewProfesores.Name = "dataGridViewProfesores";
            dataGridViewProfesores.SetBounds(10, 44, 540, 306);
            dataGridViewProfesores.ReadOnly = true;
            dataGridViewProfesores.AllowUserToAddRows = false;
            dataGridViewProfesores.MultiSelect = false;
            dataGridViewProfesores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewProfesores.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Text = "Aceptar";
            buttonAceptar.SetBounds(360, 362, 90, 27);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.SetBounds(460, 362, 90, 27);
            Controls.AddRange(new Control[] { label, textBoxBuscar, buttonBuscar, dataGridViewProfesores, buttonAceptar, buttonCancelar });
            AcceptButton = buttonBuscar;
            CancelButton = buttonCancelar;
            buttonBuscar.Click += buttonBuscar_Click;
            Load += buttonBuscar_Click;
            buttonAceptar.Click += (s, e) => escogeProfesor();
            dataGridViewProfesores.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) escogeProfesor(); };
        }

        private void buttonBuscar_Click(object sender, EventArgs e)
        {
            string texto = textBoxBuscar.Text.Trim();
            int clave;
            using (SqlConnection conexion = new SqlConnection(CADENA_CONEXION))
            using (SqlCommand comando = new SqlCommand())
            {
                comando.Connection = conexion;
                string condicion;
                if (int.TryParse(texto, out clave))
                {
                    condicion = "rpe_profesor = @rpe";
                    comando.Parameters.Add("@rpe", SqlDbType.Int).Value = clave;
                }
                else
                {
                    condicion = "(apellido_paterno + ' ' + apellido_materno + ' ' + nombre) LIKE @nombre";
                    comando.Parameters.Add("@nombre", SqlDbType.VarChar, 200).Value = "%" + texto.Replace(' ', '%') + "%";
                }
                if (RPE_SUPERVISOR != "%")
                {
                    condicion += " AND rpe_profesor IN (SELECT rpe_profesor_tutor FROM dbo.ProfesoresTutoresxSupervisor WHERE rpe_profesor_supervisor = @supervisor)";
                    comando.Parameters.Add("@supervisor", SqlDbType.Int).Value = int.Parse(RPE_SUPERVISOR);
                }
                comando.CommandText = " SELECT rpe_profesor, apellido_paterno + ' ' + apellido_materno + ' ' + nombre AS nombre_profesor " +
                                      " FROM dbo.Profesores WHERE " + condicion +
                                      " ORDER BY apellido_paterno, apellido_materno, nombre ";
                DataTable profesores = new DataTable();
                new SqlDataAdapter(comando).Fill(profesores);
                dataGridViewProfesores.DataSource = profesores;
            }
        }

        private void escogeProfesor()
        {
            if (dataGridViewProfesores.CurrentRow == null)
                return;
            DataRowView profesor = (DataRowView)dataGridViewProfesores.CurrentRow.DataBoundItem;
            RPE_ENCONTRADO = profesor["rpe_profesor"].ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
