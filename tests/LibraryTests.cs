/*
 * Drives EvernoteLibrary end to end against a Service on a loopback port. Each test checks the
 * library's return values and error numbers and what the service holds in Notes. xUnit builds a
 * new instance for each test, so each test gets its own port, service and library object, and
 * Dispose closes that service's listener. Connect passes the service's own token, so InitProperty
 * succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Evernote.EDAM.Type;
using EvernoteService;
using Valteren;
using Xunit;

// The library's state is static: these tests run one at a time, each against its own service.
public class LibraryTests : IDisposable
{
    readonly Service service;
    readonly string host;
    readonly EvernoteLibrary library = new EvernoteLibrary();

    public LibraryTests()
    {
        // Binding port 0 lets the system choose a free port, which the probe then releases for the
        // service to take.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        service = new Service(port, "user", "secret", "token");
        host = "http://127.0.0.1:" + port;
    }

    public void Dispose()
    {
        service.Dispose();
    }

    void Connect()
    {
        Assert.True(library.InitProperty(host, "key", "secret", "token"));
    }

    static string TempFile(int size)
    {
        string path = Path.GetTempFileName();
        // Byte i is i times size cut down to a byte, so files of different sizes differ in both
        // length and content.
        File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * size)).ToArray());
        return path;
    }

    [Fact]
    public void ConnectsWithATokenAndRefusesABadOne()
    {
        Assert.False(library.InitProperty(host, "key", "secret", "wrong"));
        // A wrong token makes the service answer INVALID_AUTH, which the test expects as 8 with
        // some message; a later success resets both the number and the message.
        Assert.Equal(8, library.GetLastErrorNumber());
        Assert.NotEqual("", library.GetLastErrorString());
        Connect();
        Assert.Equal(0, library.GetLastErrorNumber());
        Assert.Equal("", library.GetLastErrorString());
    }

    [Fact]
    public void SignsInAndOut()
    {
        Connect();
        Assert.False(library.SignIn("user", "wrong"));
        Assert.Equal(8, library.GetLastErrorNumber());
        Assert.True(library.SignIn("user", "secret"));
        Assert.True(library.SignOut());
        string name = "";
        // After SignOut, listing notebooks and adding a tag both fail with -1.
        Assert.False(library.EnumNoteBooks(0, ref name));
        Assert.Equal(-1, library.GetLastErrorNumber());
        Assert.False(library.AddTagName("late", false));
        Assert.Equal(-1, library.GetLastErrorNumber());
    }

    [Fact]
    public void NamesTheDefaultOrTheNthNotebook()
    {
        Connect();
        string name = "";
        Assert.False(library.EnumNoteBooks(-1, ref name));
        Assert.Equal(-1, library.GetLastErrorNumber());
        Assert.True(library.AddNote("Work", "a", "a", "", "", false));
        Assert.True(library.AddNote("Home", "b", "b", "", "", false));
        // The service marks its first notebook as default, so -1 names Work; index 1 is Home, and
        // index 2, past the end, succeeds with a null name.
        Assert.True(library.EnumNoteBooks(-1, ref name));
        Assert.Equal("Work", name);
        Assert.True(library.EnumNoteBooks(1, ref name));
        Assert.Equal("Home", name);
        Assert.True(library.EnumNoteBooks(2, ref name));
        Assert.Null(name);
    }

    [Fact]
    public void AddsAndUpdatesANoteWithImagesAndTags()
    {
        Connect();
        string image = TempFile(100);
        long limit = 0, before = 0, after = 0;
        Assert.True(library.GetUploadLimit(ref limit, ref before));
        Assert.True(library.AddTagName("one", true));
        Assert.True(library.AddTagName("two", false));
        Assert.True(library.AddNote("Work", "Trip", "Fish &amp; chips", image, TempFile(200), false));
        Note note = Assert.Single(service.Notes);
        Assert.Equal(new[] { "one", "two" }, note.TagNames);
        Assert.Equal(2, note.Resources.Count);
        // Check accepts an en-media tag only with a resource's MD5 hex, so the image's hash must
        // appear in the content; the escaped ampersand keeps the content valid XML.
        Assert.Contains(Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(image))), note.Content);
        Assert.True(library.GetUploadLimit(ref limit, ref after));
        Assert.Equal(62914560, limit);
        // Uploaded grows by the files' 100 plus 200 bytes and by the content's UTF-8 size, so by
        // more than 300.
        Assert.True(after > before + 300);

        Assert.True(library.AddNote("Work", "Trip", "Updated", "", "", true));
        Assert.Contains("Updated", Assert.Single(service.Notes).Content);
        bool found = false;
        Assert.True(library.FindNote("Work", "Trip", ref found));
        Assert.True(found);
        Assert.True(library.FindNote("Home", "Trip", ref found));
        Assert.False(found);
    }

    [DllImport("libc")]
    static extern int dup(int fd);

    [DllImport("libc")]
    static extern int dup2(int from, int to);

    [Fact]
    public void AttachesAFileAndReportsTheUploadsProgress()
    {
        Connect();
        string file = TempFile(20000), log = Path.GetTempFileName();
        // Descriptor 1 is saved, pointed at the capture file while the upload runs and then
        // restored, so the progress output lands in log.
        int stdout = dup(1);
        bool ok;
        using (FileStream capture = new FileStream(log, FileMode.Create))
        {
            dup2((int)capture.SafeFileHandle.DangerousGetHandle(), 1);
            ok = library.AddNoteFile((IntPtr)1, 1024, "Work", "Report", "report.pdf", "application/pdf", file, false);
            dup2(stdout, 1);
        }
        Assert.True(ok, library.GetLastErrorString());
        Resource resource = Assert.Single(Assert.Single(service.Notes).Resources);
        Assert.Equal("report.pdf", resource.Attributes.FileName);
        Assert.Equal("application/pdf", resource.Mime);
        string[] lines = File.ReadAllLines(log);
        // The request body is over 20000 bytes, so it goes out in at least three 8192-byte chunks
        // with one line each, and the last report has sent equal to the total.
        Assert.True(lines.Length >= 3);
        Assert.Matches(@"msg=1024 wParam=(\d+) lParam=\1$", lines.Last());
        // The call leaves the static handle cleared, so later uploads report nothing.
        Assert.Equal(IntPtr.Zero, EvernoteLibrary._hWnd);
    }

    [Fact]
    public void ReportsLocalChecksAndTheServicesErrors()
    {
        Connect();
        // An update of a title that is not stored fails with -2. A bare ampersand fails Check's
        // XML parse as ENML_VALIDATION, which the test expects as 11. Neither call stores a note.
        Assert.False(library.AddNote("Work", "Missing", "x", "", "", true));
        Assert.Equal(-2, library.GetLastErrorNumber());
        Assert.False(library.AddNote("Work", "Bad", "Fish & chips", "", "", false));
        Assert.Equal(11, library.GetLastErrorNumber());
        Assert.Empty(service.Notes);
    }
}
