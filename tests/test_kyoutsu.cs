using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// tmp.jpg and folder.txt live in the working folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace file_touroku.Tests
{
    /// <summary>
    /// Videos made once by ffmpeg: a and b have the same length and other pictures, c another
    /// length, a_wide is a at twice the size.
    /// </summary>
    static class douga
    {
        public static readonly string dir = Path.Combine(Path.GetTempPath(), "file_touroku_tests_" + Guid.NewGuid().ToString("N"));

        static douga()
        {
            // The program runs ffmpeg.exe and ffprobe.exe, and keeps tmp.jpg and folder.txt, in the
            // working folder: the output folder, where the build copies them.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(dir);
            ffmpeg("-f lavfi -i testsrc=duration=4:size=320x240:rate=10 -pix_fmt yuv420p a.mp4");
            ffmpeg("-f lavfi -i smptebars=duration=4:size=320x240:rate=10 -pix_fmt yuv420p b.mp4");
            ffmpeg("-f lavfi -i testsrc=duration=6:size=320x240:rate=10 -pix_fmt yuv420p c.mp4");
            ffmpeg("-i a.mp4 -vf scale=640:480 -pix_fmt yuv420p a_wide.mp4");
        }

        static void ffmpeg(string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-nostdin -v error -y " + args);
            psi.UseShellExecute = false;
            psi.WorkingDirectory = dir;
            Process.Start(psi).WaitForExit();
        }

        /// <summary>
        /// A new folder holding the named copies: "a1.mp4=a" is a copy of a.mp4.
        /// </summary>
        public static string folder(params string[] copies)
        {
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            foreach (string copy in copies)
            {
                string[] parts = copy.Split('=');
                File.Copy(Path.Combine(dir, parts[1] + ".mp4"), Path.Combine(path, parts[0]));
            }
            return path;
        }

        public static Form1 form_tsukuru()
        {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static DataRow[] kekka(Form1 form)
        {
            DataTable table = (DataTable)form.dataGridView1.DataSource;
            return table == null ? new DataRow[0] : table.Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// The grid holds groups of two, each with its first row unchecked and its second checked,
        /// made of the files named.
        /// </summary>
        public static void pairs_found(Form1 form, params string[] names)
        {
            DataRow[] rows = kekka(form);
            Assert.Equal(names.OrderBy(n => n), rows.Select(r => (string)r["name"]).OrderBy(n => n));
            for (int i = 0; i < rows.Length; i++)
            {
                Assert.Equal(i % 2 == 1, (bool)rows[i]["check"]);
                Assert.Equal(rows[i - i % 2]["hash"], rows[i]["hash"]);
            }
            Assert.Contains("終わりました。", form.textBox1.Text);
        }

        /// <summary>
        /// Pumps the window's messages until kansu holds, for tests that start a scan on its thread.
        /// </summary>
        public static void matsu(Func<bool> kansu)
        {
            Stopwatch stopWatch = Stopwatch.StartNew();
            while (kansu() == false)
            {
                Assert.True(stopWatch.Elapsed.TotalSeconds < 120, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
