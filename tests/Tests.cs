/*
 * Tests the FileUtils path and hash helpers on fixed inputs, and tests ProcessStarter against real
 * sh and echo runs, so those commands must exist.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

public class Tests
{
    [Fact]
    public void GetFileMD5GivesTheHexHash()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "abc");
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileUtils.GetFileMD5(file));
        // A second handle that allows only reading must not stop GetFileMD5, so the hash must need
        // only read access.
        using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", FileUtils.GetFileMD5(file));
        }
        File.Delete(file);
    }

    [Fact]
    public void GetFileName()
    {
        Assert.Equal("c.txt", FileUtils.GetFileName("a/b/c.txt"));
        // Backslashes are not treated as separators, so the whole string comes back.
        Assert.Equal("a\\c.txt", FileUtils.GetFileName("a\\c.txt"));
        Assert.Equal("", FileUtils.GetFileName(null));
    }

    [Fact]
    public void GetFileParent()
    {
        Assert.Equal("a/b", FileUtils.GetFileParent("a/b/c.txt"));
        Assert.Equal("", FileUtils.GetFileParent("Assets\\a.txt"));
        Assert.Equal("", FileUtils.GetFileParent(""));
    }

    [Fact]
    public void RemovePostfix()
    {
        string path = "a/b.meta";
        FileUtils.RemovePostfix(ref path, ".meta");
        Assert.Equal("a/b", path);
        // A suffix that does not match leaves the path unchanged.
        FileUtils.RemovePostfix(ref path, ".txt");
        Assert.Equal("a/b", path);
    }

    [Fact]
    public void CombinePath()
    {
        Assert.Equal("a/b.txt", FileUtils.CombinePath("a", "b.txt"));
        Assert.Equal("a/b.txt", FileUtils.CombinePath("a/", "b.txt"));
    }

    [Fact]
    public void StartProcessLogsOutputAndWarnsOfErrors()
    {
        StringWriter output = new StringWriter();
        StringWriter error = new StringWriter();
        TextWriter oldOutput = Console.Out;
        TextWriter oldError = Console.Error;
        // This captures whatever StartProcess logs, and the finally block restores the console
        // even if the wait fails.
        Console.SetOut(output);
        Console.SetError(error);
        try
        {
            ProcessStarter.StartProcess("sh", "-c \"echo out; echo err >&2\"", false, 0);
            // More than a pipe holds on each stream, then a read of its input.
            Task large = Task.Run(() => ProcessStarter.StartProcess(
                "sh", "-c \"printf %0100000d 0 >&2; printf %0100000d 0; cat\"", false, 0));
            // Each stream gets 100000 bytes, which is more than a pipe holds, so reading the
            // streams one after another would block. The 30-second limit fails the test instead of
            // letting it hang.
            Assert.True(large.Wait(30000));
        }
        finally
        {
            Console.SetOut(oldOutput);
            Console.SetError(oldError);
        }
        // Each run's stdout arrives as one message that keeps its own trailing newline, so "out\n"
        // gains a second newline, while stderr shows no such doubling.
        Assert.Equal("out\n\n" + new string('0', 100000) + "\n", output.ToString());
        Assert.Equal("err\n" + new string('0', 100000) + "\n", error.ToString());
    }

    [Fact]
    public void StartProcessInAShellRunsTheCommand()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        // The file appears only if a shell reads the redirect, rather than echo printing it as
        // text.
        ProcessStarter.StartProcess("echo", "hi > " + file, true, 1);
        Assert.Equal("hi\n", File.ReadAllText(file));
        File.Delete(file);
    }
}
