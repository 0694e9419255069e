/*
 * Configures a serial-attached device. The user picks a COM port and connects, and `cmdProcess`
 * sends commands whose results come back through the delegates wired in the constructor. Each
 * result handler updates the status strip and form controls. The read, write, version and reset
 * buttons stay disabled until a connect result reports success, and are disabled again on
 * disconnect. Parameters travel as 16 bytes in one layout both ways: twelve combo-box item indices
 * (four per port M1, M2, S1), then the M1 and M2 timeouts as big-endian 16-bit values. Handlers
 * route UI changes through `Invoke` or `BeginInvoke`, so they work whichever thread calls them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace PRINOLIA
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Chooses the status text colour in `UpdateInfo`: black for normal, red for error, green
        /// for success.
        /// </summary>
        private enum InfoType
        {
            INFO_TYPE_NORMAL,
            INFO_TYPE_ERROR,
            INFO_TYPE_SUCCESS,
        }
        /// <summary>
        /// The single command channel for the form; its `isOpen` decides whether the connect button
        /// connects or disconnects.
        /// </summary>
        private CmdProcess cmdProcess = new CmdProcess();
        public MainForm()
        {
            InitializeComponent();
            UpdataUartName();
            // Fixed values handed to `cmdProcess` before any `Open`; the M1, M2 and S1 combo boxes
            // below never change them.
            cmdProcess.bandrate = "9600";
            cmdProcess.parity = "NONE";
            cmdProcess.stopbit = "1";

            // Operations need a confirmed device, so they start disabled and are enabled only in
            // `OnConnectResult` on success.
            btnRead.Enabled = false;
            btnWrite.Enabled = false;
            btnReset.Enabled = false;
            btnReadVersion.Enabled = false;

            //初始化命令回调（委托）
            cmdProcess.ConnectResultEvent = new CmdProcess.CmdResultWithDataHandler(OnConnectResult);
            cmdProcess.ReadVersionEvent = new CmdProcess.CmdResultWithDataHandler(OnReadVersion);
            cmdProcess.ReadParamsEvent = new CmdProcess.CmdResultWithDataHandler(OnReadParams);
            cmdProcess.CmdTimeoutEvent = new CmdProcess.CmdTimeoutHandler(OnCmdTimeout);
            cmdProcess.WriteParamsEvent = new CmdProcess.CmdResultHandler(OnWriteParams);
            cmdProcess.ResetResultEvent = new CmdProcess.CmdResultHandler(OnReset);

            //初始化界面控件值
            //M1配置
            cbxM1Band.SelectedIndex = 3;    //9600
            cbxM1Length.SelectedIndex = 1;  //8 bits
            cbxM1Parity.SelectedIndex = 0;  //NONE
            cbxM1Stop.SelectedIndex = 0;    //1

            //M2配置
            cbxM2Band.SelectedIndex = 3;    //9600
            cbxM2Length.SelectedIndex = 1;  //8 bits
            cbxM2Parity.SelectedIndex = 0;  //NONE
            cbxM2Stop.SelectedIndex = 0;    //1

            //S1配置
            cbxS1Band.SelectedIndex = 3;    //9600
            cbxS1Length.SelectedIndex = 1;  //8 bits
            cbxS1Parity.SelectedIndex = 0;  //NONE
            cbxS1Stop.SelectedIndex = 0;    //1

            // Replaces the designer's "1" with 1000 ms for both timeouts; the black light marks
            // the not-connected state, red being set only after a successful connect.
            tbxM1Timeout.Text = "1000";
            tbxM2Timeout.Text = "1000";
            labelConnectLight.ForeColor = Color.Black;
        }

        /// <summary>
        /// 更新串口名称
        /// </summary>
        private void UpdataUartName()
        {
            // Clearing before adding keeps ports that have gone away from lingering in the list.
            string[] names = AppUart.GetUartNames();
            cbxComName.Items.Clear();
            cbxComName.Items.AddRange(names);
        }


        #region====================================UI事件====================================
        /// <summary>
        /// 扫描串口
        /// </summary>
        private void cbxComName_DropDown(object sender, EventArgs e)
        {
            // Rescanning on every drop-down lets ports plugged in after start-up appear without
            // restarting.
            UpdataUartName();
        }

        /// <summary>
        /// 连接or断开设备
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            //已连接
            if (cmdProcess.isOpen)
            {
                // `isOpen` is true once `Open` succeeded in `Connect`, even before the device
                // answers, so a second click during connecting disconnects.
                Disconnect();
            }
            else
            {
                Connect();
            }
        }

        /// <summary>
        /// 读取设备参数
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The outcome arrives later through `OnReadParams` or, if the device does not answer,
            // `OnCmdTimeout`.
            cmdProcess.SendReadParams();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Reading Parameters");
        }

        /// <summary>
        /// 写入设备参数
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // An empty box or pasted text that is no number does not parse. The key filter only
            // keeps out typed non-digits, and MaxLength 5 still allows 99999.
            bool m1valid = uint.TryParse(tbxM1Timeout.Text, out uint m1timeout);
            bool m2valid = uint.TryParse(tbxM2Timeout.Text, out uint m2timeout);

            // What does not parse, and values above 50000, are rejected here to keep the 0-50000
            // range shown on the form.
            if (!m1valid || m1timeout > 50000)
            {
                MessageBox.Show(this, "M1 timeout must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!m2valid || m2timeout > 50000)
            {
                MessageBox.Show(this, "M2 timeout must be 0-50000", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //组织参数
            byte[] param = new byte[CmdProcess.PARAM_LENGTH];

            //字节1-4: M1端口配置
            param[0] = (byte)cbxM1Band.SelectedIndex;    //设置波特率
            // Bytes carry item indices, not the values themselves: for example, `param[0]` = 3 is
            // the fourth baud item, 9600, and 9 would be 115200. `OnReadParams` maps them back
            // with the same index order, so the item lists must stay in step with the device.
            param[1] = (byte)cbxM1Length.SelectedIndex;  //设置数据位
            param[2] = (byte)cbxM1Parity.SelectedIndex;  //设置校验位
            param[3] = (byte)cbxM1Stop.SelectedIndex;    //设置停止位

            //字节5-8: M2端口配置
            param[4] = (byte)cbxM2Band.SelectedIndex;    //设置波特率
            param[5] = (byte)cbxM2Length.SelectedIndex;  //设置数据位
            param[6] = (byte)cbxM2Parity.SelectedIndex;  //设置校验位
            param[7] = (byte)cbxM2Stop.SelectedIndex;    //设置停止位

            //字节9-12: S1端口配置
            param[8] = (byte)cbxS1Band.SelectedIndex;    //设置波特率
            param[9] = (byte)cbxS1Length.SelectedIndex;  //设置数据位
            param[10] = (byte)cbxS1Parity.SelectedIndex;  //设置校验位
            param[11] = (byte)cbxS1Stop.SelectedIndex;    //设置停止位

            //字节13-16: M1和M2超时配置
            param[12] = (byte)(m1timeout >> 8);
            // Each timeout is split high byte first. For example, 1000 = 0x03E8 gives 0x03 then
            // 0xE8. The 50000 ceiling (0xC350) fits in 16 bits, so the shift and mask lose
            // nothing.
            param[13] = (byte)(m1timeout & 0xFF);
            param[14] = (byte)(m2timeout >> 8);
            param[15] = (byte)(m2timeout & 0xFF);

            //发送数据
            cmdProcess.SendWriteParams(param);
            // The status is set after sending; the outcome replaces it in `OnWriteParams` or
            // `OnCmdTimeout`.
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Writing Parameters");
        }

        /// <summary>
        /// 读取设备版本
        /// </summary>
        private void btnReadVersion_Click(object sender, EventArgs e)
        {
            // The reply, or its timeout, comes back through `OnReadVersion` or `OnCmdTimeout`.
            cmdProcess.SendReadVersion();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Reading Version");
        }

        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // The reply, or its timeout, comes back through `OnReset` or `OnCmdTimeout`.
            cmdProcess.SendReset();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Factory Reset");
        }

        /// <summary>
        /// 输入校验，超时时间只能输入数字
        /// </summary>
        private void tbxTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through. Pasted text is not filtered by this
            // handler.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)Keys.Back)
            {
                // 消耗掉试图输入的数字以外的字符
                e.Handled = true;
            }
        }
        #endregion



        #region====================================键头函数====================================
        /// <summary>
        /// 连接设备
        /// </summary>
        private void Connect()
        {
            // `Text` is checked rather than `SelectedItem`, so a port name typed into the box is
            // accepted as well as one picked from the list.
            if (string.IsNullOrEmpty(cbxComName.Text))
            {
                //提示端口号为空
                MessageBox.Show(this, "Invalid Port Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //打开串口
            cmdProcess.name = cbxComName.Text;
            // On failure nothing in the UI has changed yet, so the user can pick another port and
            // retry.
            if (!cmdProcess.Open())
            {
                //提示打开串口失败
                MessageBox.Show(this, "Failed to Open Serial Port", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The port can no longer be changed while open, and the relabelled button now leads to
            // `Disconnect`. The operation buttons remain off until the device confirms.
            cbxComName.Enabled = false;
            btnConnect.Text = "Disconnect";

            //发送连接命令（加一个小延时，等待串口打开）
            Thread.Sleep(50);
            // The answer comes through `OnConnectResult`; a `CONNECT` timeout instead goes to
            // `OnCmdTimeout`, which calls `Disconnect`.
            cmdProcess.SendConnect();
            UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Connecting Device...");
        }

        /// <summary>
        /// 断开设备
        /// </summary>
        private void Disconnect()
        {
            // Wrapped in `Invoke` because `OnCmdTimeout` also calls this method. When already on
            // the UI thread, `Invoke` runs the delegate directly.
            this.Invoke(new Action(() =>
            {
                cmdProcess.Close();

                //恢复UI状态
                btnConnect.Text = "Connect Device";
                labelConnectLight.ForeColor = Color.Black;
                cbxComName.Enabled = true;
                btnRead.Enabled = false;
                btnWrite.Enabled = false;
                btnReset.Enabled = false;
                btnReadVersion.Enabled = false;

                // Returns the form to the same state the constructor sets up, so a later `Connect`
                // starts clean.
                UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Disconnect");
            }));
        }

        /// <summary>
        /// 更新信息显示
        /// </summary>
        private void UpdateInfo(InfoType type, string info)
        {
            // Every status message goes through here. `Invoke` makes the caller wait until the
            // label is updated, so a later call's text replaces an earlier one in call order.
            this.Invoke(new Action(() =>
            {
                switch (type)
                {
                    case InfoType.INFO_TYPE_NORMAL:
                        tspInfo.ForeColor = Color.Black;
                        break;
                    case InfoType.INFO_TYPE_ERROR:
                        tspInfo.ForeColor = Color.Red;
                        break;
                    case InfoType.INFO_TYPE_SUCCESS:
                        tspInfo.ForeColor = Color.Green;
                        break;
                }
                tspInfo.Text = info;
            }));
        }

        /// <summary>
        /// 连接结果回调
        /// </summary>
        private void OnConnectResult(CmdResult result, object product)
        {
            // Only `SUCCESS` and `FAILED` are handled; any other result leaves the UI as it is.
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                this.Invoke(new Action(() =>
                {
                    UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Connection Successful");
                    // Red marks a confirmed connection; `Disconnect` and a failed connect put it
                    // back to black.
                    labelConnectLight.ForeColor = Color.Red;
                    
                    btnRead.Enabled = true;
                    btnWrite.Enabled = true;
                    btnReset.Enabled = true;
                    btnReadVersion.Enabled = true;
                }));
            }
            else if (result == CmdResult.CMD_RESULT_FAILED)
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection Failed");
                // The port stays open after a failed handshake, so the button still reads
                // "Disconnect" and the next click closes it.
                this.Invoke(new Action(() => labelConnectLight.ForeColor = Color.Black));
            }
        }

        /// <summary>
        /// 读取版本结果回调
        /// </summary>
        private void OnReadVersion(CmdResult result, object ver)
        {
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                // The cast assumes the callback passes the version as a string on success.
                UpdateInfo(InfoType.INFO_TYPE_NORMAL, "Version: " + (string)ver);
            }
            else
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to Read Version");
            }
        }

        /// <summary>
        /// 读取参数结果回调
        /// </summary>
        private void OnReadParams(CmdResult result, object data)
        {
            // Only `FAILED` stops here. Any other result is handled as success, and `data` must
            // then be a `byte[]` of at least 16 bytes.
            if (result == CmdResult.CMD_RESULT_FAILED)
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to Read Configuration Parameters");
                return;
            }

            byte[] param = (byte[])data;
            // `BeginInvoke` queues the update and returns at once; the `param` array is captured
            // for when it runs.
            this.BeginInvoke(new Action(() =>
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Configuration Parameters Read Successfully");

                // 字节1-4: M1端口配置
                cbxM1Band.SelectedIndex = param[0];    //波特率
                cbxM1Length.SelectedIndex = param[1];  //数据位
                cbxM1Parity.SelectedIndex = param[2];  //校验位
                cbxM1Stop.SelectedIndex = param[3];    //停止位

                // 字节5-8: M2端口配置
                cbxM2Band.SelectedIndex = param[4];    //波特率
                cbxM2Length.SelectedIndex = param[5];  //数据位
                cbxM2Parity.SelectedIndex = param[6];  //校验位
                cbxM2Stop.SelectedIndex = param[7];    //停止位

                // 字节9-12: S1端口配置
                cbxS1Band.SelectedIndex = param[8];    //波特率
                cbxS1Length.SelectedIndex = param[9];  //数据位
                cbxS1Parity.SelectedIndex = param[10]; //校验位
                cbxS1Stop.SelectedIndex = param[11];   //停止位

                // 字节13-16: M1和M2超时配置（大端模式：高位在前，低位在后）
                ushort m1timeout = (ushort)((param[12] << 8) + param[13]);
                ushort m2timeout = (ushort)((param[14] << 8) + param[15]);
                tbxM1Timeout.Text = m1timeout.ToString();
                tbxM2Timeout.Text = m2timeout.ToString();
            }));
        }

        /// <summary>
        /// 写参数结果回调
        /// </summary>
        private void OnWriteParams(CmdResult result)
        {
            // Any result other than success counts as failure here.
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Parameters Written Successfully");
            }
            else
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Failed to Write Parameters");
            }
        }

        /// <summary>
        /// 恢复出厂结果回调
        /// </summary>
        private void OnReset(CmdResult result)
        {
            if (result == CmdResult.CMD_RESULT_SUCCESS)
            {
                UpdateInfo(InfoType.INFO_TYPE_SUCCESS, "Factory Reset Successful");
            }
            else
            {
                UpdateInfo(InfoType.INFO_TYPE_ERROR, "Factory Reset Failed");
            }
        }

        /// <summary>
        /// 命令超时回调
        /// </summary>
        private void OnCmdTimeout(Command cmd)
        {
            // `Command` values without a case are ignored, leaving the status as it was.
            switch (cmd)
            {
                case Command.CONNECT:
                    // `Disconnect` runs first and writes "Disconnect", so the timeout message that
                    // follows is the one left on screen.
                    Disconnect();
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Connection Timeout");
                    break;
                case Command.READ_VERSION:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Read Version Timeout");
                    break;
                case Command.READ_PARAMS:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Read Parameters Timeout");
                    break;
                case Command.WRITE_PARAMS:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Write Parameters Timeout");
                    break;
                case Command.RESET:
                    UpdateInfo(InfoType.INFO_TYPE_ERROR, "Factory Reset Timeout");
                    break;
            }
        }
        #endregion
    }
}
