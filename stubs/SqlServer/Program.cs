// Stand-in de SQL Server para este proyecto (TDS → PostgreSQL): atiende en 127.0.0.1 el TDS 7.4
// que envía System.Data.SqlClient de Mono (PRELOGIN, LOGIN7, lotes SQL, RPC sp_executesql,
// atención) y ejecuta cada sentencia, traducida por Traductor, en PostgreSQL con Npgsql.
//   SqlServer <puerto> <cadena Npgsql sin Database>      atiende; Initial Catalog da la base
//   SqlServer load <cadena Npgsql> archivo.sql...         rehace el esquema dbo y carga los archivos
using System.Net;
using System.Numerics;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            if (args[0] == "load") return Carga(args[1], args.Skip(2));
            var escucha = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            escucha.Start();
            Console.WriteLine("Escuchando en 127.0.0.1:" + args[0]);
            while (true)
            {
                var cliente = escucha.AcceptTcpClient();
                new Thread(() => new Conexion(cliente, args[1]).Atiende()) { IsBackground = true }.Start();
            }
        }

        public static string CadenaPg(string cadena, string baseDatos) =>
            new NpgsqlConnectionStringBuilder(cadena) { Database = baseDatos ?? new NpgsqlConnectionStringBuilder(cadena).Database, SearchPath = "dbo,public" }.ConnectionString;

        /// <summary>
        /// En una sola transacción (así otra carga a la vez espera y quien consulta ve la base vieja
        /// o la nueva): borra y rehace el esquema dbo y ejecuta cada archivo, lote por lote (separados
        /// por GO), traducido. El primer error corta la carga.
        /// </summary>
        static int Carga(string cadena, IEnumerable<string> archivos)
        {
            using var pg = new NpgsqlConnection(CadenaPg(cadena, null));
            pg.Open();
            using var transaccion = pg.BeginTransaction();
            new NpgsqlCommand("SELECT pg_advisory_xact_lock(14330); DROP SCHEMA IF EXISTS dbo CASCADE; CREATE SCHEMA dbo; " +
                "CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat)", pg).ExecuteNonQuery();
            foreach (var archivo in archivos)
                foreach (var lote in Regex.Split(File.ReadAllText(archivo), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    foreach (var s in Traductor.Traduce(lote))
                        try { new NpgsqlCommand(s.Sql, pg).ExecuteNonQuery(); }
                        catch (PostgresException e)
                        {
                            Console.Error.WriteLine(Path.GetFileName(archivo) + ": " + e.MessageText + "\n    " + s.Sql);
                            return 1;
                        }
            transaccion.Commit();
            return 0;
        }
    }

    /// <summary>Una conexión TDS de un cliente, con su conexión a PostgreSQL.</summary>
    class Conexion
    {
        const int TamPaquete = 4096;
        const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10, DoneAttn = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // Latin1_General_CI_AS, página 1252
        static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        readonly TcpClient cliente;
        readonly Stream red;
        readonly string cadenaPg;
        NpgsqlConnection pg;

        public Conexion(TcpClient c, string cadena) { cliente = c; c.NoDelay = true; red = c.GetStream(); cadenaPg = cadena; }

        public void Atiende()
        {
            try
            {
                while (true)
                {
                    var (tipo, datos) = LeeMensaje();
                    if (datos == null) break;
                    switch (tipo)
                    {
                        case 0x12: Prelogin(); break;
                        case 0x10: if (!Login(datos)) return; break;
                        case 0x01: Lote(Encoding.Unicode.GetString(datos, Encabezados(datos), datos.Length - Encabezados(datos)), null); break;
                        case 0x03: Rpc(datos); break;
                        // Attention gets only a DONE with the attention bit and cancels nothing,
                        // since each request has already run to its end before the next message is
                        // read; SQL Server stops the batch that is running.
                        case 0x06: Envia(Done(new MemoryStream(), 0xFD, DoneAttn, 0, 0)); break;
                        default: Envia(Error(new MemoryStream(), "Solicitud TDS no soportada: " + tipo, 0xFD)); break;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("Conexión cerrada: " + e); }
            finally { pg?.Dispose(); cliente.Close(); }
        }

        // Un mensaje: uno o varios paquetes (encabezado de 8 bytes) hasta el de fin (estado bit 0).
        (byte, byte[]) LeeMensaje()
        {
            var datos = new MemoryStream();
            byte tipo = 0;
            var enc = new byte[8];
            while (true)
            {
                if (!LeeTodo(enc)) return (0, null);
                tipo = enc[0];
                var cuerpo = new byte[(enc[2] << 8 | enc[3]) - 8];
                if (!LeeTodo(cuerpo)) return (0, null);
                datos.Write(cuerpo);
                if ((enc[1] & 1) != 0) return (tipo, datos.ToArray());
            }
        }

        bool LeeTodo(byte[] b)
        {
            for (int n = 0, k; n < b.Length; n += k)
                if ((k = red.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        // Respuesta tabular (tipo 4) partida en paquetes de TamPaquete.
        void Envia(MemoryStream ms)
        {
            var datos = ms.ToArray();
            int pos = 0, num = 1;
            do
            {
                int n = Math.Min(TamPaquete - 8, datos.Length - pos);
                bool ultimo = pos + n == datos.Length;
                var paquete = new byte[n + 8];
                new byte[] { 4, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)num++, 0 }.CopyTo(paquete, 0);
                Array.Copy(datos, pos, paquete, 8, n);
                red.Write(paquete);
                pos += n;
            } while (pos < datos.Length);
            red.Flush();
        }

        static int Encabezados(byte[] d) => BitConverter.ToInt32(d, 0);   // ALL_HEADERS: su largo va primero

        void Prelogin()
        {
            // VERSION, ENCRYPTION (2 = no soportado), INSTOPT, MARS; luego los datos.
            var ms = new MemoryStream();
            // Declaring encryption unsupported leaves the whole session unencrypted, login
            // included; SQL Server offers encryption and encrypts at least the login packet.
            byte[][] opciones = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] claves = { 0, 1, 2, 4 };
            int desplazamiento = opciones.Length * 5 + 1;
            for (int i = 0; i < opciones.Length; i++)
            {
                ms.Write(new byte[] { claves[i], (byte)(desplazamiento >> 8), (byte)desplazamiento, 0, (byte)opciones[i].Length });
                desplazamiento += opciones[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var o in opciones) ms.Write(o);
            Envia(ms);
        }

        bool Login(byte[] d)
        {
            // Only the database name is read from the LOGIN7 record; user name and password are
            // ignored, so every login succeeds once PostgreSQL opens, whereas SQL Server checks
            // the credentials and refuses wrong ones with error 18456.
            string baseDatos = Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, 68), BitConverter.ToUInt16(d, 70) * 2);
            var ms = new MemoryStream();
            try
            {
                pg = new NpgsqlConnection(Program.CadenaPg(cadenaPg, baseDatos));
                pg.Open();
            }
            catch (Exception e)
            {
                Envia(Error(ms, "No se puede abrir la base de datos \"" + baseDatos + "\": " + e.Message, 0xFD, 4060));
                return false;
            }
            EnvChange(ms, 1, Texto(baseDatos), Texto("master"));
            EnvChange(ms, 7, new byte[] { 5 }.Concat(Collation).ToArray(), new byte[] { 0 });
            var ack = new MemoryStream();
            ack.Write(new byte[] { 1, 0x74, 0, 0, 0x04 });
            ack.Write(Texto("Microsoft SQL Server"));
            ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Token(ms, 0xAD, ack.ToArray());
            // The packet size is always announced as 4096, whatever the client asked for in
            // LOGIN7, while SQL Server confirms the size it agreed to.
            EnvChange(ms, 4, Texto(TamPaquete.ToString()), Texto(TamPaquete.ToString()));
            Envia(Done(ms, 0xFD, 0, 0, 0));
            return true;
        }

        // B_VARCHAR: largo en caracteres (1 byte) y UCS-2.
        static byte[] Texto(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

        static void Token(MemoryStream ms, byte tipo, byte[] cuerpo)
        {
            ms.WriteByte(tipo);
            ms.Write(BitConverter.GetBytes((ushort)cuerpo.Length));
            ms.Write(cuerpo);
        }

        static void EnvChange(MemoryStream ms, byte tipo, byte[] nuevo, byte[] viejo) =>
            Token(ms, 0xE3, new[] { tipo }.Concat(nuevo).Concat(viejo).ToArray());

        static MemoryStream Done(MemoryStream ms, byte token, ushort estado, ushort comando, long filas)
        {
            ms.WriteByte(token);
            ms.Write(BitConverter.GetBytes(estado));
            ms.Write(BitConverter.GetBytes(comando));
            ms.Write(BitConverter.GetBytes(filas));
            return ms;
        }

        // ERROR (clase 16, así el cliente lanza SqlException con el mensaje) y DONE con error.
        static MemoryStream Error(MemoryStream ms, string mensaje, byte done, int numero = 50000)
        {
            // Every error carries number 50000 (4060 only for a database that cannot be opened),
            // class 16 and state 1; SQL Server sends each error's own number, so checks on
            // SqlException.Number see only these.
            var e = new MemoryStream();
            e.Write(BitConverter.GetBytes(numero));
            e.Write(new byte[] { 1, 16 });
            e.Write(BitConverter.GetBytes((ushort)mensaje.Length));
            e.Write(Encoding.Unicode.GetBytes(mensaje));
            e.Write(new byte[] { 0, 0 });
            e.Write(BitConverter.GetBytes(1));
            Token(ms, 0xAA, e.ToArray());
            return Done(ms, done, (ushort)(DoneError | (done == 0xFF ? DoneMore : 0)), 0, 0);
        }

        /// <summary>Ejecuta un lote: cada sentencia da sus resultados y su DONE; un error corta el lote.</summary>
        void Lote(string tsql, List<NpgsqlParameter> parametros)
        {
            bool rpc = parametros != null;
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            var ms = new MemoryStream();
            bool error = false;
            List<Sentencia> sentencias;
            try { sentencias = Traductor.Traduce(tsql); }
            catch (Exception e) { sentencias = new List<Sentencia>(); Error(ms, "No se pudo traducir: " + e.Message, done); error = true; }
            // The first failing statement ends the batch and the rest are not run; in SQL Server
            // many statement errors, such as a key violation, end only that statement and the
            // batch goes on.
            for (int i = 0; i < sentencias.Count && !error; i++)
            {
                var s = sentencias[i];
                bool ultima = i == sentencias.Count - 1 && !rpc;
                try
                {
                    using var cmd = new NpgsqlCommand(s.Sql, pg);
                    foreach (var p in parametros ?? new List<NpgsqlParameter>())
                        if (Regex.IsMatch(s.Sql, "@" + p.ParameterName + @"\b", RegexOptions.IgnoreCase)) cmd.Parameters.Add(p.Clone());
                    long filas;
                    using (var rd = cmd.ExecuteReader())
                        filas = rd.FieldCount > 0 ? Resultado(ms, rd, s.Nombres) : rd.RecordsAffected;
                    bool cuenta = s.Tipo == "SELECT" || s.Tipo == "INSERT" || s.Tipo == "UPDATE" || s.Tipo == "DELETE";
                    ushort comando = s.Tipo switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
                    Done(ms, done, (ushort)((ultima ? 0 : DoneMore) | (cuenta ? DoneCount : 0)), comando, Math.Max(filas, 0));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Error: " + e.Message + "\n    " + s.Sql);
                    Error(ms, (e as PostgresException)?.MessageText ?? e.Message, done);
                    error = true;
                }
            }
            if (sentencias.Count == 0 && !rpc && !error) Done(ms, 0xFD, 0, 0, 0);
            if (rpc)
            {
                TokenFijo(ms, 0x79, BitConverter.GetBytes(0));      // RETURNSTATUS
                Done(ms, 0xFE, error ? DoneError : (ushort)0, 0xE0, 0);
            }
            Envia(ms);
        }

        static void TokenFijo(MemoryStream ms, byte tipo, byte[] cuerpo) { ms.WriteByte(tipo); ms.Write(cuerpo); }

        /// <summary>COLMETADATA y un ROW por fila; devuelve cuántas filas hubo.</summary>
        static long Resultado(MemoryStream ms, NpgsqlDataReader rd, Dictionary<string, string> nombres)
        {
            int n = rd.FieldCount;
            var filas = new List<object[]>();
            while (rd.Read())
            {
                var f = new object[n];
                for (int i = 0; i < n; i++) f[i] = rd.IsDBNull(i) ? null : rd.GetValue(i) is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : rd.GetValue(i);
                filas.Add(f);
            }
            var tipos = new Type[n];
            var escalas = new byte[n];
            ms.WriteByte(0x81);
            ms.Write(BitConverter.GetBytes((ushort)n));
            for (int i = 0; i < n; i++)
            {
                var t = tipos[i] = rd.GetFieldType(i) == typeof(DateOnly) ? typeof(DateTime) : rd.GetFieldType(i);
                // COUNT y SUM dan bigint en PostgreSQL e int en SQL Server: int si cabe.
                if (t == typeof(long) && filas.All(f => f[i] == null || (long)f[i] == (int)(long)f[i]))
                {
                    t = tipos[i] = typeof(int);
                    foreach (var f in filas) if (f[i] != null) f[i] = (int)(long)f[i];
                }
                // Every column is flagged nullable whatever its definition, where SQL Server
                // reports the real nullability.
                ms.Write(new byte[] { 0, 0, 0, 0, 0x09, 0 });   // tipo de usuario, banderas: admite nulos
                // Integers go as INTN of their own width, dates as DATETIME, real and double both
                // as 8-byte FLTN, and any unmatched type as nvarchar(max); SQL Server sends a real
                // column as 4 bytes and date, datetime2 or sized text columns with their own
                // declared types.
                if (t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(byte))
                    ms.Write(new byte[] { 0x26, (byte)(t == typeof(long) ? 8 : t == typeof(int) ? 4 : t == typeof(short) ? 2 : 1) });
                else if (t == typeof(bool)) ms.Write(new byte[] { 0x68, 1 });
                else if (t == typeof(DateTime)) ms.Write(new byte[] { 0x6F, 8 });
                else if (t == typeof(double) || t == typeof(float)) ms.Write(new byte[] { 0x6D, 8 });
                else if (t == typeof(decimal))
                {
                    // Decimals get precision 38 and, as scale, the largest scale among the
                    // returned values, instead of the column's declared precision and scale;
                    // values 1.5 and 2.25 give scale 2, and 1.5 is then sent as 150.
                    escalas[i] = (byte)filas.Select(f => f[i] == null ? 0 : (decimal.GetBits((decimal)f[i])[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                    ms.Write(new byte[] { 0x6A, 17, 38, escalas[i] });
                }
                else if (t == typeof(byte[])) ms.Write(new byte[] { 0xA5, 0xFF, 0xFF });
                else { tipos[i] = typeof(string); ms.Write(new byte[] { 0xE7, 0xFF, 0xFF }); ms.Write(Collation); }
                string nombre = rd.GetName(i);
                ms.Write(Texto(nombres.TryGetValue(nombre, out var original) ? original : nombre));
            }
            foreach (var f in filas)
            {
                ms.WriteByte(0xD1);
                for (int i = 0; i < n; i++) Valor(ms, tipos[i], f[i], escalas[i]);
            }
            return filas.Count;
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        static void Valor(MemoryStream ms, Type t, object v, byte escala)
        {
            bool plp = t == typeof(string) || t == typeof(byte[]);
            if (v == null)
            {
                if (plp) ms.Write(BitConverter.GetBytes(ulong.MaxValue));
                else ms.WriteByte(0);
                return;
            }
            byte[] b;
            if (t == typeof(string)) b = Encoding.Unicode.GetBytes(v is DateTime d0 ? d0.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
            else if (t == typeof(byte[])) b = (byte[])v;
            else if (t == typeof(long)) b = BitConverter.GetBytes((long)v);
            else if (t == typeof(int)) b = BitConverter.GetBytes((int)v);
            else if (t == typeof(short)) b = BitConverter.GetBytes((short)v);
            else if (t == typeof(byte) || t == typeof(bool)) b = new[] { Convert.ToByte(v) };
            else if (t == typeof(double) || t == typeof(float)) b = BitConverter.GetBytes(Convert.ToDouble(v));
            else if (t == typeof(DateTime))
            {
                var d = (DateTime)v;
                // Times are rounded to 1/300 s but capped at the last tick of the day, so
                // 23:59:59.999 becomes 23:59:59.997 on the same day; SQL Server rounds such a
                // value up to midnight of the next day.
                int tics = (int)Math.Min(Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond), 300 * 86400 - 1);
                b = BitConverter.GetBytes((d.Date - Base1900).Days).Concat(BitConverter.GetBytes(tics)).ToArray();
            }
            else
            {
                // DECIMALN: signo y la mantisa a la escala de la columna (la mayor de sus valores).
                var bits = decimal.GetBits((decimal)v);
                var m = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                        * BigInteger.Pow(10, escala - ((bits[3] >> 16) & 0xFF));
                b = new byte[17];
                b[0] = (byte)(bits[3] < 0 ? 0 : 1);
                m.ToByteArray(true).CopyTo(b, 1);
            }
            if (plp)
            {
                ms.Write(BitConverter.GetBytes((ulong)b.Length));
                if (b.Length > 0) { ms.Write(BitConverter.GetBytes(b.Length)); ms.Write(b); }
                ms.Write(BitConverter.GetBytes(0));
            }
            else
            {
                ms.WriteByte((byte)b.Length);
                ms.Write(b);
            }
        }

        /// <summary>RPC: solo sp_executesql (ProcID 10): @stmt, @params y los valores con nombre.</summary>
        void Rpc(byte[] d)
        {
            string proc;
            List<(string, object)> valores;
            try { (proc, valores) = LeeRpc(d); }
            catch (Exception e) { proc = e.Message; valores = new List<(string, object)>(); }
            // Only sp_executesql is run. Any other procedure gets an error, and so does a
            // parameter type LeeValor cannot read, whose exception message then fills the
            // procedure name in the error; SQL Server runs any stored procedure.
            if (!proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase) || valores.Count == 0)
            {
                Envia(Error(new MemoryStream(), "Procedimiento no soportado: " + proc, 0xFE));
                return;
            }
            var parametros = valores.Skip(2).Select(v => v.Item2 switch
            {
                null => new NpgsqlParameter(v.Item1, NpgsqlDbType.Unknown) { Value = DBNull.Value },
                string s => new NpgsqlParameter(v.Item1, NpgsqlDbType.Unknown) { Value = s },
                bool b => new NpgsqlParameter(v.Item1, b ? 1 : 0),
                byte b => new NpgsqlParameter(v.Item1, (short)b),
                DateTime f => new NpgsqlParameter(v.Item1, NpgsqlDbType.Timestamp) { Value = DateTime.SpecifyKind(f, DateTimeKind.Unspecified) },
                object o => new NpgsqlParameter(v.Item1, o),
            }).ToList();
            Lote((string)valores[0].Item2, parametros);
        }

        static (string, List<(string, object)>) LeeRpc(byte[] d)
        {
            var r = new BinaryReader(new MemoryStream(d));
            r.BaseStream.Position = Encabezados(d);
            int largo = r.ReadUInt16();
            string proc = largo == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(largo * 2));
            r.ReadUInt16();   // opciones
            var valores = new List<(string, object)>();
            while (r.BaseStream.Position < d.Length)
            {
                string nombre = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();     // estado (salida, etc.)
                valores.Add((nombre.TrimStart('@'), LeeValor(r)));
                if (r.BaseStream.Position < d.Length && (d[r.BaseStream.Position] == 0xFF || d[r.BaseStream.Position] == 0x80)) break;
            }
            return (proc, valores);
        }

        // TYPE_INFO y valor de un parámetro RPC (los tipos que el cliente envía para lo que usa el programa).
        static object LeeValor(BinaryReader r)
        {
            byte tipo = r.ReadByte();
            switch (tipo)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F:     // INTN, BITN, FLTN, DATETIMN
                {
                    r.ReadByte();
                    int n = r.ReadByte();
                    if (n == 0) return null;
                    var b = r.ReadBytes(n);
                    if (tipo == 0x68) return b[0] != 0;
                    if (tipo == 0x6D) return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                    if (tipo == 0x6F)
                        return n == 4 ? Base1900.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                                      : Base1900.AddDays(BitConverter.ToInt32(b, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (TimeSpan.TicksPerSecond / 300.0)));
                    return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b) : n == 4 ? BitConverter.ToInt32(b) : (object)BitConverter.ToInt64(b);
                }
                case 0x6A: case 0x6C:                           // DECIMALN, NUMERICN
                {
                    r.ReadBytes(2);
                    int escala = r.ReadByte(), n = r.ReadByte();
                    if (n == 0) return null;
                    bool positivo = r.ReadByte() == 1;
                    var m = new BigInteger(r.ReadBytes(n - 1).Concat(new byte[] { 0 }).ToArray());
                    var valor = (decimal)m / (decimal)Math.Pow(10, escala);
                    return positivo ? valor : -valor;
                }
                case 0x28: case 0x2A:                           // DATEN, DATETIME2N
                {
                    int escala = tipo == 0x2A ? r.ReadByte() : 0, n = r.ReadByte();
                    if (n == 0) return null;
                    var b = r.ReadBytes(n).Concat(new byte[8]).ToArray();
                    long tiempo = tipo == 0x2A ? BitConverter.ToInt64(b, 0) & ((1L << (8 * (n - 3))) - 1) : 0;
                    int dias = BitConverter.ToInt32(b, n - 3) & 0xFFFFFF;
                    return new DateTime(1, 1, 1).AddDays(dias).AddTicks(tiempo * (long)Math.Pow(10, 7 - escala));
                }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:   // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
                {
                    bool texto = tipo != 0xA5 && tipo != 0xAD;
                    int max = r.ReadUInt16();
                    if (texto) r.ReadBytes(5);
                    byte[] b;
                    if (max == 0xFFFF)
                    {
                        if (r.ReadUInt64() == ulong.MaxValue) return null;
                        var ms = new MemoryStream();
                        for (int k; (k = r.ReadInt32()) > 0;) ms.Write(r.ReadBytes(k));
                        b = ms.ToArray();
                    }
                    else
                    {
                        int n = r.ReadUInt16();
                        if (n == 0xFFFF) return null;
                        b = r.ReadBytes(n);
                    }
                    return !texto ? b : tipo == 0xE7 || tipo == 0xEF ? Encoding.Unicode.GetString(b) : Cp1252.GetString(b);
                }
                case 0x63: case 0x23: case 0x22:                // NTEXT, TEXT, IMAGE
                {
                    r.ReadInt32();
                    if (tipo != 0x22) r.ReadBytes(5);
                    int n = r.ReadInt32();
                    if (n == -1) return null;
                    var b = r.ReadBytes(n);
                    return tipo == 0x63 ? Encoding.Unicode.GetString(b) : tipo == 0x23 ? Cp1252.GetString(b) : (object)b;
                }
                default: throw new NotSupportedException("Tipo de parámetro TDS no soportado: 0x" + tipo.ToString("X2"));
            }
        }
    }
}
