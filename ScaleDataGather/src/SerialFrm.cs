/*
 * Runs product activation tied to this machine's MAC address. On load it localizes its texts. When
 * the local system file has no stored serial, it asks the web service for one registered to the
 * MAC and writes it, together with a DES-encrypted date from the service, back to that file.
 * OperationXML.IsTimeEnd then chooses the layout: time-ended or unregistered machines get an
 * editable serial box and a register button, while registered ones get a read-only view.
 * Registering sends the MAC and serial to the service and, on success, hands the serial to
 * OperationXML; closing the form while IsTimeEnd still reports true ends the whole application.
 */
using System;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    public partial class SerialFrm : Form
    {
        /// <summary>
        /// Read once when the form is built and used as the machine key for this form's service
        /// calls; the file-repair step in SerialFrm_Load reads the MAC again on its own.
        /// </summary>
        public string LocalMac = ClentMACAddress.macaddress();

        #region 初始化
        public SerialFrm()
        {
            InitializeComponent();
        }
        #endregion

        #region 调用序列码注册
        private void btnRegSerial_Click(object sender, EventArgs e)
        {
            try
            {
                ScaleDataGather.ServiceReference1.ZaltarixWebService sere = new ServiceReference1.ZaltarixWebService();

                // Surrounding spaces are dropped, so a box holding only spaces counts as empty and
                // no activation request is sent.
                string serialNo = this.txtSerialNo.Text.Trim();
                if (serialNo == "")
                {
                    MessageBox.Show(LoadXML.UiMsg_SerialIsEmpty, LoadXML.UiMsg_MsgTitle);
                    return;
                }
                // The reply code picks the outcome: -1 and 0 only show a message and leave the
                // form editable for another try, 1 and 2 show their own message and lock the form,
                // and any other code does nothing.
                int regValue = sere.SerialActivation(LocalMac, serialNo);
                switch (regValue)
                {
                    case -1:
                        MessageBox.Show(LoadXML.UiMsg_SerialInfo1, LoadXML.UiMsg_MsgTitle);
                        break;
                    case 0:
                        MessageBox.Show(LoadXML.UiMsg_SerialInfo2, LoadXML.UiMsg_MsgTitle);
                        break;
                    case 1:
                        MessageBox.Show(LoadXML.UiMsg_SerialInfo3, LoadXML.UiMsg_MsgTitle);
                        // Locking hides the register button, makes the serial read-only and
                        // relabels cancel as close, the same state SerialFrm_Load uses for a
                        // registered machine.
                        this.btnRegSerial.Visible = false;
                        this.txtSerialNo.ReadOnly = true;
                        this.btnRegCancle.Text = LoadXML.UiBtn_Close;
                        ScaleDataGather.BLL.OperationXML.SerialAct(serialNo);
                        break;
                    // Cases 1 and 2 differ only in the message shown; both lock the form and pass
                    // the serial to SerialAct in the same way.
                    case 2:
                        MessageBox.Show(LoadXML.UiMsg_SerialInfo4, LoadXML.UiMsg_MsgTitle);
                        this.btnRegSerial.Visible = false;
                        this.txtSerialNo.ReadOnly = true;
                        this.btnRegCancle.Text = LoadXML.UiBtn_Close;
                        ScaleDataGather.BLL.OperationXML.SerialAct(serialNo);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
            }
        }

        private void btnRegCancle_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which may end the whole application rather than just
            // this dialog.
            this.Close();
        }
        #endregion 

        private void LoadLetter()
        {
            // Sets every caption from the loaded language strings; it must run before the state
            // checks in SerialFrm_Load, because those overwrite the group caption and the cancel
            // label afterwards.
            this.Text = LoadXML.UiFrm_SerialFrmTitle;
            this.groupBox1.Text = LoadXML.UiFrm_SerialFrmTitle;
            this.btnRegSerial.Text = LoadXML.UiBtn_Regedit;
            // The five notes are joined with a blank line between each pair.
            this.richTextBox1.Text = LoadXML.UiuFrm_SerialNote1 + "\r\n\r\n"
                                    + LoadXML.UiuFrm_SerialNote2 + "\r\n\r\n"
                                    + LoadXML.UiuFrm_SerialNote3 + "\r\n\r\n"
                                    + LoadXML.UiuFrm_SerialNote4 + "\r\n\r\n"
                                    + LoadXML.UiuFrm_SerialNote5 ;
            this.label6.Text = LoadXML.UiuFrm_SerialNote6;
            this.btnRegCancle.Text = LoadXML.UiBtn_Cancel;
        }

        private void SerialFrm_Load(object sender, EventArgs e)
        {
            LoadLetter();
            try
            {
                ScaleDataGather.ServiceReference1.ZaltarixWebService sere = new ServiceReference1.ZaltarixWebService();
                string serialNo = null;
                // Any exception in this repair step is caught by the empty catch after it, so the
                // IsTimeEnd check below still runs.
                try
                {
                    // Repair happens only when the system file exists and its SER entry is missing
                    // or blank; a serial already on file is left untouched.
                    if (ScaleDataGather.BLL.OperationXML.IsExistSystemFile())
                    {
                        serialNo = ScaleDataGather.BLL.OperationXML.ReadXML(ScaleDataGather.BLL.OperationXML.sSystemFile, "SER");
                        if (serialNo == null || "".Equals(serialNo.Trim()))
                        {
                            string lm = ClentMACAddress.macaddress();
                            if (sere.IsHasSerialNO(lm))
                            {
                                serialNo = sere.GetUserSerial(lm);
                                if (serialNo != null && !"".Equals(serialNo.Trim()))
                                {
                                    ScaleDataGather.BLL.OperationXML.UpdateXML(ScaleDataGather.BLL.OperationXML.sSystemFile, "SER", serialNo);

                                    // The date the service returns for this MAC is stored under
                                    // EDS as yyyy-MM-dd text, encrypted with DESEncrypt.
                                    DateTime px = sere.GetUserDate(lm);
                                    string db = Maticsoft.DBUtility.DESEncrypt.Encrypt(px.ToString("yyyy-MM-dd"));
                                    ScaleDataGather.BLL.OperationXML.UpdateXML(ScaleDataGather.BLL.OperationXML.sSystemFile, "EDS", db);
                                }
                            }
                        }
                    }
                }
                catch { }

                serialNo = null;
                string scode = null;
                // scode is passed by reference; whatever IsTimeEnd leaves in it is shown as the
                // serial when the machine turns out to be registered.
                if (ScaleDataGather.BLL.OperationXML.IsTimeEnd(ref scode))
                {
                    this.btnRegSerial.Visible = true;
                    this.txtSerialNo.ReadOnly = false;
                    this.btnRegCancle.Text = LoadXML.UiBtn_Cancel;
                    this.groupBox1.Text = LoadXML.UiMsg_SerialInfo5;
                    // In the time-ended case the box is prefilled with the serial the service
                    // holds for this MAC, so the user can submit it again.
                    this.txtSerialNo.Text = sere.GetUserSerial(this.LocalMac);
                }
                else
                {
                    try
                    {
                        // Reached only when time has not ended; the service's answer decides
                        // between the read-only registered view and the open registration view.
                        bool IsReg = sere.IsHasSerialNO(this.LocalMac);
                        if (IsReg)
                        {
                            this.btnRegSerial.Visible = false;
                            this.txtSerialNo.ReadOnly = true;
                            this.btnRegCancle.Text = LoadXML.UiBtn_Close;
                            this.txtSerialNo.Text = scode;
                        }
                        else
                        {
                            this.btnRegSerial.Visible = true;
                            this.txtSerialNo.ReadOnly = false;
                            this.btnRegCancle.Text = LoadXML.UiBtn_Cancel;
                            this.groupBox1.Text = LoadXML.UiMsg_SerialInfo5;
                        }

                    }
                    catch (Exception ex)
                    {
                        string a = ex.Message;
                        // A failed service call shows a message and closes the dialog; the button
                        // pressed is not checked, and closing goes through SerialFrm_FormClosing.
                        MessageBox.Show(LoadXML.UiMsg_SerialInfo6, LoadXML.UiMsg_SerialInfo7, MessageBoxButtons.OKCancel);
                        this.Close();
                    }

                }
            }
            catch (Exception ex)
            {
                string a = ex.Message;
                // Same handling for failures outside the inner blocks, such as creating the proxy,
                // the IsTimeEnd check or the prefill call.
                MessageBox.Show(LoadXML.UiMsg_SerialInfo6, LoadXML.UiMsg_SerialInfo7, MessageBoxButtons.OKCancel);
                this.Close();
            }
        }

        private void SerialFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the check throws, the exception is caught and the form closes normally without
            // ending the application.
            try
            {
                string scode = null;
                // Re-checked on every close, whatever button or path triggered it; while IsTimeEnd
                // reports true, the thread and the application are shut down, so the program does
                // not go on past this dialog.
                if (ScaleDataGather.BLL.OperationXML.IsTimeEnd(ref scode))
                {
                    Dispose();
                    Application.ExitThread();
                    Application.Exit();
                }

            }
            catch (Exception ex)
            {
                string sz = ex.Message;
            }
        }

    }
}
