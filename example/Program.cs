// dotnet run --project example -- <host> <token>
using System;
using System.IO;
using Valteren;

static class Program
{
    static EvernoteLibrary library = new EvernoteLibrary();

    /// <summary>
    /// Prints the outcome of one library call. The error number and text are fetched only when the
    /// call returned false.
    /// </summary>
    static void Report(string call, bool ok)
    {
        Console.WriteLine(call + ": " + ok + (ok ? "" : " (" + library.GetLastErrorNumber() + ") " + library.GetLastErrorString()));
    }

    static void Main(string[] args)
    {
        // args[0] is the host and args[1] the token, matching the run line at the top.
        Report("InitProperty", library.InitProperty(args[0], "example", "example", args[1]));
        Report("AddTagName example", library.AddTagName("example", true));
        Report("AddTagName library", library.AddTagName("library", false));
        Report("AddNote \"Hello\" in Examples, tags example and library",
            library.AddNote("Examples", "Hello", "Written by the example.", "", "", false));

        string file = Path.GetTempFileName();
        // 40000 zero bytes give the attachment a known, fixed size.
        File.WriteAllBytes(file, new byte[40000]);
        Report("AddNoteFile \"Attachment\" (progress to window 1, message 1024)",
            library.AddNoteFile((IntPtr)1, 1024, "Examples", "Attachment", "data.bin", "application/octet-stream", file, false));
        // The file is removed only after AddNoteFile has returned.
        File.Delete(file);

        bool found = false;
        Report("FindNote Examples/Hello", library.FindNote("Examples", "Hello", ref found));
        Console.WriteLine("  found: " + found);
        string name = null;
        Report("EnumNoteBooks(-1)", library.EnumNoteBooks(-1, ref name));
        Console.WriteLine("  default notebook: " + name);
        long limit = 0, uploaded = 0;
        Report("GetUploadLimit", library.GetUploadLimit(ref limit, ref uploaded));
        Console.WriteLine("  upload limit: " + limit + ", uploaded: " + uploaded);
    }
}
