/*
 * Drives a firmware update of a connected device from a dialog. The user picks a firmware file and
 * types an 8-character key, and the main button starts a worker thread. That thread loads and
 * parses the file, switches the device into its loader, checks the version, clears flash, writes
 * the file block by block, and ends with a length-and-CRC check. The nested FWUpdate class sends
 * each command through WriteClass and reports the outcome only through the shared `data` status
 * fields, which the form turns into message boxes. The main button's caption acts as the mode
 * (update, stop, continue). The fields stop1, stop2 and numberOfErrorBlock are shared between the
 * UI thread and the worker, so a stop request is taken between steps and a failed write can be
 * resumed from its block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Data.SqlClient;

namespace SOLLEVO._2RCS_Cfg
{
    public class updateForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Worker thread running UpdateFirmware; FormClosing checks whether it is still alive
        /// before allowing the form to close.
        /// </summary>
        private Thread thReadfw;
        /// <summary>
        /// Whole firmware file as read by LoadFileFW. It is kept across runs, so a continue run
        /// that already has a dump skips reloading the file.
        /// </summary>
        private byte[] fwDump;

        private System.Windows.Forms.TextBox pathFW_textBox;

        private System.Windows.Forms.Button fwMain_button;

        private System.Windows.Forms.Button pathToFW_button;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.ProgressBar progressBarLocal;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label minut_label;
        private System.Windows.Forms.Label second_label;
        private System.Windows.Forms.NumericUpDown block_numericUpDown;
        private System.Windows.Forms.Button continueBlock_button;
        private System.Windows.Forms.Label block_label;
        private System.Windows.Forms.TextBox key_textBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Elapsed-time counters advanced by timer1_Tick; only a fresh update resets them, so a
        /// continue run keeps adding to the previous time.
        /// </summary>
        private int min=0, sec=0;
        /// <summary>
        /// Set only after a successful update, so the final Close invoked from the still-running
        /// worker thread is not vetoed by FormClosing.
        /// </summary>
        bool formCanClose = false;
        /// <summary>
        /// Firmware path, seeded from saved settings and replaced only when the file dialog returns
        /// a file.
        /// </summary>
        string pathFW = "";
        /// <summary>
        /// stop1 is the request raised by the stop button; stop2 is set once the user confirms it
        /// in stop(), and each checkpoint in the worker returns when stop2 is true.
        /// </summary>
        bool stop1 = false,stop2=false;
        /// <summary>
        /// Button captions. fwMain_button_Click and onOffControls compare the button's Text against
        /// these exact strings, leading spaces included, to decide the current mode, so a caption
        /// edit changes behaviour.
        /// </summary>
        string t1_update = "    Обновить ПО";
        string t2_stop = "    Остановить";
        string t4_continue = "    Продолжить";
        /// <summary>
        /// Bytes per block sent to the device. LoadFileFW overwrites it from the file header, so
        /// 153 holds only until a file is loaded; a header byte of 7 gives 128 + 25 = 153.
        /// </summary>
        int blockSize = 153;
        /// <summary>
        /// Header fields filled by LoadFileFW. LEN and CRC16 are sent back by EndUpdateAndCheckCRC,
        /// VER is sent by CheckVersionFW, and CS16 is copied from bytes 7–8.
        /// </summary>
        byte[] LEN = new byte[4];
        byte[] CS16 = new byte[2];
        byte[] CRC16 = new byte[2];
        byte[] VER = new byte[0];
        /// <summary>
        /// Index of the block being written when a run last stopped or failed. A value of 0 makes
        /// onOffControls restore the update caption; any other value restores the continue caption.
        /// </summary>
        int numberOfErrorBlock = 1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton blockFW_radioButton;
        private System.Windows.Forms.RadioButton wholeFW_radioButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Restores the last firmware path from user settings and sets the main button to update
        /// mode, replacing the designer caption. The button stays disabled until the key is 8
        /// characters long.
        /// </summary>
        public updateForm()
        {
            InitializeComponent();
            pathFW_textBox.Text = Properties.Settings.Default.lastPathToFW;
            pathFW = Properties.Settings.Default.lastPathToFW;
            fwMain_button.Text = t1_update;
            fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094;
        }

        #region Design
        /// <summary>
        /// Whole-file mode hides the block selector and turns the main button into the fresh-update
        /// action. Both branches set the same values; the Invoke branch covers a call from a non-UI
        /// thread.
        /// </summary>
        private void wholeFW_radioButton_CheckedChanged(object sender, EventArgs e)
        {

            if(wholeFW_radioButton.Checked)
            {
                if (this.InvokeRequired) 
                {
                    
                    Invoke(new Action<bool>((s) => block_label.Visible = s), false);
                    Invoke(new Action<bool>((s) => block_numericUpDown.Visible = s), false);
                    Invoke(new Action<string>((s) => fwMain_button.Text = s), t1_update);
                    Invoke(new Action<Image>((s) => fwMain_button.Image = s), global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094);
                }
                else
                {
                    block_label.Visible = block_numericUpDown.Visible = false;
                    fwMain_button.Text = t1_update;
                    fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094;
                }
            }
  
        }

        /// <summary>
        /// Block mode shows the block selector and gives the main button the continue caption. The
        /// next click then runs UpdateFirmware(true), starting from the block number in the
        /// selector.
        /// </summary>
        private void blockFW_radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if(blockFW_radioButton.Checked)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new Action<bool>((s) => block_label.Visible = s), true);
                    Invoke(new Action<bool>((s) => block_numericUpDown.Visible = s), true);
                    
                    Invoke(new Action<string>((s) => fwMain_button.Text = s),t4_continue);
                    Invoke(new Action<Image>((s) => fwMain_button.Image = s), global::SOLLEVO._2RCS_Cfg.Properties.Resources.go_next_9815);
                }
                else
                {
                    block_label.Visible = block_numericUpDown.Visible = true;
                    fwMain_button.Text = t4_continue;
                    fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.go_next_9815;
                }
            }
            
        }

        /// <summary>
        /// Opens the dialog in the folder of the current path; a path that Path.GetDirectoryName
        /// rejects is ignored by the empty catch. Cancelling leaves FileName empty, so the previous
        /// path is kept, and it is still saved to settings.
        /// </summary>
        private void pathToFW_button_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog td = new OpenFileDialog();
            td.FileName = "";

            try
            {
                td.InitialDirectory = Path.GetDirectoryName(pathFW_textBox.Text);
            }
            catch { }
            td.Filter = "Файл прошивки (*.rfw)|*.rfw|Все файлы (*.*)|*.*";
            td.ShowDialog();
            if (td.FileName != "") pathFW = td.FileName;
            pathFW_textBox.Text = pathFW;
            pathFW_textBox.SelectionStart = pathFW_textBox.Text.Length;

            Properties.Settings.Default.lastPathToFW = pathFW;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Accepts only digits, '.', the letters A–F in either case, and backspace. Any other key
        /// is swallowed by setting Handled.
        /// </summary>
        private void key_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string newNum = key_textBox.Text;
            if (!(Char.IsDigit(e.KeyChar) || e.KeyChar == '.' ||
                e.KeyChar == 'A' || e.KeyChar == 'a' ||
                e.KeyChar == 'B' || e.KeyChar == 'b' ||
                e.KeyChar == 'C' || e.KeyChar == 'c' ||
                e.KeyChar == 'D' || e.KeyChar == 'd' ||
                e.KeyChar == 'E' || e.KeyChar == 'e' ||
                e.KeyChar == 'F' || e.KeyChar == 'f'))
            {
                if (e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enables the main button only at exactly 8 characters, which is also the designer's
        /// MaxLength for this box.
        /// </summary>
        private void key_textBox_TextChanged(object sender, EventArgs e)
        {
            if (key_textBox.Text.Length == 8) fwMain_button.Enabled = true;
            else fwMain_button.Enabled = false;
        }
        #endregion

        #region Form

        private void cancel_button_Click(object sender, EventArgs e)
        {
            Close();
        }



        /// <summary>
        /// Closing is refused while the worker is alive and formCanClose is false. A thread that
        /// was never started, or has finished, does not block closing.
        /// </summary>
        private void updateForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (thReadfw != null)
            {
                if (!formCanClose && thReadfw.IsAlive)
                {
                    MessageBox.Show("Нельзя закрыть форму во время обновления ПО!");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Runs every second on the UI thread, and seconds roll over into minutes. For example,
        /// with sec at 59 the next tick makes it 60, so min is incremented, sec becomes 0 and "00"
        /// is shown. Minutes are shown as "00:" plus two digits, e.g. "00:12".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            sec++;
            if(sec<60)
            {
                if (sec < 10) second_label.Text = "0" + sec.ToString();
                else second_label.Text = sec.ToString();
            }
            else
            {
                min++;
                sec = 0;
                second_label.Text = "00";
                if (min < 10) minut_label.Text = "00:0" + min.ToString();
                else minut_label.Text = "00:" + min.ToString();
            }
        }

        /// <summary>
        /// Dispatches on the caption. Update resets the counters and numberOfErrorBlock, then
        /// starts a fresh worker. Continue starts a worker in continue mode and keeps both. The
        /// stop caption only disables the button and raises stop1; the worker acts on it at its
        /// next stop() call, which enables the button again.
        /// </summary>
        private void fwMain_button_Click(object sender, EventArgs e)
        {
           
            if (fwMain_button.Text == t1_update)
            {
                numberOfErrorBlock = 0;
                minut_label.Text = "00:00";
                second_label.Text = "00";
                min = sec = 0;
                stop2 = stop1 = false;
                fwMain_button.Text = t2_stop;
                fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.player_stop_4270;
                thReadfw = new Thread(() => UpdateFirmware());
                thReadfw.Start();
                timer1.Start();

            }
            else if (fwMain_button.Text == t4_continue)
            {
                stop2 = stop1 = false;
                fwMain_button.Text = t2_stop;
                fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.player_stop_4270;
                thReadfw = new Thread(() => UpdateFirmware(true));
                thReadfw.Start();
                timer1.Start();

            }
            else
            {
                fwMain_button.Enabled = false;
                stop1 = true;
               
            }
        }

        /// <summary>
        /// Called from the worker after a failed block write. It selects block mode and puts the
        /// failed block index into the selector, so pressing Continue resumes at that block.
        /// </summary>
        private void ContinueMode(bool offset)
        {
            Invoke(new Action<bool>((s) => blockFW_radioButton.Checked = s), true);
            Invoke(new Action<int>((s) => block_numericUpDown.Value = s), numberOfErrorBlock);
        }
        /// <summary>
        /// Runs on the worker thread, so each UI change goes through Invoke. The order is: load the
        /// file, then on a fresh run switch to the loader, check the version and clear flash, then
        /// write blocks, then finish with the CRC check. Each failure shows
        /// ProtocolRCC.InterpretationError() and re-enables the controls through
        /// onOffControls(true).
        /// </summary>
        private void UpdateFirmware(bool isContinueUpdate = false)
        {

            FWUpdate fwUpdate = new FWUpdate();
            onOffControls(false);

            // In continue mode the file is loaded again only when no dump is held yet.
            if (!isContinueUpdate || fwDump == null)
            {
                Invoke(new Action<int>((s) => progressBarLocal.Value = s), 0);
                // The bar has 25 preparation steps: one after loading, one after the loader switch
                // and one after the version check make 3, then ClearFlash adds 17 fixed ticks plus
                // up to 5 more while waiting, 3 + 17 + 5 = 25.
                Invoke(new Action<int>((s) => progressBarLocal.Maximum = s), 25);
                Invoke(new Action<string>((s) => infoLabel.Text = s), "Загрузка файла прошивки");
                
                if (!fwUpdate.LoadFileFW(pathFW, ref fwDump, ref blockSize, ref LEN, ref CS16, ref CRC16, ref VER))
                {
                    MessageBox.Show("Не удалось загрузить файл прошивки. " + ProtocolRCC.InterpretationError());
                    onOffControls(true);
                    return;
                }

                Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 1);
                // Checkpoint where a pending stop request is confirmed or dropped; a confirmed
                // stop ends the run here.
                stop();
                if (stop2)
                {
                    onOffControls(true);
                    return;
                }
            }
            // A continue run skips the loader switch, version check and flash erase, and goes
            // straight to writing blocks on the device as the previous run left it.
            if (!isContinueUpdate)
            {
                Invoke(new Action<string>((s) => infoLabel.Text = s), "Переход в режим обновления");
                if (!fwUpdate.SwitchToLoader(key_textBox.Text))
                {
                    MessageBox.Show("Не удалось перейти в режим обновления ПО. " + ProtocolRCC.InterpretationError());
                    onOffControls(true);
                    return;
                }

                Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 1);
                Invoke(new Action<string>((s) => infoLabel.Text = s), "Таймаут 3 с.");
                // Fixed 3-second pause between the loader switch and the version check.
                Thread.Sleep(3000);
                Invoke(new Action<string>((s) => infoLabel.Text = s), "Проверка версии ПО");
                if (!fwUpdate.CheckVersionFW(VER))
                {
                    MessageBox.Show("Ошибка проверки версии ПО. " + ProtocolRCC.InterpretationError());
                    // Leaving the loader is tried only when CheckVersionFW reports that the
                    // device rejected the version.
                    if (fwUpdate.versionRejected)
                    {
                        if(!fwUpdate.OutOfLoader())
                        {
                            MessageBox.Show("Не удалось выйти из лоадераю " + ProtocolRCC.InterpretationError());
                            onOffControls(true);
                            return;
                        }
                    }
                    onOffControls(true);
                    return;
                }
                stop();
                if (stop2)
                {
                    onOffControls(true);
                    return;
                }

                Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 1);

                Invoke(new Action<string>((s) => infoLabel.Text = s), "Очистка Flash");
                // ClearFlash receives the progress bar so it can advance it itself during its
                // timed waits.
                if (!fwUpdate.ClearFlash(progressBarLocal,this))
                {
                    MessageBox.Show("Не удалось произвести очистку Flash. " + ProtocolRCC.InterpretationError());
                    onOffControls(true);
                    return;
                }
                
                stop();
                if (stop2)
                {
                    onOffControls(true);
                    return;
                }
            }

            Invoke(new Action<string>((s) => infoLabel.Text = s), "Запись прошивки");
            // The selector's value is passed as the first block to write, and isContinueUpdate
            // decides whether the bar starts at 0 or at that block.
            if (!fwUpdate.FWMain(fwDump, blockSize, progressBarLocal, this, (int)block_numericUpDown.Value, isContinueUpdate))
            {
                // A confirmed stop inside FWMain has already re-enabled the controls and set no
                // error text, so the method returns without a message or a switch to continue
                // mode.
                if (stop2) return;
                MessageBox.Show("Не удалось произвести обновление ПО. " + ProtocolRCC.InterpretationError());
                onOffControls(true);
                // After a write failure, block mode is selected with the failed block index, so
                // Continue resumes there.
                ContinueMode(true);
                return;
            }
            // The bar is reset to a single step for the finishing command.
            Invoke(new Action<int>((s) => progressBarLocal.Value = s), 0);
            Invoke(new Action<int>((s) => progressBarLocal.Maximum = s), 1);
            Invoke(new Action<string>((s) => infoLabel.Text = s), "Завершение процесса");
            if (!fwUpdate.EndUpdateAndCheckCRC(LEN, CRC16))
            {
                MessageBox.Show("Не удалось произвести завершение процесса обновления ПО. " + ProtocolRCC.InterpretationError());
                onOffControls(true);
            }
            else
            {
                Invoke(new Action<int>((s) => progressBarLocal.Value = s), (progressBarLocal.Value + 1));

                // Set before Close is invoked, because this thread is still alive and FormClosing
                // would otherwise cancel the close.
                formCanClose = true;
                timer1.Stop();
                MessageBox.Show("Обновление ПО успешно завершено!\n Общее время выполнения - " + min + " минут " + sec+ " секунд.");
                Invoke(new Action(Close));
            }
        }

        /// <summary>
        /// Switches the inputs between idle (true) and busy (false); infoLabel is visible only
        /// while busy. On re-enable from the stop caption, numberOfErrorBlock picks the next
        /// caption: 0 gives update, anything else gives continue. Both branches do the same work,
        /// and the second marshals each change with Invoke.
        /// </summary>
        private void onOffControls(bool isEnable)
        {
            if (!this.InvokeRequired)
            {
                groupBox1.Enabled = isEnable;
                key_textBox.Enabled = isEnable;
                infoLabel.Visible = !isEnable;

                blockFW_radioButton.Enabled = isEnable;
                wholeFW_radioButton.Enabled = isEnable;

                block_numericUpDown.Enabled = isEnable;

                cancel_button.Enabled = isEnable;

                if (fwMain_button.Text == t2_stop && isEnable)
                {
                    if (numberOfErrorBlock == 0)
                    {
                        fwMain_button.Text = t1_update;
                        fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094;
                    }
                    else
                    {
                        fwMain_button.Text = t4_continue;
                        fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.go_next_9815;
                    }
                }
            }
            else
            {
                Invoke(new Action<bool>((s) => groupBox1.Enabled = s), isEnable);
                Invoke(new Action<bool>((s) => key_textBox.Enabled = s), isEnable);
                Invoke(new Action<bool>((s) => infoLabel.Visible = s), !isEnable);

                Invoke(new Action<bool>((s) => blockFW_radioButton.Enabled = s), isEnable);
                Invoke(new Action<bool>((s) => wholeFW_radioButton.Enabled = s), isEnable);

                Invoke(new Action<bool>((s) => block_numericUpDown.Enabled = s), isEnable);

                Invoke(new Action<bool>((s) => cancel_button.Enabled = s), isEnable);

                if (fwMain_button.Text == t2_stop && isEnable)
                {
                    if (numberOfErrorBlock == 0)
                    {
                        fwMain_button.Invoke(new Action<string>((s) => fwMain_button.Text = s), t1_update);
                        fwMain_button.Invoke(new Action<Image>((s) => fwMain_button.Image = s), global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094);
                    }
                    else
                    {
                        fwMain_button.Invoke(new Action<string>((s) => fwMain_button.Text = s), t4_continue);
                        fwMain_button.Invoke(new Action<Image>((s) => fwMain_button.Image = s), global::SOLLEVO._2RCS_Cfg.Properties.Resources.go_next_9815);
                    }
                }
            }
            // Re-enabling the controls marks the end of a run, so the elapsed-time timer stops.
            if (isEnable) timer1.Stop();
        }
        /// <summary>
        /// Checkpoint polled by the worker between steps and before each block; it does nothing
        /// unless stop1 is set. The question defaults to No. No or Cancel clears the request and
        /// resumes the timer. Yes sets stop2 and either selects block mode at the recorded block
        /// or, at block 0, resets the bar. In both cases the main button, which the stop click
        /// disabled, is enabled again.
        /// </summary>
        void stop()
        {
            if (stop1)
            {
                timer1.Stop();
                DialogResult d = MessageBox.Show("Остановить процесс обновления ПО? Это может привести к выходу из строя регистратора", "?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (d == DialogResult.No || d == DialogResult.Cancel)
                {
                    stop1 = false;
                    Invoke(new Action(timer1.Start));

                }
                else
                {
                    stop2 = true;
                    timer1.Stop();
                    // FWMain records each block index before writing it, so a stop during block 0
                    // leaves this at 0 and is treated as a fresh start rather than a resume.
                    if (numberOfErrorBlock != 0)
                    {
                        if (this.InvokeRequired)
                        {
                            Invoke(new Action<bool>((s) => blockFW_radioButton.Checked = s), true);
                            Invoke(new Action<int>((s) => block_numericUpDown.Value = s), numberOfErrorBlock);
                        }
                        else
                        {
                            blockFW_radioButton.Checked = true;
                            block_numericUpDown.Value = numberOfErrorBlock;
                        }


                    }
                    else
                    {
                        if (this.InvokeRequired)
                        {
                            Invoke(new Action<int>((s) => progressBarLocal.Value = s), 0);
                        }
                        else progressBarLocal.Value = 0;
                    }
                }
                if (!this.InvokeRequired) fwMain_button.Enabled = true;
                else Invoke(new Action<bool>((s) => fwMain_button.Enabled = s), true);
                // This restarts the timer whenever it is stopped, including after Yes; the
                // caller's following onOffControls(true) then stops it.
                if (!timer1.Enabled) timer1.Start();
            }
        }

        #endregion

        private void updateForm_Shown(object sender, EventArgs e)
        {
            fwMain_button.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Notable values are the disabled main button, the 8-character key limit,
        /// the hidden block selector with a range of 0–5000, and the 1000 ms timer interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pathFW_textBox = new System.Windows.Forms.TextBox();
            this.pathToFW_button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.infoLabel = new System.Windows.Forms.Label();
            this.progressBarLocal = new System.Windows.Forms.ProgressBar();
            this.second_label = new System.Windows.Forms.Label();
            this.minut_label = new System.Windows.Forms.Label();
            this.blockFW_radioButton = new System.Windows.Forms.RadioButton();
            this.wholeFW_radioButton = new System.Windows.Forms.RadioButton();
            this.block_label = new System.Windows.Forms.Label();
            this.fwMain_button = new System.Windows.Forms.Button();
            this.continueBlock_button = new System.Windows.Forms.Button();
            this.block_numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cancel_button = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.key_textBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.block_numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // pathFW_textBox
            // 
            this.pathFW_textBox.Location = new System.Drawing.Point(6, 48);
            this.pathFW_textBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pathFW_textBox.Name = "pathFW_textBox";
            this.pathFW_textBox.ReadOnly = true;
            this.pathFW_textBox.Size = new System.Drawing.Size(308, 20);
            this.pathFW_textBox.TabIndex = 2;
            // 
            // pathToFW_button
            // 
            this.pathToFW_button.Location = new System.Drawing.Point(6, 19);
            this.pathToFW_button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pathToFW_button.Name = "pathToFW_button";
            this.pathToFW_button.Size = new System.Drawing.Size(84, 23);
            this.pathToFW_button.TabIndex = 4;
            this.pathToFW_button.Text = "Обзор";
            this.pathToFW_button.UseVisualStyleBackColor = true;
            this.pathToFW_button.Click += new System.EventHandler(this.pathToFW_button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pathToFW_button);
            this.groupBox1.Controls.Add(this.pathFW_textBox);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox1.Size = new System.Drawing.Size(326, 76);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Файл прошивки";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.blockFW_radioButton);
            this.groupBox2.Controls.Add(this.wholeFW_radioButton);
            this.groupBox2.Controls.Add(this.block_label);
            this.groupBox2.Controls.Add(this.fwMain_button);
            this.groupBox2.Controls.Add(this.continueBlock_button);
            this.groupBox2.Controls.Add(this.block_numericUpDown);
            this.groupBox2.Location = new System.Drawing.Point(12, 130);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.groupBox2.Size = new System.Drawing.Size(326, 149);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Обновление";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.infoLabel);
            this.panel1.Controls.Add(this.progressBarLocal);
            this.panel1.Controls.Add(this.second_label);
            this.panel1.Controls.Add(this.minut_label);
            this.panel1.Location = new System.Drawing.Point(5, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(316, 53);
            this.panel1.TabIndex = 12;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(8, 7);
            this.infoLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(77, 13);
            this.infoLabel.TabIndex = 5;
            this.infoLabel.Text = "Очистка Flash";
            this.infoLabel.Visible = false;
            // 
            // progressBarLocal
            // 
            this.progressBarLocal.Location = new System.Drawing.Point(8, 25);
            this.progressBarLocal.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.progressBarLocal.Name = "progressBarLocal";
            this.progressBarLocal.Size = new System.Drawing.Size(300, 23);
            this.progressBarLocal.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBarLocal.TabIndex = 6;
            // 
            // second_label
            // 
            this.second_label.AutoSize = true;
            this.second_label.Location = new System.Drawing.Point(289, 9);
            this.second_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.second_label.Name = "second_label";
            this.second_label.Size = new System.Drawing.Size(19, 13);
            this.second_label.TabIndex = 10;
            this.second_label.Text = "00";
            // 
            // minut_label
            // 
            this.minut_label.AutoSize = true;
            this.minut_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.minut_label.Location = new System.Drawing.Point(255, 7);
            this.minut_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.minut_label.Name = "minut_label";
            this.minut_label.Size = new System.Drawing.Size(39, 16);
            this.minut_label.TabIndex = 9;
            this.minut_label.Text = "00:00";
            // 
            // blockFW_radioButton
            // 
            this.blockFW_radioButton.AutoSize = true;
            this.blockFW_radioButton.Location = new System.Drawing.Point(17, 39);
            this.blockFW_radioButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.blockFW_radioButton.Name = "blockFW_radioButton";
            this.blockFW_radioButton.Size = new System.Drawing.Size(290, 17);
            this.blockFW_radioButton.TabIndex = 11;
            this.blockFW_radioButton.Text = "продолжить обновление ПО с определенного блока";
            this.blockFW_radioButton.UseVisualStyleBackColor = true;
            this.blockFW_radioButton.CheckedChanged += new System.EventHandler(this.blockFW_radioButton_CheckedChanged);
            // 
            // wholeFW_radioButton
            // 
            this.wholeFW_radioButton.AutoSize = true;
            this.wholeFW_radioButton.Checked = true;
            this.wholeFW_radioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.wholeFW_radioButton.Location = new System.Drawing.Point(17, 19);
            this.wholeFW_radioButton.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.wholeFW_radioButton.Name = "wholeFW_radioButton";
            this.wholeFW_radioButton.Size = new System.Drawing.Size(149, 17);
            this.wholeFW_radioButton.TabIndex = 10;
            this.wholeFW_radioButton.TabStop = true;
            this.wholeFW_radioButton.Text = "полностью обновить ПО";
            this.wholeFW_radioButton.UseVisualStyleBackColor = true;
            this.wholeFW_radioButton.CheckedChanged += new System.EventHandler(this.wholeFW_radioButton_CheckedChanged);
            // 
            // block_label
            // 
            this.block_label.AutoSize = true;
            this.block_label.Location = new System.Drawing.Point(126, 70);
            this.block_label.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.block_label.Name = "block_label";
            this.block_label.Size = new System.Drawing.Size(49, 13);
            this.block_label.TabIndex = 9;
            this.block_label.Text = "с блока ";
            this.block_label.Visible = false;
            // 
            // fwMain_button
            // 
            this.fwMain_button.Enabled = false;
            this.fwMain_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.system_software_update_8094;
            this.fwMain_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.fwMain_button.Location = new System.Drawing.Point(17, 65);
            this.fwMain_button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.fwMain_button.Name = "fwMain_button";
            this.fwMain_button.Size = new System.Drawing.Size(104, 23);
            this.fwMain_button.TabIndex = 3;
            this.fwMain_button.Text = "    Продолжить";
            this.fwMain_button.UseVisualStyleBackColor = true;
            this.fwMain_button.Click += new System.EventHandler(this.fwMain_button_Click);
            // 
            // continueBlock_button
            // 
            this.continueBlock_button.Enabled = false;
            this.continueBlock_button.Image = global::SOLLEVO._2RCS_Cfg.Properties.Resources.player_stop_4270;
            this.continueBlock_button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.continueBlock_button.Location = new System.Drawing.Point(40, 200);
            this.continueBlock_button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.continueBlock_button.Name = "continueBlock_button";
            this.continueBlock_button.Size = new System.Drawing.Size(104, 23);
            this.continueBlock_button.TabIndex = 7;
            this.continueBlock_button.Text = "     Начать заново";
            this.continueBlock_button.UseVisualStyleBackColor = true;
            // 
            // block_numericUpDown
            // 
            this.block_numericUpDown.Location = new System.Drawing.Point(181, 67);
            this.block_numericUpDown.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.block_numericUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.block_numericUpDown.Name = "block_numericUpDown";
            this.block_numericUpDown.Size = new System.Drawing.Size(66, 20);
            this.block_numericUpDown.TabIndex = 8;
            this.block_numericUpDown.Visible = false;
            // 
            // cancel_button
            // 
            this.cancel_button.Location = new System.Drawing.Point(265, 285);
            this.cancel_button.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(74, 23);
            this.cancel_button.TabIndex = 7;
            this.cancel_button.Text = "Отмена";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // key_textBox
            // 
            this.key_textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.key_textBox.Location = new System.Drawing.Point(12, 99);
            this.key_textBox.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.key_textBox.MaxLength = 8;
            this.key_textBox.Name = "key_textBox";
            this.key_textBox.Size = new System.Drawing.Size(84, 22);
            this.key_textBox.TabIndex = 11;
            this.key_textBox.TextChanged += new System.EventHandler(this.key_textBox_TextChanged);
            this.key_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.key_textBox_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(108, 105);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Ключ для обновления ПО (8 символов)";
            // 
            // updateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 313);
            this.Controls.Add(this.key_textBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "updateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Обновление ПО";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.updateForm_FormClosing);
            this.Shown += new System.EventHandler(this.updateForm_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.block_numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Wraps the device commands. Each method writes one command through WriteClass and judges
        /// the result by the shared data.codeError; which code counts as success differs per
        /// command. data.textError carries the message the form shows.
        /// </summary>
        class FWUpdate
        {
            const byte CMD_GET_VERSION = 10;
            const byte CMD_GET_SERIAL_NUMBER = 3;
            const byte CMD_SWITCH_LOADER = 164;
            const byte CMD_RESET_RSC = 165;
            const byte CMD_CLEAR_FLASH = 133;
            const byte CMD_FW_MAIN = 134;
            const byte CMD_END_UPDATE = 135;
            const byte CMD_FW_HEADER = 136;
            const byte CMD_OUT_LOADER = 137;

            /// <summary>
            /// UpdateFirmware creates a new FWUpdate for each run, so each run also gets its own
            /// WriteClass.
            /// </summary>
            WriteClass _writeClass = new WriteClass();
            /// <summary>
            /// Set by CheckVersionFW; the form reads it to decide whether to send the leave-loader
            /// command.
            /// </summary>
            public bool versionRejected = false;
            /// <summary>
            /// Reads the whole file and parses a 24-byte header. Bytes 0–1 hold ASCII "FW", byte 2
            /// the block-size exponent, 3–6 LEN, 7–8 CS16, 9–10 CRC16, and 11–23 the version; block
            /// data starts at byte 24. A missing or unopenable file, one under 1000 bytes, or a
            /// wrong signature fails with code 500. Results come back through the ref parameters.
            /// </summary>
            public bool LoadFileFW(string path, ref byte[] fwDump, ref int blockSize, ref byte[] LEN, ref byte[] CS16, ref byte[] CRC16, ref byte[] VER)
            {
                data.textError = "";

                if (!File.Exists(path))
                {
                    data.textError = "Файл не существует или нет доступа";
                    data.codeError = 500;
                    return false;
                }

                FileStream t;
                try
                {
                    t = new FileStream(path, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                }
                catch (Exception)
                {
                    data.textError = "Файл не существует или нет доступа";
                    data.codeError = 500;
                    return false;
                }
                fwDump = new byte[(int)t.Length];
                t.Read(fwDump, 0, (int)t.Length);
                t.Close();
                t.Dispose();

                // The 1000-byte minimum also guarantees that header bytes 0–23 exist before they
                // are indexed.
                if (fwDump.Length < 1000)
                {
                    data.textError = "Неправильный файл прошивки";
                    data.codeError = 500;
                    return false;
                }
                byte[] signature = new byte[2];
                for (int i = 0; i < 2; i++) signature[i] = fwDump[i];
                string str = System.Text.Encoding.ASCII.GetString(signature);
                if (str != "FW")
                {
                    data.textError = "Неправильный файл прошивки";
                    data.codeError = 500;
                    return false;
                }
                // Each block spans 2^n + 25 bytes of the file, where n is header byte 2.
                blockSize = 1 << fwDump[2];
                blockSize += 25;
                for (int i = 3; i < 7; i++) LEN[i - 3] = fwDump[i];
                for (int i = 7; i < 9; i++) CS16[i - 7] = fwDump[i];
                for (int i = 9; i < 11; i++) CRC16[i - 9] = fwDump[i];
                byte[] verbt = new byte[13];
                for (int i = 11; i < 24; i++) verbt[i - 11] = fwDump[i];
                // Counts trailing zero bytes in the 13-byte version field; for example, 5 text
                // bytes followed by 8 zeros give reg = 8 and a 5-byte VER.
                int reg = 0;
                for (int i = 12; i >= 0; i--)
                {
                    if (verbt[i] == 0) reg++;
                    else break;
                }
                VER = new byte[verbt.Length - reg];
                for (int i = 0; i < VER.Length; i++) VER[i] = verbt[i];
                return true;
            }
            /// <summary>
            /// First asks for the version. A reply containing "BTLDR" means success at once, with
            /// no key sent; a reply shorter than 5 bytes fails. Otherwise it reads a serial number
            /// that must be exactly 2 bytes, converts the key with helper.transliteStringToHEX, and
            /// sends the switch command, which succeeds only on code 100.
            /// </summary>
            public bool SwitchToLoader(string key)
            {

                data.textError = "";
                string returnversion;
                byte[] SerialNumber = new byte[2];
                _writeClass.WriteToPort(CMD_GET_VERSION, false, 1);
                if (data.codeError != 0) return false;
                if (data.resultReadPort.Length >= 5)
                {
                    returnversion = System.Text.Encoding.ASCII.GetString(data.resultReadPort);
                    if (returnversion.IndexOf("BTLDR") > -1) return true;
                }
                else
                {
                    data.textError = "Ошибка чтения версии ПО (получены некорректные данные от регистратора)";
                    data.codeError = 500;
                    return false;
                }
               
                _writeClass.WriteToPort(CMD_GET_SERIAL_NUMBER, false, 1);
                if (data.codeError != 0) return false;
                if (data.resultReadPort.Length == 2) Array.Copy(data.resultReadPort, SerialNumber, 2);
                else
                {
                    data.textError = "Ошибка чтения серийного номера (получены некорректные данные от регистратора)";
                    data.codeError = 500;
                    return false;
                }
                
                byte[] keyN = helper.transliteStringToHEX(key);

                _writeClass.WriteToPort(CMD_SWITCH_LOADER, keyN,true,1,true,true);
                if (data.codeError != 100) return false;
                else return true;
            }

            /// <summary>
            /// Sends the trimmed version bytes; only code 100 means success.
            /// </summary>
            public bool CheckVersionFW(byte[] VER)
            {

                data.textError = "";

                // A device code of 2 here means an unsupported version. It is rewritten to 500
                // with its own message, and versionRejected records this case for the caller.
                versionRejected = false;
                _writeClass.WriteToPort(CMD_FW_HEADER, VER, false, 1, true, true);
                if (data.codeError != 100)
                {
                    if (data.codeError == 2)
                    {
                        versionRejected = true;
                        data.textError = "Данная версия прошивки не поддерживается";
                        data.codeError = 500;
                    }
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Sends the erase command, which is accepted on code 0. It then waits a fixed 17
            /// seconds, one bar step per second, and tries up to 5 one-byte reads, waiting a second
            /// after each while the code stays 105. Only code 100 after that loop counts as
            /// success, so a read that gives 100 on the third attempt returns true.
            /// </summary>
            public bool ClearFlash(ProgressBar progressBarLocal,updateForm u)
            {
                _writeClass.WriteToPort(CMD_CLEAR_FLASH, false, 0);
                if (data.codeError != 0)
                {
                    return false;
                }
                for (int i = 0; i < 17; i++)
                {
                    Thread.Sleep(1000);
                    progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 1);
                }

                for (int i = 0; i < 5; i++)
                {
                    data.port.Read(1);
                    if (data.codeError != 105)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                    progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 1);
                }

                if (data.codeError != 100)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Splits the data after the 24-byte header into N whole blocks and sends them from
            /// numberOfBlock onward. For example, 24 + 153 × 10 + 50 bytes with blockSize 153 gives
            /// N = 10, and the last 50 bytes fall into no block. Each block succeeds on code 100.
            /// </summary>
            public bool FWMain(byte[] fwDump, int blockSize, ProgressBar progressBarLocal, updateForm uf, int numberOfBlock = 0, bool isContinueUpdate = false)
            {
                data.textError = "";

                int N = (fwDump.Length - 24) / blockSize;

                List<List<byte>> fwBlock = new List<List<byte>>();
                
                bool isSecondTryConectAfterError = false;

                // The bar maximum is N + 1; a continue run starts the bar at the start block,
                // capped at that maximum.
                progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Maximum = s), N + 1);
                if (!isContinueUpdate)
                {
                    progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Value = s), 0);
                }
                else
                {
                    progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Value = s), Math.Min(numberOfBlock, N + 1));
                }
                int p = 24;
                for (int i = 0; i < N; i++)
                {
                    fwBlock.Add(new List<byte>());
                    for (int j = p; j < blockSize + p; j++) fwBlock[i].Add(fwDump[j]);

                    p += blockSize;
                }

                // Before each block the loop calls the form's stop() checkpoint and records i in
                // numberOfErrorBlock, so a stop or failure can resume at this block.
                for (int i = numberOfBlock;i<N; i++)
                {
                    uf.stop();
                    if (uf.stop2)
                    {
                        uf.onOffControls(true);
                        return false;
                    }
                    uf.numberOfErrorBlock = i;
                    // The bar advances 2 on even indexes, about one step per block; from 0 with N
                    // = 10 it reaches 10 of 11.
                    if (i % 2 == 0) progressBarLocal.Invoke(new Action<int>((s) => progressBarLocal.Value = s), progressBarLocal.Value + 2);
                    _writeClass.WriteToPort(CMD_FW_MAIN, fwBlock[i].ToArray(), false,1,true,true);
                    if (data.codeError != 100)
                    {
                        // Only in a continue run, the first code 6 is let through: the loop moves
                        // on to the next block without resending this one. A second code 6, code 6
                        // on a fresh run, or any other code ends the write.
                        if (data.codeError != 6 || isSecondTryConectAfterError || !isContinueUpdate)
                        {
                            uf.numberOfErrorBlock = i;
                            // The message is built from InterpretationError() before codeError is
                            // overwritten with 500, so it still describes the device's code.
                            data.textError = ProtocolRCC.InterpretationError() + "\n Ошибка произошла во время записи блока №" + i + ". \nДля продолжения записи нажмите кнопку \"Продолжить\"";
                            data.codeError = 500;
                            return false;
                        }
                        else
                        {
                            isSecondTryConectAfterError = true;
                            continue;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Sends LEN followed by CRC16 as one 6-byte payload; success is code 100.
            /// </summary>
            public bool EndUpdateAndCheckCRC(byte[] LEN, byte[] CRC16)
            {
                byte[] LENCRC16 = LEN.Concat(CRC16).ToArray();
                _writeClass.WriteToPort(CMD_END_UPDATE, LENCRC16, false, 1, true, true);
                return data.codeError == 100;
            }

            /// <summary>
            /// Sends the reset command; true on code 100.
            /// </summary>
            public bool RestartRSC()
            {
                _writeClass.WriteToPort(CMD_RESET_RSC, false, 1);
                return data.codeError == 100;
            }

            /// <summary>
            /// Sends the leave-loader command; true on code 100. The form calls it only after the
            /// device rejects the version.
            /// </summary>
            public bool OutOfLoader()
            {
                _writeClass.WriteToPort(CMD_OUT_LOADER, false, 1);
                return data.codeError == 100;
            }
        }
    }
}
