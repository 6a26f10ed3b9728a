/*
 * Finds duplicate videos among files gathered from dropped items, one folder, a list of folders in
 * folder.txt or a multi-line text box. table_insert groups the files by whole-second duration.
 * Only where two or more files share a duration does it take one image per file, either a Windows
 * thumbnail or an ffmpeg frame, and hash it with CoenM.ImageHash. Files whose hashes match are
 * ordered by the chosen key and sent to Form1's grid with a check flag per row. Each run method
 * first sets Form1.stop_flag to true and end_flag to false, every loop returns once stop_flag
 * turns false, and end_flag is set back to true after the closing messages. All output reaches the
 * form through Form1.Invoke, and images pass between methods through one tmp.jpg in the working
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

namespace file_touroku
{
    /// <summary>
    /// Holds nothing but the form reference: options are read from Form1's controls at the moment
    /// each step runs, so a control changed during a run affects the steps that come after the
    /// change.
    /// </summary>
    public class main_loop_class
    {
        Form1 _Form1;
        public main_loop_class(Form1 form1)
        {
            _Form1 = form1;
        }

        /// <summary>
        /// Scans _Form1.strFileName, where each entry may be a file or a folder. Files are taken as
        /// they are, folders are expanded by folder_get, and an entry that is neither is passed
        /// over without a message. The merged list goes through Distinct before table_insert.
        /// Without it, a file dropped on its own and also found inside a dropped folder would reach
        /// file_path_and_mov_sec.Add twice.
        /// </summary>
        public void d_d_start()
        {
            List<string> files_Arraylists = new List<string>();

            // stop_flag true means keep going; the loops here, in folder_get and in table_insert
            // end when something sets it to false. end_flag stays false until the finish message
            // has been sent.
            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            // checkBox5 toggles the busy animation; gif_anime_start here is paired with
            // gif_anime_end near the end of the run.
            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // The flag is tested before and after each entry because expanding a folder can take
            // long. A stop still falls through to table_insert with the paths gathered so far.
            // table_insert posts its file count and then returns at its first loop check.
            foreach (string t_files in _Form1.strFileName)
            {
                if (_Form1.stop_flag == false)
                {
                    break;
                }

                // An entry can pass both tests only if it is both a file and a folder, which the
                // file system does not allow, so each entry adds through at most one branch.
                if (File.Exists(t_files) == true)
                {
                    {
                        files_Arraylists.Add(t_files);
                    }
                }

                if (Directory.Exists(t_files) == true)
                {
                    files_Arraylists.AddRange(folder_get(t_files));
                }

                if (_Form1.stop_flag == false)
                {
                    break;
                }
            }

            // Distinct keeps the first occurrence of each path in order, so the progress count in
            // table_insert is the number of different paths.
            table_insert(files_Arraylists.Distinct().ToList());

            try
            {
                stopWatch.Stop();

                // Only non-zero hours and minutes are printed, and milliseconds replace seconds
                // when the seconds field is 0. For example, 1 h 0 min 5 s gives "1時間5秒", and 2 min
                // 0 s 300 ms gives "2分300ミリ秒".
                TimeSpan ts = stopWatch.Elapsed;
                string elapsedTime = "";
                if (ts.Hours != 0)
                {
                    elapsedTime = elapsedTime + ts.Hours + "時間";
                }
                if (ts.Minutes != 0)
                {
                    elapsedTime = elapsedTime + ts.Minutes + "分";
                }
                if (ts.Seconds != 0)
                {
                    elapsedTime = elapsedTime + ts.Seconds + "秒";
                }
                else
                {
                    elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
                }

                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);
            }
            catch (Exception e)
            {
                // Only the formatting and messages are inside this try; the scan itself has
                // already finished by now.
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            // The finish message goes out before end_flag is set to true, so anything waiting on
            // end_flag sees it only after this last message.
            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }
        /// <summary>
        /// Remembers path as a line in folder.txt in the working directory, which batch_start and
        /// bt_fukusu_txt read back. The file is read as UTF-8. The path is appended only when no
        /// existing line equals it exactly. The comparison is ordinal and case-sensitive, so "C:\v"
        /// and "c:\v" are both kept. StreamWriter in append mode creates the file when it is
        /// missing.
        /// </summary>
        private void write_text_sub(string path)
        {
            string txt_path = @"folder.txt";
            string[] lines = null;

            if (File.Exists(txt_path) == true)
            {
                try
                {
                    Encoding encoding = Encoding.UTF8;
                    lines = File.ReadAllLines(@txt_path, encoding);
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }

            // hantei becomes true on an exact match. If folder.txt is missing or could not be
            // read, lines stays null and the path is appended without any check.
            bool hantei = false;
            if (lines != null)
            {
                try
                {
                    if (lines.Length != 0)
                    {
                        foreach (string line in lines)
                        {
                            if (path.Equals(line))
                            {
                                hantei = true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }

            if (hantei == false)
            {
                StreamWriter stw = null;
                try
                {
                    // The finally block closes the writer even when WriteLine throws, so the file
                    // handle is released before the next folder is recorded.
                    stw = new StreamWriter(txt_path, true, Encoding.UTF8);
                    stw.WriteLine(path);
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
                finally
                {
                    if (stw != null)
                    {
                        try
                        {
                            stw.Close();
                        }
                        catch (Exception e)
                        {
                            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Scans the single folder given by the caller. A null, empty or missing folder returns
        /// before stop_flag, end_flag or the animation are touched, so the form gets no message at
        /// all in that case. Unlike the other run methods, the timing code here has no try around
        /// it.
        /// </summary>
        public void open_start(string folder)
        {
            if (String.IsNullOrEmpty(folder) == true)
            {
                return;
            }

            if (Directory.Exists(folder) == false)
            {
                return;
            }

            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // One folder_get call yields the whole list, which goes to table_insert without a
            // Distinct step.
            List<string> files_Arraylists = folder_get(folder);

            table_insert(files_Arraylists);

            stopWatch.Stop();

            TimeSpan ts = stopWatch.Elapsed;
            string elapsedTime = "";
            if (ts.Hours != 0)
            {
                elapsedTime = elapsedTime + ts.Hours + "時間";
            }
            if (ts.Minutes != 0)
            {
                elapsedTime = elapsedTime + ts.Minutes + "分";
            }
            if (ts.Seconds != 0)
            {
                elapsedTime = elapsedTime + ts.Seconds + "秒";
            }
            else
            {
                elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
            }
            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Turns an h:m:s string into whole seconds. For example, "01:23:45" gives 1*3600 + 23*60 +
        /// 45 = 5025. Each of the three patterns captures one field of a digits:digits:digits run,
        /// so text around that run is ignored. Null or empty input returns 0, which table_insert
        /// treats as an unknown duration and then asks ffprobe.
        /// </summary>
        public int GetDetailsOf_sec_get(string time_st)
        {
            if (String.IsNullOrEmpty(time_st) == true)
            {
                return 0;
            }

            int time_h = 0;
            int time_m = 0;
            int time_s = 0;

            // If a parse throws, the error is shown and the fields already computed are still
            // summed. A failure on the minutes, for example, returns just the hours converted to
            // seconds.
            try
            {
                reg_chu_st_class _reg_chu_st_class = new reg_chu_st_class(_Form1);

                string reg_time_h = _reg_chu_st_class.reg_chu_kan_st(time_st, "([0-9]+):[0-9]+:[0-9]+");
                string reg_time_m = _reg_chu_st_class.reg_chu_kan_st(time_st, "[0-9]+:([0-9]+):[0-9]+");
                string reg_time_s = _reg_chu_st_class.reg_chu_kan_st(time_st, "[0-9]+:[0-9]+:([0-9]+)");

                time_h = int.Parse(reg_time_h);
                if (reg_time_h.Equals("00"))
                {
                    time_h = 0;
                }
                // A two-digit field with a leading zero such as "07" has the zero removed and is
                // parsed again, giving 7.
                if (Regex.IsMatch(reg_time_h, @"^0[123456789]$", RegexOptions.IgnoreCase))
                {
                    reg_time_h = Regex.Replace(reg_time_h, @"^0", "");
                    time_h = int.Parse(reg_time_h);
                }
                // Two multiplications by 60 turn hours into seconds: 2 hours becomes 7200.
                time_h = time_h * 60;
                time_h = time_h * 60;

                time_m = int.Parse(reg_time_m);
                if (reg_time_m.Equals("00"))
                {
                    time_m = 0;
                }
                if (Regex.IsMatch(reg_time_m, @"^0[123456789]$", RegexOptions.IgnoreCase))
                {
                    reg_time_m = Regex.Replace(reg_time_m, @"^0", "");
                    time_m = int.Parse(reg_time_m);
                }
                // Minutes become seconds here, so 23 becomes 1380.
                time_m = time_m * 60;

                if (reg_time_s.Equals("00"))
                {
                    time_s = 0;
                }
                // Seconds are taken as parsed, with no scaling, and added as they are.
                time_s = int.Parse(reg_time_s);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }
            return time_h + time_m + time_s;
        }

        /// <summary>
        /// Asks the Windows Shell, through the Shell.Application COM object bound late with
        /// dynamic, for one detail column of the file and returns that column's text. table_insert
        /// passes the text to GetDetailsOf_sec_get and also shows it in the grid's frame column. A
        /// path with no directory or file name part returns "" before any COM object is created.
        /// Any COM or binding error is swallowed by the empty catch and also yields "".
        /// </summary>
        public string GetDetailsOf_time_get(string path)
        {
            string elapsedTimeStr = "";

            string directory = Path.GetDirectoryName(path);
            string file = Path.GetFileName(path);

            if ((string.IsNullOrEmpty(directory)) || (string.IsNullOrEmpty(file)))
            {
                return "";
            }

            try
            {
                // NameSpace takes the folder and ParseName takes the bare file name, which is why
                // the path is split into those two parts first.
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("Shell.Application"));
                dynamic folder = shell.NameSpace(directory);
                dynamic folderItem = folder.ParseName(file);

                elapsedTimeStr = folder.GetDetailsOf(folderItem, 27);
            }
            catch
            {

            }
            return elapsedTimeStr;
        }

        /// <summary>
        /// Reads an image that video_hash_get_wtp has already saved as tmp.jpg, records its width
        /// and height, hashes it, and deletes the file. If tmp.jpg is missing, the whole body is
        /// skipped and the result is (0, 0, ""). table_insert treats a hash of 0 as a failed file.
        /// </summary>
        Tuple<ulong,int, string> hash_com(string path)
        {
            ulong hash = 0;
            int width = 0;
            string width_view = "";
            string strWidth = "";
            string strHeight = "";

            string tmp_jpg = "tmp.jpg";

            if (File.Exists(tmp_jpg) == true)
            {
                try
                {
                    // One FileStream serves both steps. Image.FromStream reads it for the size,
                    // the Image is disposed, and then Position is reset to 0 so the hash algorithm
                    // reads the file from its first byte.
                    using (FileStream fst = File.OpenRead(tmp_jpg))
                    {
                        using (Image moto_image = Image.FromStream(fst))
                        {
                            width = moto_image.Width;
                            strWidth = width.ToString();

                            strHeight = moto_image.Height.ToString();
                        }

                        fst.Position = 0;

                        // The three algorithm checks are independent. If more than one button were
                        // checked the last one would win, and if none is checked the hash stays 0.
                        if (_Form1.radioButton20.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.AverageHash(), fst);
                        }

                        if (_Form1.radioButton19.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.PerceptualHash(), fst);
                        }

                        if (_Form1.radioButton16.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.DifferenceHash(), fst);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any decode or hash error forces the hash to 0, so table_insert reports this
                    // file as failed and adds no row for it.
                    hash = 0;
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }

                int mati_jikan = 0;
                try
                {
                    mati_jikan = int.Parse(_Form1.textBox6.Text);
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "外部実行ファイルの待ち時間に数値以外の文字列があると思われます。", 2);
                }

                // width_view becomes, for example, "1920x1080" only when both sizes were read;
                // otherwise it stays empty, and width stays 0 when the decode failed.
                if (String.IsNullOrEmpty(strWidth) == false && String.IsNullOrEmpty(strHeight) == false)
                {
                    width_view = strWidth + "x" + strHeight;
                }

                // tmp.jpg is deleted after reading. A later call whose thumbnail was not saved
                // then finds no file and returns hash 0, rather than hashing this image again.
                try
                {
                    FileInfo fi = new FileInfo(tmp_jpg);
                    fi.Delete();
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }
            return Tuple.Create(hash, width, width_view);
        }
        /// <summary>
        /// Opens the image at path only long enough to read its size; the using block releases the
        /// file as soon as the tuple is built.
        /// </summary>
        private (int width, int height) GetImageResolution(string path)
        {
            using (var img = Image.FromFile(path))
            {
                return (img.Width, img.Height);
            }
        }

        /// <summary>
        /// Runs ffmpeg.exe from the working directory with the prepared argument string comand,
        /// which must write its frame to tmp.jpg. It then measures, hashes and deletes that file
        /// the same way as the one-argument overload. Any old tmp.jpg is deleted first, so an image
        /// left by an earlier call can never be hashed in place of this file's frame. When ffmpeg
        /// writes nothing, the result is (0, 0, "").
        /// </summary>
        Tuple<ulong, int, string> hash_com(string path, string comand, int count)
        {
            string width_view = "";
            ulong hash = 0;

            // 20000 ms is the wait used when textBox6 does not hold an integer; a value of "5000"
            // would limit the wait to 5 seconds.
            int mati_jikan = 20000;
            try
            {
                mati_jikan = int.Parse(_Form1.textBox6.Text);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "外部実行ファイルの待ち時間に数値以外の文字列があると思われます。", 2);
            }

            string tmp_jpg = "tmp.jpg";
            if (File.Exists(tmp_jpg) == true)
            {
                try
                {
                    FileInfo fi = new FileInfo(tmp_jpg);
                    fi.Delete();
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = "ffmpeg.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = comand;
                p.Start();
                // Standard output is read to the end before waiting, because a child process that
                // blocks on a full redirected pipe would never exit. WaitForExit(mati_jikan) then
                // returns after at most that many milliseconds, whether or not ffmpeg has
                // finished.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit(mati_jikan);
                p.Close();
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            // A missing output file is only reported here; the next block skips the hashing and
            // the method still returns a tuple.
            if (File.Exists(tmp_jpg) != true)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "tmp.jpgが無いです。。", 2);
            }

            string strWidth = "";
            int intWidth = 0;
            string strHeight = "";

            if (File.Exists(tmp_jpg) == true)
            {
                try
                {
                    using (FileStream fst = File.OpenRead(tmp_jpg))
                    {
                        using (Image moto_image = Image.FromStream(fst))
                        {
                            intWidth = moto_image.Width;
                            strWidth = intWidth.ToString();

                            strHeight = moto_image.Height.ToString();
                        }

                        fst.Position = 0;

                        if (_Form1.radioButton20.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.AverageHash(), fst);
                        }

                        if (_Form1.radioButton19.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.PerceptualHash(), fst);
                        }

                        if (_Form1.radioButton16.Checked == true)
                        {
                            hash = CoenM.ImageHash.ImageHashExtensions.Hash(new CoenM.ImageHash.HashAlgorithms.DifferenceHash(), fst);
                        }
                    }
                }
                catch (Exception e)
                {
                    hash = 0;
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }

                // Both sizes must be all digits, so a width of 1280 and a height of 720 give
                // "1280x720".
                if (String.IsNullOrEmpty(strWidth) == false &&
                    String.IsNullOrEmpty(strHeight) == false &&
                    Regex.IsMatch(strWidth, @"^[0-9]+$", RegexOptions.IgnoreCase) &&
                    Regex.IsMatch(strHeight, @"^[0-9]+$", RegexOptions.IgnoreCase))
                {
                    width_view = strWidth + "x" + strHeight;
                }
            }

            // The delete runs even when hashing failed. FileInfo.Delete does not throw for a
            // missing file, so the case where ffmpeg wrote nothing adds no further message.
            try
            {
                FileInfo fi = new FileInfo(tmp_jpg);
                fi.Delete();
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }
            return Tuple.Create(hash, intWidth, width_view);
        }

        /// <summary>
        /// Builds ffmpeg arguments that seek to a fraction of full_sec and passes them to hash_com.
        /// radioButton15 samples once, at half the duration. radioButton14 samples at half, then at
        /// a third. radioButton13 samples at half, a third and a quarter, and returns early when a
        /// sample's hash is 0 or stop_flag is false. Each mode returns the tuple of the last sample
        /// taken, not a combination of samples. With no mode checked, or when a branch throws, the
        /// result is null, which table_insert checks for.
        /// </summary>
        Tuple<ulong, int, string> video_hash_get_ffmpeg(string path, int full_sec)
        {
            Tuple<ulong, int, string> video_hash_get_ffmpeg_tp;
            double new_double = 0;
            string new_sec_str = "";
            string comand = "";

            // A missing ffmpeg.exe is only reported; the calls below still run, and hash_com then
            // reports the failed process start and the missing tmp.jpg.
            if (File.Exists("ffmpeg.exe") != true)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ffmpeg.exeが無いです。", 2);
            }


            if (_Form1.radioButton15.Checked == true)
            {
                try
                {
                    new_double = full_sec / 2d;
                    new_sec_str = new_double.ToString();
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message , 2);
                }

                // For full_sec = 600 this gives -ss 300 -i "path" -t 300 -r 1 -f image2 tmp.jpg:
                // seek to 300 s, read up to 300 s at one frame per second, and write the frame to
                // tmp.jpg.
                comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                return hash_com(path, comand, 1);
            }

            if (_Form1.radioButton14.Checked == true)
            {
                try
                {
                    new_double = full_sec;
                    new_double = new_double / 2;

                    new_sec_str = new_double.ToString();

                    comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                    // If a stop was requested during this first extraction, its result is returned
                    // without taking the second sample.
                    video_hash_get_ffmpeg_tp = hash_com(path, comand, 2);

                    if (_Form1.stop_flag == false)
                    {
                        return video_hash_get_ffmpeg_tp;
                    }


                    // For 600 s the second sample starts at 200 s, and its tuple replaces the one
                    // from the half-way sample.
                    new_double = full_sec;
                    new_double = new_double / 3;
                    new_sec_str = new_double.ToString();

                    comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                    video_hash_get_ffmpeg_tp = hash_com(path, comand, 1);

                    return video_hash_get_ffmpeg_tp;
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
                }
            }

            if (_Form1.radioButton13.Checked == true)
            {
                try
                {
                    new_double = full_sec;
                    new_double = new_double / 2;
                    new_sec_str = new_double.ToString();

                    comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                    video_hash_get_ffmpeg_tp = hash_com(path, comand, 1);
                    ulong kari0 = video_hash_get_ffmpeg_tp.Item1;

                    // A zero hash from the first sample ends the sampling, so table_insert sees
                    // the failure instead of the result of a later point.
                    if (kari0 == 0)
                    {
                        return video_hash_get_ffmpeg_tp;
                    }

                    if (_Form1.stop_flag == false)
                    {
                        return video_hash_get_ffmpeg_tp;
                    }

                    new_double = full_sec;
                    new_double = new_double / 3;
                    new_sec_str = new_double.ToString();

                    comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                    video_hash_get_ffmpeg_tp = hash_com(path, comand, 2);
                    ulong kari1 = video_hash_get_ffmpeg_tp.Item1;

                    if (kari1 == 0)
                    {
                        return video_hash_get_ffmpeg_tp;
                    }

                    if (_Form1.stop_flag == false)
                    {
                        return video_hash_get_ffmpeg_tp;
                    }

                    // The last sample starts at a quarter of the duration: 600 s gives 150 s.
                    new_double = full_sec;
                    new_double = new_double / 4;
                    new_sec_str = new_double.ToString();

                    comand = "-ss " + new_sec_str + " -i \"" + path + "\" -t " + new_sec_str + " -r 1 -f image2 tmp.jpg";

                    video_hash_get_ffmpeg_tp = hash_com(path, comand, 2);

                    return video_hash_get_ffmpeg_tp;
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
                }
            }

            // Reached when no mode button is checked or a branch threw; the caller leaves hash at
            // 0 for a null result.
            return null;
        }

        /// <summary>
        /// Asks the Windows shell, through WindowsThumbnailProvider, for a 256 by 256 thumbnail of
        /// the movie and saves it as PNG data under the name tmp.jpg. hash_com(path) then reads and
        /// hashes it. Image.FromStream detects the format from the file's contents, so the .jpg
        /// name does not matter. If fetching or saving fails, only a message is shown, and hash_com
        /// finds no tmp.jpg and returns hash 0. The tuple returned here is never null.
        /// </summary>
        Tuple<ulong, int, string> video_hash_get_wtp(string movie_path)
        {
            //ウインドウズのサムネイル取得
            int height = 256;
            int width = 256;
            string tmp_jpg = "tmp.jpg";

            try
            {
                Bitmap bmp = WindowsThumbnailProvider.GetThumbnail(movie_path, width, height, ThumbnailOptions.None);  // 実行
                bmp.Save(tmp_jpg, ImageFormat.Png);  // Pngフォーマットで保存
                bmp.Dispose();
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            ulong hash = 0;
            Tuple<ulong, int, string> video_hash_get_wtp_tp = hash_com(movie_path);

            hash = video_hash_get_wtp_tp.Item1;
            Console.WriteLine(hash);

            return video_hash_get_wtp_tp;
        }

        /// <summary>
        /// Runs ffprobe.exe from the working directory on path and takes the format duration from
        /// its standard output. "duration=125.48" is cut to "125" and returned as 125, so fractions
        /// are truncated, not rounded. When int.Parse rejects the text, for example because ffprobe
        /// printed no duration, the result is 0. table_insert reports 0 as a failed duration.
        /// </summary>
        public int ffmpeg_sec_get(string path)
        {
            if (File.Exists("ffprobe.exe") != true)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ffprobe.exeが無いです。。", 2);
            }
            string StandardOutput_str = "";

            // 20000 ms is the wait used when textBox6 is not an integer, matching the ffmpeg
            // overload of hash_com.
            int mati_jikan = 20000;

            try
            {
                mati_jikan = int.Parse(_Form1.textBox6.Text);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "外部実行ファイルの待ち時間に数値以外の文字列があると思われます。", 2);
            }

            try
            {
                Process p;

                p = new Process();
                p.StartInfo.FileName = "ffprobe.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.CreateNoWindow = true;

                p.StartInfo.Arguments = "-i \"" + path + "\" -select_streams v:0 -show_entries format=duration";
                p.Start();
                // Output is read fully before waiting, so ffprobe cannot block on a full
                // redirected pipe.
                StandardOutput_str = p.StandardOutput.ReadToEnd();
                p.WaitForExit(mati_jikan);

                p.Close();
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            reg_chu_st_class _reg_chu_st_class = new reg_chu_st_class(_Form1);
            string full_sec_str = _reg_chu_st_class.reg_chu_kan_st(StandardOutput_str, @"duration=([0-9\.]+)");
            // The dot and the digits after it are removed, turning "125.48" into "125" so that
            // int.Parse accepts it.
            full_sec_str = Regex.Replace(full_sec_str, @"\.[0-9]+", "");

            int full_sec = 0;
            try
            {
                full_sec = int.Parse(full_sec_str);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            return full_sec;
        }

        /// <summary>
        /// Guesses the text encoding of bytes by elimination. It first checks for UTF-16 or binary
        /// data, then for pure 7-bit ASCII, then for ISO-2022-JP escape sequences, and last runs a
        /// score race between Shift_JIS, EUC-JP and UTF-8. It returns null for binary-looking data
        /// without the UTF-16 pattern, and when no score is strictly highest. An empty array
        /// returns ASCII, since no byte fails the 7-bit test.
        /// </summary>
        public static Encoding GetCode(byte[] bytes)
        {
            int max = bytes.Length;
            //文字コードを取得
            //判別できなかったときはnull
            //UTF-16の検出
            //2バイトごとにNUL (0x00, または0000) が現れた場合
            byte b;
            //ISO-2022-JP、Shift_JIS、EUC-JP、UTF8を検出
            //※Unicodeは検出できない
            bool no_utf16 = false;
            // Any byte in 0x00–0x06, 0x7F or 0xFF sets no_utf16. A 0x00 followed by a byte up to
            // 0x7F is taken as little-endian UTF-16 at once: "A\0B\0" hits at index 1 and returns
            // Unicode.
            for (int i = 0; i < max; i++)
            {
                b = bytes[i];
                if ((b <= 0x06 || b == 0x7F || b == 0xFF))
                {
                    //'binary'
                    no_utf16 = true;
                    if (b == 0x00 && i < max - 1 && bytes[i + 1] <= 0x7F)
                    {
                        return System.Text.Encoding.Unicode;
                    }
                }
            }
            // Binary-looking data without that UTF-16 pair returns null before any of the later
            // tests.
            if (no_utf16)
            {
                return null;
            }
            byte b1, b2, b3, b4;
            //SJIS_C 0x8140～0x9FFC:cp932
            //EUC-JP 0xA1A1からA1FE,8EA1から FEAI:eucjis
            //これらが混在することは想定しない
            //UTF8 0xEFBCA0～0xEFBEAF:Unicode3.0,0xE4BC80～0xE7BF93:Unicode2.0
            bool b_esc = true;
            // If no byte is ESC (0x1B) or 0x80 and above, every byte is 7-bit and the result is
            // ASCII.
            for (int i = 0; i < max; i++)
            {
                b1 = bytes[i];
                if (b1 == 0x1B || (0x80 <= b1))
                {
                    b_esc = false;
                    break;
                }
            }
            if (b_esc == true)
            {
                return System.Text.Encoding.ASCII; //,"US-ASCII"	//ASCII(7bit)
            }
            // The escape scan stops two bytes before the end so that b2 and b3 always exist.
            for (int i = 0; i < max - 2; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                b3 = bytes[i + 2];
                if (b1 == 0x1B)
                {
                    //ESC
                    if (b2 == 0x24 && b3 == 0x40)
                    {
                        //ESC $ @
                        return (System.Text.Encoding.GetEncoding(50220)); //, "ISO-2022-JP";	//JIS
                    }
                    else if (b2 == 0x24 && b3 == 0x42)
                    {
                        //ESC $ B
                        return (System.Text.Encoding.GetEncoding(50220)); //,"ISO-2022-JP"; //JIS
                    }
                    else if (b2 == 0x28 && (b3 == 0x42 || b3 == 0x4A))
                    {
                        //ESC ( B,ESC ( J
                        return (Encoding.GetEncoding(50220)); //, "ISO-2022-JP"; //JIS
                    }
                    else if (b2 == 0x28 && b3 == 0x49)
                    {
                        //ESC ( I
                        return (Encoding.GetEncoding(50220)); //, "ISO-2022-JP"; //JIS
                    }
                    // The four-byte and six-byte sequences check the remaining length before they
                    // read bytes past b3.
                    if (i < max - 3)
                    {
                        b4 = bytes[i + 3];
                        if (b2 == 0x24 && b3 == 0x28 && b4 == 0x44)
                        {
                            //ESC $ ( D
                            return (Encoding.GetEncoding(50220)); //, "ISO-2022-JP"; //JIS 補助漢字
                        }
                        if (i < max - 5 && b2 == 0x26 && b3 == 0x40 && b4 == 0x1B && bytes[i + 4] == 0x24 && bytes[i + 5] == 0x42)
                        {
                            //ESC @ ESC $ B
                            return (Encoding.GetEncoding(50220)); //, "ISO-2022-JP"; //JIS 復帰
                        }
                    }
                }
            }
            // Each of the three passes below scores its encoding on its own, adding the byte count
            // of each lead/trail group it accepts and skipping past those bytes. For UTF-8 "あ" (E3
            // 81 82), the Shift_JIS pass scores 2 for E3 81, the EUC pass scores 0, and the UTF-8
            // pass scores 3, so UTF-8 wins.
            int sjis_count = 0;
            int euc_count = 0;
            int utf8_count = 0;
            for (int i = 0; i < max - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)) &&
                    ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC)))
                {
                    //SJIS_C
                    sjis_count += 2;
                    // Skipping the trail byte stops it from being read again as the lead byte of
                    // the next pair.
                    i++;
                }
            }
            for (int i = 0; i < max - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) ||
                    (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    //EUCっぽい文字
                    euc_count += 2;
                    i++;
                }
                else if (i < max - 2)
                {
                    b3 = bytes[i + 2];
                    //EUC JIS X 0213
                    if (b1 == 0x8F &&
                        (0xA1 <= b2 && b2 <= 0xFE) &&
                        (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        // A 0x8F lead followed by two bytes in 0xA1–0xFE counts as one three-byte
                        // EUC character, and all three bytes are skipped.
                        euc_count += 3;
                        i += 2;
                    }
                }
            }
            for (int i = 0; i < max - 1; i++)
            {
                b1 = bytes[i];
                b2 = bytes[i + 1];
                if ((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF))
                {
                    //SJISではありえない、UTF_8っぽい文字
                    utf8_count += 2;
                    i++;
                }
                else if (i < max - 2)
                {
                    b3 = bytes[i + 2];
                    if ((0xE0 <= b1 && b1 <= 0xEF) && (0x80 <= b2 && b2 <= 0xBF) && (0x80 <= b3 && b3 <= 0xBF))
                    {
                        //SJISではありえない、UTF_8っぽい文字
                        utf8_count += 3;
                        i += 2;
                    }
                }
            }
            // A winner must beat both other scores strictly; equal top scores, such as 2 and 2,
            // fall through to null.
            if (euc_count > sjis_count && euc_count > utf8_count)
            {
                return (System.Text.Encoding.GetEncoding(51932)); //, "EUC-JP";
            }
            else if (sjis_count > euc_count && sjis_count > utf8_count)
            {
                return (System.Text.Encoding.GetEncoding(932)); //, "Shift_JIS";
            }
            else if (utf8_count > sjis_count && utf8_count > euc_count)
            {
                return (System.Text.Encoding.UTF8);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds duplicates among files_Arraylists in three passes. First, each path that matches
        /// textBox8's pattern and is at least 1000 bytes gets its duration in whole seconds, from
        /// the shell details or else from ffprobe. Second, only durations shared by two or more
        /// files are hashed, with one fileListtable row per file. Third, each hash held by two or
        /// more rows has those rows ordered by the chosen key and copied to fileListtable_sp with a
        /// check flag, and that table is sent to the grid.
        /// </summary>
        public void table_insert(List<string> files_Arraylists)
        {
            // check_sec lists each duration once, in first-seen order, and drives the second pass.
            List<int> check_sec = new List<int>();
            Dictionary<string, int> file_path_and_mov_sec = new Dictionary<string, int>();
            // fileListtable holds one row per hashed file; fileListtable_sp holds the grid rows,
            // where frame has become a display string.
            DataTable fileListtable = new DataTable("table1");
            DataTable fileListtable_sp = new DataTable("table2");

            fileListtable.Columns.Add("path", typeof(string));
            fileListtable.Columns.Add("hash", typeof(ulong));
            fileListtable.Columns.Add("date", typeof(DateTime));
            fileListtable.Columns.Add("size", typeof(long));
            fileListtable.Columns.Add("frame", typeof(int));
            fileListtable.Columns.Add("width", typeof(int));
            fileListtable.Columns.Add("width_view", typeof(string));
            fileListtable.Columns.Add("GetDetails_size", typeof(string));

            fileListtable_sp.Columns.Add("check", typeof(bool));
            fileListtable_sp.Columns.Add("name", typeof(string));
            fileListtable_sp.Columns.Add("path", typeof(string));
            fileListtable_sp.Columns.Add("hash", typeof(ulong));
            fileListtable_sp.Columns.Add("width_view", typeof(string));
            fileListtable_sp.Columns.Add("GetDetails_size", typeof(string));
            fileListtable_sp.Columns.Add("frame", typeof(string));
            fileListtable_sp.Columns.Add("date", typeof(DateTime));

            // With checkBox3 on, each pass sets up progress with prog(0, 1), then prog(total, 2),
            // then one prog(n, 3) call per step.
            if (this._Form1.checkBox3.Checked == true)
            {
                this._Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
                this._Form1.Invoke(new progDelegate(_Form1.prog), files_Arraylists.Count, 2);
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), files_Arraylists.Count.ToString(), 4);
            }

            try
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "取得ファイル数：" + files_Arraylists.Count.ToString(), 2);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "動画の総時間を取得して重複を抽出します。", 2);

            List<ulong> hash_list = new List<ulong>();

            int per = 0;
            foreach (string sp_name in files_Arraylists)
            {
                // A stop returns from table_insert at once, with no grid update and no summary
                // message. The calling run method still sends its timing and finish messages.
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                per++;
                if (_Form1.checkBox3.Checked == true)
                {
                    if (per <= files_Arraylists.Count)
                    {
                        this._Form1.Invoke(new progDelegate(_Form1.prog), per, 3);
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), per.ToString(), 5);
                    }
                }

                // textBox8 is read on each iteration and used as a case-insensitive regular
                // expression; an empty pattern matches every path.
                string pattern = this._Form1.textBox8.Text;
                if (Regex.IsMatch(sp_name, pattern, RegexOptions.IgnoreCase) == true)
                {
                    try
                    {
                        FileInfo fi = new FileInfo(sp_name);
                        // Files under 1000 bytes are skipped with a message. If FileInfo itself
                        // throws, the error is shown and the file is processed anyway.
                        if (fi.Length < 1000)
                        {
                            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), sp_name + "：ファイルサイズが異常に小さいのでスルーします。", 2);
                            continue;
                        }
                    }
                    catch (Exception e)
                    {
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                    }

                    int full_sec = 0;
                    string time_st = "";
                    // The shell detail text is tried first. A result of 0 seconds, from an empty
                    // or unparsable value, falls back to ffprobe.
                    time_st = GetDetailsOf_time_get(sp_name);
                    full_sec = GetDetailsOf_sec_get(time_st);

                    if (full_sec == 0)
                    {
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), sp_name + "の総時間を取得します。", 2);

                        full_sec = this.ffmpeg_sec_get(sp_name);
                    }

                    // A file still at 0 seconds is left out of every later pass, so it can never
                    // be reported as a duplicate.
                    if (full_sec == 0)
                    {
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), sp_name + ":の総秒数の取得に失敗しました。", 2);
                    }
                    else
                    {
                        // Dictionary.Add throws ArgumentException on a repeated key, and no try
                        // surrounds this call, so each path must occur only once in
                        // files_Arraylists. bt_fukusu_txt, bt_fukusu_textbox and d_d_start drop
                        // repeated paths before they call table_insert.
                        file_path_and_mov_sec.Add(sp_name, full_sec);

                        // Contains keeps check_sec distinct: three files of 600 s add 600 only
                        // once.
                        if (!check_sec.Contains(full_sec))
                        {
                            check_sec.Add(full_sec);
                        }
                    }
                }
            }

            if (this._Form1.checkBox3.Checked == true)
            {
                this._Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
                this._Form1.Invoke(new progDelegate(_Form1.prog), check_sec.Count, 2);
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), check_sec.Count.ToString(), 4);
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "動画から画像を切り出してハッシュを取得します。", 2);

            int sec_count = 0;
            // Grouping by duration before hashing means a 600 s file with no other 600 s file is
            // never hashed at all.
            foreach (int sec in check_sec)
            {
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                sec_count++;

                if (_Form1.checkBox3.Checked == true)
                {
                    if (sec_count <= check_sec.Count())
                    {
                        this._Form1.Invoke(new progDelegate(_Form1.prog), sec_count, 3);
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), sec_count.ToString(), 5);
                    }
                }

                int tcount = 0;
                IEnumerable<KeyValuePair<string, int>> items = null;
                try
                {
                    // items is a lazy query that runs again when the foreach below enumerates it.
                    // The dictionary does not change in between, so the count and the loop see the
                    // same files.
                    items = file_path_and_mov_sec.Where(x => x.Value == sec);
                    tcount = file_path_and_mov_sec.Where(x => x.Value == sec).Count();

                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }

                if (tcount > 1)
                {
                    foreach (var item in items)
                    {
                        if (_Form1.stop_flag == false)
                        {
                            return;
                        }

                        string path = item.Key;
                        this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + "のハッシュを取得します。", 2);

                        ulong hash_ulong = 0;
                        int width = 0;
                        string width_view = "";

                        Tuple<ulong, int, string> video_hash_get = null;

                        // radioButton18 selects the shell thumbnail and radioButton17 the ffmpeg
                        // frame. If both were checked, the ffmpeg result would overwrite the
                        // thumbnail's. If neither is checked, the hash stays 0 and the file is
                        // reported as failed.
                        if (_Form1.radioButton18.Checked == true)
                        {
                            video_hash_get = video_hash_get_wtp(path);

                            if (video_hash_get != null)
                            {
                                hash_ulong = video_hash_get.Item1;
                                width = video_hash_get.Item2;
                                width_view = video_hash_get.Item3;
                            }
                        }

                        if (_Form1.radioButton17.Checked == true)
                        {
                            video_hash_get = video_hash_get_ffmpeg(path, sec);

                            if (video_hash_get != null)
                            {
                                hash_ulong = video_hash_get.Item1;
                                width = video_hash_get.Item2;
                                width_view = video_hash_get.Item3;
                            }
                        }

                        // A zero hash means no usable image; the file gets no row, so it cannot
                        // match anything in the third pass.
                        if (hash_ulong == 0)
                        {
                            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), path + ":ハッシュの取得に失敗しました。", 2);
                            continue;
                        }

                        // hash_list collects each distinct hash once, in first-seen order, and
                        // drives the third pass.
                        if (!hash_list.Contains(hash_ulong))
                        {
                            hash_list.Add(hash_ulong);
                        }

                        DataRow newfileListRow = fileListtable.NewRow();
                        // date defaults to now. With checkBox3 on, the creation time and then the
                        // last access time are read, the second replacing the first, and checkBox1
                        // replaces the value with the last write time. This date is the key for
                        // radioButton8, 10, 25 and 26.
                        DateTime last = DateTime.Now;
                        try
                        {
                            if (_Form1.checkBox3.Checked == true)
                            {
                                last = System.IO.File.GetCreationTime(path);
                            }
                            if (_Form1.checkBox3.Checked == true)
                            {
                                last = System.IO.File.GetLastAccessTime(path);
                            }
                            if (_Form1.checkBox1.Checked == true)
                            {
                                last = System.IO.File.GetLastWriteTime(path);
                            }
                            FileInfo fi = new FileInfo(path);
                            long file_size = fi.Length;

                            newfileListRow["path"] = path;
                            newfileListRow["hash"] = hash_ulong;
                            newfileListRow["date"] = last;
                            newfileListRow["frame"] = sec;
                            newfileListRow["size"] = file_size;
                            newfileListRow["width"] = width;
                            newfileListRow["width_view"] = width_view;
                        }
                        catch (Exception e)
                        {
                            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                        }

                        // The row is added in this second try. A failure in the first try still
                        // adds a row that holds only the columns set before the error, while a
                        // failure here drops the row.
                        try
                        {
                            string GetDetails_size_str = "";

                            FileInfo fi = new FileInfo(path);
                            GetDetails_size_str = fi.Length.ToString();

                            newfileListRow["GetDetails_size"] = GetDetails_size_str;

                            fileListtable.Rows.Add(newfileListRow);
                        }
                        catch (Exception e)
                        {
                            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                        }
                    }
                }
            }

            if (this._Form1.checkBox3.Checked == true)
            {
                this._Form1.Invoke(new progDelegate(_Form1.prog), 0, 1);
                this._Form1.Invoke(new progDelegate(_Form1.prog), hash_list.Count(), 2);
            }

            int i = 0;
            // Rows from different duration groups can meet here when their hashes are equal,
            // because the lookup below uses the hash alone.
            foreach (ulong hash_ulong in hash_list)
            {
                if (_Form1.stop_flag == false)
                {
                    return;
                }
                i++;
                if (this._Form1.checkBox3.Checked == true)
                {
                    if (i <= hash_list.Count())
                    {
                        this._Form1.Invoke(new progDelegate(_Form1.prog), i, 3);
                    }
                }

                int tcount = 0;
                System.Data.OrderedEnumerableRowCollection<DataRow> order_table = null;
                try
                {
                    // The order key is chosen as follows: radioButton11 sorts by size ascending,
                    // 12 by size descending, 8 by date ascending, 10 by date descending, 23 by
                    // width descending, 24 by width ascending, and 25 or 26 by date descending.
                    // Each query is built twice, once kept lazily in order_table and once counted.
                    // With no key button checked, order_table stays null, tcount stays 0 and the
                    // hash is skipped.
                    if (this._Form1.radioButton11.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["size"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["size"]).Count();
                    }

                    if (this._Form1.radioButton12.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["size"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["size"]).Count();
                    }

                    if (this._Form1.radioButton8.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["date"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["date"]).Count();
                    }

                    if (this._Form1.radioButton10.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]).Count();
                    }

                    if (this._Form1.radioButton23.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["width"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["width"]).Count();
                    }

                    if (this._Form1.radioButton24.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["width"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderBy(x => x["width"]).Count();
                    }

                    if (this._Form1.radioButton25.Checked == true || this._Form1.radioButton26.Checked == true)
                    {
                        order_table = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]);

                        tcount = fileListtable.AsEnumerable().Where(x => (ulong)x["hash"] == hash_ulong).OrderByDescending(x => x["date"]).Count();
                    }
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }

                // Only hashes shared by two or more rows are copied to the grid table.
                if (tcount > 1)
                {
                    // radioButton25 and 26 set check from textBox11's pattern rather than from
                    // position: 25 checks rows whose path matches, and 26 checks rows whose path
                    // does not.
                    if (_Form1.radioButton25.Checked == true || _Form1.radioButton26.Checked == true)
                    {
                        foreach (DataRow dr in order_table)
                        {
                            if (_Form1.stop_flag == false)
                            {
                                return;
                            }

                            try
                            {
                                string path = dr["path"].ToString();
                                ulong hash = (ulong)dr["hash"];

                                string filename = Path.GetFileName(path);
                                string GetDetails_size_str = dr["GetDetails_size"].ToString();
                                int frame_int = (int)dr["frame"];
                                long size_long = (long)dr["size"];
                                string width_view_str = dr["width_view"].ToString();
                                // date goes through ToString and DateTime.Parse in the current
                                // culture, and the default format has no fractional seconds, so
                                // those are lost.
                                DateTime datetime_date = DateTime.Parse(dr["date"].ToString());

                                DataRow newfileListRow_sp = fileListtable_sp.NewRow();

                                string pattern = this._Form1.textBox11.Text;
                                if (_Form1.radioButton25.Checked == true)
                                {
                                    if (Regex.IsMatch(path, pattern, RegexOptions.IgnoreCase) == true)
                                    {
                                        newfileListRow_sp["check"] = true;
                                    }
                                    else
                                    {
                                        newfileListRow_sp["check"] = false;
                                    }
                                }

                                if (_Form1.radioButton26.Checked == true)
                                {
                                    if (Regex.IsMatch(path, pattern, RegexOptions.IgnoreCase) == true)
                                    {
                                        newfileListRow_sp["check"] = false;
                                    }
                                    else
                                    {
                                        newfileListRow_sp["check"] = true;
                                    }
                                }

                                string GetDetails_time_str = "";

                                // The shell detail text is fetched again for display. When it is
                                // empty, the frame seconds are formatted instead: 5025 becomes
                                // "01:23:45".
                                GetDetails_time_str = GetDetailsOf_time_get(path);

                                if (String.IsNullOrEmpty(GetDetails_time_str) == true)
                                {
                                    TimeSpan ts2 = new TimeSpan(0, 0, frame_int);
                                    GetDetails_time_str = ts2.ToString(@"hh\:mm\:ss");
                                }

                                newfileListRow_sp["name"] = filename;
                                newfileListRow_sp["path"] = path;
                                newfileListRow_sp["hash"] = hash;
                                newfileListRow_sp["width_view"] = width_view_str;

                                // GetDetails_size holds fi.Length as text; the stored long size is
                                // the fallback only when that text is empty.
                                if (!String.IsNullOrEmpty(GetDetails_size_str))
                                {
                                    newfileListRow_sp["GetDetails_size"] = GetDetails_size_str;
                                }
                                else
                                {
                                    newfileListRow_sp["GetDetails_size"] = size_long.ToString();
                                }

                                newfileListRow_sp["frame"] = GetDetails_time_str;
                                newfileListRow_sp["date"] = datetime_date;
                                fileListtable_sp.Rows.Add(newfileListRow_sp);
                            }
                            catch (Exception e)
                            {
                                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                            }
                        }
                    }
                    else
                    {
                        // Here the first row in the chosen order keeps check false and every later
                        // row gets true. With size ascending, for example, the smallest file of a
                        // group is the one left unchecked.
                        int number = 0;
                        foreach (DataRow dr in order_table)
                        {
                            if (_Form1.stop_flag == false)
                            {
                                return;
                            }
                            number++;

                            try
                            {
                                string path = dr["path"].ToString();
                                ulong hash = (ulong)dr["hash"];

                                string filename = Path.GetFileName(path);
                                string GetDetails_size_str = dr["GetDetails_size"].ToString();
                                int frame_int = (int)dr["frame"];
                                long size_long = (long)dr["size"];
                                string width_view_str = dr["width_view"].ToString();
                                DateTime datetime_date = DateTime.Parse(dr["date"].ToString());

                                DataRow newfileListRow_sp = fileListtable_sp.NewRow();

                                if (number == 1)
                                {
                                    newfileListRow_sp["check"] = false;
                                }

                                if (number > 1)
                                {
                                    newfileListRow_sp["check"] = true;
                                }

                                string GetDetails_time_str = "";

                                GetDetails_time_str = GetDetailsOf_time_get(path);

                                if (String.IsNullOrEmpty(GetDetails_time_str) == true)
                                {
                                    TimeSpan ts2 = new TimeSpan(0, 0, frame_int);
                                    GetDetails_time_str = ts2.ToString(@"hh\:mm\:ss");
                                }

                                newfileListRow_sp["name"] = filename;
                                newfileListRow_sp["path"] = path;
                                newfileListRow_sp["hash"] = hash;
                                newfileListRow_sp["width_view"] = width_view_str;

                                if (!String.IsNullOrEmpty(GetDetails_size_str))
                                {
                                    newfileListRow_sp["GetDetails_size"] = GetDetails_size_str;
                                }
                                else
                                {
                                    newfileListRow_sp["GetDetails_size"] = size_long.ToString();
                                }

                                newfileListRow_sp["frame"] = GetDetails_time_str;
                                newfileListRow_sp["date"] = datetime_date;
                                fileListtable_sp.Rows.Add(newfileListRow_sp);
                            }
                            catch (Exception e)
                            {
                                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                            }
                        }
                    }
                }
            }

            // With no rows, only a message is printed and this method passes nothing to the grid.
            if (fileListtable_sp.Rows.Count == 0)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "重複ファイルは無いです。", 2);
            }

            if (fileListtable_sp.Rows.Count > 0)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "重複ファイル数：" + fileListtable_sp.Rows.Count.ToString(), 2);
                this._Form1.Invoke(new del_dataGridView(_Form1.dataGridView_add), fileListtable_sp);
            }
        }

        /// <summary>
        /// Runs folder_get and table_insert once per line of folder.txt, so duplicates are searched
        /// only within each folder's own list. Two matching files in two different listed folders
        /// are not compared with each other. If folder.txt is missing or unreadable, the run goes
        /// straight to the timing and finish messages. The try surrounds the whole loop, so an
        /// exception from any folder ends the remaining folders too.
        /// </summary>
        public void batch_start()
        {
            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            string txt_path = @"folder.txt";
            string[] lines = null;

            if (File.Exists(txt_path) == true)
            {
                try
                {
                    Encoding encoding = Encoding.UTF8;
                    lines = File.ReadAllLines(@txt_path, encoding);
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }

            if (lines != null)
            {
                try
                {
                    if (lines.Length != 0)
                    {
                        foreach (string line in lines)
                        {
                            // Stopping skips the remaining folders; the timing and end messages
                            // are still sent.
                            if (_Form1.stop_flag == false)
                            {
                                break;
                            }

                            // Each line is passed to folder_get as it stands, with no
                            // Directory.Exists check of its own.
                            List<string> files_Arraylists = folder_get(line);

                            if (_Form1.stop_flag == false)
                            {
                                break;
                            }

                            table_insert(files_Arraylists);
                        }
                    }
                }
                catch (Exception e)
                {
                    this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
                }
            }

            try
            {
                stopWatch.Stop();

                TimeSpan ts = stopWatch.Elapsed;
                string elapsedTime = "";
                if (ts.Hours != 0)
                {
                    elapsedTime = elapsedTime + ts.Hours + "時間";
                }
                if (ts.Minutes != 0)
                {
                    elapsedTime = elapsedTime + ts.Minutes + "分";
                }
                if (ts.Seconds != 0)
                {
                    elapsedTime = elapsedTime + ts.Seconds + "秒";
                }
                else
                {
                    elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
                }

                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);

            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Merges the files of every existing folder listed in folder.txt into one list, skipping
        /// repeats with Contains. It then runs table_insert once over that list, so files in
        /// different listed folders are compared with each other. Lines that are not existing
        /// directories are ignored. If folder.txt is missing, ReadAllLines throws, only the message
        /// is shown, and the run goes on to the timing and finish messages.
        /// </summary>
        public void bt_fukusu_txt()
        {
            List<string> files_Arraylists = new List<string>();

            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            try
            {
                foreach (string line in System.IO.File.ReadAllLines(@"folder.txt"))
                {
                    if (!files_Arraylists.Contains(line) && Directory.Exists(line))
                    {
                        foreach (string bt_file in folder_get(line))
                        {
                            if (!files_Arraylists.Contains(bt_file))
                            {
                                files_Arraylists.Add(bt_file);
                            }
                        }
                    }
                }

                // table_insert is inside the same try, so an exception escaping from it is shown
                // by message only, and the timing and finish steps still run.
                table_insert(files_Arraylists);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            try
            {
                stopWatch.Stop();

                TimeSpan ts = stopWatch.Elapsed;
                string elapsedTime = "";
                if (ts.Hours != 0)
                {
                    elapsedTime = elapsedTime + ts.Hours + "時間";
                }
                if (ts.Minutes != 0)
                {
                    elapsedTime = elapsedTime + ts.Minutes + "分";
                }
                if (ts.Seconds != 0)
                {
                    elapsedTime = elapsedTime + ts.Seconds + "秒";
                }
                else
                {
                    elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
                }

                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Works like bt_fukusu_txt, but the folders are the lines of textBox12 instead of
        /// folder.txt.
        /// </summary>
        public void bt_fukusu_textbox()
        {
            List<string> files_Arraylists = new List<string>();

            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            try
            {
                StringReader sr = new StringReader(_Form1.textBox12.Text);
                // Peek returns -1 once all text has been read, so the loop ends after the last
                // line, even one without a trailing newline.
                while (sr.Peek() > -1)
                {
                    string line = sr.ReadLine();

                    if (!files_Arraylists.Contains(line) && Directory.Exists(line))
                    {
                        foreach (string bt_file in folder_get(line))
                        {
                            if (!files_Arraylists.Contains(bt_file))
                            {
                                files_Arraylists.Add(bt_file);
                            }
                        }
                    }
                }
                sr.Close();

                table_insert(files_Arraylists);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            try
            {
                stopWatch.Stop();

                TimeSpan ts = stopWatch.Elapsed;
                string elapsedTime = "";
                if (ts.Hours != 0)
                {
                    elapsedTime = elapsedTime + ts.Hours + "時間";
                }
                if (ts.Minutes != 0)
                {
                    elapsedTime = elapsedTime + ts.Minutes + "分";
                }
                if (ts.Seconds != 0)
                {
                    elapsedTime = elapsedTime + ts.Seconds + "秒";
                }
                else
                {
                    elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
                }

                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message, 2);
            }

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Chooses the run by the first checked button in the order 21 (folders from textBox12), 22
        /// (folder.txt), 9 (bt_single), then 7 (mft_start); with none checked, nothing happens.
        /// </summary>
        public void bt_start()
        {
            if (_Form1.radioButton21.Checked == true)
            {
                bt_fukusu_textbox();
                return;
            }

            if (_Form1.radioButton22.Checked == true)
            {
                bt_fukusu_txt();
                return;
            }
            if (_Form1.radioButton9.Checked == true)
            {
                bt_single();
                return;
            }
            if (_Form1.radioButton7.Checked == true)
            {
                mft _mft = new mft(_Form1);
                _mft.mft_start();
            }
        }

        /// <summary>
        /// Scans the folder returned by combo_text_read. An empty or missing folder returns early,
        /// without touching the flags or sending any message.
        /// </summary>
        public void bt_single()
        {
            List<string> files_Arraylists = new List<string>();

            string folder_get_path = this._Form1.combo_text_read();

            if (string.IsNullOrEmpty(folder_get_path))
            {
                return;
            }

            if (Directory.Exists(folder_get_path) == false)
            {
                return;
            }

            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            if (Directory.Exists(folder_get_path) == true)
            {
                files_Arraylists = folder_get(folder_get_path);
            }

            table_insert(files_Arraylists);

            try
            {
                stopWatch.Stop();

                TimeSpan ts = stopWatch.Elapsed;
                string elapsedTime = "";
                if (ts.Hours != 0)
                {
                    elapsedTime = elapsedTime + ts.Hours + "時間";
                }
                if (ts.Minutes != 0)
                {
                    elapsedTime = elapsedTime + ts.Minutes + "分";
                }
                if (ts.Seconds != 0)
                {
                    elapsedTime = elapsedTime + ts.Seconds + "秒";
                }
                else
                {
                    elapsedTime = elapsedTime + ts.Milliseconds + "ミリ秒";
                }

                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "aaaaaaaaaaa", 2);
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Lists the files under folder_path and all its subfolders, by the method chosen with
        /// radioButton5 (parse cmd dir output), 6 (Directory.GetFiles) or 4
        /// (Directory.EnumerateFiles). Each result is kept only if it matches textBox8's pattern
        /// and passes File.Exists. With checkBox4 on, the folder is first recorded in folder.txt.
        /// If none of the three buttons is checked, the list comes back empty.
        /// </summary>
        List<string> folder_get(string folder_path)
        {
            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), folder_path + "を取得します", 2);

            List<string> files_Arraylists = new List<string>();

            if (this._Form1.checkBox4.Checked == true)
            {
                write_text_sub(folder_path);
            }

            //コマンド実行
            if (_Form1.radioButton5.Checked == true)
            {
                string StandardOutput_str = cmd_get(folder_path);

                List<string> foundedPaths_cmd = new List<string>();

                reg_chu_Array_class _reg_chu_Array_class = new reg_chu_Array_class(_Form1);
                // The pattern captures text from a drive letter, colon and backslash onward. "."
                // does not match a newline, so each capture ends at its line end; Trim below
                // strips the \r left by CRLF line ends.
                foundedPaths_cmd = _reg_chu_Array_class.reg_chu_kan_Array(StandardOutput_str, @"([a-zA-Z]:\\.*)", foundedPaths_cmd);
                foreach (string foundedPath_cmd in foundedPaths_cmd)
                {
                    string pattern = this._Form1.textBox8.Text;
                    if (Regex.IsMatch(foundedPath_cmd, pattern, RegexOptions.IgnoreCase) == true)
                    {
                        // Only this mode tests stop_flag while listing; the test sits inside the
                        // pattern check, so it runs only when a matching path comes up.
                        if (_Form1.stop_flag == false)
                        {
                            //終了
                            break;
                        }

                        string trim_path = foundedPath_cmd.Trim();
                        // dir /s /b lists folders as well as files, and File.Exists keeps only the
                        // files.
                        if (File.Exists(trim_path) == true)
                        {
                            files_Arraylists.Add(trim_path);
                        }
                    }
                }
                return files_Arraylists;
            }
            else if (_Form1.radioButton6.Checked == true)
            {
                // With checkBox9 on, textBox9 (for example *.mp4) replaces the * wildcard. The
                // file system applies it before the textBox8 regex.
                string selectedStr = "*";
                if (this._Form1.checkBox9.Checked == true)
                {
                    selectedStr = this._Form1.textBox9.Text;
                }

                // GetFiles builds the whole array before the loop starts, whereas EnumerateFiles
                // in the next mode yields paths as the loop asks for them.
                string[] files = System.IO.Directory.GetFiles(
                    folder_path,
                    selectedStr,
                    System.IO.SearchOption.AllDirectories);

                foreach (string filename in files)
                {
                    string pattern = this._Form1.textBox8.Text;
                    if (Regex.IsMatch(filename, pattern, RegexOptions.IgnoreCase) == true)
                    {
                        if (File.Exists(filename) == true)
                        {
                            files_Arraylists.Add(filename);
                        }
                    }
                }
                return files_Arraylists;
            }
            //4が早いはず
            else if (_Form1.radioButton4.Checked == true)
            {
                string selectedStr = "*";
                if (this._Form1.checkBox9.Checked == true)
                {
                    selectedStr = this._Form1.textBox9.Text;
                }

                var files = System.IO.Directory.EnumerateFiles(
                    folder_path,
                    selectedStr,
                    System.IO.SearchOption.AllDirectories);

                foreach (string filename in files)
                {
                    string pattern = this._Form1.textBox8.Text;

                    if (Regex.IsMatch(filename, pattern, RegexOptions.IgnoreCase) == true)
                    {
                        if (File.Exists(filename) == true)
                        {
                            files_Arraylists.Add(filename);
                        }
                    }
                }
                return files_Arraylists;
            }
            return files_Arraylists;
        }

        /// <summary>
        /// Runs dir /s /b through the command interpreter named by the ComSpec variable and returns
        /// its whole standard output, one full path per line for every file and folder under path.
        /// Unlike the ffmpeg and ffprobe calls, WaitForExit here has no time limit. On failure, the
        /// result is the empty string.
        /// </summary>
        string cmd_get(string path)
        {
            string StandardOutput_str = "";
            try
            {
                Process p;
                p = new Process();
                p.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardInput = false;
                p.StartInfo.CreateNoWindow = true;

                p.StartInfo.Arguments = "/c dir /s /b \"" + path + "\"";
                p.Start();
                StandardOutput_str = p.StandardOutput.ReadToEnd();
                p.WaitForExit();

                p.Close();
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }
            return StandardOutput_str;
        }
        void main_loop_sub(string drive)
        {

        }

        /// <summary>
        /// These private delegates give Form1.Invoke a concrete type for each form method it calls;
        /// the int select argument is passed straight through to prog and mes1_kansu.
        /// </summary>
        private delegate void progDelegate(int value, int select);
        private delegate void del_mes(string mes, int select);
        private delegate void del_dataGridView(DataTable dataTable);
        private delegate void del_exit();
        private delegate void del_gif_anime();
    }
}
