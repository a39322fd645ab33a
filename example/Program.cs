/*
 * Opens the log file and a SQLite-backed connection, and runs Schema.sql only when example.db did
 * not exist before the run. Each run therefore adds one more meter to the same file. The write and
 * the read-back use two separate data contexts on the one open connection, so the logged rows come
 * from the database and not from the first context's cached objects.
 */
using System;
using System.IO;
using System.Linq;
using FaultData.Database;
using openXDA;
using Stubs;

// Stores a meter with one line for each name given and one file group, reads them back and
// logs what was read.
static class Program
{
    static int Main(string[] args)
    {
        // At least one line name is needed besides the log path; otherwise the program prints
        // usage and exits with code 1.
        if (args.Length < 2)
        {
            Console.WriteLine("usage: Example.exe <log file> <line name> [<line name> ...]");
            return 1;
        }

        // This is checked before the connection opens, because SQLite creates the file when it
        // opens.
        bool isNew = !File.Exists("example.db");
        using (Logger logger = Logger.Open(args[0]))
        using (SqlServerConnection connection = new SqlServerConnection("Data Source=example.db"))
        {
            connection.Open();
            int meterID;
            using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
            {
                if (isNew)
                    context.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
                Meter meter = new Meter();
                foreach (string name in args.Skip(1))
                    meter.MeterLines.Add(new MeterLine { Line = new Line(), LineName = name });
                meter.MeterFileGroups.Add(new MeterFileGroup());
                context.Meters.InsertOnSubmit(meter);
                context.SubmitChanges();
                // The ID is read only after SubmitChanges, because the database assigns it on
                // insert.
                meterID = meter.ID;
            }

            using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
            {
                // Single throws unless exactly one meter has this ID.
                Meter meter = context.Meters.Single(m => m.ID == meterID);
                foreach (MeterLine meterLine in meter.MeterLines)
                    Write(logger, string.Format("MeterLine {0}: meter {1}, line {2}, name {3}", meterLine.ID, meterLine.MeterID, meterLine.LineID, meterLine.LineName));
                foreach (MeterFileGroup group in meter.MeterFileGroups)
                    Write(logger, string.Format("MeterFileGroup {0}: meter {1}, file group {2}", group.ID, group.MeterID, group.FileGroupID));
            }
        }
        return 0;
    }

    static void Write(Logger logger, string line)
    {
        logger.WriteLine(line);
        Console.WriteLine(line);
    }
}
