// Stand-in for Microsoft SQL Server, which can't be had on these machines. It listens on
// 127.0.0.1 at the port that the site's connection string names, speaks enough TDS 7.4 for
// Mono's SqlClient and hands every request to PostgreSQL, which does all the work:
//   a stored procedure [schema].Name(@a, @b) runs the function schema.Name(a => @a, b => @b);
//   a text command runs once T-SQL's own syntax is turned into PostgreSQL's.
// Usage: SqlServer <path to Web.config> <PostgreSQL connection string>
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Npgsql;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string connectionString = XDocument.Load(args[0]).Descendants("add")
    .First(add => (string)add.Attribute("name") == "sybedexConnectionString").Attribute("connectionString").Value;
int port = int.Parse(Regex.Match(connectionString, @"Data Source=[^,;]+,(\d+)").Groups[1].Value);
NpgsqlDataSource postgres = NpgsqlDataSource.Create(args[1]);
using (NpgsqlConnection connection = postgres.OpenConnection())
{
    // T-SQL's ISNULL and + between strings, which PostgreSQL lacks.
    new NpgsqlCommand(@"
CREATE OR REPLACE FUNCTION public.isnull(value anyelement, replacement anyelement) RETURNS anyelement
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(value, replacement)';
CREATE OR REPLACE FUNCTION public.isnull(value boolean, replacement integer) RETURNS integer
    LANGUAGE sql IMMUTABLE AS 'SELECT coalesce(value::integer, replacement)';
DO $$ BEGIN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
EXCEPTION WHEN duplicate_function THEN NULL;
END $$;", connection).ExecuteNonQuery();
}
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    TcpClient client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, postgres).Run());
}
