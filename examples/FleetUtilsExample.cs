/*
 * Runs the Utils or BytesBuilder call picked by the first argument and prints its result; the job
 * name decides which further arguments are read. No arguments or an unknown job exits 2 and a
 * handled job exits 0; missing or malformed values throw from indexing or parsing.
 */
using System;
using System.Data;
using System.Net;
using Pritatro.FleetManagement.Utils;
using FleetUtils = Pritatro.FleetManagement.Utils.Utils;

namespace Examples
{
    // 002: "fleetutils <job> <values...>" runs one job of Pritatro.FleetManagement.Utils:
    //   auth <iv hex>, hex <hex string>, bytes <int> <hex string> <short>, lookup <column> <table> <id> <id=name>...,
    //   escape <text>, build <a.b.c>, radioid <ip>, isoroot
    public static class FleetUtilsExample
    {
        public static int Run(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: fleetutils auth|hex|bytes|lookup|escape|build|radioid|isoroot <values>");
                return 2;
            }
            switch (args[0])
            {
                case "auth":
                    Console.WriteLine("authentication: " + BitConverter.ToString(FleetUtils.Authentication(FleetUtils.GetBytes(args[1]))));
                    break;
                case "hex":
                    // (n + 1) / 2 rounds up, so "ABC" and "ABCD" both get 2-byte buffers; both
                    // buffers are written from offset 0, the one printed as little endian with
                    // true.
                    byte[] le = new byte[(args[1].Length + 1) / 2], be = new byte[le.Length];
                    FleetUtils.ConvertH2StringToBytes(args[1], le, 0, true);
                    FleetUtils.ConvertH2StringToBytes(args[1], be, 0, false);
                    Console.WriteLine("GetBytes: " + BitConverter.ToString(FleetUtils.GetBytes(args[1])) + "  little endian: " + BitConverter.ToString(le) + "  big endian: " + BitConverter.ToString(be));
                    break;
                case "bytes":
                    var builder = new BytesBuilder();
                    // The int is added first, so GetInt32(0) reads it back from the start of the
                    // buffer.
                    builder.Add(int.Parse(args[1]));
                    builder.Add(args[2], true, true);
                    builder.Add(args[2], true, false);
                    builder.Add(short.Parse(args[3]));
                    // GetInt16 is read at Length - 2, where a two-byte short added last would
                    // start.
                    Console.WriteLine("BytesBuilder: " + BitConverter.ToString(builder.GetBytes()) + "  GetInt32(0)=" + builder.GetInt32(0) + "  GetInt16(" + (builder.Length - 2) + ")=" + builder.GetInt16(builder.Length - 2));
                    break;
                case "lookup":
                    var ds = new DataSet();
                    // The table takes its name from args[2] and has Id and Name columns; each
                    // later "id=name" argument becomes one row.
                    DataTable table = ds.Tables.Add(args[2]);
                    table.Columns.Add("Id");
                    table.Columns.Add("Name");
                    for (int i = 4; i < args.Length; i++)
                        table.Rows.Add(args[i].Split('='));
                    // Looks up the name for the id in args[3] using the column in args[1], then
                    // passes that name and the table name back to GetIdFromDisplayValue, so both
                    // directions print on one line.
                    string name = FleetUtils.GetDisplayValueFromId(ds, args[1], int.Parse(args[3]));
                    Console.WriteLine(args[1] + " id " + args[3] + " -> '" + name + "' -> id " + FleetUtils.GetIdFromDisplayValue(ds, args[2], name));
                    break;
                case "escape":
                    Console.WriteLine("LIKE: " + FleetUtils.Escape(args[1]) + "  SQL: " + FleetUtils.Escape_Sql(args[1]) + "  RadioCombination: " + FleetUtils.Escape_RadioCombinationTable(args[1]));
                    break;
                case "build":
                    Console.WriteLine(FleetUtils.BuildNumber(args[1]));
                    break;
                case "radioid":
                    // IPAddress.Parse throws FormatException on text that is not an address.
                    Console.WriteLine("radio id: " + FleetUtils.GetRadioID(IPAddress.Parse(args[1])));
                    break;
                case "isoroot":
                    Console.WriteLine("isolated storage root: " + FleetUtils.GetIsolatedStorageRootDirectory());
                    break;
                default:
                    Console.WriteLine("unknown job " + args[0]);
                    return 2;
            }
            return 0;
        }
    }
}
