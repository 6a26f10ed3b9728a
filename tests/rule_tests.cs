/*
 * Drives the window through scans of small ffmpeg-made folders and checks the result grid and log,
 * then tests the running-time, path-listing and encoding helpers the scans rely on. Each scan test
 * builds a fresh folder with douga.folder, opens a form, ticks options by field name through
 * sentaku, runs open_start on the folder and reads the grid through douga's helpers. The helper
 * tests call their methods directly on fixed inputs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace file_touroku.Tests
{
    /// <summary>
    /// The scan options read from the window, and the rules that the jobs rest on.
    /// </summary>
    public class rule_tests
    {
        /// <summary>
        /// Finds each named public field of Form1 by reflection and ticks it. A name with no such
        /// field, or one that is not a RadioButton, throws and fails the test.
        /// </summary>
        static void sentaku(Form1 form, params string[] names)
        {
            foreach (string name in names)
            {
                ((RadioButton)typeof(Form1).GetField(name).GetValue(form)).Checked = true;
            }
        }

        /// <summary>
        /// a1 and a2 share their pictures, while b has the same length but other pictures, so only
        /// the two copies may pair under each option set.
        /// </summary>
        [Theory]
        [InlineData("radioButton17", "radioButton15", "radioButton20")]
        [InlineData("radioButton17", "radioButton14", "radioButton19")]
        [InlineData("radioButton17", "radioButton13", "radioButton16")]
        [InlineData("radioButton18", "radioButton15", "radioButton20")]
        public void each_hash_option_groups_the_copies_and_leaves_the_other_video_out(string source, string frames, string hash)
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a", "b.mp4=b");
            using (Form1 form = douga.form_tsukuru())
            {
                sentaku(form, source, frames, hash);
                // The assertions follow at once, so the scan must have ended by the time
                // open_start returns.
                new main_loop_class(form).open_start(folder);

                douga.pairs_found(form, "a1.mp4", "a2.mp4");
            }
        }

        /// <summary>
        /// Both rows must narrow the three files to a1 and a2. The first does it through the
        /// wildcard a* with a pattern every file passes, the second through the pattern alone with
        /// the wildcard off.
        /// </summary>
        [Theory]
        [InlineData("radioButton4", true, @"\.mp4$")]
        [InlineData("radioButton6", false, @"a[12]\.mp4$")]
        public void listing_keeps_the_files_of_the_wildcard_and_the_pattern(string listing, bool wildcard, string pattern)
        {
            string folder = douga.folder("a1.mp4=a", "a2.mp4=a", "b.mp4=b");
            using (Form1 form = douga.form_tsukuru())
            {
                sentaku(form, listing);
                form.checkBox9.Checked = wildcard;
                form.textBox9.Text = "a*";
                form.textBox8.Text = pattern;
                // Not a number: the wait falls back to 20000 ms.
                form.textBox6.Text = "x";
                new main_loop_class(form).open_start(folder);

                Assert.Contains("取得ファイル数：2", form.textBox1.Text);
                Assert.Contains("外部実行ファイルの待ち時間に数値以外の文字列があると思われます。", form.textBox1.Text);
                douga.pairs_found(form, "a1.mp4", "a2.mp4");
            }
        }

        // p.mp4 is small, narrow and new; q.mp4, the same video twice as wide, large and old.
        [Theory]
        [InlineData("radioButton11", "p.mp4")]
        [InlineData("radioButton12", "q.mp4")]
        [InlineData("radioButton8", "q.mp4")]
        [InlineData("radioButton10", "p.mp4")]
        [InlineData("radioButton23", "q.mp4")]
        [InlineData("radioButton24", "p.mp4")]
        [InlineData("radioButton25", "p.mp4")]
        [InlineData("radioButton26", "q.mp4")]
        public void kept_copy_is_the_one_left_unchecked(string mode, string kept)
        {
            // p is a copy of a and q of a_wide, so they pair as one video while differing in width
            // and size.
            string folder = douga.folder("p.mp4=a", "q.mp4=a_wide");
            // The set dates make p the newer file, as the note above says.
            File.SetLastWriteTime(Path.Combine(folder, "p.mp4"), new DateTime(2020, 1, 1));
            File.SetLastWriteTime(Path.Combine(folder, "q.mp4"), new DateTime(2010, 1, 1));
            using (Form1 form = douga.form_tsukuru())
            {
                sentaku(form, mode);
                form.checkBox1.Checked = true;
                // The pattern modes check the paths that match, or those that don't.
                form.textBox11.Text = @"q\.mp4$";
                new main_loop_class(form).open_start(folder);

                Dictionary<string, bool> checks = douga.kekka(form).ToDictionary(r => (string)r["name"], r => (bool)r["check"]);
                // Both files must land in one group, with only the kept one left unchecked.
                Assert.Equal(2, checks.Count);
                Assert.False(checks[kept]);
                Assert.True(checks.Single(c => c.Key != kept).Value);
            }
        }

        /// <summary>
        /// Worked example: 01:23:45 is 1×3600 + 23×60 + 45 = 5025. An empty text and the two-part
        /// 23:45 both give 0.
        /// </summary>
        [Theory]
        [InlineData("01:23:45", 5025)]
        [InlineData("", 0)]
        [InlineData("23:45", 0)]
        public void running_time_text_gives_its_seconds(string text, int seconds)
        {
            using (Form1 form = douga.form_tsukuru())
            {
                Assert.Equal(seconds, new main_loop_class(form).GetDetailsOf_sec_get(text));
            }
        }

        [Fact]
        public void dir_listing_gives_one_path_a_line()
        {
            using (Form1 form = douga.form_tsukuru())
            {
                // In .NET regex, .* stops at \n but takes \r, so a match can end in \r, which is
                // why the paths are trimmed. The blank line matches nothing, and the space in b
                // c.mp4 stays inside its path.
                List<string> paths = new reg_chu_Array_class(form).reg_chu_kan_Array("C:\\v\\a.mp4\r\n\r\nD:\\b c.mp4\r\n", @"([a-zA-Z]:\\.*)", new List<string>());
                Assert.Equal(new[] { "C:\\v\\a.mp4", "D:\\b c.mp4" }, paths.Select(p => p.Trim()));
            }
        }

        [Theory]
        [InlineData(932, "日本語のテキストです。")]
        [InlineData(51932, "日本語のテキストです。")]
        [InlineData(50220, "日本語のテキストです。")]
        [InlineData(65001, "日本語のテキストです。")]
        [InlineData(1200, "text")]
        [InlineData(20127, "text")]
        public void get_code_tells_the_encoding(int code_page, string text)
        {
            // Round trip: the text is encoded in the given code page, and GetCode must name that
            // same page. The last two rows use ASCII-only text.
            Assert.Equal(code_page, main_loop_class.GetCode(Encoding.GetEncoding(code_page).GetBytes(text)).CodePage);
        }

        [Fact]
        public void get_code_gives_null_for_binary_data()
        {
            // These bytes must yield null rather than any encoding.
            Assert.Null(main_loop_class.GetCode(new byte[] { 0x01, 0x41, 0x7F }));
        }
    }
}
