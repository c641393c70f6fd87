/*
 * Wraps the Evernote EDAM Thrift clients behind flat methods that return a bool and keep error
 * details in static fields, so a caller reads GetLastErrorNumber and GetLastErrorString after any
 * failure. All state is static, so every instance shares one session. InitProperty has to run
 * first, because it stores the host, keys and OAuth token and builds the user store client that
 * the other methods rely on. Each note operation then asks the user store for the user's shard,
 * opens a new note store client for that shard, and makes its calls with the stored OAuth token.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Thrift.Transport;
using Thrift.Protocol;
using Evernote.EDAM.Type;
using Evernote.EDAM.NoteStore;
using Evernote.EDAM.UserStore;
using Evernote.EDAM.Error;
using System.Security.Cryptography;

namespace Valteren
{
    /// <summary>
    /// Error numbers follow one scheme across the methods: 0 means success, -1 means an unexpected
    /// exception or an empty notebook list, -2 means a failed version check or a missing note to
    /// update, and any other value is the ErrorCode of an EDAMUserException.
    /// </summary>
    public class EvernoteLibrary
    {
        /// <summary>
        /// Window handle and message id that AddNoteFile keeps only while its create or update call
        /// runs; every public method starts by clearing both.
        /// </summary>
        public static IntPtr _hWnd = IntPtr.Zero;
        public static int _msg = 0;

        static string _evernoteHost = "";
        static string _consumerKey = "";
        static string _consumerSecret = "";
        public static string _lastErrorString = "";
        public static int _lastErrorNumber = 0;

        /// <summary>
        /// User store endpoint, transport, protocol and client; InitProperty and SignIn rebuild
        /// them, and SignOut sets them to null, after which any note method throws and reports -1.
        /// </summary>
        static string _userStoreUrl = "";
        static TTransport _userStoreTransport = null;
        static TProtocol _userStoreProtocol = null;
        static UserStore.Client _userStore = null;
        static AuthenticationResult _authResult = null;
        /// <summary>
        /// Tag list that AddTagName builds and AddNote attaches to each note; it stays null until
        /// AddTagName is called with bFirst set.
        /// </summary>
        static List<string> _tagNames = null;
        /// <summary>
        /// Token passed to every user store and note store call after the version check; SignOut
        /// leaves it set.
        /// </summary>
        static string _oauthToken = "";


        /// <summary>
        /// Win32 SendMessage import, declared here for posting messages to the window stored in
        /// _hWnd.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        public string GetLastErrorString()
        {
            return _lastErrorString;
        }

        public int GetLastErrorNumber()
        {
            return _lastErrorNumber;
        }

        /// <summary>
        /// The version check and the token check run in order: a false checkVersion returns -2
        /// before the token is used. getUser and listNotebooks then prove that the token works and
        /// that the shard's note store can be reached; the notebook list itself is discarded.
        /// </summary>
        public bool InitProperty(string evernoteHost, string consumerKey, string consumerSecret,string oauthToken)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {
                _evernoteHost = evernoteHost;
                _consumerKey = consumerKey;
                _consumerSecret = consumerSecret;
                _oauthToken = oauthToken;

                _userStoreUrl = _evernoteHost + "/edam/user";
                _userStoreTransport = new THttpClient(_userStoreUrl);
                _userStoreProtocol = new TBinaryProtocol(_userStoreTransport);
                _userStore = new UserStore.Client(_userStoreProtocol);

                bool versionOk =
                     _userStore.checkVersion("Sample Note Client",
                         Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MAJOR,
                         Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MINOR);

                if (versionOk == false)
                {
                    _lastErrorNumber = -2;
                    _lastErrorString = "バージョンチェックに失敗しました。";
                    return false;
                }
                

                // This inner catch handles only EDAMUserException from the token check, so that
                // its error code is kept; any other exception goes to the outer catch and becomes
                // -1.
                try
                {
                    User user = _userStore.getUser(_oauthToken);

                    // Each user's notes live on a shard, so the note store URL is the host, then
                    // "/edam/note/", then the ShardId returned by getUser.
                    string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                    TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                    TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                    NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);

                    noteStore.listNotebooks(_oauthToken);

                }
                catch (EDAMUserException e)
                {
                    _lastErrorNumber = (int)e.ErrorCode;
                    _lastErrorString = e.ToString();
                    return false;
                }


                _lastErrorNumber = 0;
                _lastErrorString = "";

                return true;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }
        }



        /// <summary>
        /// Signs in with a user name and password instead of the OAuth token. It uses the host and
        /// consumer key and secret that InitProperty stored, so it depends on InitProperty having
        /// run first. The AuthenticationResult goes into _authResult, but the note methods keep
        /// using _oauthToken.
        /// </summary>
        public bool SignIn(string userName,string passWord)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;
            try
            {
                _userStoreUrl = _evernoteHost + "/edam/user";
                _userStoreTransport = new THttpClient(_userStoreUrl);
                _userStoreProtocol = new TBinaryProtocol(_userStoreTransport);
                _userStore = new UserStore.Client(_userStoreProtocol);

                bool versionOk =
                     _userStore.checkVersion("Sample Note Client",
                         Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MAJOR,
                         Evernote.EDAM.UserStore.Constants.EDAM_VERSION_MINOR);

                if (versionOk == false)
                {
                    _lastErrorNumber = -2;
                    _lastErrorString = "バージョンチェックに失敗しました。";
                    return false;
                }

                // An EDAMUserException from authenticate, such as a bad password, is caught below
                // and its ErrorCode is reported.
                _authResult = _userStore.authenticate(userName, passWord, _consumerKey, _consumerSecret);
            }
            catch(EDAMUserException e){
               
                _lastErrorNumber = (int)e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
               
 
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
                
            }
            
    
    _lastErrorNumber = 0;
                _lastErrorString = "";
            return true;
        }

        /// <summary>
        /// Drops the user store client, authentication result and tag list, then forces a garbage
        /// collection. The host, keys and OAuth token are kept, so SignIn can run again without
        /// calling InitProperty first.
        /// </summary>
        public bool SignOut()
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;
            try
            {
                _lastErrorString = "";
                _lastErrorNumber = 0;

                _userStoreUrl = "";
                _userStoreTransport = null;
                _userStoreProtocol = null;
                _userStore = null;
                _authResult = null;
                _tagNames = null;
                GC.Collect();
                
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;

            }
            return true;
        }

        /// <summary>
        /// Returns a notebook name through the notes parameter. A negative nTarget selects the
        /// default notebook; otherwise nTarget is a zero-based index into the order that
        /// listNotebooks returns.
        /// </summary>
        public bool EnumNoteBooks(int nTarget,ref string notes)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {

                User user = _userStore.getUser(_oauthToken);


                string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);



                List<Notebook> notebooks = noteStore.listNotebooks(_oauthToken);

                // An empty list counts as an error with code -1, so the caller gets false instead
                // of a null name.
                if (notebooks.Count == 0)
                {
                    _lastErrorNumber = -1;
                    _lastErrorString = "ノートブックがありません。";
                    return false;
                }

                int j = 0;
                foreach (Notebook notebook in notebooks)
                {
                    // In default mode j is counted but never read; the loop simply returns the
                    // first notebook whose DefaultNotebook flag is set.
                    if (nTarget < 0)//default
                    {
                        if (notebook.DefaultNotebook == false)
                        {
                            j++;
                            continue;
                        }
                        notes = notebook.Name;
                        return true;
                    }
                    else//numbers
                    {
                        // For example, with notebooks A, B, C and nTarget 1, j is 0 at A and 1 at
                        // B, so B is returned.
                        if (j == nTarget)
                        {
                            notes = notebook.Name;
                            return true;
                        }
                        j++;
                    }
                }

            }
            catch (EDAMUserException e)
            {
                _lastErrorNumber = (int) e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }
            


            // Reached when nTarget is past the end of the list or no notebook is marked default;
            // the method still returns true, with notes set to null.
            notes = null;
            _lastErrorNumber = 0;
            _lastErrorString = "";
            return true;

        }



        /// <summary>
        /// Adds tags for the next AddNote call. bFirst starts a fresh list. If bFirst is false
        /// before any list exists, Add throws a NullReferenceException, which is reported as -1.
        /// </summary>
        public bool AddTagName(string tagName,bool bFirst)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {
                if (bFirst == true)
                {
                    _tagNames = new List<string>();
                }
                _tagNames.Add(tagName);
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }


            _lastErrorNumber = 0;
            _lastErrorString = "";
            return true;
        }

        /// <summary>
        /// Creates a note, or replaces one when bUpdate is set, with up to two PNG images and a
        /// text body. The target notebook is found by exact name, or created if none matches. An
        /// empty image path skips that image, while a null path throws and is reported as -1.
        /// </summary>
        public bool AddNote(string targetNoteBook,string noteTitle,string noteString,string imgPath1,string imgPath2,bool bUpdate)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {
                User user = _userStore.getUser(_oauthToken);


                string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);



                List<Notebook> notebooks = noteStore.listNotebooks(_oauthToken);

                Notebook targetNoteBookInstance = null;
                foreach (Notebook notebook in notebooks)
                {
                    // The notebook name comparison uses string.Equals, so it is ordinal and
                    // case-sensitive, and the first match wins; a null targetNoteBook throws here.
                    if (targetNoteBook.Equals(notebook.Name))
                    {
                        targetNoteBookInstance = notebook;
                        break;
                    }
                }
                if (targetNoteBookInstance == null)
                {
                    targetNoteBookInstance = new Notebook();
                    targetNoteBookInstance.Name = targetNoteBook;
                    // The notebook returned by createNotebook replaces the local object because it
                    // carries the server-assigned Guid, which is needed below.
                    targetNoteBookInstance = noteStore.createNotebook(_oauthToken, targetNoteBookInstance);
                }

                //image
                byte[] imageData = null;
                byte[] hashImage = null;
                string hashHexImage = null;

                Data dataImage = null;
                Resource resImage = null;

                // Each image becomes a Resource whose Data holds the raw bytes, their length and
                // their MD5 hash. The same hash, in lowercase hex, links the en-media tag in the
                // content to this resource.
                if (imgPath1.Length > 0)
                {
                    // The file is closed only after every step in this block succeeds, and its
                    // whole contents are held in memory.
                    Stream stream = File.OpenRead(imgPath1);
                    imageData = readFully(stream);
                    hashImage = new MD5CryptoServiceProvider().ComputeHash(imageData);
                    // BitConverter gives uppercase pairs joined by dashes; for example, bytes 0x0A
                    // and 0xFF give "0A-FF", which becomes "0aff".
                    hashHexImage =BitConverter.ToString(hashImage).Replace("-", "").ToLower();
                    dataImage = new Data();
                    dataImage.Size = imageData.Length;
                    dataImage.BodyHash = hashImage;
                    dataImage.Body = imageData;

                    resImage = new Resource();
                    // The MIME type is always image/png, whatever format the file has.
                    resImage.Mime = "image/png";
                    resImage.Data = dataImage;
                    stream.Close();
                }

                //image2
                byte[] imageData2 = null;
                byte[] hashImage2 = null;
                string hashHexImage2 = null;

                Data dataImage2 = null;
                Resource resImage2 = null;

                if (imgPath2.Length > 0)
                {
                    Stream stream2 = File.OpenRead(imgPath2);
                    imageData2 = readFully(stream2);
                    hashImage2 = new MD5CryptoServiceProvider().ComputeHash(imageData2);
                    hashHexImage2 = BitConverter.ToString(hashImage2).Replace("-", "").ToLower();
                    dataImage2 = new Data();
                    dataImage2.Size = imageData2.Length;
                    dataImage2.BodyHash = hashImage2;
                    dataImage2.Body = imageData2;

                    resImage2 = new Resource();
                    resImage2.Mime = "image/png";
                    resImage2.Data = dataImage2;
                    stream2.Close();
                }




                // Create note object
                Note myNote=null;

                // An update reuses the note that findNote returns, so its Guid is kept; the title,
                // content, resources and tags set below replace the old ones.
                if (bUpdate == true)//find old note
                {
                    myNote = findNote(_oauthToken, noteStore, noteTitle, targetNoteBookInstance.Guid);
                    if (myNote == null)
                    {
                        _lastErrorNumber = -2;
                        _lastErrorString = "更新するノートが存在しませんでした。";
                        return false;
                    }
                }
                else
                {
                    myNote = new Note();
                }
                myNote.Active = true;
                myNote.NotebookGuid = targetNoteBookInstance.Guid;
                myNote.Title = noteTitle;

                // Build body of note
                myNote.Content =
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml.dtd\">" +
                    "<en-note><br/>";
                // Each image adds one en-media tag, with hash values matching the resources added
                // to Resources below; the first image comes first in both.
                if (resImage != null)
                {
                    myNote.Content +=
                    "<en-media type=\"image/png\" hash=\"" + hashHexImage + "\"/><br/><br/>";
                }
                if (resImage2 != null)
                {
                    myNote.Content +=
                    "<en-media type=\"image/png\" hash=\"" + hashHexImage2 + "\"/><br/><br/>";
                }
                // noteString goes into the ENML body unescaped, so it has to be valid ENML markup.
                myNote.Content +=
                    noteString + "<br/><br/>";


                myNote.Content += "</en-note>";
                
                // Create resource for image in note
                myNote.Resources = new List<Resource>();
                // Resources is always a new list, so on update any attachments already on the note
                // are replaced by the images given here, or removed if none are given.
                if (resImage != null)
                {
                    myNote.Resources.Add(resImage);
                }
                if (resImage2 != null)
                {
                    myNote.Resources.Add(resImage2);
                }
                

                // The same tag list goes with every note until AddTagName starts a new one with
                // bFirst set; it can be null.
                myNote.TagNames = _tagNames;

                // Evernote timestamps are milliseconds since the Unix epoch in UTC; for example,
                // 1.5 seconds after the epoch gives 1500.
                DateTime origin = new DateTime(1970, 1, 1);
                TimeSpan diff = DateTime.Now.ToUniversalTime() - origin;


                // An update sets only Updated, so the note's Created time stays as it was; a new
                // note gets equal Created and Updated values.
                if (bUpdate == true)
                {
                    myNote.Updated = (long)diff.TotalMilliseconds;
                    noteStore.updateNote(_oauthToken, myNote);
                }
                else
                {
                    myNote.Created = (long)diff.TotalMilliseconds;
                    myNote.Updated = myNote.Created;
                    noteStore.createNote(_oauthToken, myNote);
                }
            }
            catch (EDAMUserException e)
            {
                _lastErrorNumber = (int)e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }

            _lastErrorNumber = 0;
            _lastErrorString = "";
            return true;
        }
        


        /// <summary>
        /// Works like AddNote but attaches a single file of any MIME type, named fileTitle, and
        /// adds no text body and no tags. The hWnd and umsg arguments are stored in the static
        /// fields only while the create or update call runs.
        /// </summary>
        public bool AddNoteFile(IntPtr hWnd, int umsg, string targetNoteBook, string noteTitle, string fileTitle, string mimeType, string filePath, bool bUpdate)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {
                User user = _userStore.getUser(_oauthToken);


                string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);



                List<Notebook> notebooks = noteStore.listNotebooks(_oauthToken);

                Notebook targetNoteBookInstance = null;
                foreach (Notebook notebook in notebooks)
                {
                    if (targetNoteBook.Equals(notebook.Name))
                    {
                        targetNoteBookInstance = notebook;
                        break;
                    }
                }
                if (targetNoteBookInstance == null)
                {
                    targetNoteBookInstance = new Notebook();
                    targetNoteBookInstance.Name = targetNoteBook;
                    targetNoteBookInstance = noteStore.createNotebook(_oauthToken, targetNoteBookInstance);
                }

                //file
                byte[] fileData = null;
                byte[] hashFile = null;
                string hashHexFile = null;

                Data dataFile = null;
                Resource resFile = null;

                // An empty filePath gives a note with no attachment and an en-note body holding
                // only a line break.
                if (filePath.Length > 0)
                {
                    Stream stream = File.OpenRead(filePath);
                    fileData = readFully(stream);
                    hashFile = new MD5CryptoServiceProvider().ComputeHash(fileData);
                    hashHexFile = BitConverter.ToString(hashFile).Replace("-", "").ToLower();
                    dataFile = new Data();
                    dataFile.Size = fileData.Length;
                    dataFile.BodyHash = hashFile;
                    dataFile.Body = fileData;

                    resFile = new Resource();
                    resFile.Mime = mimeType;
                    resFile.Data = dataFile;
                    // FileName is set in the resource attributes, so the attachment carries
                    // fileTitle as its name.
                    resFile.Attributes = new ResourceAttributes();
                    resFile.Attributes.FileName = fileTitle;
                    stream.Close();
                }

                Note myNote = null;

                if (bUpdate == true)//find old note
                {
                    myNote = findNote(_oauthToken, noteStore, noteTitle, targetNoteBookInstance.Guid);
                    if (myNote == null)
                    {
                        _lastErrorNumber = -2;
                        _lastErrorString = "更新するノートが存在しませんでした。";
                        return false;
                    }
                }
                else
                {
                    myNote = new Note();
                }


                myNote.Active = true;
                myNote.NotebookGuid = targetNoteBookInstance.Guid;
                myNote.Title = noteTitle;

                // Build body of note
                myNote.Content =
                    "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    "<!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml.dtd\">" +
                    "<en-note><br/>";



                if (resFile != null)
                {
                    // mimeType goes into the type attribute unescaped, and the same value is set
                    // on the resource, so the tag and the resource agree.
                    myNote.Content +=
                    "<en-media type=\"" + mimeType + "\" hash=\"" + hashHexFile + "\"/><br/><br/>";
                }


                myNote.Content += "</en-note>";

                // Create resource for file in note
                myNote.Resources = new List<Resource>();
                if (resFile != null)
                {
                    myNote.Resources.Add(resFile);
                }


                DateTime origin = new DateTime(1970, 1, 1);
                TimeSpan diff = DateTime.Now.ToUniversalTime() - origin;

                // The handle and message id are set just before the upload starts and cleared
                // right after it returns.
                _hWnd = hWnd;
                _msg = umsg;
                if (bUpdate == true)
                {
                    myNote.Updated = (long)diff.TotalMilliseconds;
                    noteStore.updateNote(_oauthToken, myNote);
                }
                else
                {
                    myNote.Created = (long)diff.TotalMilliseconds;
                    myNote.Updated = myNote.Created;
                    noteStore.createNote(_oauthToken, myNote);
                }

                _hWnd = IntPtr.Zero;
                _msg = 0;
            }
            catch (EDAMUserException e)
            {
                _lastErrorNumber = (int)e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }

            _lastErrorNumber = 0;
            _lastErrorString = "";
            return true;
        }

        
        
        
        /// <summary>
        /// Sets bFind to true only when an active note with exactly this title exists in the named
        /// notebook. If the notebook does not exist, the method returns true with bFind still
        /// false, without creating the notebook.
        /// </summary>
        public bool FindNote(string targetNoteBook, string noteTitle,ref bool bFind)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;

            try
            {
                // bFind and the error fields are reset at the start, so a success that finds
                // nothing reports false with error 0.
                bFind = false;
                _lastErrorNumber = 0;
                _lastErrorString = "";

                User user = _userStore.getUser(_oauthToken);


                string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);



                List<Notebook> notebooks = noteStore.listNotebooks(_oauthToken);

                Notebook targetNoteBookInstance = null;
                foreach (Notebook notebook in notebooks)
                {
                    if (targetNoteBook.Equals(notebook.Name))
                    {
                        targetNoteBookInstance = notebook;
                        break;
                    }
                }
                if (targetNoteBookInstance == null)
                {
                    return true;
                }

                Note myNote = findNote(_oauthToken, noteStore, noteTitle, targetNoteBookInstance.Guid);
                if (myNote != null)
                {
                    bFind = true;
                }


            }
            catch (EDAMUserException e)
            {
                _lastErrorNumber = (int)e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }


            return true;
        }
        /// <summary>
        /// Reports the account's upload limit from the user's Accounting data and the amount
        /// uploaded so far from the note store sync state. The two values come from different
        /// services.
        /// </summary>
        public bool GetUploadLimit(ref long UploadLimit, ref long Uploaded)
        {
            _hWnd = IntPtr.Zero;
            _msg = 0;
            try
            {
                User user = _userStore.getUser(_oauthToken);


                string noteStoreUrl = _evernoteHost + "/edam/note/" + user.ShardId;
                TTransport noteStoreTransport = new THttpClient(noteStoreUrl);
                TProtocol noteStoreProtocol = new TBinaryProtocol(noteStoreTransport);
                NoteStore.Client noteStore = new NoteStore.Client(noteStoreProtocol);

                SyncState syncState = noteStore.getSyncState(_oauthToken);

                // user.Accounting is used without a null check; if it is null, the
                // NullReferenceException is reported as -1.
                UploadLimit = user.Accounting.UploadLimit;
                Uploaded = syncState.Uploaded;

            }
            catch (EDAMUserException e)
            {
                _lastErrorNumber = (int) e.ErrorCode;
                _lastErrorString = e.ToString();
                return false;
            }
            catch (Exception e)
            {
                _lastErrorNumber = -1;
                _lastErrorString = e.ToString();
                return false;
            }

            _lastErrorNumber = 0;
            _lastErrorString = "";

            return true;
        }

        /// <summary>
        /// Finds a note by title within a specified notebook
        /// Only notes that are active are located, so notes in the trash are not found.
        /// </summary>
        /// <param name="authToken">A valid authentication token for the user</param>
        /// <param name="noteStore">Evernote's NoteStore</param>
        /// <param name="noteTitle">Title of note</param>
        /// <param name="guid">GUID of notebook in which note should be located</param>
        /// <returns></returns>
        private Note findNote(String authToken, NoteStore.Client noteStore, String noteTitle, string guid)
        {
            // Requests pages of up to maxNotes results, with the title as the search words, and
            // keeps only a note whose title matches exactly.
            Note foundNote = null;

            // Initial and max values for offset and maxNotes
            int offset = 0;
            int maxNotes = 100;
            int count = maxNotes;

            // A full page may have more after it, so the next page is asked for until the note is found.
            while (foundNote == null && count == maxNotes)
            {
                NoteFilter filter = new NoteFilter();
                filter.Words = noteTitle;
                filter.NotebookGuid = guid;
                // Inactive false limits the search to active notes, so a note in the trash is not
                // found and cannot be updated.
                filter.Inactive = false;

                NoteList noteList = noteStore.findNotes(authToken, filter, offset, maxNotes);

                List<Note> notes = noteList.Notes;
                foreach (Note note in notes)
                {
                    // The search can also match notes that only contain the words, so the title is
                    // compared with ==, which is exact and case-sensitive; the first match in
                    // server order wins.
                    if (note.Title == noteTitle)
                    {
                        foundNote = note;
                        break;
                    }
                }
                count = notes.Count;
                offset += count;
            }

            return foundNote;
        }
        /// <summary>
        /// Copies a stream into a byte array in 32 KB chunks until Read returns zero or less; an
        /// empty stream gives an empty array.
        /// </summary>
        private byte[] readFully(Stream stream)
        {
            byte[] buffer = new byte[32768];
            using (MemoryStream ms = new MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }

    }
}
