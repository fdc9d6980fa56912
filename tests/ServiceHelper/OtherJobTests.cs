/*
 * Tests the ServiceHelper utilities used in the update flow: launching the updater, file
 * downloads, HTTP requests, archives, INI files and string conversions. The network tests talk to
 * the UpdateServer fixture, whose Root folder holds the sample manifest and which also answers
 * echo, upload and stall requests. Each test instance writes its files into its own temp folder
 * through the Temp helper.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using global::ServiceHelper;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace Tests.ServiceHelper
{
    public class OtherJobTests : IClassFixture<UpdateServer>
    {
        private readonly UpdateServer server;
        /// <summary>
        /// A new Guid per instance, with xUnit creating an instance for each test, keeps tests from
        /// sharing files.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "svc-test-" + Guid.NewGuid().ToString("N"));
        private const string SamplePath = "/Reports/EN/Standard/ORD001/AutoUpdate_1.0.0.0.0.xml";

        public OtherJobTests(UpdateServer server)
        {
            this.server = server;
            Directory.CreateDirectory(temp);
        }

        /// <summary>
        /// The expected manifest text is read straight from the server's folder, for comparison
        /// with downloaded copies.
        /// </summary>
        private string Sample { get { return File.ReadAllText(server.Root + SamplePath); } }

        private string Temp(string name, string text = null)
        {
            string path = Path.Combine(temp, name);
            // The file is written only when text is given; otherwise only the path is returned,
            // for use as an output target.
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void RunUpdateApp_StartsAutoUpdateWithTheArguments_FalseWhenAbsent()
        {
            // The updater starts as a separate process, so its arguments file is polled and
            // compared as key=value pairs joined by spaces.
            string exe = Path.Combine(Application.StartupPath, "AutoUpdate.exe"), args = Path.Combine(Application.StartupPath, "AutoUpdate.args.txt");
            File.Delete(args);
            Assert.True(ServicClass.RunUpdateApp("http://u", "Reports", "EN", "Standard", "ORD001", "1.0.0.0", "0", "1.1.0.0", "2"));
            for (int i = 0; i < 100 && !File.Exists(args); i++) Thread.Sleep(100);
            Assert.Equal("url=http://u soft=Reports area=EN category=Standard order=ORD001 cver=1.0.0.0 cnum=0 nver=1.1.0.0 nnum=2 app=" + Application.ProductName,
                string.Join(" ", File.ReadAllLines(args)));
            // With AutoUpdate.exe moved away, RunUpdateApp reports false instead of starting
            // anything; finally moves the file back for later tests.
            File.Move(exe, exe + ".away");
            try { Assert.False(ServicClass.RunUpdateApp("http://u", "Reports", "EN", "Standard", "ORD001", "1.0.0.0", "0", "1.1.0.0", "2")); }
            finally { File.Move(exe + ".away", exe); }
        }

        [Fact]
        public void Downloads_GetFile_GetFileAsync_AndTimeOverOnAStall()
        {
            // Each of the three calls to the same target returns 1, and the file ends with the
            // sample content.
            for (int i = 0; i < 3; i++) Assert.Equal(1, ClassDownload.Instance.GetFile(server.Url + SamplePath, Temp("sync.xml")));
            Assert.Equal(Sample, File.ReadAllText(Temp("sync.xml")));
            // An empty URL gives -1, and a URL with no folder part gives -2.
            Assert.Equal(-1, ClassDownload.Instance.GetFile("", null));
            Assert.Equal(-2, ClassDownload.Instance.GetFile("nofolder", null));

            // Mono's WinForms puts its own context on a thread that made a control in an earlier test;
            // without a message loop the download's events would never arrive there.
            SynchronizationContext.SetSynchronizationContext(null);
            ClassDownload down = new ClassDownload("", "");
            ManualResetEvent done = new ManualResetEvent(false), over = new ManualResetEvent(false);
            long received = 0;
            AsyncCompletedEventArgs completed = null;
            // BytesReceived is a running total, so its last value should equal the file length.
            down.ProgressChanged += (s, e) => received = e.BytesReceived;
            down.FileCompleted += (s, e) => { completed = e; done.Set(); };
            down.TimeOver += (s, e) => over.Set();
            ClassWebClient client;
            // 1 means the download started; the 5000 time limit is not reached here, so TimeOver
            // must stay unset.
            Assert.Equal(1, down.GetFileAsync(server.Url + SamplePath, Temp("async.xml"), out client, 5000, false));
            Assert.True(done.WaitOne(10000));
            Assert.Null(completed.Error);
            // Without a context the progress and completion events come from pool threads, in no set order.
            for (int i = 0; i < 50 && received != Sample.Length; i++) Thread.Sleep(100);
            Assert.Equal(Sample.Length, received);
            Assert.Equal(Sample, File.ReadAllText(Temp("async.xml")));
            Assert.False(over.WaitOne(0));

            // The stall query holds the response back beyond the 500 limit, so TimeOver is raised
            // within 4 s.
            Assert.Equal(1, down.GetFileAsync(server.Url + SamplePath + "?stall=5", Temp("stall.xml"), out client, 500));
            Assert.True(over.WaitOne(4000));
            // A file the server lacks is reported by GetFileAsync itself as -4.
            Assert.Equal(-4, down.GetFileAsync(server.Url + "/missing.xml", Temp("missing.xml"), out client, 500, false));
        }

        [Fact]
        public void Http_SyncCallbackAndMultipartUpload()
        {
            object response;
            // The synchronous Send returns 1 with the body in response; a path the server lacks
            // returns -1.
            Assert.Equal(1, HttpHelper.Instance.Send<string>(server.Url + SamplePath, "", "text/xml", "GET", "", out response));
            Assert.Equal(Sample, response);
            // The echo endpoint returns the posted body, so the non-ASCII character must come back
            // unchanged.
            Assert.Equal(1, HttpHelper.Instance.Send<string>(server.Url + "/echo", "a=1&b=ä", "application/x-www-form-urlencoded", "POST", "key", out response));
            Assert.Equal("a=1&b=ä", response);
            Assert.Equal(-1, HttpHelper.Instance.Send<string>(server.Url + "/missing.xml", "", "", "GET", "", out response));

            string called = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback overload returns at once; the handler receives the body as sender and
            // the result code in ResultI.
            HttpHelper.Instance.Send<string>(server.Url + "/echo", "{\"x\":1}", "application/json", "POST", "", new CallBackEventHandler<string>((s, e) => { called = s + "|" + e.ResultI; done.Set(); }));
            Assert.True(done.WaitOne(10000));
            Assert.Equal("{\"x\":1}|1", called);
            // Two requests overlap: each answer reaches the handler given with its own request.
            string first = null, second = null;
            ManualResetEvent firstDone = new ManualResetEvent(false), secondDone = new ManualResetEvent(false);
            HttpHelper.Instance.Send<string>(server.Url + SamplePath + "?stall=1", "", "", "GET", "", new CallBackEventHandler<string>((s, e) => { first = (string)s; firstDone.Set(); }));
            HttpHelper.Instance.Send<string>(server.Url + "/echo", "two", "text/plain", "POST", "", new CallBackEventHandler<string>((s, e) => { second = (string)s; secondDone.Set(); }));
            Assert.True(firstDone.WaitOne(10000) && secondDone.WaitOne(10000));
            Assert.Equal(Sample + "|two", first + "|" + second);

            NameValueCollection fields = new NameValueCollection { { "soft", "Reports" }, { "order", "ORD001" } };
            // Each field and each file goes as its own part. The server lists fields first, then
            // files with part name, file name and byte length: "first file" is 10 and
            // "second\r\nfile" is 12, since CRLF counts as two bytes.
            Assert.Equal(1, HttpHelper.Instance.Send(out response, server.Url + "/upload", "", "file", new[] { Temp("one.txt", "first file"), Temp("two.txt", "second\r\nfile") }, fields));
            Assert.Equal("field soft=Reports\nfield order=ORD001\nfile file one.txt 10\nfile file two.txt 12", response);
            Assert.Equal("second\r\nfile", File.ReadAllText(Path.Combine(server.Uploads, "two.txt")));
        }

        [Fact]
        public void Archives_TgzRoundTrip_AndZipDecompressSkipsFilteredEndings()
        {
            Stream tgz;
            // FileToTgzStream returns 0 and hands back the archive as a stream, which
            // TgzStreamToFile unpacks into a folder. The file is then searched for in all
            // subfolders.
            Assert.Equal(0, GZipClass.FileToTgzStream(Temp("packed.txt", "packed content"), out tgz));
            GZipClass.TgzStreamToFile(tgz, Temp("untar"));
            Assert.Equal("packed content", File.ReadAllText(Directory.GetFiles(Temp("untar"), "packed.txt", SearchOption.AllDirectories)[0]));

            using (ZipOutputStream zip = new ZipOutputStream(File.Create(Temp("set.zip"))))
            {
                // One entry sits in a subfolder and one ends in .db, to show that folders are
                // recreated and filtered endings are skipped.
                foreach (string name in new[] { "a.txt", "sub/b.txt", "data.db" })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes("content of " + name);
                    zip.Write(bytes, 0, bytes.Length);
                }
            }
            // The target is passed with a trailing slash. sub/b.txt comes out in a created
            // subfolder, while data.db is not extracted.
            Assert.True(GZipClass.ZipDecompress(Temp("set.zip"), Temp("unzip") + "/"));
            Assert.Equal("content of sub/b.txt", File.ReadAllText(Temp("unzip/sub/b.txt")));
            Assert.True(File.Exists(Temp("unzip/a.txt")));
            Assert.False(File.Exists(Temp("unzip/data.db")));
            // A zip file that does not exist returns false.
            Assert.False(GZipClass.ZipDecompress(Temp("none.zip"), Temp("unzip") + "/"));
        }

        [Fact]
        public void Ini_WriteThenRead()
        {
            INIHelper ini = new INIHelper(Temp("app.ini"));
            ini.WriteValue("Update", "Url", "http://127.0.0.1:8080");
            ini.WriteValue("Update", "Soft", "Reports");
            ini.WriteValue("Other", "Url", "x");
            // Writing Url again replaces the value in place. Sections and keys are matched
            // regardless of case, a missing key reads as empty, and the file keeps insertion order
            // with \n line ends.
            ini.WriteValue("Update", "Url", "http://127.0.0.1:9090");
            Assert.Equal("http://127.0.0.1:9090|Reports|x|", ini.ReadValue("Update", "Url") + "|" + ini.ReadValue("update", "SOFT") + "|" + ini.ReadValue("Other", "Url") + "|" + ini.ReadValue("Other", "None"));
            Assert.Equal("[Update]\nUrl=http://127.0.0.1:9090\nSoft=Reports\n[Other]\nUrl=x\n", File.ReadAllText(Temp("app.ini")));
        }

        [Fact]
        public void StringExtend_VersionRulesAndConversions()
        {
            Assert.True("1.2.3.4".IsVersion());
            // IsVersion needs exactly four parts, each a non-negative number.
            Assert.False("1.2.3".IsVersion() || "1.2.3.-4".IsVersion() || "a.b.c.d".IsVersion());
            // Parts compare as numbers, so 10 beats 9 in the second part.
            Assert.True("1.10.0.0".IsNewVersion("1.9.9.9"));
            Assert.False("1.2.3.4".IsNewVersion("1.2.3.4") || "1.2.3.4".IsNewVersion("1.2.3.5"));
            // An unparsable old version counts as older, so a valid version is new against it.
            Assert.True("1.2.3.4".IsNewVersion("bad"));
            // EqualVersion compares numerically, so 02 equals 2, and it is false against null.
            Assert.True("1.02.3.4".EqualVersion("1.2.3.4"));
            Assert.False("1.2.3.4".EqualVersion(null));
            // ToInt gives 0 for text that is not a number. ToUnInt reaches the uint maximum and
            // ToLong goes past it. ToBool falls back to the given default, true here, for text it
            // cannot parse.
            Assert.Equal("12|0|4294967295|9000000000|True|True", "12".ToInt() + "|" + "x".ToInt() + "|" + "4294967295".ToUnInt() + "|" + "9000000000".ToLong() + "|" + "True".ToBool() + "|" + "maybe".ToBool(true));
            // ToDateTime accepts a date with hours and minutes and no seconds.
            Assert.Equal(new DateTime(2026, 12, 13, 8, 30, 0), "2026-12-13 08:30".ToDateTime());
        }
    }
}
