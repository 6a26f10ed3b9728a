/*
 * Lists the files of a drive scan by reading every record that FSCTL_ENUM_USN_DATA returns for the
 * folder's volume, instead of walking its folders. mft_start reads the folder, resets the flags,
 * gets the paths from mft_get, hands them to main_loop_class.table_insert and then logs the
 * elapsed time and an end message. mft_get first fills a reference-to-entry table from the raw
 * buffers, then rebuilds each file's full path through its parent references and filters the
 * paths. stop_flag, set false by the Stop button, ends the record loop early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32.SafeHandles;

namespace file_touroku
{
    /// <summary>
    /// Drive scan of mode radioButton7: lists the files under the folder in the combo box by
    /// reading its NTFS volume's master file table (FSCTL_ENUM_USN_DATA) instead of walking the
    /// folders, then scans them as bt_single does.
    /// </summary>
    public class mft
    {
        Form1 _Form1;
        public mft(Form1 form1)
        {
            _Form1 = form1;
        }

        /// <summary>
        /// Sequential layout keeps the field order that the driver reads; StartFileReferenceNumber
        /// is advanced after each call so that the next call resumes where the last buffer ended.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct MFT_ENUM_DATA
        {
            public ulong StartFileReferenceNumber;
            public long LowUsn;
            public long HighUsn;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report why opening the volume failed.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool DeviceIoControl(SafeFileHandle hDevice, uint dwIoControlCode, ref MFT_ENUM_DATA lpInBuffer, int nInBufferSize, IntPtr lpOutBuffer, int nOutBufferSize, out int lpBytesReturned, IntPtr lpOverlapped);

        public void mft_start()
        {
            // combo_text_read goes through Invoke, because this runs on a background thread.
            string folder = this._Form1.combo_text_read();

            // An empty or missing folder returns before any flag changes, so nothing is logged and
            // end_flag keeps its old value.
            if (String.IsNullOrEmpty(folder) == true || Directory.Exists(folder) == false)
            {
                return;
            }

            // stop_flag goes back to true so that a Stop pressed during an earlier scan does not
            // end this one at once.
            _Form1.stop_flag = true;
            _Form1.end_flag = false;

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_start));
            }

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            List<string> files_Arraylists = new List<string>();
            try
            {
                // GetFullPath makes a relative text absolute so that GetPathRoot finds a drive. On
                // any failure the message and stack trace are logged and the empty list is still
                // passed on, so the scan ends normally.
                files_Arraylists = mft_get(Path.GetFullPath(folder));
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }

            new main_loop_class(_Form1).table_insert(files_Arraylists);

            stopWatch.Stop();
            TimeSpan ts = stopWatch.Elapsed;
            // Hours and minutes appear only when non-zero, and milliseconds appear only when the
            // seconds are zero: 65.2 s gives 1分5秒, and 0.25 s gives 250ミリ秒.
            string elapsedTime = (ts.Hours != 0 ? ts.Hours + "時間" : "") + (ts.Minutes != 0 ? ts.Minutes + "分" : "");
            elapsedTime = elapsedTime + (ts.Seconds != 0 ? ts.Seconds + "秒" : ts.Milliseconds + "ミリ秒");
            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), elapsedTime, 2);

            if (_Form1.checkBox5.Checked == true)
            {
                this._Form1.Invoke(new del_gif_anime(this._Form1.gif_anime_end));
            }

            this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終わりました。", 2);
            // This is set only after the last message, so waiting on end_flag also waits for the
            // whole log.
            _Form1.end_flag = true;
        }

        /// <summary>
        /// Reads every USN record of the folder's volume, rebuilds each file's path from its
        /// parent references and keeps the files under folder that match textBox8.
        /// </summary>
        List<string> mft_get(string folder)
        {
            // For C:\Videos the root is C:\, so the volume opened is \\.\C:.
            string root = Path.GetPathRoot(folder);
            // reference -> (parent reference, name, is a directory)
            Dictionary<ulong, Tuple<ulong, string, bool>> entries = new Dictionary<ulong, Tuple<ulong, string, bool>>();

            // GENERIC_READ, FILE_SHARE_READ | FILE_SHARE_WRITE, OPEN_EXISTING
            using (SafeFileHandle volume = CreateFile(@"\\.\" + root.TrimEnd('\\'), 0x80000000, 3, IntPtr.Zero, 3, 0, IntPtr.Zero))
            {
                // A failed open throws with the Windows error, which mft_start catches and logs.
                if (volume.IsInvalid == true)
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                // Starting at reference 0 with the widest USN range asks for every record of the
                // volume.
                MFT_ENUM_DATA enum_data = new MFT_ENUM_DATA { StartFileReferenceNumber = 0, LowUsn = 0, HighUsn = long.MaxValue };
                // One 64 KiB unmanaged buffer is reused for every call; the finally block frees it
                // even when an exception or Stop ends the loop.
                int buffer_size = 64 * 1024;
                IntPtr buffer = Marshal.AllocHGlobal(buffer_size);
                try
                {
                    int returned = 0;
                    // FSCTL_ENUM_USN_DATA fails with ERROR_HANDLE_EOF (38) after the last record.
                    while (DeviceIoControl(volume, 0x000900B3, ref enum_data, Marshal.SizeOf(enum_data), buffer, buffer_size, out returned, IntPtr.Zero) == true)
                    {
                        // Stop is checked after each call, before that buffer is parsed; records
                        // read earlier stay in entries and are still filtered.
                        if (_Form1.stop_flag == false)
                        {
                            break;
                        }

                        // The buffer starts with the next reference to ask for, then USN_RECORD_V2s.
                        int offset = 8;
                        while (offset < returned)
                        {
                            IntPtr record = IntPtr.Add(buffer, offset);
                            // The offsets follow USN_RECORD_V2: file reference at 8, parent at 16,
                            // attributes at 52 (0x10 marks a directory), name length at 56 and
                            // name offset at 58.
                            ulong reference = (ulong)Marshal.ReadInt64(record, 8);
                            ulong parent = (ulong)Marshal.ReadInt64(record, 16);
                            bool directory = (Marshal.ReadInt32(record, 52) & 0x10) != 0;
                            // The length is counted in bytes of UTF-16, so it is halved: a length
                            // of 10 gives a 5-character name such as a.mp4.
                            string name = Marshal.PtrToStringUni(IntPtr.Add(record, Marshal.ReadInt16(record, 58)), Marshal.ReadInt16(record, 56) / 2);
                            // The indexer overwrites, so a reference that is seen twice keeps its
                            // last record instead of throwing.
                            entries[reference] = Tuple.Create(parent, name, directory);
                            // Each record holds its own total length at offset 0, and adding that
                            // length reaches the next record.
                            offset += Marshal.ReadInt32(record, 0);
                        }
                        enum_data.StartFileReferenceNumber = (ulong)Marshal.ReadInt64(buffer, 0);
                    }

                    // ERROR_HANDLE_EOF is the normal end. A stopped loop left by break, so its
                    // last error does not come from a failed call and is ignored.
                    int error = Marshal.GetLastWin32Error();
                    if (error != 38 && _Form1.stop_flag == true)
                    {
                        throw new Win32Exception(error);
                    }
                }
                finally
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }

            // Paths are built only after every record is read, because a parent's record may
            // arrive after its child's.
            List<string> files_Arraylists = new List<string>();
            string pattern = this._Form1.textBox8.Text;
            // The trailing backslash keeps a folder of C:\Vid from matching C:\Videos\a.mp4.
            string folder_prefix = folder.TrimEnd('\\') + @"\";
            foreach (KeyValuePair<ulong, Tuple<ulong, string, bool>> entry in entries)
            {
                // Directories serve only as links in other files' paths, never as results.
                if (entry.Value.Item3 == true)
                {
                    continue;
                }

                // Parent references are followed until one is not in the table: the root.
                string path = entry.Value.Item2;
                Tuple<ulong, string, bool> parent_entry;
                ulong parent = entry.Value.Item1;
                // Example: a.mp4 whose parent is Videos, and whose grandparent is not in the
                // table, becomes Videos\a.mp4 and then C:\Videos\a.mp4.
                while (entries.TryGetValue(parent, out parent_entry) == true)
                {
                    path = parent_entry.Item2 + @"\" + path;
                    parent = parent_entry.Item1;
                }
                path = root.TrimEnd('\\') + @"\" + path;

                // textBox8 holds a regular expression that is tested against the full path; an
                // empty pattern matches every path, and an invalid one throws, which mft_start
                // logs.
                if (path.StartsWith(folder_prefix, StringComparison.OrdinalIgnoreCase) == true &&
                    Regex.IsMatch(path, pattern, RegexOptions.IgnoreCase) == true)
                {
                    files_Arraylists.Add(path);
                }
            }
            return files_Arraylists;
        }

        private delegate void del_mes(string mes, int select);
        private delegate void del_gif_anime();
    }
}
