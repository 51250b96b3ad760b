using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;

namespace Alumnos_Tutorias.Tests
{
    // Lo que los trabajos piden al servidor (el stand-in), por System.Data.SqlClient.
    public class SqlServerTests
    {
        // Ciclo y periodo de hoy como los calcula obtenCicloActual.
        static readonly DateTime Hoy = DateTime.Today;
        static readonly int A = Hoy.Month >= 8 ? Hoy.Year : Hoy.Year - 1;
        static readonly string Ciclo = A + "-" + (A + 1), Per = Hoy.Month >= 8 ? "S1" : "S2";

        static string Filas(string sql, params SqlParameter[] ps) =>
            string.Join(";", Ui.Consulta(sql, ps).Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));

        static int Ejecuta(string sql, params SqlParameter[] ps)
        {
            using (SqlConnection c = new SqlConnection(Ui.Cadena))
            {
                SqlCommand cmd = new SqlCommand(sql, c);
                cmd.Parameters.AddRange(ps);
                c.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void ConsultasDelProgramaUnenAgrupanYOrdenan()
        {
            Ui.RecargaBase();
            // cargaCiclos: GROUP BY, UNION, ORDER BY DESC.
            Assert.Equal(Ciclo + "," + Per + ";" + (Per == "S1" ? (A - 1) + "-" + A + ",S2" : Ciclo + ",S1"), Filas(
                " SELECT clave_ciclo_escolar, periodo FROM dbo.AlumnosTutoriaEstatus GROUP BY clave_ciclo_escolar, periodo " +
                " UNION SELECT '" + Ciclo + "' AS clave_ciclo_escolar, '" + Per + "' AS periodo ORDER BY clave_ciclo_escolar DESC, periodo DESC "));
            // Entrevistas por alumno de un tutor (listado "cumple").
            Assert.Equal("250001,3;250002,3;250003,1;250004,1", Filas(" SELECT dbo.Alumnos.clave_unica, COUNT(*) FROM dbo.Alumnos INNER JOIN" +
                " dbo.AlumnosTutoria ON dbo.Alumnos.clave_unica = dbo.AlumnosTutoria.clave_unica WHERE (CONVERT(VARCHAR, dbo.Alumnos.tutor_academico) LIKE '2001') AND(dbo.AlumnosTutoria.clave_ciclo_escolar = '" + Ciclo + "') AND(periodo = '" + Per + "')" +
                " GROUP BY dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno ORDER BY dbo.Alumnos.apellido_paterno "));
        }

        [Fact]
        public void EscrituraSeLeeDespues()
        {
            Ui.RecargaBase();
            // Como insertaDAsinDefinir: "250003AND" filtra como en SQL Server.
            string borra = " DELETE FROM AlumnosTutoria_DesempenoAcademicoDetalle WHERE clave_unica = 250003AND tipo_afectacion = 1; ";
            string inserta = " INSERT INTO AlumnosTutoria_DesempenoAcademicoDetalle VALUES (250003, 1, 1, 7); ";
            Assert.Equal(0, Ejecuta(borra));
            Assert.Equal(2, Ejecuta(inserta + inserta));
            Assert.Equal(2, Ejecuta(borra));
            Assert.Equal(1, Ejecuta(inserta));
            Assert.Equal("250003,1,1,7", Filas("SELECT * FROM dbo.AlumnosTutoria_DesempenoAcademicoDetalle WHERE clave_unica = 250003"));
        }

        [Fact]
        public void ErrorLlegaComoSqlExceptionYLaConexionSigue()
        {
            using (SqlConnection c = new SqlConnection(Ui.Cadena))
            {
                c.Open();
                Assert.Contains("noexiste", Assert.Throws<SqlException>(() => new SqlCommand("SELECT * FROM dbo.NoExiste", c).ExecuteScalar()).Message);
                SqlCommand cmd = new SqlCommand("SELECT no_existe FROM dbo.Alumnos WHERE clave_unica = @c", c);
                cmd.Parameters.AddWithValue("@c", 1);
                Assert.Throws<SqlException>(() => cmd.ExecuteScalar());   // por sp_executesql
                Assert.Equal(12, new SqlCommand("SELECT COUNT(*) FROM dbo.Alumnos", c).ExecuteScalar());
            }
        }

        [Fact]
        public void FotografiaSeLeeComoBytes()
        {
            // obtenDatosDeProfesores: 2001 tiene un PNG de 8x8; 2002 no, e ISNULL da el BMP de 1x1.
            var t = Ui.Consulta("SELECT rpe_profesor, ISNULL(fotografia, CAST(0x424d42000000000000003e0000002800000001000000010000000100010000000000040000000000000000000000000000000000000000000000ffffff008000000000 as varbinary(max))) AS fotografia  FROM dbo.Profesores WHERE rpe_profesor IN(2001,2002) ORDER BY 1");
            Assert.Equal(new[] { new Size(8, 8), new Size(1, 1) }, t.Rows.Cast<DataRow>().Select(r => new Bitmap(new MemoryStream((byte[])r["fotografia"])).Size));
        }

        [Fact]
        public void ReglasDeTraduccion()
        {
            Assert.Equal(Hoy.ToString("dd/MM/yyyy") + "," + Hoy.ToString("yyyy/MM/dd") + "," + Hoy.AddDays(-3).ToString("yyyy/MM/dd"),
                Filas("SELECT CONVERT(VARCHAR, GETDATE(), 103), CONVERT(VARCHAR, GETDATE(), 111), CONVERT(VARCHAR, DATEADD(dd, -3, GETDATE()), 111)"));
            Assert.Equal("250012;250011", Filas("SELECT TOP (2) clave_unica FROM dbo.Alumnos ORDER BY clave_unica DESC"));
            Assert.Equal("250002,BELTRÁN JOSÉ LUIS;250001,ACOSTA MARÍA FERNANDA;9,X", Filas(" SELECT dbo.Alumnos.clave_unica, dbo.Alumnos.apellido_paterno + ' ' + nombre AS n" +
                " FROM dbo.Alumnos WHERE clave_unica < 250003 UNION SELECT 9, 'X' ORDER BY dbo.Alumnos.clave_unica DESC"));
            // Las cadenas no se traducen.
            const string literal = "ISNULL(a) + GETDATE() TOP (1) 0x1F [b] dbo.T.c 5AND LIKE -- O'Brien";
            Assert.Equal(literal, Filas("SELECT '" + literal.Replace("'", "''") + "' AS t"));
        }

        [Fact]
        public void SqlCommandConParametros()
        {
            Ui.RecargaBase();
            DateTime fecha = new DateTime(2030, 8, 15, 10, 30, 0);
            Func<string, object, SqlParameter> p = (n, v) => new SqlParameter(n, v);
            Assert.Equal(1, Ejecuta("INSERT INTO dbo.AlumnosTutoria_Verificacion(clave_ciclo_escolar, periodo, generacion_inicial, generacion_final, entrevistas_liberadas, fecha_registro)" +
                " VALUES(@ciclo, 'S1', @n, 2030, @liberadas, @fecha)", p("@ciclo", "2030-2031"), p("@n", 2025),
                new SqlParameter("@liberadas", SqlDbType.VarChar, 50) { Value = DBNull.Value }, p("@fecha", fecha)));
            Assert.Equal(new object[] { 2025, DBNull.Value, fecha }, Ui.Consulta("SELECT TOP (1) generacion_inicial, entrevistas_liberadas, fecha_registro" +
                " FROM dbo.AlumnosTutoria_Verificacion WHERE clave_ciclo_escolar = @ciclo AND generacion_final > @n ORDER BY id DESC", p("@ciclo", "2030-2031"), p("@n", 2025)).Rows[0].ItemArray);
            Assert.Equal("2001", Filas("SELECT rpe_profesor FROM dbo.Profesores WHERE apellido_paterno = @ap", p("@ap", "GARCÍA")));
        }
    }
}
