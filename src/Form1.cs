using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace file_touroku
{
    /// <summary>
    /// The main window. main_loop_class runs each scan on a background thread and reaches the
    /// window through Control.Invoke.
    /// </summary>
    public partial class Form1 : Form
    {
        // stop_flag true means keep running; the Stop button sets it false. end_flag turns true
        // when a scan has sent all its output.
        public bool stop_flag = true;
        public bool end_flag = true;
        // The paths of the last drop.
        public string[] strFileName;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// select 2 appends mes to the log, 4 shows it as the number of items of the current pass,
        /// 5 as the number done so far.
        /// </summary>
        public void mes1_kansu(string mes, int select)
        {
            if (select == 2)
            {
                textBox1.AppendText(mes + Environment.NewLine);
            }
            if (select == 4)
            {
                label7.Text = mes;
            }
            if (select == 5)
            {
                label8.Text = mes;
            }
        }

        /// <summary>
        /// select 1 resets the progress bar to value, 2 sets its maximum, 3 its value.
        /// </summary>
        public void prog(int value, int select)
        {
            if (select == 1)
            {
                progressBar1.Value = value;
            }
            if (select == 2)
            {
                progressBar1.Maximum = value;
            }
            if (select == 3)
            {
                progressBar1.Value = value;
            }
        }

        /// <summary>
        /// Adds the table's rows to the grid; rows already shown stay.
        /// </summary>
        public void dataGridView_add(DataTable table)
        {
            if (dataGridView1.DataSource == null)
            {
                dataGridView1.DataSource = table.Copy();
            }
            else
            {
                ((DataTable)dataGridView1.DataSource).Merge(table);
            }
        }

        public void gif_anime_start()
        {
            pictureBox1.Visible = true;
        }

        public void gif_anime_end()
        {
            pictureBox1.Visible = false;
        }

        public string combo_text_read()
        {
            return (string)this.Invoke(new Func<string>(() => comboBox1.Text));
        }

        /// <summary>
        /// Clears the grid and runs kansu on a background thread, since main_loop_class waits on
        /// Invoke.
        /// </summary>
        private void scan_kaishi(ThreadStart kansu)
        {
            dataGridView1.DataSource = null;
            Thread thread = new Thread(kansu);
            thread.IsBackground = true;
            thread.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            scan_kaishi(new main_loop_class(this).bt_start);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    string folder = fbd.SelectedPath;
                    scan_kaishi(() => new main_loop_class(this).open_start(folder));
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            scan_kaishi(new main_loop_class(this).batch_start);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            stop_flag = false;
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            strFileName = (string[])e.Data.GetData(DataFormats.FileDrop);
            scan_kaishi(new main_loop_class(this).d_d_start);
        }
    }
}
