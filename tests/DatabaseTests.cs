/*
 * Each test gets a fresh in-memory SQLite database: xUnit builds a new instance per test, the
 * constructor opens the connection and runs Schema.sql, and Dispose closes it, which discards the
 * database. Tests write through one MeterInfoDataContext and read through a second, so assertions
 * see stored rows rather than the first context's identity cache. Together they check that the
 * mapping matches the schema, that keys generated on insert flow into foreign keys, and that a
 * failing SubmitChanges keeps nothing.
 */
using System;
using System.Collections;
using System.Data.Linq;
using System.IO;
using System.Linq;
using FaultData.Database;
using Stubs;
using Xunit;

public class DatabaseTests : IDisposable
{
    /// <summary>
    /// A ":memory:" database exists only while this one connection stays open, so every context in
    /// a test must share it.
    /// </summary>
    readonly SqlServerConnection connection = new SqlServerConnection("Data Source=:memory:");

    public DatabaseTests()
    {
        connection.Open();
        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            context.ExecuteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema.sql")));
        }
    }

    public void Dispose()
    {
        connection.Close();
    }

    [Fact]
    public void EveryTableAnswersAQuery()
    {
        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            // Reflection finds every Table<> property on the context. The count of 15 must change
            // whenever a table is mapped or removed.
            var tables = typeof(MeterInfoDataContext).GetProperties().Where(property => property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(Table<>)).ToList();
            Assert.Equal(15, tables.Count);
            foreach (var table in tables)
                Assert.Empty((IEnumerable)table.GetValue(context));
        }
    }

    [Fact]
    public void MeterWithLinesAndFileGroupsIsStoredAndReadBack()
    {
        Meter meter = new Meter();
        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            meter.MeterLines.Add(new MeterLine { Line = new Line(), LineName = "North" });
            meter.MeterLines.Add(new MeterLine { Line = new Line(), LineName = "South" });
            meter.MeterFileGroups.Add(new MeterFileGroup { FileGroupID = 11 });
            meter.MeterFileGroups.Add(new MeterFileGroup { FileGroupID = 12 });
            context.Meters.InsertOnSubmit(meter);
            context.SubmitChanges();
            // A nonzero ID shows the generated identity was copied back after insert.
            Assert.NotEqual(0, meter.ID);
            // Each Line must be inserted before its MeterLine and its new key copied into LineID.
            Assert.All(meter.MeterLines, meterLine => Assert.Equal(meterLine.Line.ID, meterLine.LineID));
        }

        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            Meter stored = context.Meters.Single();
            Assert.Equal(meter.ID, stored.ID);
            // The names are sorted first because the database does not guarantee row order.
            Assert.Equal(new[] { "North", "South" }, stored.MeterLines.OrderBy(meterLine => meterLine.LineName).Select(meterLine => meterLine.LineName));
            Assert.All(stored.MeterLines, meterLine => Assert.Equal(meterLine.LineID, meterLine.Line.ID));
            Assert.Equal(new[] { 11, 12 }, stored.MeterFileGroups.Select(group => group.FileGroupID).OrderBy(id => id));
            // One Line row exists per MeterLine, since each got its own new Line.
            Assert.Equal(2, context.Lines.Count());
        }
    }

    [Fact]
    public void VoltageCurveIsStoredWithPointsAndEnvelope()
    {
        VoltageCurve curve = new VoltageCurve { Name = "ITIC" };
        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            curve.VoltageCurvePoints.Add(new VoltageCurvePoint());
            curve.VoltageCurvePoints.Add(new VoltageCurvePoint());
            curve.VoltageEnvelopeCurves.Add(new VoltageEnvelopeCurve { VoltageEnvelope = new VoltageEnvelope() });
            context.GetTable<VoltageCurve>().InsertOnSubmit(curve);
            context.SubmitChanges();
        }

        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            VoltageCurve stored = context.GetTable<VoltageCurve>().First();
            Assert.Equal("ITIC", stored.Name);
            Assert.Equal(2, stored.VoltageCurvePoints.Count);
            VoltageEnvelopeCurve link = Assert.Single(stored.VoltageEnvelopeCurves);
            // The envelope key seen by the original objects after insert must match the envelope
            // read back.
            Assert.Equal(curve.VoltageEnvelopeCurves[0].VoltageEnvelopeID, link.VoltageEnvelope.ID);
        }
    }

    [Fact]
    public void FailedSubmitStoresNothing()
    {
        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            Meter meter = new Meter();
            // This MeterLine differs from the stored one in the earlier test only in having no
            // LineName, and the submit is expected to fail on a constraint.
            meter.MeterLines.Add(new MeterLine { Line = new Line() });
            context.Meters.InsertOnSubmit(meter);
            Assert.Contains("constraint", Assert.ThrowsAny<Exception>(() => context.SubmitChanges()).Message);
        }

        using (MeterInfoDataContext context = new MeterInfoDataContext(connection))
        {
            // Zero meters and zero lines show that the inserts done before the failure were rolled
            // back, not left behind.
            Assert.Equal(0, context.Meters.Count());
            Assert.Equal(0, context.Lines.Count());
        }
    }
}
