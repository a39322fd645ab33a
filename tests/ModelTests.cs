/*
 * Checks, without any database, that the entity classes keep both ends of an association and its
 * foreign key in step. Assigning a reference adds the child to the new parent's collection,
 * removes it from the old one and copies the key. Clearing the reference resets the key to 0, and
 * adding to a parent's collection sets the child's reference. The last test checks that the
 * parameterless context takes its connection string from the settings default.
 */
using System.Data.Linq;
using FaultData.Database;
using Xunit;

public class ModelTests
{
    [Fact]
    public void FileGroupFollowsItsMeter()
    {
        Meter first = new Meter { ID = 7 };
        Meter second = new Meter { ID = 8 };
        MeterFileGroup group = new MeterFileGroup { Meter = first };
        Assert.Contains(group, first.MeterFileGroups);
        Assert.Equal(7, group.MeterID);

        group.Meter = second;
        Assert.Empty(first.MeterFileGroups);
        Assert.Contains(group, second.MeterFileGroups);
        Assert.Equal(8, group.MeterID);
        // Once a Meter is assigned, changing MeterID directly throws rather than letting key and
        // reference disagree.
        Assert.Throws<ForeignKeyReferenceAlreadyHasValueException>(() => group.MeterID = 9);
    }

    [Fact]
    public void MeterLineKeepsMeterAndLineInStep()
    {
        Meter meter = new Meter { ID = 3 };
        Line line = new Line { ID = 4 };
        MeterLine meterLine = new MeterLine { Meter = meter, Line = line };
        Assert.Same(meterLine, Assert.Single(meter.MeterLines));
        Assert.Same(meterLine, Assert.Single(line.MeterLines));
        Assert.Equal(3, meterLine.MeterID);
        Assert.Equal(4, meterLine.LineID);

        meterLine.Line = null;
        Assert.Empty(line.MeterLines);
        // Clearing the Line affects only that side: LineID drops to 0 while the MeterLine stays in
        // the meter's collection.
        Assert.Equal(0, meterLine.LineID);
        Assert.Same(meterLine, Assert.Single(meter.MeterLines));

        line.MeterLines.Add(meterLine);
        Assert.Same(line, meterLine.Line);
    }

    [Fact]
    public void VoltageCurveSetsPointBack()
    {
        VoltageCurve curve = new VoltageCurve { ID = 5 };
        VoltageCurvePoint point = new VoltageCurvePoint();
        VoltageEnvelopeCurve link = new VoltageEnvelopeCurve();
        curve.VoltageCurvePoints.Add(point);
        curve.VoltageEnvelopeCurves.Add(link);
        Assert.Same(curve, point.VoltageCurve);
        Assert.Equal(5, point.VoltageCurveID);
        Assert.Same(curve, link.VoltageCurve);

        // Removal from the collections goes through their detach handlers, which clear the
        // reference and reset the key.
        curve.VoltageCurvePoints.Remove(point);
        curve.VoltageEnvelopeCurves.Remove(link);
        Assert.Null(point.VoltageCurve);
        Assert.Equal(0, point.VoltageCurveID);
        Assert.Null(link.VoltageCurve);

        VoltageEnvelope envelope = new VoltageEnvelope { ID = 6 };
        link.VoltageEnvelope = envelope;
        Assert.Same(link, Assert.Single(envelope.VoltageEnvelopeCurves));
        Assert.Equal(6, link.VoltageEnvelopeID);
        envelope.VoltageEnvelopeCurves.Remove(link);
        Assert.Null(link.VoltageEnvelope);
        Assert.Equal(0, link.VoltageEnvelopeID);
    }

    [Fact]
    public void DefaultContextUsesTheSettingsConnectionString()
    {
        using (MeterInfoDataContext context = new MeterInfoDataContext())
        {
            // Constructing the context does not connect, so this only compares the string taken
            // from Settings.Default.
            Assert.Equal("Data Source=localhost;Initial Catalog=openXDA;Integrated Security=True", context.Connection.ConnectionString);
        }
    }
}
