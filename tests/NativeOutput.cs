using System;
using System.IO;
using System.Runtime.InteropServices;

// Reads what the native SDK stand-in prints while an action runs, by pointing the process's
// standard output at a file for that time.
public static class NativeOutput
{
    [DllImport("libc")]
    private static extern int dup(int fd);

    [DllImport("libc")]
    private static extern int dup2(int fd, int fd2);

    [DllImport("libc")]
    private static extern int close(int fd);

    [DllImport("libc")]
    private static extern int open(string path, int flags, int mode);

    public static string Capture(Action action)
    {
        string file = Path.GetTempFileName();
        int saved = dup(1);
        int fd = open(file, 1 | 0x200, 0);
        dup2(fd, 1);
        close(fd);
        try
        {
            action();
        }
        finally
        {
            dup2(saved, 1);
            close(saved);
        }
        string text = File.ReadAllText(file);
        File.Delete(file);
        return text;
    }
}
