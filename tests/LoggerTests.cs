/*
 * Checks that Logger.Open empties an existing file rather than appending, and that each line gets
 * a bracketed counter starting at 0 and a time of day before its text.
 */
using System.IO;
using openXDA;
using Xunit;

public class LoggerTests
{
    [Fact]
    public void OpenTruncatesAndNumbersEachLine()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "old text\n");

        using (Logger logger = Logger.Open(path))
        {
            logger.WriteLine("first");
            logger.WriteLine("second");
        }

        string[] lines = File.ReadAllLines(path);
        Assert.Equal(2, lines.Length);
        Assert.Matches(@"^\[0\] \d\d:\d\d:\d\d - first$", lines[0]);
        Assert.Matches(@"^\[1\] \d\d:\d\d:\d\d - second$", lines[1]);
        File.Delete(path);
    }
}
