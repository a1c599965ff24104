/*
 * Runs the program's entry point against a temporary server file with one instance property and
 * three databases, then checks the console output: the header lines give four property names, and
 * the value lines come only from the instance and the second database, b.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void PrintsInstanceAndSecondDatabase()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "InstanceName=I\n[a]\nPrimaryFilePath=a.mdf\nIsFullTextEnabled=False\n[b]\nPrimaryFilePath=b.mdf\nIsFullTextEnabled=True\n[c]\nPrimaryFilePath=c.mdf\nIsFullTextEnabled=False\n");
        Environment.SetEnvironmentVariable("SMO_SERVER", file);
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // The entry point is found through the assembly that holds the stub Server, and it
        // receives no arguments.
        typeof(Server).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

        string[] lines = output.ToString().Split(Environment.NewLine);
        // Header lines are taken to be the non-blank lines that are not indented.
        Assert.Equal(new[] { "InstanceName", "PrimaryFilePath", "IsFullTextEnabled", "PrimaryFilePath" }, lines.Where(l => l != "" && !l.StartsWith(" ")));
        Assert.Equal(new[] { "  Value =  I", "  Value =  b.mdf", "  Value =  True", "  Value =  b.mdf" }, lines.Where(l => l.Contains("Value")));
    }
}
