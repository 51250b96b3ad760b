// Sustituto de la biblioteca BuscaAlumnoADetalle (FormBuscaAlumnoADetalle): diálogo que busca un
// alumno en dbo.Alumnos por clave única (número exacto) o por nombre, sobre la conexión que recibe.
// clave_obtenida, nombre_obtenido y sexo_obtenido quedan en "" si se cierra sin escoger.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace BuscaAlumnoADetalle
{
    public class FormBuscaAlumnoADetalle : Form
    {
        public string clave_obtenida = "", nombre_obtenido = "", sexo_obtenido = "";

        private readonly string CADENA_CONEXION;
        private readonly TextBox textBoxBuscar = new TextBox();
        private readonly Button buttonBuscar = new Button();
        private readonly DataGridView dataGridViewAlumnos = new DataGridView();
        private readonly Button buttonAceptar = new Button();
        private readonly Button buttonCancelar = new Button();

        public FormBuscaAlumnoADetalle(string cadena_conexion)
        {
            CADENA_CONEXION = cadena_conexion;
            Text = "Buscar alumno";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            Label label = new Label { Text = "Clave única o nombre:", Location = new Point(10, 14), AutoSize = true };
            textBoxBuscar.Name = "textBoxBuscar";
            textBoxBuscar.SetBounds(150, 10, 300, 23);
            buttonBuscar.Name = "buttonBuscar";
            buttonBuscar.Text = "Buscar";
            buttonBuscar.SetBounds(460, 9, 90, 25);
            dataGridViewAlumnos.Name = "dataGridViewAlumnos";
            dataGridViewAlumnos.SetBounds(10, 44, 540, 306);
            dataGridViewAlumnos.ReadOnly = true;
            dataGridViewAlumnos.AllowUserToAddRows = false;
            dataGridViewAlumnos.MultiSelect = false;
            dataGridViewAlumnos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewAlumnos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            buttonAceptar.Name = "buttonAceptar";
            buttonAceptar.Text = "Aceptar";
            buttonAceptar.SetBounds(360, 362, 90, 27);
            buttonCancelar.Name = "buttonCancelar";
            buttonCancelar.Text = "Cancelar";
            buttonCancelar.DialogResult = DialogResult.Cancel;
            buttonCancelar.SetBounds(460, 362, 90, 27);
            Controls.AddRange(new Control[] { label, textBoxBuscar, buttonBuscar, dataGridViewAlumnos, buttonAceptar, buttonCancelar });
            AcceptButton = buttonBuscar;
            CancelButton = buttonCancelar;
            buttonBuscar.Click += buttonBuscar_Click;
            buttonAceptar.Click += (s, e) => escogeAlumno();
            dataGridViewAlumnos.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) escogeAlumno(); };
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
                    condicion = "clave_unica = @clave";
                    comando.Parameters.Add("@clave", SqlDbType.Int).Value = clave;
                }
                else
                {
                    condicion = "(apellido_paterno + ' ' + apellido_materno + ' ' + nombre) LIKE @nombre";
                    comando.Parameters.Add("@nombre", SqlDbType.VarChar, 200).Value = "%" + texto.Replace(' ', '%') + "%";
                }
                comando.CommandText = " SELECT clave_unica, apellido_paterno + ' ' + apellido_materno + ' ' + nombre AS nombre_alumno, sexo " +
                                      " FROM dbo.Alumnos WHERE " + condicion +
                                      " ORDER BY apellido_paterno, apellido_materno, nombre ";
                DataTable alumnos = new DataTable();
                new SqlDataAdapter(comando).Fill(alumnos);
                dataGridViewAlumnos.DataSource = alumnos;
            }
        }

        private void escogeAlumno()
        {
            if (dataGridViewAlumnos.CurrentRow == null)
                return;
            DataRowView alumno = (DataRowView)dataGridViewAlumnos.CurrentRow.DataBoundItem;
            clave_obtenida = alumno["clave_unica"].ToString();
            nombre_obtenido = alumno["nombre_alumno"].ToString().Trim();
            sexo_obtenido = alumno["sexo"].ToString().Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
