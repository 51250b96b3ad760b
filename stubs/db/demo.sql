-- Datos de demostración de la base de datos de sustitución (stand-in de SQL Server): se cargan tras db/escolar.sql.
-- Todas las fechas son relativas a GETDATE() y el ciclo/periodo actual se calcula de la fecha
-- como lo hace obtenCicloActual (agosto a diciembre = S1 del ciclo que empieza ese año; enero a
-- julio = S2 del ciclo que empezó el año anterior), así que hoy cae siempre en el periodo actual.

-- Periodos: la fila id 1 es el periodo anterior y la id 2 el actual; las demás tablas con
-- ciclo y periodo los toman de aquí (columna per de cada lista).
INSERT INTO dbo.AlumnosTutoria_Verificacion (clave_ciclo_escolar, periodo, generacion_inicial, generacion_final, entrevistas_liberadas, fecha_registro)
SELECT CONVERT(VARCHAR, h.y - 1) + '-' + CONVERT(VARCHAR, h.y), CASE WHEN h.m >= 8 THEN 'S2' ELSE 'S1' END, 2020, 2025, NULL, DATEADD(dd, -200, GETDATE())
FROM (SELECT CONVERT(INT, LEFT(CONVERT(VARCHAR, GETDATE(), 111), 4)) AS y, CONVERT(INT, SUBSTRING(CONVERT(VARCHAR, GETDATE(), 111), 6, 2)) AS m) AS h

INSERT INTO dbo.AlumnosTutoria_Verificacion (clave_ciclo_escolar, periodo, generacion_inicial, generacion_final, entrevistas_liberadas, fecha_registro)
SELECT CASE WHEN h.m >= 8 THEN CONVERT(VARCHAR, h.y) + '-' + CONVERT(VARCHAR, h.y + 1) ELSE CONVERT(VARCHAR, h.y - 1) + '-' + CONVERT(VARCHAR, h.y) END,
       CASE WHEN h.m >= 8 THEN 'S1' ELSE 'S2' END, 2021, 2026, NULL, DATEADD(dd, -50, GETDATE())
FROM (SELECT CONVERT(INT, LEFT(CONVERT(VARCHAR, GETDATE(), 111), 4)) AS y, CONVERT(INT, SUBSTRING(CONVERT(VARCHAR, GETDATE(), 111), 6, 2)) AS m) AS h

-- Catálogos
INSERT INTO dbo.Carreras (clave_carrera, nombrecorto) VALUES ('1', 'Ing. en Computación'), ('2', 'Ing. Civil')

INSERT INTO dbo.Estatus (clave_estatus, nombre) VALUES
('1', 'INSCRITO'), ('2', 'BAJA TEMPORAL'), ('7', 'REINSCRITO'), ('11', 'IRREGULAR'), ('12', 'REPETIDOR'), ('13', 'CONDICIONADO')

INSERT INTO dbo.TiposTutoria_Entrevista (tipo_entrevista, descripcion_entrevista) VALUES
(1, 'Individual'), (2, 'Grupal General'), (3, 'Grupal Tutor'), (4, 'Falta')

INSERT INTO dbo.TiposTutoria_Evento (tipo_evento, descripcion) VALUES
(1, 'A distancia'), (2, 'Presencial'), (3, 'Conferencia'), (4, 'Taller')

INSERT INTO dbo.TiposTutoria_Apoyo (clave_tipo_apoyo, descripcion_apoyo) VALUES
(0, 'Ninguno'), (1, 'Académico'), (2, 'Médico'), (3, 'Psicológico'), (4, 'Otro')

INSERT INTO dbo.Materias (clave_materia, nombre, clave_habitat) VALUES
(101, 'CÁLCULO DIFERENCIAL', 1), (102, 'PROGRAMACIÓN', 1), (103, 'ESTÁTICA', 1), (104, 'ÁLGEBRA LINEAL', 1)

-- Profesores: 1001 coordinación, 1002 a 1004 supervisores (1004 es de psicopedagogía), 1005
-- supervisor con nombramiento vencido, 2001 a 2004 tutores, 2005 profesor que aún no es tutor.
INSERT INTO dbo.Profesores (rpe_profesor, apellido_paterno, apellido_materno, nombre, abreviatura, fotografia) VALUES
(1001, 'RAMÍREZ', 'LUNA', 'ELENA', 'DRA.', NULL),
(1002, 'TORRES', 'VEGA', 'MIGUEL', 'MTRO.', NULL),
(1003, 'SALAS', 'NÚÑEZ', 'PATRICIA', 'M.C.', NULL),
(1004, 'OROZCO', 'DÍAZ', 'LAURA', 'LIC.', NULL),
(1005, 'VARGAS', 'ZAMORA', 'HÉCTOR', '', NULL),
(2001, 'GARCÍA', 'MORALES', 'JUAN', 'ING.', 0x89504e470d0a1a0a0000000d49484452000000080000000808020000004b6d29dc000000274944415478da63b8f3ff0e56c400a12ead6a822374090d30c0228153071609399b0568882c090000b37fdb05b41bd00000000049454e44ae426082),
(2002, 'HERNÁNDEZ', 'SOTO', 'ANA', 'DRA.', NULL),
(2003, 'LÓPEZ', 'REYES', 'CARLOS', 'M.I.', NULL),
(2004, 'MARTÍNEZ', 'CRUZ', 'SOFÍA', 'MTRA.', NULL),
(2005, 'PÉREZ', 'ÁVILA', 'ROBERTO', 'ING.', NULL)

INSERT INTO dbo.ProfesoresTutoresxSupervisor (rpe_profesor_tutor, rpe_profesor_supervisor) VALUES
(2001, 1002), (2002, 1002), (2003, 1003), (2004, 1004)

-- Cargos: el usuario (NombreUsuario) con que entra cada supervisor o psicología es el del cargo.
INSERT INTO dbo.AutoridadesCargos (id_autoridad_cargo, nombre_autoridad_cargo, NombreUsuario) VALUES
(9, 'Jefe(a) del Departamento de Atención Psicopedagógica', 'JEFEPSICOPEDAGOGIA'),
(36, 'Coordinador(a) de Tutorías de la Facultad', 'COORDTUTORIAS'),
(37, 'Supervisor(a) de Tutorías 1', 'SUPTUTORIAS1'),
(38, 'Supervisor(a) de Tutorías 2', 'SUPTUTORIAS2'),
(39, 'Supervisor(a) de Tutorías del Área Psicopedagógica', 'PSICOTUTORIAS'),
(40, 'Coordinador(a) Institucional del Programa Tutorías', 'COORDINSTTUTORIAS')

INSERT INTO dbo.AutoridadesXCargos (id_autoridad_cargo, rpe_profesor, fecha_inicio, fecha_termino) VALUES
(36, 1001, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(40, 1001, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(37, 1002, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(38, 1003, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(39, 1004, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(9, 1004, DATEADD(dd, -365, GETDATE()), DATEADD(dd, 365, GETDATE())),
(37, 1005, DATEADD(dd, -800, GETDATE()), DATEADD(dd, -366, GETDATE()))

-- Alumnos: 250012 no tiene tutor; 250008 y 250009 son de otro supervisor (1003).
INSERT INTO dbo.Alumnos (clave_unica, apellido_paterno, apellido_materno, nombre, sexo, tutor_academico, Supervisor_Tutoria, Verifica_tutoria, fotografia) VALUES
(250001, 'ACOSTA', 'BRAVO', 'MARÍA FERNANDA', 'F', 2001, 1002, 0, 0x89504e470d0a1a0a0000000d49484452000000080000000808020000004b6d29dc000000264944415478da633871e73f56c400a13e9c580047e8121a60804502a70e6c121a36e8881c0900cc9085f3a0c7c6710000000049454e44ae426082),
(250002, 'BELTRÁN', 'CASTRO', 'JOSÉ LUIS', 'M', 2001, 1002, 1, NULL),
(250003, 'CAMPOS', 'DURÁN', 'DANIELA', 'F', 2001, 1002, 0, NULL),
(250004, 'DELGADO', 'ESPINOSA', 'ALEJANDRO', 'M', 2001, 1002, 0, NULL),
(250005, 'ESTRADA', 'FLORES', 'VALERIA', 'F', 2002, 1002, 0, NULL),
(250006, 'FUENTES', 'GALLARDO', 'RICARDO', 'M', 2002, 1002, 0, NULL),
(250007, 'GUERRERO', 'HUERTA', 'PAULINA', 'F', 2002, 1002, 0, NULL),
(250008, 'IBARRA', 'JUÁREZ', 'LUCÍA', 'F', 2003, 1003, 0, NULL),
(250009, 'LARA', 'MEDINA', 'FERNANDO', 'M', 2003, 1003, 1, NULL),
(250010, 'MENDOZA', 'NAVARRO', 'ANDREA', 'F', 2004, 1004, 0, NULL),
(250011, 'NÚÑEZ', 'ORTEGA', 'DIEGO', 'M', 2004, 1004, 0, NULL),
(250012, 'OCHOA', 'PACHECO', 'XIMENA', 'F', NULL, NULL, 0, NULL)

-- Carrera 1: plan 2013, área 0; carrera 2: plan 2015, área 1.
INSERT INTO dbo.AlumnosCarreras (clave_unica, clave_carrera, clave_plan_estudios, generacion, Clave_area_especializacion, clave_estatus, activo) VALUES
(250001, '1', 2013, 2024, 0, '1', 1), (250002, '1', 2013, 2023, 0, '7', 1), (250003, '1', 2013, 2025, 0, '1', 1),
(250004, '2', 2015, 2024, 1, '11', 1), (250005, '2', 2015, 2025, 1, '1', 1), (250006, '1', 2013, 2022, 0, '7', 1),
(250007, '2', 2015, 2023, 1, '12', 1), (250008, '2', 2015, 2024, 1, '1', 1), (250009, '1', 2013, 2023, 0, '7', 1),
(250010, '2', 2015, 2022, 1, '13', 1), (250011, '1', 2013, 2025, 0, '1', 1), (250012, '2', 2015, 2024, 1, '1', 1)

INSERT INTO dbo.AlumnosDatosFacultad (clave_unica, clave_carrera, clave_plan_estudios, generacion, semestre_actual)
SELECT clave_unica, clave_carrera, clave_plan_estudios, generacion, (2026 - generacion) * 2 + 1 FROM dbo.AlumnosCarreras

-- Entrevistas programadas: el periodo anterior tuvo 3; el actual tiene 4: la 1ª terminó hace
-- 35 días, la 2ª hace 3, la 3ª está en curso y la 4ª es futura.
INSERT INTO dbo.CalendarioProcesos (clave_ciclo_escolar, periodo, id_proceso, id_tipo_proceso, fecha_inicial, fecha_final)
SELECT p.clave_ciclo_escolar, p.periodo, '15', 34, DATEADD(dd, v.ini, GETDATE()), DATEADD(dd, v.fin, GETDATE())
FROM (VALUES (1, -240, -230), (1, -200, -190), (1, -160, -150), (2, -45, -35), (2, -14, -3), (2, -2, 10), (2, 25, 35)) AS v(per, ini, fin)
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = v.per

-- Estatus de la tutoría (1 = liberado); 250005, 250011 y 250012 no tienen fila en el actual.
INSERT INTO dbo.AlumnosTutoriaEstatus (clave_unica, clave_ciclo_escolar, periodo, clave_estatus_tutoria, clave_carrera, clave_plan_estudios, generacion, Clave_area_especializacion)
SELECT c.clave_unica, p.clave_ciclo_escolar, p.periodo, v.estatus, c.clave_carrera, c.clave_plan_estudios, c.generacion, c.Clave_area_especializacion
FROM (VALUES (1, 250001, 1), (1, 250002, 1), (1, 250003, 0), (1, 250004, 0), (1, 250006, 1), (1, 250008, 1),
             (2, 250001, 0), (2, 250002, 1), (2, 250003, 0), (2, 250004, 0), (2, 250006, 0), (2, 250007, 0),
             (2, 250008, 0), (2, 250009, 1), (2, 250010, 0)) AS v(per, clave_unica, estatus)
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = v.per
INNER JOIN dbo.AlumnosCarreras AS c ON c.clave_unica = v.clave_unica

-- Entrevistas hechas: tipo 1 individual, 2 grupal general (la 2ª del actual), 3 grupal del tutor,
-- 4 falta; apoyo = tipo de la canalización hecha en esa entrevista.
INSERT INTO dbo.AlumnosTutoria (clave_unica, numero_entrevista, clave_ciclo_escolar, periodo, clave_tutor, fecha_realizacion, ConclusionesRecomenaciones, clave_tipo_apoyo, otro_tipo_apoyo, tipo_entrevista, tipo_evento)
SELECT v.clave_unica, v.numero, p.clave_ciclo_escolar, p.periodo, a.tutor_academico, DATEADD(dd, v.dia, GETDATE()),
       CASE v.tipo WHEN 2 THEN 'Se habló de hábitos de estudio y manejo del tiempo.' WHEN 4 THEN 'El alumno faltó a ésta Entrevista' ELSE 'Entrevista con el tutor.' END,
       v.apoyo, v.otro, v.tipo, v.evento
FROM (VALUES (1, 250001, 1, -235, 1, 2, 0, NULL), (1, 250001, 2, -195, 1, 2, 0, NULL), (1, 250001, 3, -155, 1, 2, 0, NULL),
             (1, 250002, 1, -235, 1, 2, 0, NULL), (1, 250002, 2, -195, 1, 2, 0, NULL), (1, 250002, 3, -155, 1, 1, 0, NULL),
             (1, 250003, 1, -235, 1, 2, 0, NULL), (1, 250004, 1, -235, 1, 2, 0, NULL), (1, 250004, 2, -195, 4, 0, 0, NULL),
             (1, 250006, 1, -235, 1, 2, 0, NULL), (1, 250006, 2, -195, 1, 2, 0, NULL), (1, 250006, 3, -155, 1, 2, 0, NULL),
             (1, 250008, 1, -235, 1, 2, 0, NULL), (1, 250008, 2, -195, 1, 1, 0, NULL), (1, 250008, 3, -155, 1, 2, 0, NULL),
             (2, 250001, 1, -40, 1, 2, 1, NULL), (2, 250001, 2, -10, 2, 3, 0, NULL), (2, 250001, 3, -1, 1, 2, 3, NULL),
             (2, 250002, 1, -40, 1, 2, 0, NULL), (2, 250002, 2, -10, 2, 3, 0, NULL), (2, 250002, 3, -1, 1, 1, 3, NULL),
             (2, 250003, 1, -39, 1, 2, 0, NULL),
             (2, 250004, 1, -36, 4, 0, 0, NULL),
             (2, 250006, 1, -40, 1, 2, 0, NULL), (2, 250006, 2, -10, 2, 3, 0, NULL), (2, 250006, 3, -1, 1, 2, 0, NULL), (2, 250006, 4, -1, 1, 1, 0, NULL),
             (2, 250007, 1, -40, 1, 2, 0, NULL), (2, 250007, 2, -10, 2, 3, 0, NULL), (2, 250007, 3, -1, 1, 2, 0, NULL), (2, 250007, 4, -1, 1, 2, 0, NULL),
             (2, 250008, 1, -41, 1, 2, 3, NULL), (2, 250008, 2, -8, 3, 4, 0, NULL),
             (2, 250009, 1, -42, 1, 2, 0, NULL), (2, 250009, 2, -9, 1, 2, 4, 'Orientación para la beca de manutención'),
             (2, 250009, 3, -1, 1, 2, 0, NULL), (2, 250009, 4, -1, 1, 1, 0, NULL),
             (2, 250010, 1, -38, 1, 2, 1, NULL), (2, 250010, 2, -7, 1, 1, 0, NULL)) AS v(per, clave_unica, numero, dia, tipo, evento, apoyo, otro)
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = v.per
INNER JOIN dbo.Alumnos AS a ON a.clave_unica = v.clave_unica

-- Canalizaciones del periodo actual, con y sin respuesta (1 académico, 3 psicológico, 4 otro).
INSERT INTO dbo.AlumnosTutoria_Canalizacion (clave_unica, clave_ciclo_escolar, periodo, numero_entrevista, clave_tipo_apoyo, fechaCanalizacion, MotivoCanalizacion, RespuestaCanalizacion, fechaRespuesta)
SELECT v.clave_unica, p.clave_ciclo_escolar, p.periodo, v.numero, v.apoyo, DATEADD(dd, v.dia, GETDATE()), v.motivo, v.respuesta, DATEADD(dd, v.dia_resp, GETDATE())
FROM (VALUES (250001, 1, 1, -40, 'Bajo rendimiento en Cálculo Diferencial.', 'Se inscribió a las asesorías de Cálculo de los martes.', -30),
             (250001, 3, 3, -1, 'Estrés y ansiedad ante los exámenes.', NULL, NULL),
             (250002, 3, 3, -1, 'Dificultad para adaptarse al grupo.', NULL, NULL),
             (250008, 1, 3, -41, 'Problemas familiares que afectan su asistencia.', 'Acude a sesiones semanales con psicología.', -20),
             (250009, 2, 4, -9, 'Necesita orientación sobre becas.', NULL, NULL),
             (250010, 1, 1, -38, 'Reprobó dos materias en el parcial.', NULL, NULL)) AS v(clave_unica, numero, apoyo, dia, motivo, respuesta, dia_resp)
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = 2

-- Desempeño académico capturado por el tutor (llenado_por_sistema = 0).
INSERT INTO dbo.AlumnosTutoria_DesempenoAcademico (clave_unica, id_desempeno_academico, clave_ciclo_escolar, periodo, clave_materia, clave_grupo, numero, fecha_realizacion, llenado_por_sistema)
SELECT v.clave_unica, v.id, p.clave_ciclo_escolar, p.periodo, v.materia, v.grupo, v.numero, DATEADD(dd, v.dia, GETDATE()), 0
FROM (VALUES (250001, 1, 101, '01', 1, -40), (250001, 2, 102, '02', 1, -40), (250006, 1, 101, '01', 1, -40), (250006, 2, 102, '02', 2, -10)) AS v(clave_unica, id, materia, grupo, numero, dia)
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = 2

INSERT INTO dbo.AlumnosTutoria_DesempenoAcademicoDetalle (clave_unica, id_desempeno_academico, tipo_afectacion, nivel_afectacion) VALUES
(250001, 1, 1, 3), (250001, 1, 2, 2), (250001, 2, 1, 1), (250006, 1, 3, 2), (250006, 2, 1, 1)

-- Materias inscritas en el periodo actual (todos menos 250011, que no tiene materias).
INSERT INTO dbo.AlumnosInscripciones (clave_unica, clave_ciclo_escolar, periodo, clave_materia, clave_grupo, id_edo_inscripcion)
SELECT c.clave_unica, p.clave_ciclo_escolar, p.periodo, m.clave_materia, m.clave_grupo, 1
FROM dbo.AlumnosCarreras AS c
INNER JOIN (VALUES ('1', 101, '01'), ('1', 102, '02'), ('2', 103, '01'), ('2', 104, '03')) AS m(clave_carrera, clave_materia, clave_grupo) ON c.clave_carrera = m.clave_carrera
INNER JOIN dbo.AlumnosTutoria_Verificacion AS p ON p.id = 2
WHERE c.clave_unica <> 250011

-- La encuesta del periodo actual y quienes la contestaron (250007 no: "Falta encuesta").
INSERT INTO dbo.AlumnosTutoriasEncuesta (clave_ciclo_escolar, periodo)
SELECT clave_ciclo_escolar, periodo FROM dbo.AlumnosTutoria_Verificacion WHERE id = 2

INSERT INTO dbo.AlumnosTutoriasEncuesta_AlumnoRespuestas (id_encuesta, clave_unica) VALUES
(1, 250001), (1, 250002), (1, 250006), (1, 250008), (1, 250009)
