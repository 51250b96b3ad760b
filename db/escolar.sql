-- Esquema de la base de datos escolar que usa Alumnos_Tutorias (T-SQL de SQL Server).
-- Solo las tablas, columnas y vistas que nombra el SQL del programa; los tipos salen de cómo
-- el código las compara, convierte y une. Claves: clave_unica (alumno) y rpe (profesor) INT;
-- clave_ciclo_escolar 'AAAA-AAAA' y periodo 'S1' (AGO-DIC) / 'S2' (ENE-JUN).

CREATE TABLE dbo.Profesores (
    rpe_profesor INT NOT NULL PRIMARY KEY,
    apellido_paterno VARCHAR(50) NULL,
    apellido_materno VARCHAR(50) NULL,
    nombre VARCHAR(80) NULL,
    abreviatura VARCHAR(20) NULL,
    fotografia VARBINARY(MAX) NULL
)

-- Cada tutor tiene un supervisor.
CREATE TABLE dbo.ProfesoresTutoresxSupervisor (
    rpe_profesor_tutor INT NOT NULL,
    rpe_profesor_supervisor INT NOT NULL
)

-- 36 coordinación de tutorías, 37 a 39 supervisores, 9 y 40 quienes responden canalizaciones.
CREATE TABLE dbo.AutoridadesCargos (
    id_autoridad_cargo INT NOT NULL PRIMARY KEY,
    nombre_autoridad_cargo VARCHAR(150) NULL,
    NombreUsuario VARCHAR(50) NULL
)

CREATE TABLE dbo.AutoridadesXCargos (
    id_autoridad_cargo INT NOT NULL,
    rpe_profesor INT NOT NULL,
    fecha_inicio DATETIME NULL,
    fecha_termino DATETIME NULL
)

CREATE TABLE dbo.Carreras (
    clave_carrera VARCHAR(10) NOT NULL PRIMARY KEY,
    nombrecorto VARCHAR(50) NULL
)

-- clave_estatus es texto: el código la concatena con '*' y la compara con IN('1', '7', ...).
CREATE TABLE dbo.Estatus (
    clave_estatus VARCHAR(5) NOT NULL PRIMARY KEY,
    nombre VARCHAR(50) NULL
)

-- El tutor del alumno: tutor_academico y su supervisor Supervisor_Tutoria (NULL = sin asignar).
CREATE TABLE dbo.Alumnos (
    clave_unica INT NOT NULL PRIMARY KEY,
    apellido_paterno VARCHAR(50) NULL,
    apellido_materno VARCHAR(50) NULL,
    nombre VARCHAR(80) NULL,
    sexo VARCHAR(1) NULL,
    tutor_academico INT NULL,
    Supervisor_Tutoria INT NULL,
    Verifica_tutoria BIT NULL,
    fotografia VARBINARY(MAX) NULL
)

CREATE TABLE dbo.AlumnosCarreras (
    clave_unica INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    generacion INT NOT NULL,
    Clave_area_especializacion INT NOT NULL,
    clave_estatus VARCHAR(5) NULL,
    activo BIT NULL
)

CREATE TABLE dbo.AlumnosDatosFacultad (
    clave_unica INT NOT NULL,
    clave_carrera VARCHAR(10) NOT NULL,
    clave_plan_estudios INT NOT NULL,
    generacion INT NOT NULL,
    semestre_actual INT NULL
)

CREATE TABLE dbo.Materias (
    clave_materia INT NOT NULL PRIMARY KEY,
    nombre VARCHAR(100) NULL,
    clave_habitat INT NULL
)

-- id_edo_inscripcion = 1: inscrito.
CREATE TABLE dbo.AlumnosInscripciones (
    clave_unica INT NOT NULL,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    clave_materia INT NOT NULL,
    clave_grupo VARCHAR(10) NULL,
    id_edo_inscripcion INT NULL
)

-- Las fechas de las entrevistas del periodo: id_proceso = '15' e id_tipo_proceso = 34.
CREATE TABLE dbo.CalendarioProcesos (
    id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    id_proceso VARCHAR(10) NOT NULL,
    id_tipo_proceso INT NOT NULL,
    fecha_inicial DATETIME NULL,
    fecha_final DATETIME NULL
)

-- 1 individual, 2 grupal general (departamento), 3 grupal del tutor, 4 falta.
CREATE TABLE dbo.TiposTutoria_Entrevista (
    tipo_entrevista INT NOT NULL PRIMARY KEY,
    descripcion_entrevista VARCHAR(100) NULL
)

CREATE TABLE dbo.TiposTutoria_Evento (
    tipo_evento INT NOT NULL PRIMARY KEY,
    descripcion VARCHAR(100) NULL
)

-- 0 ninguno, 1 académico, 3 psicológico, 4 otro (el texto va en AlumnosTutoria.otro_tipo_apoyo).
CREATE TABLE dbo.TiposTutoria_Apoyo (
    clave_tipo_apoyo INT NOT NULL PRIMARY KEY,
    descripcion_apoyo VARCHAR(100) NULL
)

-- El estatus de la tutoría de un alumno en un periodo: clave_estatus_tutoria 1 = liberado.
CREATE TABLE dbo.AlumnosTutoriaEstatus (
    clave_unica INT NOT NULL,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    clave_estatus_tutoria INT NULL,
    clave_carrera VARCHAR(10) NULL,
    clave_plan_estudios INT NULL,
    generacion INT NULL,
    Clave_area_especializacion INT NULL
)

-- Una fila por entrevista (o falta) de un alumno en un periodo.
CREATE TABLE dbo.AlumnosTutoria (
    clave_unica INT NOT NULL,
    numero_entrevista INT NOT NULL,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    clave_tutor INT NULL,
    fecha_realizacion DATETIME NULL,
    InduccionAdaptacion VARCHAR(MAX) NULL,
    RendimientoAcademico VARCHAR(MAX) NULL,
    PsicologicoEmocional VARCHAR(MAX) NULL,
    SocialAfectivo VARCHAR(MAX) NULL,
    NecesidadAtencionTutorial VARCHAR(MAX) NULL,
    ReporteMaterias VARCHAR(MAX) NULL,
    Compromisos VARCHAR(MAX) NULL,
    ConclusionesRecomenaciones VARCHAR(MAX) NULL,
    AcuerdosParaMejorar VARCHAR(MAX) NULL,
    InformeDeAvances VARCHAR(MAX) NULL,
    clave_tipo_apoyo INT NULL,
    otro_tipo_apoyo VARCHAR(MAX) NULL,
    tipo_entrevista INT NULL,
    tipo_evento INT NULL
)

-- Una canalización por entrevista y tipo de apoyo; la respuesta la da quien atiende ese tipo.
CREATE TABLE dbo.AlumnosTutoria_Canalizacion (
    clave_unica INT NOT NULL,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    numero_entrevista INT NOT NULL,
    clave_tipo_apoyo INT NOT NULL,
    fechaCanalizacion DATETIME NULL,
    MotivoCanalizacion VARCHAR(MAX) NULL,
    RespuestaCanalizacion VARCHAR(MAX) NULL,
    fechaRespuesta DATETIME NULL
)

-- id_desempeno_academico lo numera el programa por alumno (el mayor + 1).
CREATE TABLE dbo.AlumnosTutoria_DesempenoAcademico (
    clave_unica INT NOT NULL,
    id_desempeno_academico INT NOT NULL,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    clave_materia INT NULL,
    clave_grupo VARCHAR(10) NULL,
    numero INT NULL,
    fecha_realizacion DATETIME NULL,
    llenado_por_sistema BIT NULL
)

CREATE TABLE dbo.AlumnosTutoria_DesempenoAcademicoDetalle (
    clave_unica INT NOT NULL,
    id_desempeno_academico INT NOT NULL,
    tipo_afectacion INT NULL,
    nivel_afectacion INT NULL
)

-- Generaciones activas y entrevistas liberadas automáticamente ('2', '1,3'; NULL o '' = ninguna)
-- de un periodo: manda la fila más nueva (id mayor) del periodo.
CREATE TABLE dbo.AlumnosTutoria_Verificacion (
    id INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL,
    generacion_inicial INT NOT NULL,
    generacion_final INT NOT NULL,
    entrevistas_liberadas VARCHAR(50) NULL,
    fecha_registro DATETIME NULL
)

CREATE TABLE dbo.AlumnosTutoriasEncuesta (
    id_encuesta INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    clave_ciclo_escolar VARCHAR(10) NOT NULL,
    periodo VARCHAR(2) NOT NULL
)

CREATE TABLE dbo.AlumnosTutoriasEncuesta_AlumnoRespuestas (
    id_encuesta INT NOT NULL,
    clave_unica INT NOT NULL
)

-- Lo que se va a imprimir en la lista de firmas; clave_plan_estudios guarda el número de renglón.
CREATE TABLE dbo.Impresion_Tutorias_ListadoDeAlumnos (
    rpe_profesor INT NULL,
    clave_ciclo_escolar VARCHAR(10) NULL,
    periodo VARCHAR(2) NULL,
    numero_entrevistas INT NULL,
    clave_plan_estudios INT NULL,
    clave_unica INT NULL,
    generacion INT NULL,
    clave_carrera VARCHAR(10) NULL
)
GO

-- Lista de firmas de asistencia a una entrevista: un renglón por alumno a imprimir.
CREATE VIEW dbo.ReporteListaDeFirmas AS
SELECT  I.rpe_profesor,
        P.apellido_paterno + ' ' + P.apellido_materno + ' ' + P.nombre AS nombre_profesor,
        I.clave_ciclo_escolar, I.periodo, I.numero_entrevistas,
        I.clave_plan_estudios AS numero,
        I.clave_unica,
        A.apellido_paterno + ' ' + A.apellido_materno + ' ' + A.nombre AS nombre_alumno,
        I.generacion, I.clave_carrera,
        C.nombrecorto AS nombre_carrera
FROM    dbo.Impresion_Tutorias_ListadoDeAlumnos AS I LEFT OUTER JOIN
        dbo.Profesores AS P ON I.rpe_profesor = P.rpe_profesor LEFT OUTER JOIN
        dbo.Alumnos AS A ON I.clave_unica = A.clave_unica LEFT OUTER JOIN
        dbo.Carreras AS C ON I.clave_carrera = C.clave_carrera
GO

-- Canalizaciones de un alumno: una fila por canalización, con el tutor de la entrevista en que
-- se hizo (o el tutor actual del alumno si esa entrevista no está).
CREATE VIEW dbo.ReporteTutoriasCanalizaciones AS
SELECT  K.clave_unica, K.clave_ciclo_escolar, K.periodo, K.numero_entrevista,
        K.fechaCanalizacion AS fecha_canalizacion, K.clave_tipo_apoyo, T.descripcion_apoyo, E.otro_tipo_apoyo,
        K.MotivoCanalizacion AS motivo_canalizacion, K.RespuestaCanalizacion AS respuesta_canalizacion,
        K.fechaRespuesta AS fecha_respuesta,
        A.apellido_paterno + ' ' + A.apellido_materno + ' ' + A.nombre AS nombre_alumno,
        P.apellido_paterno + ' ' + P.apellido_materno + ' ' + P.nombre AS nombre_tutor
FROM    dbo.AlumnosTutoria_Canalizacion AS K INNER JOIN
        dbo.Alumnos AS A ON K.clave_unica = A.clave_unica LEFT OUTER JOIN
        dbo.TiposTutoria_Apoyo AS T ON K.clave_tipo_apoyo = T.clave_tipo_apoyo LEFT OUTER JOIN
        dbo.AlumnosTutoria AS E ON K.clave_unica = E.clave_unica AND K.clave_ciclo_escolar = E.clave_ciclo_escolar AND
            K.periodo = E.periodo AND K.numero_entrevista = E.numero_entrevista AND K.clave_tipo_apoyo = E.clave_tipo_apoyo LEFT OUTER JOIN
        dbo.Profesores AS P ON P.rpe_profesor = ISNULL(E.clave_tutor, A.tutor_academico)
GO
