/*
 * Runs the scans end to end through a real window: most tests build a Form1, set its controls,
 * call a main_loop_class entry point and then check the grid rows, log text, progress controls and
 * flags that it leaves. Tests that use folder.txt write it to the working directory and delete it
 * in finally, so that later tests start without it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace file_touroku.Tests
{
    /// <summary>
    /// One test for each job of shared/JOBS.md, run through a real Form1 on the test's thread,
    /// where Control.Invoke runs inline.
    /// </summary>
    public class job_tests
    {
        /// <summary>
        /// The test passes only if the program is still running after five seconds, which shows
        /// that it opened and did not exit; it is killed before the assert so that it does not
        /// outlive the test.
        /// </summary>
        [Fact]
        public void start_opens_the_window_and_keeps_running()
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "file_touroku.exe");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            using (Process p = Process.Start(psi))
            {
                bool exited = p.WaitForExit(5000);
                if (exited == false)
                {
                    p.Kill();
                }
                Assert.False(exited);
            }
        }

        /// <summary>
        /// Only a1.mp4 and a2.mp4 share a letter, so they make the only pair that is expected;
        /// tiny.mp4 holds a few bytes of text and must be skipped with a size message.
        /// </summary>
        [Fact]
        public void single_folder_scan_lists_the_copies_with_their_details()
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a", "b.mp4=b", "c.mp4=c");
            File.WriteAllText(Path.Combine(folder, "tiny.mp4"), "too small");
            using (Form1 form = douga.form_tsukuru())
            {
                form.comboBox1.Text = folder;
                form.checkBox3.Checked = true;
                new main_loop_class(form).bt_start();

                douga.pairs_found(form, "a1.mp4", "a2.mp4");
                // Every result row must carry its full path, its size on disk, and the frame size
                // and running time that the test expects of these videos.
                foreach (System.Data.DataRow row in douga.kekka(form))
                {
                    Assert.Equal(Path.Combine(folder, (string)row["name"]), row["path"]);
                    Assert.Equal("320x240", row["width_view"]);
                    Assert.Equal(new FileInfo((string)row["path"]).Length.ToString(), row["GetDetails_size"]);
                    Assert.Equal("00:00:04", row["frame"]);
                }
                string log = form.textBox1.Text;
                Assert.Contains("tiny.mp4：ファイルサイズが異常に小さいのでスルーします。", log);
                Assert.Contains("b.mp4のハッシュを取得します。", log);
                // c's running time is its own, so it is never hashed.
                Assert.DoesNotContain("c.mp4のハッシュを取得します。", log);
                // The elapsed-time line must be a bare count of seconds or milliseconds, with no
                // minutes.
                Assert.Matches(new Regex(@"^[0-9]+(ミリ秒|秒)\r?$", RegexOptions.Multiline), log);
                // Two running times, then two hashes (a's and b's).
                Assert.Equal("2", form.label7.Text);
                Assert.Equal(2, form.progressBar1.Maximum);
                Assert.Equal(2, form.progressBar1.Value);
                Assert.True(form.end_flag);
            }
        }

        [Fact]
        public void open_folder_scan_shows_the_animation_while_it_runs()
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a");
            using (Form1 form = douga.form_tsukuru())
            {
                List<bool> shown = new List<bool>();
                // Each change of visibility is recorded, so the list proves that the animation was
                // shown once and then hidden once.
                form.pictureBox1.VisibleChanged += (s, e) => shown.Add(form.pictureBox1.Visible);
                form.checkBox5.Checked = true;
                new main_loop_class(form).open_start(folder);

                douga.pairs_found(form, "a1.mp4", "a2.mp4");
                Assert.Equal(new[] { true, false }, shown);
                Assert.Matches(new Regex(@"^[0-9]+(ミリ秒|秒)\r?$", RegexOptions.Multiline), form.textBox1.Text);
            }
        }

        [Fact]
        public void drop_scans_every_folder_and_file_once()
        {
            string folder1 = douga.folder("a1.mp4=a", "b.mp4=b");
            string folder2 = douga.folder("a2.mp4=a");
            using (Form1 form = douga.form_tsukuru())
            {
                // a1.mp4 is dropped on its own and with its folder.
                form.strFileName = new[] { folder1, Path.Combine(folder1, "a1.mp4"), folder2 };
                // The file that is dropped both alone and inside folder1 must be counted once: two
                // files from folder1 and one from folder2 make 3.
                new main_loop_class(form).d_d_start();

                douga.pairs_found(form, "a1.mp4", "a2.mp4");
                Assert.Contains("取得ファイル数：3", form.textBox1.Text);
            }
        }

        [Fact]
        public void folders_of_the_text_box_are_scanned_together()
        {
            string folder1 = douga.folder("a1.mp4=a", "b.mp4=b");
            string folder2 = douga.folder("a2.mp4=a");
            using (Form1 form = douga.form_tsukuru())
            {
                // With radioButton21 set, the folders come from textBox12, one per line; a1 and a2
                // lie in different folders, so pairing them shows that both were scanned as one
                // set.
                form.radioButton21.Checked = true;
                form.textBox12.Text = folder1 + "\r\n" + folder2;
                new main_loop_class(form).bt_start();

                douga.pairs_found(form, "a1.mp4", "a2.mp4");
            }
        }

        [Fact]
        public void folders_of_folder_txt_are_scanned_together()
        {
            string folder1 = douga.folder("a1.mp4=a", "b.mp4=b");
            string folder2 = douga.folder("a2.mp4=a");
            File.WriteAllLines("folder.txt", new[] { folder1, folder2 });
            try
            {
                using (Form1 form = douga.form_tsukuru())
                {
                    // radioButton22 makes bt_start read its folders from the folder.txt written in
                    // the working directory.
                    form.radioButton22.Checked = true;
                    new main_loop_class(form).bt_start();

                    douga.pairs_found(form, "a1.mp4", "a2.mp4");
                }
            }
            finally
            {
                File.Delete("folder.txt");
            }
        }

        [Fact]
        public void batch_scans_each_folder_on_its_own_and_shows_all_groups()
        {
            string folder1 = douga.folder("a1.mp4=a", "a2.mp4=a", "b1.mp4=b");
            string folder2 = douga.folder("b2.mp4=b", "b3.mp4=b");
            File.WriteAllLines("folder.txt", new[] { folder1, folder2 });
            try
            {
                using (Form1 form = douga.form_tsukuru())
                {
                    new main_loop_class(form).batch_start();

                    // b1 and b2 lie in different folders, so they make no group.
                    douga.pairs_found(form, "a1.mp4", "a2.mp4", "b2.mp4", "b3.mp4");
                }
            }
            finally
            {
                File.Delete("folder.txt");
            }
        }

        [Fact]
        public void stopped_batch_still_ends_and_hides_the_animation()
        {
            string folder1 = douga.folder("a1.mp4=a", "a2.mp4=a");
            string folder2 = douga.folder("b1.mp4=b", "b2.mp4=b");
            File.WriteAllLines("folder.txt", new[] { folder1, folder2 });
            try
            {
                using (Form1 form = douga.form_tsukuru())
                {
                    form.checkBox5.Checked = true;
                    // Stop is set from the log handler at the first hash message, so the batch
                    // stops inside folder1; folder2 must never be logged, yet the end message, the
                    // hidden animation and end_flag must still appear.
                    form.textBox1.TextChanged += (s, e) =>
                    {
                        if (form.textBox1.Text.Contains("のハッシュを取得します。") == true)
                        {
                            form.stop_flag = false;
                        }
                    };
                    new main_loop_class(form).batch_start();

                    Assert.DoesNotContain(folder2, form.textBox1.Text);
                    Assert.Contains("終わりました。", form.textBox1.Text);
                    Assert.False(form.pictureBox1.Visible);
                    Assert.True(form.end_flag);
                }
            }
            finally
            {
                File.Delete("folder.txt");
            }
        }

        [Fact]
        public void scanned_folders_are_recorded_once_in_folder_txt()
        {
            // An empty folder is opened twice with checkBox4 set, and folder.txt must then hold
            // that folder on a single line.
            string folder = douga.folder();
            try
            {
                using (Form1 form = douga.form_tsukuru())
                {
                    form.checkBox4.Checked = true;
                    new main_loop_class(form).open_start(folder);
                    new main_loop_class(form).open_start(folder);
                }
                Assert.Equal(new[] { folder }, File.ReadAllLines("folder.txt"));
            }
            finally
            {
                File.Delete("folder.txt");
            }
        }

        [Fact]
        public void stop_button_ends_a_running_scan()
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a", "b.mp4=b");
            using (Form1 form = douga.form_tsukuru())
            {
                form.comboBox1.Text = folder;
                // The click runs the scan on a background thread, so the test waits for the first
                // hash message before pressing Stop and then waits for end_flag.
                form.button1.PerformClick();
                douga.matsu(() => form.textBox1.Text.Contains("のハッシュを取得します。"));
                form.button4.PerformClick();
                douga.matsu(() => form.end_flag == true);

                // A stopped scan must leave no rows and no duplicate report but must still log its
                // end message.
                Assert.Empty(douga.kekka(form));
                Assert.DoesNotContain("重複ファイル", form.textBox1.Text);
                Assert.Contains("終わりました。", form.textBox1.Text);
            }
        }

        [Fact]
        public void drive_scan_reports_a_volume_it_cannot_read_and_ends()
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a");
            using (Form1 form = douga.form_tsukuru())
            {
                // radioButton7 selects the drive scan. The volume cannot be read here, so the log
                // must hold mft_get's stack trace, a count of 0 files and the end message.
                form.radioButton7.Checked = true;
                form.comboBox1.Text = folder;
                new main_loop_class(form).bt_start();

                Assert.Contains("mft.mft_get", form.textBox1.Text);
                Assert.Contains("取得ファイル数：0", form.textBox1.Text);
                Assert.Contains("終わりました。", form.textBox1.Text);
                Assert.True(form.end_flag);
            }
        }
    }
}
