// Part of the SQL Server stand-in: one client connection, read and answered in TDS 7.4.
using System.Globalization;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

class TdsParameter
{
    public string Name;
    public bool IsOutput;
    public object Value;
}

class TdsSession
{
    const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Reply = 0x04;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    const ushort SelectCommand = 0xC1, OtherCommand = 0xC3;
    const ushort SpExecuteSql = 10;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly Encoding VarCharEncoding = Encoding.GetEncoding(1252);

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly NpgsqlDataSource postgres;

    public TdsSession(TcpClient client, NpgsqlDataSource postgres)
    {
        this.client = client;
        this.stream = client.GetStream();
        this.postgres = postgres;
    }

    public void Run()
    {
        using (client)
        {
            try
            {
                while (ReadMessage(out byte type, out byte[] message))
                {
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginResponse()); break;
                        case Login7: Send(LoginResponse()); break;
                        case SqlBatch: Send(Execute(message, false)); break;
                        case Rpc: Send(Execute(message, true)); break;
                        // Messages are handled one at a time, so by the time an attention arrives
                        // the previous request has already been answered; this only acknowledges
                        // it, whereas SQL Server cancels the running request.
                        case Attention: Send(Done(0xFD, DoneAttention, 0, 0)); break;
                    }
                }
            }
            catch (IOException)
            {
            }
        }
    }

    bool ReadMessage(out byte type, out byte[] message)
    {
        MemoryStream body = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        message = null;
        while (true)
        {
            if (!ReadFully(header))
            {
                return false;
            }
            type = header[0];
            byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(data))
            {
                return false;
            }
            body.Write(data);
            if ((header[1] & 0x01) != 0)
            {
                message = body.ToArray();
                return true;
            }
        }
    }

    bool ReadFully(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int count = stream.Read(buffer, read, buffer.Length - read);
            if (count == 0)
            {
                return false;
            }
            read += count;
        }
        return true;
    }

    void Send(byte[] message)
    {
        const int PacketData = 4088;
        byte packetId = 1;
        for (int offset = 0; offset == 0 || offset < message.Length; offset += PacketData)
        {
            int length = Math.Min(PacketData, message.Length - offset);
            bool last = offset + length >= message.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(message, offset, packet, 8, length);
            stream.Write(packet);
        }
    }

    static byte[] PreLoginResponse()
    {
        // Options VERSION, ENCRYPTION (not supported), INSTOPT and MARS, then their data.
        byte[] options = { 0x00, 0x01, 0x02, 0x04 };
        byte[][] data = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
        MemoryStream response = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            response.Write(new byte[] { options[i], (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
            offset += data[i].Length;
        }
        response.WriteByte(0xFF);
        foreach (byte[] option in data)
        {
            response.Write(option);
        }
        return response.ToArray();
    }

    static byte[] LoginResponse()
    {
        TokenWriter tokens = new TokenWriter();
        TokenWriter loginAck = new TokenWriter();
        loginAck.Write((byte)1);
        loginAck.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        loginAck.WriteBVarChar("SqlServer stand-in");
        loginAck.Write(new byte[] { 16, 0, 0, 0 });
        tokens.Write((byte)0xAD);
        tokens.WriteWithLength(loginAck);
        TokenWriter database = new TokenWriter();
        database.Write((byte)1);
        // Always reports a change to the database sybedex, whatever the login asked for, unlike
        // SQL Server, which reports the database that was actually chosen.
        database.WriteBVarChar("sybedex");
        database.WriteBVarChar("master");
        tokens.Write((byte)0xE3);
        tokens.WriteWithLength(database);
        TokenWriter collation = new TokenWriter();
        collation.Write((byte)7);
        collation.Write((byte)Collation.Length);
        collation.Write(Collation);
        collation.Write((byte)0);
        tokens.Write((byte)0xE3);
        tokens.WriteWithLength(collation);
        tokens.Write(Done(0xFD, 0, 0, 0));
        return tokens.ToArray();
    }

    static byte[] Done(byte token, ushort status, ushort command, long count)
    {
        TokenWriter done = new TokenWriter();
        done.Write(token);
        done.Write(status);
        done.Write(command);
        done.Write(count);
        return done.ToArray();
    }

    byte[] Execute(byte[] message, bool isRpc)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
        reader.BaseStream.Position = reader.ReadUInt32();
        string procedure = null;
        string text;
        List<TdsParameter> parameters = new List<TdsParameter>();
        if (isRpc)
        {
            ushort nameLength = reader.ReadUInt16();
            if (nameLength == 0xFFFF)
            {
                if (reader.ReadUInt16() != SpExecuteSql)
                {
                    // SQL Server also serves other procedures by id, such as sp_prepexec. This
                    // throws outside the try block, so Run ends and the connection closes without
                    // an error token being sent.
                    throw new NotSupportedException("Only sp_executesql is served by id.");
                }
            }
            else
            {
                procedure = new string(reader.ReadChars(nameLength));
            }
            reader.ReadUInt16();
            // Stops at a batch separator, so only the first RPC in a request is run, whereas SQL
            // Server runs each of them.
            while (reader.BaseStream.Position < reader.BaseStream.Length && message[reader.BaseStream.Position] != 0x80 && message[reader.BaseStream.Position] != 0xFF)
            {
                parameters.Add(ReadParameter(reader));
            }
        }
        byte doneToken = isRpc ? (byte)0xFE : (byte)0xFD;
        byte statementDone = isRpc ? (byte)0xFF : (byte)0xFD;
        TokenWriter tokens = new TokenWriter();
        try
        {
            using NpgsqlConnection connection = postgres.OpenConnection();
            using NpgsqlCommand command = connection.CreateCommand();
            string function = null;
            if (procedure != null)
            {
                function = procedure.Replace("[", "").Replace("]", "");
                command.CommandText = "SELECT * FROM " + function + "("
                    + string.Join(", ", parameters.Select((parameter, i) => parameter.Name.TrimStart('@') + " => $" + (i + 1))) + ")";
                foreach (TdsParameter parameter in parameters)
                {
                    command.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = (object)AsText(parameter.Value) ?? DBNull.Value });
                }
            }
            else
            {
                if (isRpc)
                {
                    text = (string)parameters[0].Value;
                    parameters = parameters.Skip(2).ToList();
                }
                else
                {
                    text = Encoding.Unicode.GetString(message, (int)reader.BaseStream.Position, message.Length - (int)reader.BaseStream.Position);
                }
                command.CommandText = ToPostgreSql(text);
                foreach (TdsParameter parameter in parameters)
                {
                    command.Parameters.Add(new NpgsqlParameter(parameter.Name, parameter.Value ?? DBNull.Value));
                }
            }
            using NpgsqlDataReader result = command.ExecuteReader();
            Dictionary<string, object> firstRow = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string functionName = function?.Split('.').Last().ToLowerInvariant();
            if (result.FieldCount == 0)
            {
                tokens.Write(Done(statementDone, (ushort)(DoneMore | DoneCount), OtherCommand, Math.Max(0, result.RecordsAffected)));
            }
            else if (result.FieldCount == 1 && result.GetName(0) == functionName && result.GetFieldType(0) == typeof(int))
            {
                // A function that returns a single integer gives the rows affected.
                result.Read();
                tokens.Write(Done(statementDone, (ushort)(DoneMore | DoneCount), OtherCommand, result.IsDBNull(0) ? 0 : result.GetInt32(0)));
            }
            else
            {
                int rows = WriteResultSet(tokens, result, firstRow);
                tokens.Write(Done(statementDone, (ushort)(DoneMore | DoneCount), SelectCommand, rows));
            }
            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i].IsOutput)
                {
                    string name = parameters[i].Name.TrimStart('@');
                    // An output parameter takes the first row's column of the same name, or else
                    // its own input value. SQL Server instead returns what the procedure assigned
                    // to it.
                    object value = firstRow.TryGetValue(name, out object returned) ? returned : parameters[i].Value;
                    tokens.Write((byte)0xAC);
                    tokens.Write((ushort)i);
                    tokens.WriteBVarChar(parameters[i].Name);
                    tokens.Write((byte)0x01);
                    tokens.Write(0u);
                    tokens.Write((ushort)0x0001);
                    value = value is DBNull ? null : value;
                    tokens.WriteTypeInfo(value?.GetType(), 2);
                    tokens.WriteValue(value, value?.GetType(), 2);
                }
            }
            if (isRpc)
            {
                tokens.Write((byte)0x79);
                // The return status is always 0, whereas SQL Server sends the procedure's own
                // RETURN value.
                tokens.Write(0);
            }
            tokens.Write(Done(doneToken, 0, 0, 0));
        }
        catch (Exception exception)
        {
            TokenWriter error = new TokenWriter();
            error.Write(50000);
            error.Write((byte)1);
            error.Write((byte)16);
            error.WriteUsVarChar(exception.Message);
            error.WriteBVarChar("SqlServer stand-in");
            error.WriteBVarChar(procedure ?? "");
            error.Write(1);
            tokens = new TokenWriter();
            tokens.Write((byte)0xAA);
            tokens.WriteWithLength(error);
            tokens.Write(Done(doneToken, DoneError, 0, 0));
        }
        return tokens.ToArray();
    }

    static int WriteResultSet(TokenWriter tokens, NpgsqlDataReader result, Dictionary<string, object> firstRow)
    {
        var schema = result.GetColumnSchema();
        tokens.Write((byte)0x81);
        tokens.Write((ushort)result.FieldCount);
        for (int i = 0; i < result.FieldCount; i++)
        {
            tokens.Write(0u);
            tokens.Write((ushort)0x0001);
            tokens.WriteTypeInfo(result.GetFieldType(i), schema[i].NumericScale ?? 2);
            tokens.WriteBVarChar(result.GetName(i));
        }
        int rows = 0;
        while (result.Read())
        {
            tokens.Write((byte)0xD1);
            for (int i = 0; i < result.FieldCount; i++)
            {
                object value = result.IsDBNull(i) ? null : result.GetValue(i);
                tokens.WriteValue(value, result.GetFieldType(i), schema[i].NumericScale ?? 2);
                if (rows == 0)
                {
                    firstRow[result.GetName(i)] = value;
                }
            }
            rows++;
        }
        return rows;
    }

    // T-SQL syntax that PostgreSQL lacks: [bracketed] names, TOP n, and LIKE that ignores case.
    static string ToPostgreSql(string text)
    {
        text = Regex.Replace(text, @"\[([^\]]*)\]", "$1");
        Match top = Regex.Match(text, @"\bTOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        if (top.Success)
        {
            // Only the first TOP is rewritten, and its LIMIT is appended to the end of the whole
            // text, not to the statement that held it.
            text = text.Remove(top.Index, top.Length) + " LIMIT " + top.Groups[1].Value;
        }
        return Regex.Replace(text, @"\bLIKE\b", "ILIKE", RegexOptions.IgnoreCase);
    }

    static string AsText(object value)
    {
        switch (value)
        {
            case null: return null;
            case DateTime date: return date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            case bool flag: return flag ? "true" : "false";
            default: return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    static TdsParameter ReadParameter(BinaryReader reader)
    {
        TdsParameter parameter = new TdsParameter();
        parameter.Name = new string(reader.ReadChars(reader.ReadByte()));
        parameter.IsOutput = (reader.ReadByte() & 0x01) != 0;
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26:
            case 0x68:
            case 0x6D:
            case 0x6F:
                {
                    reader.ReadByte();
                    int length = reader.ReadByte();
                    parameter.Value = length == 0 ? null : ReadFixed(reader, type, length);
                    break;
                }
            case 0x6A:
            case 0x6C:
                {
                    reader.ReadByte();
                    reader.ReadByte();
                    int scale = reader.ReadByte();
                    int length = reader.ReadByte();
                    if (length > 0)
                    {
                        bool positive = reader.ReadByte() == 1;
                        decimal number = (decimal)new BigInteger(reader.ReadBytes(length - 1), isUnsigned: true) / (decimal)Math.Pow(10, scale);
                        parameter.Value = positive ? number : -number;
                    }
                    break;
                }
            case 0xA7:
            case 0xAF:
            case 0xE7:
            case 0xEF:
                {
                    ushort maximum = reader.ReadUInt16();
                    reader.ReadBytes(5);
                    byte[] bytes = maximum == 0xFFFF ? ReadPlp(reader) : ReadShortLength(reader);
                    Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : VarCharEncoding;
                    parameter.Value = bytes == null ? null : encoding.GetString(bytes);
                    break;
                }
            default:
                throw new NotSupportedException($"TDS type 0x{type:X2} is not served.");
        }
        return parameter;
    }

    static object ReadFixed(BinaryReader reader, byte type, int length)
    {
        switch (type)
        {
            case 0x68: return reader.ReadByte() != 0;
            case 0x6D: return length == 4 ? reader.ReadSingle() : reader.ReadDouble();
            case 0x6F:
                int days = reader.ReadInt32();
                uint ticks = reader.ReadUInt32();
                return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
            default:
                switch (length)
                {
                    case 1: return (int)reader.ReadByte();
                    case 2: return (int)reader.ReadInt16();
                    case 4: return reader.ReadInt32();
                    default: return reader.ReadInt64();
                }
        }
    }

    static byte[] ReadShortLength(BinaryReader reader)
    {
        ushort length = reader.ReadUInt16();
        return length == 0xFFFF ? null : reader.ReadBytes(length);
    }

    static byte[] ReadPlp(BinaryReader reader)
    {
        if (reader.ReadUInt64() == ulong.MaxValue)
        {
            return null;
        }
        MemoryStream bytes = new MemoryStream();
        for (uint chunk = reader.ReadUInt32(); chunk != 0; chunk = reader.ReadUInt32())
        {
            bytes.Write(reader.ReadBytes((int)chunk));
        }
        return bytes.ToArray();
    }

    class TokenWriter : BinaryWriter
    {
        public TokenWriter() : base(new MemoryStream(), Encoding.Unicode)
        {
        }

        public byte[] ToArray()
        {
            return ((MemoryStream)BaseStream).ToArray();
        }

        public void WriteWithLength(TokenWriter body)
        {
            byte[] bytes = body.ToArray();
            Write((ushort)bytes.Length);
            Write(bytes);
        }

        public void WriteBVarChar(string text)
        {
            Write((byte)text.Length);
            Write(Encoding.Unicode.GetBytes(text));
        }

        public void WriteUsVarChar(string text)
        {
            Write((ushort)text.Length);
            Write(Encoding.Unicode.GetBytes(text));
        }

        public void WriteTypeInfo(Type type, int scale)
        {
            if (type == typeof(int) || type == typeof(long) || type == typeof(short))
            {
                Write((byte)0x26);
                Write((byte)(type == typeof(long) ? 8 : type == typeof(int) ? 4 : 2));
            }
            else if (type == typeof(bool))
            {
                Write(new byte[] { 0x68, 1 });
            }
            else if (type == typeof(DateTime))
            {
                Write(new byte[] { 0x6F, 8 });
            }
            else if (type == typeof(decimal))
            {
                Write(new byte[] { 0x6A, 17, 38, (byte)scale });
            }
            else if (type == typeof(double) || type == typeof(float))
            {
                Write(new byte[] { 0x6D, 8 });
            }
            else
            {
                Write((byte)0xE7);
                Write((ushort)8000);
                Write(Collation);
            }
        }

        public void WriteValue(object value, Type type, int scale)
        {
            switch (value)
            {
                case null:
                    // A NULL is a zero length, but for a string, whose length is two bytes.
                    bool isString = type != typeof(int) && type != typeof(long) && type != typeof(short) && type != typeof(bool)
                        && type != typeof(DateTime) && type != typeof(decimal) && type != typeof(double) && type != typeof(float);
                    if (isString)
                    {
                        Write((ushort)0xFFFF);
                        return;
                    }
                    break;
                case int number: Write((byte)4); Write(number); return;
                case long number: Write((byte)8); Write(number); return;
                case short number: Write((byte)2); Write(number); return;
                case bool flag: Write((byte)1); Write((byte)(flag ? 1 : 0)); return;
                case double number: Write((byte)8); Write(number); return;
                case float number: Write((byte)8); Write((double)number); return;
                case DateTime date:
                    Write((byte)8);
                    Write((int)(date.Date - new DateTime(1900, 1, 1)).TotalDays);
                    Write((uint)Math.Min(25919999, Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3)));
                    return;
                case decimal number:
                    byte[] magnitude = new byte[16];
                    BigInteger.Abs(new BigInteger(Math.Round(number * (decimal)Math.Pow(10, scale)))).TryWriteBytes(magnitude, out _, isUnsigned: true);
                    Write((byte)17);
                    Write((byte)(number < 0 ? 0 : 1));
                    Write(magnitude);
                    return;
                default:
                    string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                    if (text.Length > 4000)
                    {
                        // Text longer than 4000 characters is cut, while SQL Server sends an
                        // nvarchar(max) value whole.
                        text = text.Substring(0, 4000);
                    }
                    Write((ushort)(text.Length * 2));
                    Write(Encoding.Unicode.GetBytes(text));
                    return;
            }
            Write((byte)0);
        }
    }
}
