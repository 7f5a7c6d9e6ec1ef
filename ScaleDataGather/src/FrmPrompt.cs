/*
 * Shows a small dialog that collects the parameters for one device command and turns them into the
 * text that the caller sends. The constructor takes a command code, such as "SP-", and builds that
 * command's labels, number boxes, drop-downs and check box at run time. It then attaches one Click
 * handler for that command to the OK button. Each handler finds its controls by name, formats
 * their values into orderValue and sets DialogResult to OK, which closes the dialog when it is
 * shown modally. The caller then reads OrderValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScaleDataGather
{
    public partial class FrmPrompt : Form
    {
        /// <summary>
        /// 设置FrmPromp上的控件的属性
        /// </summary>
        private void LoadLetter()
        {
            // Replaces the designer's fixed texts with the texts held by BLL.LoadXML. The
            // constructor calls it after InitializeComponent, so the loaded texts win.
            this.Text = BLL.LoadXML.FrmPrompt_Title;
            lbldesc.Text = BLL.LoadXML.FrmPrompt_OrderNote;
            btnOk.Text = BLL.LoadXML.UiBtn_Ok;
        }

        /// <summary>
        /// 指令数据输入指令 返回结果即串口发送数据
        /// </summary>
        private string orderValue;
        /// <summary>
        /// 指令数据输入指令 返回结果即串口发送数据
        /// </summary>
        public string OrderValue
        {
            // Read-only. It stays null until one of the OK handlers below succeeds, including when
            // the dialog is closed any other way.
            get { return orderValue; }
        }

        /// <summary>
        /// 构造函数里动态添加FrmPrompt上的控件
        /// </summary>
        /// <param name="order">从主界面上传入的指令情况</param>
        public FrmPrompt(string order)
        {
            //初始化控件
            InitializeComponent();
            //调用本类对控件文本赋值的函数
            LoadLetter();
            // The codes must match exactly, trailing "-" included. Any other code adds no controls
            // and attaches no handler, so the OK button does nothing and OrderValue stays null.
            switch (order)
            {
                // These three codes share one layout: a label and a single whole-number box.
                case "WA-":
                case "CA-":
                case "UW-":
                    //创建WA、CA、UW指令对应的数字输入框
                    Label lbl = new Label();
                    lbl.Text = BLL.LoadXML.FrmPrompt_QuerySerNO;
                    lbl.AutoSize = true;
                    lbl.Location = new Point(12, 61);
                    this.Controls.Add(lbl);

                    NumericUpDown nud = new NumericUpDown();
                    // Btn_WaCaUw_Click looks this box up by the name "nud", so the two names must
                    // stay in step.
                    nud.Name = "nud";
                    // The range is 0 to 9999999. The top value still fits in an int for the
                    // Convert.ToInt32 call in the handler.
                    nud.Maximum = 9999999;
                    nud.Minimum = 0;
                    nud.Size = new Size(120, 21);
                    nud.Location = new Point(140, 58);
                    this.Controls.Add(nud);

                    // Each case attaches exactly one handler to btnOk. That handler is the only
                    // code that sets orderValue.
                    btnOk.Click += Btn_WaCaUw_Click;
                    break;
                case "SP-":
                    //创建SP指令对应的输入编辑框
                    Label lbl1 = new Label();
                    Label lbl2 = new Label();

                    lbl1.AutoSize = true;
                    lbl2.AutoSize = true;
                    lbl1.Location = new Point(12, 24);
                    lbl2.Location = new Point(12, 73);
                    lbl1.Text = BLL.LoadXML.FrmPrompt_MaxSecial;
                    lbl2.Text = BLL.LoadXML.FrmPrompt_Precision;

                    NumericUpDown nud1 = new NumericUpDown();
                    NumericUpDown nud2 = new NumericUpDown();
                    // The handler for SP- looks these boxes up by the names "nud1" and "nud2". The
                    // other layouts reuse the same names, so each handler finds its boxes
                    // whichever case built them.
                    nud1.Name = "nud1";
                    nud2.Name = "nud2";
                    nud1.Maximum = 9999999;
                    nud2.Maximum = 9999999;
                    nud1.DecimalPlaces = 0;
                    nud2.DecimalPlaces = 0;
                    nud1.Size = new Size(143, 21);
                    nud2.Size = new Size(143, 21);
                    nud1.Location = new Point(128, 22);
                    nud2.Location = new Point(128, 71);

                    this.Controls.Add(lbl1);
                    this.Controls.Add(lbl2);
                    this.Controls.Add(nud1);
                    this.Controls.Add(nud2);

                    btnOk.Click += btnOk_SP_Click;
                    break;
                case "WC-":
                case "CC-":
                case "SS-":
                    //创建WC,CC,SS指令对应的输入编辑框
                    Label lbl3 = new Label();
                    Label lbl4 = new Label();
                    Label lbl5 = new Label();
                    Label lbl6 = new Label();
                    lbl3.AutoSize = true;
                    lbl4.AutoSize = true;
                    lbl5.AutoSize = true;
                    lbl6.AutoSize = true;
                    lbl3.Location = new Point(12, 9);
                    lbl4.Location = new Point(12, 36);
                    lbl5.Location = new Point(12, 63);
                    lbl6.Location = new Point(12, 90);
                    // SS- labels its drop-down with the cumulative mode text. WC- and CC- use the
                    // alarm mode text.
                    if (order == "SS-")
                        lbl5.Text = BLL.LoadXML.FrmPrompt_CumulativeModel;
                    else
                        lbl5.Text = BLL.LoadXML.FrmPrompt_AlarmModel;
                    lbl6.Text = BLL.LoadXML.FrmPrompt_IsStart;
                    NumericUpDown nud3 = new NumericUpDown();
                    NumericUpDown nud4 = new NumericUpDown();
                    // These boxes get the names "nud1" and "nud2", not their variable names,
                    // because btnOk_WcCcSs_Click searches by those names.
                    nud3.Name = "nud1";
                    nud4.Name = "nud2";
                    nud3.Maximum = 9999999;
                    nud4.Maximum = 9999999;

                    // These are the default drop-down rows for WC- and CC-: shown text, then the
                    // code that is sent. The codes run from "0" to "2".
                    string[,] sValue = { { BLL.LoadXML.FrmPrompt_BeepUP, "0" },
                                         { BLL.LoadXML.FrmPrompt_BeepLow,"1" },
                                         { BLL.LoadXML.FrmPrompt_BeepIn, "2" } };
                    // This must equal the row count of sValue, because the loop below reads
                    // exactly this many rows. A larger number would index past the array.
                    int iValueLength = 3;

                    switch (order)
                    {
                        case "CC-":
                            lbl3.Text = BLL.LoadXML.FrmPrompt_QuantityLimit1;
                            lbl4.Text = BLL.LoadXML.FrmPrompt_QuantityLimit2;
                            nud3.DecimalPlaces = 0;
                            nud4.DecimalPlaces = 0;
                            break;
                        case "WC-":
                            lbl3.Text = BLL.LoadXML.FrmPrompt_WeightLimit1;
                            lbl4.Text = BLL.LoadXML.FrmPrompt_WeightLimit2;
                            // Only WC- allows one decimal place. CC- and SS- take whole numbers.
                            nud3.DecimalPlaces = 1;
                            nud4.DecimalPlaces = 1;
                            break;
                        case "SS-":
                            lbl3.Text = BLL.LoadXML.FrmPrompt_SerialNO;
                            lbl4.Text = BLL.LoadXML.FrmPrompt_MostSerialNO;
                            nud3.DecimalPlaces = 0;
                            nud4.DecimalPlaces = 0;
                            string[,] _sValue = { { BLL.LoadXML.FrmPrompt_StableACC, "0"},
                                                 {BLL.LoadXML.FrmPrompt_WeightOKACC, "1"},
                                                 {BLL.LoadXML.FrmPrompt_CountOKACC, "2"},
                                                 {BLL.LoadXML.FrmPrompt_ManualACC, "3" } };
                            // SS- swaps in a four-row list with codes "0" to "3", so iValueLength
                            // changes with it on the next line.
                            sValue = _sValue;
                            iValueLength = 4;
                            break;
                    }

                    nud3.Size = new Size(143, 21);
                    nud4.Size = new Size(143, 21);
                    nud3.Location = new Point(128, 7);
                    nud4.Location = new Point(128, 34);

                    // Wraps each row in a Model.ValueObject so the combo box can show Name and
                    // return Value as SelectedValue.
                    List<Model.ValueObject> valueList = new List<Model.ValueObject>();
                    for (int i = 0; i < iValueLength; i++)
                    {
                        Model.ValueObject vo = new Model.ValueObject();
                        vo.Name = sValue[i, 0];
                        vo.Value = sValue[i, 1];
                        valueList.Add(vo);
                    }

                    ComboBox cbo = new ComboBox();
                    cbo.Size = new Size(143, 20);
                    cbo.Location = new Point(128, 60);
                    cbo.Name = "cbo";
                    // The combo box is bound to the list. DisplayMember "Name" is shown and
                    // ValueMember "Value" is what the handler reads, so choosing the second row
                    // gives SelectedValue "1".
                    cbo.DataSource = valueList;
                    cbo.DisplayMember = "Name";
                    cbo.ValueMember = "Value";

                    CheckBox chk = new CheckBox();
                    // The handler reads this check box by the name "chk" and sends 1 when checked
                    // and 0 when not.
                    chk.Name = "chk";
                    chk.AutoSize = true;
                    chk.Text = BLL.LoadXML.FrmPrompt_IsStart;
                    chk.Location = new Point(128, 89);

                    this.Controls.Add(lbl3);
                    this.Controls.Add(lbl4);
                    this.Controls.Add(lbl5);
                    this.Controls.Add(lbl6);
                    this.Controls.Add(nud3);
                    this.Controls.Add(nud4);
                    this.Controls.Add(cbo);
                    this.Controls.Add(chk);

                    btnOk.Click += btnOk_WcCcSs_Click;
                    break;
                case "AT-":
                    //创建AT指令对应的输入编辑框
                    Label lbl7 = new Label();
                    Label lbl8 = new Label();
                    Label lbl9 = new Label();

                    lbl7.AutoSize = true;
                    lbl8.AutoSize = true;
                    lbl9.AutoSize = true;
                    lbl7.Location = new Point(12, 9);
                    lbl8.Location = new Point(12, 52);
                    lbl9.Location = new Point(12, 90);
                    lbl7.Text = BLL.LoadXML.FrmPrompt_MaxTare;
                    lbl8.Text = BLL.LoadXML.FrmPrompt_MinTare;
                    lbl9.Text = BLL.LoadXML.FrmPrompt_IsStart;

                    NumericUpDown nud5 = new NumericUpDown();
                    NumericUpDown nud6 = new NumericUpDown();
                    // AT- reuses the names "nud1" and "nud2" and "chk", which btnOk_AT_Click looks
                    // up.
                    nud5.Name = "nud1";
                    nud6.Name = "nud2";
                    nud5.Maximum = 9999999;
                    nud6.Maximum = 9999999;
                    nud5.DecimalPlaces = 0;
                    nud6.DecimalPlaces = 0;
                    nud5.Size = new Size(143, 21);
                    nud6.Size = new Size(143, 21);
                    nud5.Location = new Point(128, 7);
                    nud6.Location = new Point(128, 50);

                    CheckBox chk1 = new CheckBox();
                    chk1.Name = "chk";
                    chk1.AutoSize = true;
                    chk1.Text = BLL.LoadXML.FrmPrompt_IsStart;
                    chk1.Location = new Point(128, 89);

                    this.Controls.Add(lbl7);
                    this.Controls.Add(lbl8);
                    this.Controls.Add(lbl9);
                    this.Controls.Add(nud5);
                    this.Controls.Add(nud6);
                    this.Controls.Add(chk1);

                    btnOk.Click += btnOk_AT_Click;
                    break;
                case "AS-":
                    //创建AS指令对应的输入编辑框
                    Label lbl10 = new Label();
                    Label lbl12 = new Label();

                    lbl10.AutoSize = true;
                    lbl12.AutoSize = true;

                    lbl10.Location = new Point(12, 41);
                    lbl12.Location = new Point(12, 79);

                    lbl10.Text = BLL.LoadXML.FrmPrompt_MaxCumNO;
                    lbl12.Text = BLL.LoadXML.FrmPrompt_CumulativeModel;

                    NumericUpDown nud9 = new NumericUpDown();
                    nud9.Name = "nud1";
                    // The count is limited to 0 through 50. The default Minimum of 0 applies.
                    nud9.Maximum = 50;
                    nud9.DecimalPlaces = 0;
                    nud9.Size = new Size(143, 21);
                    nud9.Location = new Point(128, 39);

                    // These are the same four mode rows that SS- uses, with codes "0" to "3".
                    string[,] sValue1 = { { BLL.LoadXML.FrmPrompt_StableACC, "0"},
                                         {BLL.LoadXML.FrmPrompt_WeightOKACC, "1"},
                                         {BLL.LoadXML.FrmPrompt_CountOKACC, "2"},
                                         {BLL.LoadXML.FrmPrompt_ManualACC, "3" } };

                    List<Model.ValueObject> valueList1 = new List<Model.ValueObject>();
                    // The fixed 4 must match the row count of sValue1.
                    for (int i = 0; i < 4; i++)
                    {
                        Model.ValueObject vo = new Model.ValueObject();
                        vo.Name = sValue1[i, 0];
                        vo.Value = sValue1[i, 1];
                        valueList1.Add(vo);
                    }

                    ComboBox cbo1 = new ComboBox();
                    cbo1.Size = new Size(143, 20);
                    cbo1.Location = new Point(128, 76);
                    cbo1.Name = "cbo";
                    cbo1.DataSource = valueList1;
                    cbo1.DisplayMember = "Name";
                    cbo1.ValueMember = "Value";

                    this.Controls.Add(lbl10);
                    this.Controls.Add(lbl12);
                    this.Controls.Add(nud9);
                    this.Controls.Add(cbo1);

                    btnOk.Click += btnOk_AS_Click;
                    break;
                case "CM-":
                    //创建CM指令对应的输入编辑框
                    Label lbl11 = new Label();
                    lbl11.Text = BLL.LoadXML.FrmPrompt_CommMode;
                    lbl11.AutoSize = true;
                    lbl11.Location = new Point(12, 61);

                    ComboBox cbo2 = new ComboBox();
                    cbo2.Name = "cbo";
                    cbo2.Size = new Size(143, 20);
                    cbo2.Location = new Point(128, 61);

                    // Btn_CM_Click sends the chosen row's Value, 1 to 3.
                    string[,] sValue2 = { { BLL.LoadXML.FrmPrompt_DONOSend, "1"},
                                         {BLL.LoadXML.FrmPrompt_Stable, "2"},
                                         {BLL.LoadXML.FrmPrompt_RealTime, "3"} };

                    List<Model.ValueObject> valueList2 = new List<Model.ValueObject>();
                    // Length on a two-dimensional array counts every element. Here that is 3 rows
                    // times 2 columns, so 6 / 2 gives 3 rows.
                    for (int i = 0; i < sValue2.Length / 2; i++)
                    {
                        Model.ValueObject vo = new Model.ValueObject();
                        vo.Name = sValue2[i, 0];
                        vo.Value = sValue2[i, 1];
                        valueList2.Add(vo);
                    }

                    cbo2.DataSource = valueList2;
                    cbo2.DisplayMember = "Name";
                    cbo2.ValueMember = "Value";

                    this.Controls.Add(lbl11);
                    this.Controls.Add(cbo2);

                    btnOk.Click += Btn_CM_Click;
                    break;
                case "SU-":
                    //创建SU指令对应的输入编辑框
                    Label lbl13 = new Label();
                    lbl13.Text = BLL.LoadXML.FrmPrompt_WeightUnit;
                    lbl13.AutoSize = true;
                    lbl13.Location = new Point(12, 61);

                    ComboBox cbo3 = new ComboBox();
                    cbo3.Name = "cbo";
                    cbo3.Size = new Size(143, 20);
                    cbo3.Location = new Point(128, 61);

                    // There are seven units. The code sent is three digits, so choosing "kg" gives
                    // "001" and choosing "t" gives "006".
                    string[,] sValue3 = { { "g", "000"},
                                         {"kg", "001"},
                                         {"lb", "002"}, 
                                         {"oz", "003"}, 
                                         {"tl", "004"}, 
                                         {"hl", "005"}, 
                                         {"t", "006"} };

                    List<Model.ValueObject> valueList3 = new List<Model.ValueObject>();
                    // 7 rows times 2 columns gives Length 14, and halving it gives the 7 rows.
                    for (int i = 0; i < sValue3.Length / 2; i++)
                    {
                        Model.ValueObject vo = new Model.ValueObject();
                        vo.Name = sValue3[i, 0];
                        vo.Value = sValue3[i, 1];
                        valueList3.Add(vo);
                    }

                    cbo3.DataSource = valueList3;
                    cbo3.DisplayMember = "Name";
                    cbo3.ValueMember = "Value";

                    this.Controls.Add(lbl13);
                    this.Controls.Add(cbo3);

                    btnOk.Click += Btn_SU_Click;

                    break;

            }
        }

        /// <summary>
        /// ＷＡ、ＣＡ、ＵＷ按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_WaCaUw_Click(object sender, EventArgs e)
        {
            // Find with false searches only the form's direct children. All the dynamic controls
            // are added straight to this.Controls, so they are found. The [0] throws if no control
            // with that name exists.
            NumericUpDown nud = (NumericUpDown)this.Controls.Find("nud", false)[0];
            // DecimalPlaces is left at 0, so the value is whole. Convert.ToInt32 turns it into
            // plain digits, for example 42 becomes "42".
            string value = Convert.ToInt32(nud.Value) + "";
            // Left-pads to at least three digits: 7 becomes "007" and 42 becomes "042". 1234 is
            // left unchanged, because no upper length is enforced.
            while (value.Length < 3)
                value = "0" + value;
            this.orderValue = value;
            // Setting DialogResult ends a modal ShowDialog call. The caller then reads OrderValue.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// SP按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_SP_Click(object sender, EventArgs e)
        {
            NumericUpDown nud1 = (NumericUpDown)this.Controls.Find("nud1", false)[0];
            NumericUpDown nud2 = (NumericUpDown)this.Controls.Find("nud2", false)[0];
            // Joins both whole numbers with a comma, for example 500 and 1 give "500,1".
            this.orderValue = nud1.Value + "," + nud2.Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// WC、CC、SS按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_WcCcSs_Click(object sender, EventArgs e)
        {
            NumericUpDown nud1 = (NumericUpDown)this.Controls.Find("nud1", false)[0];
            NumericUpDown nud2 = (NumericUpDown)this.Controls.Find("nud2", false)[0];
            ComboBox cbo = (ComboBox)this.Controls.Find("cbo", false)[0];
            CheckBox chk = (CheckBox)this.Controls.Find("chk", false)[0];
            // Rejects a first value below the second. It shows the message and returns without
            // setting orderValue or DialogResult, so the dialog stays open for correction. Equal
            // values pass.
            if (nud1.Value < nud2.Value)
            {
                MessageBox.Show(BLL.LoadXML.FrmPrompt_UpperLowerError, BLL.LoadXML.UiMsg_MsgTitle);
                return;
            }
            // Gives four comma-separated fields: first, second, mode code, then 1 or 0 for the
            // check box. For example "100,20,2,1". A decimal is written with a point in any culture.
            this.orderValue = nud1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + nud2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + cbo.SelectedValue + "," + (chk.Checked ? 1 : 0);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

        }

        /// <summary>
        /// AT按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_AT_Click(object sender, EventArgs e)
        {
            NumericUpDown nud1 = (NumericUpDown)this.Controls.Find("nud1", false)[0];
            NumericUpDown nud2 = (NumericUpDown)this.Controls.Find("nud2", false)[0];
            CheckBox chk = (CheckBox)this.Controls.Find("chk", false)[0];
            // Uses the same rule as the WC/CC/SS handler. The first value must not be below the
            // second, or the dialog stays open.
            if (nud1.Value < nud2.Value)
            {
                MessageBox.Show(BLL.LoadXML.FrmPrompt_UpperLowerError, BLL.LoadXML.UiMsg_MsgTitle);
                return;
            }
            // Gives three comma-separated fields, with 1 or 0 for the check box. For example 300,
            // 10 and unchecked give "300,10,0".
            this.orderValue = nud1.Value + "," + nud2.Value + "," + (chk.Checked ? 1 : 0);
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// AS按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_AS_Click(object sender, EventArgs e)
        {
            // Only one number box exists in the AS- layout. It was named "nud1" when built.
            NumericUpDown nud1 = (NumericUpDown)this.Controls.Find("nud1", false)[0];

            ComboBox cbo = (ComboBox)this.Controls.Find("cbo", false)[0];
            // Joins the count with the mode code, for example 12 and the manual row give "12,3".
            this.orderValue = nud1.Value + "," + cbo.SelectedValue;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// CM按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_CM_Click(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)this.Controls.Find("cbo", false)[0];
            // Sends the bound Value column: the first entry sends "1" and the third sends "3".
            this.orderValue = cbo.SelectedValue + "";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// SU按钮点击事件
        /// 返回串口发送数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SU_Click(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)this.Controls.Find("cbo", false)[0];
            // Sends the chosen unit's three-digit code, for example "lb" gives "002".
            this.orderValue = cbo.SelectedValue + "";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
