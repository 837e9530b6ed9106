/*
 * Tests Program's pipe checks in three ways: CheckBrak alone, weights alone, or a whole batch run
 * by Run through a temp file with Readdatas and then CheckProduct. Assertions read captured
 * console text and, by reflection, per-grade counter fields. Each test redirects the console
 * itself with Console.SetOut, so it only sees text printed after that call.
 */
using System;
using System.IO;
using Xunit;

// все тесты читают вывод консоли, поэтому они в одном классе и не идут параллельно
public class ProgramTests {
    // пишет партию во временный файл и проводит её через Readdatas и CheckProduct, как Main
    static string Run(params string[] lines) {
        string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllLines(file, lines);
        StringWriter output = new StringWriter();
        // Output is redirected before Readdatas, so whatever both calls print ends up in the
        // returned string.
        Console.SetOut(output);
        Program program = new Program();
        program.path = file;
        program.Readdatas();
        program.CheckProduct();
        File.Delete(file);
        return output.ToString();
    }

    [Theory]
    [InlineData("PN10;3960;32;3.3", "соответствует", 0)]
    [InlineData("PN10;4041;32;3.3", "несоответствует длина", 1)]
    [InlineData("PN16;4040;32;4.4", "соответствует", 0)]
    [InlineData("PN16;4000;32;3.0", "несоответствует  толщина", 1)]
    [InlineData("PN20;4000;40;6.7", "соответствует", 0)]
    [InlineData("PN20;3959;40;5.0", "несоответствует длина", 1)]
    [InlineData("PN25;4000;50;8.4", "соответствует", 0)]
    [InlineData("PN25;4000;50;9.0", "несоответствует  толщина", 1)]
    public void CheckBrakPrintsVerdictAndCountsDefectOfItsGrade(string line, string verdict, double brak) {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program p = new Program();
        string[] pipe = line.Split(';');
        p.CheckBrak(pipe);
        Assert.Contains("-> " + verdict, output.ToString());
        // Field names come from the grade, so "PN10" reads brakPN10 and PN10. A fresh Program that
        // checks one pipe must show a total of 1 and a defect count of 0 or 1. The cast needs the
        // fields to be double.
        Assert.Equal(brak, (double)typeof(Program).GetField("brak" + pipe[0]).GetValue(p));
        Assert.Equal(1, (double)typeof(Program).GetField(pipe[0]).GetValue(p));
    }

    [Fact]
    public void ProcentBrakPrintsDefectShareOfEachGrade() {
        // Expected shares: PN10 has 1 defect in 2 pipes (50), PN16 has 0 in 1 (0), PN20 has 1 in 1
        // (100), PN25 has 1 in 4 (25).
        string output = Run("PN10;4000;32;3.3", "PN10;4100;32;3.3", "PN16;4000;32;4.4",
            "PN20;4000;40;5.0", "PN25;4000;50;8.4", "PN25;4000;50;8.4", "PN25;4000;50;8.4", "PN25;4000;50;9.0");
        Assert.Contains("Процент брака PN10 составляет50", output);
        Assert.Contains("Процент брака PN16 составляет0", output);
        Assert.Contains("Процент брака PN20 составляет100", output);
        Assert.Contains("Процент брака PN25 составляет25", output);
    }

    [Fact]
    public void WeightsUseDensityOfFourAndFiveFieldLines() {
        Program p = new Program();
        // Four fields use density 0.91 and a fifth field switches it to 1.24. The result is
        // checked to 6 decimal places.
        Assert.Equal(Math.PI * 0.91 * 5 * (32 - 5) * 4000, p.weights("PN10;4000;32;5".Split(';')), 6);
        Assert.Equal(Math.PI * 1.24 * 5 * (32 - 5) * 4000, p.weights("PN10;4000;32;5;1".Split(';')), 6);
    }

    [Fact]
    public void BatchFromFilePrintsCheckPercentAndWeightOfEachPipe() {
        string output = Run("PN10;4000;32;3.3", "PN25;4000;50;8.4;1");
        Assert.Contains("PN10 4000 32 3.3  -> соответствует", output);
        Assert.Contains("Процент брака PN25 составляет0", output);
        // The expected weight comes from weights itself, so the text matches however the double is
        // printed.
        Assert.Contains("PN10 4000 32 3.3   вес равен" + new Program().weights("PN10;4000;32;3.3".Split(';')), output);
        Assert.Contains("PN25 4000 50 8.4 1   вес равен" + new Program().weights("PN25;4000;50;8.4;1".Split(';')), output);
    }
}
