// Stand-in for the Evernote service, which cannot be had here. It serves one account's user store
// (/edam/user) and note store (/edam/note/<shardId>) on 127.0.0.1, holds notebooks, notes and
// their tags in memory, and answers with the service's rules (shared/edam-wire.md). Requests and
// replies go through the project's own Thrift and EDAM classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using Evernote.EDAM.Error;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.Type;
using Evernote.EDAM.UserStore;
using Thrift.Protocol;
using Thrift.Transport;

namespace EvernoteService
{
    public class Service : IDisposable
    {
        public const long UploadLimit = 62914560;
        private const string ShardId = "s1";

        public readonly List<Notebook> Notebooks = new List<Notebook>();
        public readonly List<Note> Notes = new List<Note>();
        public long Uploaded;

        private readonly string username;
        private readonly string password;
        private readonly string token;
        private readonly HttpListener listener = new HttpListener();

        public Service(int port, string username, string password, string token)
        {
            this.username = username;
            this.password = password;
            this.token = token;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                MemoryStream reply = new MemoryStream();
                TProtocol prot = new TBinaryProtocol(new TStreamTransport(context.Request.InputStream, reply));
                string path = context.Request.Url.AbsolutePath;
                try
                {
                    TMessage msg = prot.ReadMessageBegin();
                    TBase result = path == "/edam/user" ? UserCall(msg.Name, prot)
                        : path == "/edam/note/" + ShardId ? NoteCall(msg.Name, prot) : null;
                    if (result == null)
                    {
                        context.Response.StatusCode = 404;
                    }
                    else
                    {
                        prot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Reply, msg.SeqID));
                        result.Write(prot);
                        prot.WriteMessageEnd();
                    }
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                context.Response.ContentType = "application/x-thrift";
                context.Response.OutputStream.Write(reply.ToArray());
                context.Response.Close();
            }
        }

        private static EDAMUserException Error(EDAMErrorCode code)
        {
            EDAMUserException e = new EDAMUserException();
            e.ErrorCode = code;
            return e;
        }

        /// <summary>
        /// Runs a call for a valid token; a service error goes to failure instead.
        /// </summary>
        private void Answer(string authenticationToken, Action success, Action<EDAMUserException> failure)
        {
            try
            {
                if (authenticationToken != token)
                {
                    throw Error(EDAMErrorCode.INVALID_AUTH);
                }
                success();
            }
            catch (EDAMUserException e)
            {
                failure(e);
            }
        }

        private TBase UserCall(string name, TProtocol prot)
        {
            switch (name)
            {
                case "checkVersion":
                {
                    UserStore.checkVersion_args a = new UserStore.checkVersion_args();
                    a.Read(prot);
                    UserStore.checkVersion_result r = new UserStore.checkVersion_result();
                    r.Success = a.EdamVersionMajor == Constants.EDAM_VERSION_MAJOR && a.EdamVersionMinor <= Constants.EDAM_VERSION_MINOR;
                    return r;
                }
                case "getUser":
                {
                    UserStore.getUser_args a = new UserStore.getUser_args();
                    a.Read(prot);
                    UserStore.getUser_result r = new UserStore.getUser_result();
                    Answer(a.AuthenticationToken, () =>
                    {
                        User user = new User();
                        user.ShardId = ShardId;
                        user.Accounting = new Accounting();
                        user.Accounting.UploadLimit = UploadLimit;
                        r.Success = user;
                    }, e => r.UserException = e);
                    return r;
                }
                case "authenticate":
                {
                    UserStore.authenticate_args a = new UserStore.authenticate_args();
                    a.Read(prot);
                    UserStore.authenticate_result r = new UserStore.authenticate_result();
                    if (string.IsNullOrEmpty(a.Username) || string.IsNullOrEmpty(a.Password))
                    {
                        r.UserException = Error(EDAMErrorCode.DATA_REQUIRED);
                    }
                    else if (a.Username != username || a.Password != password)
                    {
                        r.UserException = Error(EDAMErrorCode.INVALID_AUTH);
                    }
                    else
                    {
                        // Unlike the Evernote service, which returns an authentication token with
                        // a successful sign-in, this stub returns an empty AuthenticationResult.
                        r.Success = new AuthenticationResult();
                    }
                    return r;
                }
            }
            return null;
        }

        private TBase NoteCall(string name, TProtocol prot)
        {
            switch (name)
            {
                case "listNotebooks":
                {
                    NoteStore.listNotebooks_args a = new NoteStore.listNotebooks_args();
                    a.Read(prot);
                    NoteStore.listNotebooks_result r = new NoteStore.listNotebooks_result();
                    Answer(a.AuthenticationToken, () => r.Success = Notebooks, e => r.UserException = e);
                    return r;
                }
                case "createNotebook":
                {
                    NoteStore.createNotebook_args a = new NoteStore.createNotebook_args();
                    a.Read(prot);
                    NoteStore.createNotebook_result r = new NoteStore.createNotebook_result();
                    Answer(a.AuthenticationToken, () =>
                    {
                        string notebookName = a.Notebook == null ? null : a.Notebook.Name;
                        if (notebookName == null || notebookName.Length < 1 || notebookName.Length > 100)
                        {
                            throw Error(EDAMErrorCode.BAD_DATA_FORMAT);
                        }
                        if (Notebooks.Any(n => string.Equals(n.Name, notebookName, StringComparison.OrdinalIgnoreCase)))
                        {
                            throw Error(EDAMErrorCode.DATA_CONFLICT);
                        }
                        Notebook notebook = new Notebook();
                        notebook.Guid = System.Guid.NewGuid().ToString();
                        notebook.Name = notebookName;
                        notebook.DefaultNotebook = Notebooks.Count == 0;
                        Notebooks.Add(notebook);
                        r.Success = notebook;
                    }, e => r.UserException = e);
                    return r;
                }
                case "findNotes":
                {
                    NoteStore.findNotes_args a = new NoteStore.findNotes_args();
                    a.Read(prot);
                    NoteStore.findNotes_result r = new NoteStore.findNotes_result();
                    Answer(a.AuthenticationToken, () =>
                    {
                        NoteFilter filter = a.Filter ?? new NoteFilter();
                        string[] words = (filter.Words ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        NoteList list = new NoteList();
                        // Each filter word must appear as a plain, case-insensitive substring of
                        // the title plus the content; the Evernote service reads Words with its
                        // own search grammar instead.
                        list.Notes = Notes
                            .Where(n => (filter.NotebookGuid == null || n.NotebookGuid == filter.NotebookGuid) && n.Active != filter.Inactive)
                            .Where(n => words.All(w => (n.Title + " " + n.Content).Contains(w, StringComparison.OrdinalIgnoreCase)))
                            .Skip(a.Offset).Take(a.MaxNotes).ToList();
                        r.Success = list;
                    }, e => r.UserException = e);
                    return r;
                }
                case "createNote":
                {
                    NoteStore.createNote_args a = new NoteStore.createNote_args();
                    a.Read(prot);
                    NoteStore.createNote_result r = new NoteStore.createNote_result();
                    Answer(a.AuthenticationToken, () => r.Success = Save(a.Note, true), e => r.UserException = e);
                    return r;
                }
                case "updateNote":
                {
                    NoteStore.updateNote_args a = new NoteStore.updateNote_args();
                    a.Read(prot);
                    NoteStore.updateNote_result r = new NoteStore.updateNote_result();
                    Answer(a.AuthenticationToken, () => r.Success = Save(a.Note, false), e => r.UserException = e);
                    return r;
                }
                case "getSyncState":
                {
                    NoteStore.getSyncState_args a = new NoteStore.getSyncState_args();
                    a.Read(prot);
                    NoteStore.getSyncState_result r = new NoteStore.getSyncState_result();
                    Answer(a.AuthenticationToken, () =>
                    {
                        r.Success = new SyncState();
                        // Uploaded totals every byte saved since this stub started, while the
                        // Evernote service counts only the current monthly period.
                        r.Success.Uploaded = Uploaded;
                    }, e => r.UserException = e);
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores a new note, or replaces the note with the same guid. An unknown guid gives null,
        /// which the result leaves out: the service's not-found error is not one the client reads.
        /// </summary>
        private Note Save(Note note, bool create)
        {
            int index = create ? -1 : Notes.FindIndex(n => n.Guid == note.Guid);
            if (!create && index < 0)
            {
                return null;
            }
            long size = Check(note);
            if (create)
            {
                // Only a guid is assigned here; the Evernote service also sets update sequence
                // numbers and fills in a missing notebook and missing timestamps.
                note.Guid = System.Guid.NewGuid().ToString();
                Notes.Add(note);
            }
            else
            {
                Notes[index] = note;
            }
            Uploaded += size;
            return note;
        }

        /// <summary>
        /// Applies the service's rules to a note that is created or updated and returns the bytes
        /// it uploads: its content and its resources' bodies.
        /// </summary>
        private long Check(Note note)
        {
            if (note.Title == null || note.Title.Length < 1 || note.Title.Length > 255)
            {
                throw Error(EDAMErrorCode.BAD_DATA_FORMAT);
            }
            List<Resource> resources = note.Resources ?? new List<Resource>();
            if (resources.Any(res => res.Data == null || res.Data.Body == null))
            {
                throw Error(EDAMErrorCode.DATA_REQUIRED);
            }
            HashSet<string> hashes = resources.Select(res => Convert.ToHexStringLower(MD5.HashData(res.Data.Body))).ToHashSet();
            try
            {
                XmlDocument content = new XmlDocument();
                content.XmlResolver = null;
                // Content is checked here only for an en-note root and for en-media hashes that
                // match a resource; the Evernote service also validates content against its ENML
                // DTD.
                content.LoadXml(note.Content ?? "");
                if (content.DocumentElement.Name != "en-note")
                {
                    throw new XmlException("The root is not en-note");
                }
                foreach (XmlElement media in content.GetElementsByTagName("en-media"))
                {
                    if (!hashes.Contains(media.GetAttribute("hash")))
                    {
                        throw new XmlException("en-media names no resource");
                    }
                }
            }
            catch (XmlException)
            {
                throw Error(EDAMErrorCode.ENML_VALIDATION);
            }
            if (note.TagNames != null && note.TagNames.Any(t => t.Length < 1 || t.Length > 100 || t.Contains(',')))
            {
                throw Error(EDAMErrorCode.BAD_DATA_FORMAT);
            }
            long size = Encoding.UTF8.GetByteCount(note.Content) + resources.Sum(res => (long)res.Data.Body.Length);
            if (Uploaded + size > UploadLimit)
            {
                throw Error(EDAMErrorCode.QUOTA_REACHED);
            }
            return size;
        }
    }
}
