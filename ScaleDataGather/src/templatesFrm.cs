/*
 * Provides a WinForms designer for a printable page template: a white panel stands for the page
 * and holds one barcode control plus any number of text labels, which the user adds, selects,
 * drags or nudges with arrow keys. On construction it loads the interface captions and the
 * logged-in user's basic settings, builds the key-to-caption table behind the label picker, and,
 * for a stored template, rebuilds the panel from the template record and its saved label rows.
 * Selection state lives in objSelect and mouseOldPoint, which the click, mouse and key handlers
 * share. Sizes can be typed in pixels or millimetres and are converted at a fixed 96 dpi. Saving
 * copies the page and barcode settings into the template, renders the page to a BMP stored on the
 * template, writes the template, and then replaces all of its label rows with one row per label on
 * the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobainsoft.Windows.Forms;
using ScaleDataGather.Model;
using LoadXML = ScaleDataGather.BLL.LoadXML;
using PublicMethod = ScaleDataGather.BLL.PublicMethod;

namespace ScaleDataGather
{
    public partial class templatesFrm : Form
    {
        /// <summary>
        /// Interface settings read in the constructor. InitTabList picks captions out of this list
        /// by fixed position, so it must hold at least 23 entries or indexing throws.
        /// </summary>
        private List<brareto_InterfaceSetting> list;
        /// <summary>
        /// Maps each label mapping key, such as "Gross", to its display caption. InitTemplates
        /// reads it for the text of stored labels whose key has no special case.
        /// </summary>
        private Hashtable hash;
        /// <summary>
        /// DictionaryEntry copies of hash, used as cboTab's DataSource, so each entry's Key is the
        /// selected value and its Value is the shown text.
        /// </summary>
        private ArrayList arrlist;
        /// <summary>
        /// Basic settings of the logged-in user. They supply the live text for Company, FormBanner
        /// and FormBottom labels.
        /// </summary>
        private brareto_BasicSettings basicSettings;
        /// <summary>
        /// Template being edited. Null, or an id of 0, means a new template; btnSave_Click then
        /// creates and stores it and keeps the id returned by Add.
        /// </summary>
        private brareto_templates templates;
        /// <summary>
        /// Currently selected Label or barcode control, or null when nothing is selected. The
        /// handlers tell the two kinds apart by GetType().Name, so only exact Label and
        /// BarcodeControl types match.
        /// </summary>
        private object objSelect;
        /// <summary>
        /// Mouse position at MouseDown, in this form's client coordinates. Point.Empty means no
        /// drag is armed, and obj_MouseUp checks for that value.
        /// </summary>
        private Point mouseOldPoint;


        #region 变量

        /// <summary>
        /// Fixed pixels per inch used by GetPXtoMM and GetMMtoPX. It is not read from the screen or
        /// the printer.
        /// </summary>
        private int dpi = 96;

        #endregion

        /// <summary>
        /// Lets the caller read the template after the dialog closes. After a successful save it
        /// carries the id assigned by Add.
        /// </summary>
        public brareto_templates Templates
        {
            get { return templates; }
            set { templates = value; }
        }

        #region 构造方法ps

        /// <summary>
        /// A null or unsaved template keeps the designer defaults: a 215 by 113 px page and a 170
        /// by 38 px barcode.
        /// </summary>
        public templatesFrm(brareto_templates templates)
        {
            InitializeComponent();

            this.templates = templates;

            // Loads the interface setting list that InitTabList indexes by position.
            list = new BLL.brareto_InterfaceSetting().GetModelList("");

            // Looked up by the logged-in user's name. A label mapped to Company, FormBanner or
            // FormBottom shows text from this record.
            basicSettings =
                new BLL.brareto_BasicSettings().GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);

            // Order matters here. InitTabList fills hash before InitTemplates reads it for label
            // texts, the default selections are made before a stored template overrides them, and
            // LoadLetter replaces the designer captions last.
            this.InitTabList();
            // Setting SelectedIndex raises SelectedIndexChanged. These two lines therefore also
            // apply the Bottom text position and the first listed type, CODE39CHECK, to the
            // barcode control.
            this.cboBarCodeNumShowType.SelectedIndex = 0;
            this.cboBarCodeType.SelectedIndex = 0;
            this.InitTemplates();
            this.LoadLetter();
        }

        #endregion

        #region 

        private void LoadLetter()
        {
            // Overwrites the designer's fixed captions with the texts LoadXML provides for each
            // control.
            this.Text = LoadXML.UiFrm_TemplateSetTitle;
            this.lblBarCodeType.Text = LoadXML.UiLbl_BarCodeType;
            this.label7.Text = LoadXML.UiLbl_DataShow;
            this.btnSave.Text = LoadXML.UiBtn_Save;
            this.groupBox3.Text = LoadXML.UiTemplate_TemplateDetails;
            this.groupBox4.Text = LoadXML.UiTemplate_TemplateShow;
            this.lblTplName.Text = LoadXML.UiTemplate_TemplateName;
            this.groupBox1.Text = LoadXML.UiTemplate_TemplatePageSize;
            this.btnPageSize.Text = LoadXML.UiBtn_Setting;
            this.btnBarCodeSize.Text = LoadXML.UiBtn_Setting;
            this.btnAddTab.Text = LoadXML.UiBtn_AddTag;
            this.btnFontSetting.Text = LoadXML.UiBtn_FontSettings;
            this.groupBox2.Text = LoadXML.UiTemplate_TemplateBarSize;
            this.lblBarCodeType.Text = LoadXML.UiLbl_BarCodeType;
            this.label7.Text = LoadXML.UiLbl_DataShow;
            this.chkbarcode.Text = LoadXML.UiFrm_HiddenBarCode;
        }

        #endregion

        #region 初始化模版

        /// <summary>
        /// 初始化模版
        /// </summary>
        private void InitTemplates()
        {
            // Runs only for a stored template; a new one keeps the designer layout.
            if (templates != null && templates.id != 0)
            {
                // The page panel is sized in pixels, exactly as saved.
                pnlPage.Size = new Size(templates.sizeX, templates.sizeY);

                this.txtTplName.Text = templates.tmpName;
                this.txtPageSizeX.Text = templates.sizeX + "";
                // Each pixel value is shown beside its millimetre form through GetPXtoMM; for
                // example, a 215 px width shows as 56.89 mm.
                this.txtPageSizeXmm.Text = GetPXtoMM(templates.sizeX);
                this.txtPageSizeY.Text = templates.sizeY + "";
                this.txtPageSizeYmm.Text = GetPXtoMM(templates.sizeY);

                this.txtBarCodeSizeX.Text = templates.barCodeSizeX + "";
                this.txtBarCodeSizeXmm.Text = GetPXtoMM(templates.barCodeSizeX);
                this.txtBarCodeSizeY.Text = templates.barCodeSizeY + "";
                this.txtBarCodeSizeYmm.Text = GetPXtoMM(templates.barCodeSizeY);

                // Barcode size, type and position come straight from the record. The position is
                // relative to the page panel.
                barCode.Size = new Size(templates.barCodeSizeX, templates.barCodeSizeY);
                barCode.BarcodeType = GetBarcodeType(templates.BarCodeType);
                barCode.Location = new Point(templates.barCodePostionX, templates.barCodePostionY);
                // Indexes 0, 1 and 2 stand for Bottom, Top and None, matching the item order in
                // cboBarCodeNumShowType. The switch below applies the same mapping to the control
                // directly.
                this.cboBarCodeNumShowType.SelectedIndex = templates.BarCodePostion;
                // With a DropDownList, setting Text selects the item of that name. The type shown
                // in the combo then matches the one stored with BarCodeType.
                this.cboBarCodeType.Text = templates.BarCodeType;
                // IsHiddenBarCode is stored as 1 or 0. Changing Checked raises CheckedChanged,
                // which hides the barcode and disables its settings group.
                chkbarcode.Checked = (templates.IsHiddenBarCode == 1 ? true : false);

                switch (templates.BarCodePostion)
                {
                    case 0:
                        barCode.TextPosition = BarcodeTextPosition.Bottom;
                        break;
                    case 1:
                        barCode.TextPosition = BarcodeTextPosition.Top;
                        break;
                    case 2:
                        barCode.TextPosition = BarcodeTextPosition.None;
                        break;
                }

                barCode.Invalidate();

                // Reads the label rows that belong to this template, filtered by its id.
                List<brareto_Lable> list_Lable = new BLL.brareto_Lable().GetModelList(" t_id =" + templates.id);

                if (list_Lable != null && 0 < list_Lable.Count)
                {
                    foreach (brareto_Lable lab in list_Lable)
                    {
                        Label obj = new Label();
                        // Tag holds the mapping key; btnSave_Click writes it back as the row's
                        // mapping.
                        obj.Tag = lab.mapping;

                        // Company, FormBanner and FormBottom show the user's settings, and
                        // CreateTime shows the current time as a sample. Any other key shows its
                        // caption from hash; a key absent from hash yields null there, and the
                        // ToString call throws.
                        if ("Company".Equals(obj.Tag.ToString()))
                        {
                            obj.Text = basicSettings.Company.ToString();
                        }
                        else if ("FormBanner".Equals(obj.Tag.ToString()))
                        {
                            obj.Text = basicSettings.FormBanner.ToString();
                        }
                        else if ("FormBottom".Equals(obj.Tag.ToString()))
                        {
                            obj.Text = basicSettings.FormBottom.ToString();
                        }
                        else if ("CreateTime".Equals(obj.Tag.ToString()))
                        {
                            obj.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else
                        {
                            obj.Text = hash[obj.Tag].ToString();
                        }

                        // Rebuilds the font from the stored family name, size and style flags, the
                        // same fields btnSave_Click writes.
                        obj.Font = PublicMethod.GetFont(lab.fontFamily, lab.fontSize.ToString(),
                            lab.bold, lab.italic, lab.strikeout, lab.underline);

                        // The position is relative to the page panel, as saved.
                        obj.Location = new Point(lab.lableX, lab.lableY);

                        obj.AutoSize = true;
                        // These are the same handlers btnAddTab_Click attaches, so loaded and
                        // newly added labels behave alike. The shared lblMenu offers deletion.
                        obj.Click += new EventHandler(obj_Click);
                        obj.MouseLeave += new EventHandler(lbl_MouseLeave);
                        obj.MouseEnter += new EventHandler(lbl_MouseEnter);
                        obj.PreviewKeyDown += new PreviewKeyDownEventHandler(obj_PreviewKeyDown);
                        obj.MouseDown += new MouseEventHandler(obj_MouseDown);
                        obj.MouseUp += new MouseEventHandler(obj_MouseUp);
                        obj.ContextMenuStrip = this.lblMenu;
                        this.pnlPage.Controls.Add(obj);
                    }
                }

                // Removing and re-adding the barcode puts it last in the Controls collection. In
                // WinForms that is the bottom of the z-order, so labels are drawn above the
                // barcode.
                if (this.pnlPage.Controls.IndexOf(this.barCode) >= 0)
                {
                    this.pnlPage.Controls.Remove(this.barCode);
                }
                this.pnlPage.Controls.Add(barCode);

                this.pnlPage.Invalidate();
            }
        }

        #endregion

        #region 初始化标签

        private void InitTabList()
        {
            // Recreated on each call so repeated calls do not hit duplicate keys in Hashtable.Add.
            this.arrlist = new ArrayList();
            hash = new Hashtable();
            // Captions are taken from list by fixed position, so a reordered settings list changes
            // which caption each key shows. Company, FormBanner and FormBottom use LoadXML texts
            // instead.
            hash.Add("FormID", list[13].NewDesc);
            hash.Add("GoodsDesc", list[0].NewDesc);
            hash.Add("Material", list[22].NewDesc);
            hash.Add("Unit", list[11].NewDesc);
            hash.Add("Gross", list[1].NewDesc);
            hash.Add("Suttle", list[3].NewDesc);
            hash.Add("Tare", list[2].NewDesc);
            hash.Add("Amount", list[4].NewDesc);
            hash.Add("UnitWeight", list[18].NewDesc);
            hash.Add("UserName", list[8].NewDesc);
            hash.Add("CreateTime", list[9].NewDesc);
            hash.Add("Company", LoadXML.UiLbl_CompanyName);
            hash.Add("FormBanner", LoadXML.UiLbl_FormBanner);
            hash.Add("FormBottom", LoadXML.UiLbl_FormBottom);
            hash.Add("Price", list[6].NewDesc);
            hash.Add("TotalValue", list[5].NewDesc);

            // Hashtable enumeration does not follow insertion order, so the picker's item order
            // follows the table's internal layout.
            foreach (DictionaryEntry de in hash)
            { arrlist.Add(de); }

            // cboTab shows each entry's Value and returns its Key as SelectedValue.
            // btnAddTab_Click stores that key in the new label's Tag.
            this.cboTab.DataSource = arrlist;
            this.cboTab.DisplayMember = "Value";
            this.cboTab.ValueMember = "Key";
        }

        #endregion

        #region 页面设置监听 btnPageSize_Click
        /// <summary>
        /// 页面设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageSize_Click(object sender, EventArgs e)
        {
            // Reads only the pixel fields; the millimetre fields reach them through
            // txtSize_PXtoMM_Leave. Text that is not a whole number makes Convert.ToInt32 throw.
            Size pageSize = new Size(Convert.ToInt32(this.txtPageSizeX.Text.Trim()), Convert.ToInt32(this.txtPageSizeY.Text.Trim()));
            this.pnlPage.Size = pageSize;
            // Shifts any label or barcode that now sticks out past the right or bottom edge back
            // inside. For example, on a page 215 wide, a label at x 200 that is 30 wide moves to x
            // 185. A control larger than the page ends at a negative position, because the left
            // and top edges are not checked.
            foreach (object o in this.pnlPage.Controls)
            {
                if (o.GetType().Name == "Label")
                {
                    Label lbl = (Label)o;
                    int x = lbl.Location.X;
                    int y = lbl.Location.Y;

                    if (x + lbl.Size.Width > this.pnlPage.Size.Width)
                    {
                        x = this.pnlPage.Size.Width - lbl.Size.Width;
                    }

                    if (y + lbl.Size.Height > this.pnlPage.Size.Height)
                    {
                        y = this.pnlPage.Size.Height - lbl.Size.Height;
                    }

                    lbl.Location = new Point(x, y);
                }
                else if (o.GetType().Name == "BarcodeControl")
                {
                    Cobainsoft.Windows.Forms.BarcodeControl barcodeControl = (Cobainsoft.Windows.Forms.BarcodeControl)o;

                    int x = barcodeControl.Location.X;
                    int y = barcodeControl.Location.Y;

                    if (x + barcodeControl.Size.Width > this.pnlPage.Size.Width)
                    {
                        x = this.pnlPage.Size.Width - barcodeControl.Size.Width;
                    }

                    if (y + barcodeControl.Size.Height > this.pnlPage.Size.Height)
                    {
                        y = this.pnlPage.Size.Height - barcodeControl.Size.Height;
                    }

                    barcodeControl.Location = new Point(x, y);
                }
            }

            // Repaints the whole form so the resized panel and the moved controls show at once.
            this.Refresh();
        }

        #endregion

        #region 字体设置监听 btnFontSetting_Click

        /// <summary>
        /// 字体设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFontSetting_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();//实例化窗体类

            //如果选择的对象为Label
            if (this.objSelect != null && this.objSelect.GetType().Name == "Label")
            {
                // Opens the dialog on the selected label's current font.
                fontDialog.Font = ((Label)this.objSelect).Font;
            }

            if (fontDialog.ShowDialog() == DialogResult.OK)//弹出窗体，判断用户选项
            {
                // OK applies the font to the selected label only. With nothing selected it goes to
                // every label, and with the barcode selected nothing changes.
                if (this.objSelect != null && this.objSelect.GetType().Name == "Label")
                {
                    ((Label)this.objSelect).Font = fontDialog.Font;
                }
                else if (this.objSelect == null)
                {
                    foreach (object o in this.pnlPage.Controls)
                    {
                        if (o.GetType().Name == "Label")
                        {
                            ((Label)o).Font = fontDialog.Font;
                        }
                    }
                }
            }
        }

        #endregion

        #region 取消选定的label panel_Click

        /// <summary>
        /// 取消选定的label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPage_Click(object sender, EventArgs e)
        {
            // Clicking empty page space clears the selection and every highlight.
            this.objSelect = null;

            foreach (object o in this.pnlPage.Controls)
            {
                if (o.GetType().Name == "Label")
                {
                    Label lbl = (Label)o;
                    lbl.BorderStyle = BorderStyle.None;
                    lbl.BackColor = Color.Transparent;
                }
                else if (o.GetType().Name == "BarcodeControl")
                {
                    ((Cobainsoft.Windows.Forms.BarcodeControl)o).BackColor = Color.White;
                }
            }

            // Moves focus to the panel, so the previously selected control stops getting arrow
            // keys; obj_PreviewKeyDown also sees objSelect as null.
            pnlPage.Focus();
        }

        #endregion

        #region cboBarCodeType_SelectedIndexChanged 条形码类型选择后

        /// <summary>
        /// 获取条形码类型
        /// </summary>
        /// <param name="cType">字符串</param>
        /// <returns>条形码类型</returns>
        public static BarcodeType GetBarcodeType(string cType)
        {
            // Unknown names fall back to CODE128A. Matching is case-insensitive through ToUpper,
            // both C2OF5 and C20F5 give Code2of5, and a null name throws on ToUpper.
            BarcodeType myType = BarcodeType.CODE128A;
            switch (cType.ToUpper())
            {
                case "CODE128A":
                    myType = BarcodeType.CODE128A;
                    break;
                case "C2OF5":
                case "C20F5":
                    myType = BarcodeType.Code2of5;
                    break;
                case "CODABAR":
                    myType = BarcodeType.CODABAR;
                    break;
                case "CODE128B":
                    myType = BarcodeType.CODE128B;
                    break;
                case "CODE128C":
                    myType = BarcodeType.CODE128C;
                    break;
                case "CODE39":
                    myType = BarcodeType.Code39;
                    break;
                // CODE39CHECK maps to Code39Extended.
                case "CODE39CHECK":
                    myType = BarcodeType.Code39Extended;
                    break;
                case "CODE93":
                    myType = BarcodeType.CODE93;
                    break;
                case "EAN128A":
                    myType = BarcodeType.EAN128A;
                    break;
                case "EAN128B":
                    myType = BarcodeType.EAN128B;
                    break;
                case "EAN128C":
                    myType = BarcodeType.EAN128C;
                    break;
                case "EAN13":
                    myType = BarcodeType.EAN13;
                    break;
                case "EAN13_2":
                    myType = BarcodeType.EAN13_2;
                    break;
                case "EAN13_5":
                    myType = BarcodeType.EAN13_5;
                    break;
                case "EAN8":
                    myType = BarcodeType.EAN8;
                    break;
                case "EAN8_2":
                    myType = BarcodeType.EAN8_2;
                    break;
                case "EAN8_5":
                    myType = BarcodeType.EAN8_5;
                    break;
                case "INTERLEAVED2OF5":
                    myType = BarcodeType.Interleaved2of5;
                    break;
                case "MSIPLESSEY":
                    myType = BarcodeType.Plessey;
                    break;
                case "MSIPLESSEYCHECK10":
                    myType = BarcodeType.MSEMod10SelfChecking;
                    break;
                case "MSIPLESSEYCHECK1010":
                    myType = BarcodeType.MSEDouble10SelfChecking;
                    break;
                case "MSIPLESSEYCHECK11":
                    myType = BarcodeType.MSEMod11SelfChecking;
                    break;
                case "MSIPLESSEYCHECK1110":
                    myType = BarcodeType.MSEMod1110SelfChecking;
                    break;
                case "PLANET":
                    myType = BarcodeType.PLANET;
                    break;
                case "POSTNET":
                    myType = BarcodeType.POSTNET;
                    break;
                case "ROYALMAIL":
                    myType = BarcodeType.RoyalMail;
                    break;
                case "UPCA":
                    myType = BarcodeType.UPCA;
                    break;
                case "UPCA_2":
                    myType = BarcodeType.UPCA_2;
                    break;
                case "UPCA_5":
                    myType = BarcodeType.UPCA_5;
                    break;
                case "UPCE":
                    myType = BarcodeType.UPCE;
                    break;
                case "UPCE_2":
                    myType = BarcodeType.UPCE_2;
                    break;
                case "UPCE_5":
                    myType = BarcodeType.UPCE_5;
                    break;
                default:
                    break;
            }

            return myType;
        }
        /// <summary>
        /// 条形码类型选项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBarCodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the shown item text, the same string btnSave_Click stores in BarCodeType and
            // InitTemplates passes back here.
            this.barCode.BarcodeType = GetBarcodeType(cboBarCodeType.Text);
            this.barCode.Invalidate();
        }

        #endregion

        #region 显示条形码的数据选项发生变化 cboBarCodeNumShowType_SelectedIndexChanged

        /// <summary>
        /// 显示条形码的数据选项发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBarCodeNumShowType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index-to-position mapping as in InitTemplates: 0 is Bottom, 1 is Top and 2 is
            // None.
            switch (this.cboBarCodeNumShowType.SelectedIndex)
            {
                case 0:
                    barCode.TextPosition = BarcodeTextPosition.Bottom;
                    break;
                case 1:
                    barCode.TextPosition = BarcodeTextPosition.Top;
                    break;
                case 2:
                    barCode.TextPosition = BarcodeTextPosition.None;
                    break;
            }

            barCode.Invalidate();
        }

        #endregion

        #region 条码大小变化 btnBarCodeSize_Click

        /// <summary>
        /// 条码大小变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBarCodeSize_Click(object sender, EventArgs e)
        {
            // Clears label highlights and makes the barcode the selection, whichever control was
            // selected before.
            foreach (object o in this.pnlPage.Controls)
            {
                if (o.GetType().Name == "Label")
                {
                    Label lbl = (Label)o;
                    lbl.BorderStyle = BorderStyle.None;
                    lbl.BackColor = Color.Transparent;
                }
                else if (o.GetType().Name == "BarcodeControl")
                {
                    this.objSelect = o;
                    ((Cobainsoft.Windows.Forms.BarcodeControl)o).Focus();
                }
            }

            ((Cobainsoft.Windows.Forms.BarcodeControl)this.objSelect).BackColor = Color.DeepSkyBlue;
            // Reads only the pixel fields; text that is not a whole number makes Convert.ToInt32
            // throw.
            Size barCodeSize = new Size(Convert.ToInt32(this.txtBarCodeSizeX.Text.Trim()), Convert.ToInt32(this.txtBarCodeSizeY.Text.Trim()));
            ((Cobainsoft.Windows.Forms.BarcodeControl)this.objSelect).Size = barCodeSize;

            // Only negative coordinates are pulled back to 0. A barcode grown past the right or
            // bottom edge stays there until btnPageSize_Click runs or the barcode is dragged.
            Point point = new Point(barCode.Location.X, barCode.Location.Y);

            if (point.X < 0)
            {
                point.X = 0;
            }
            if (point.Y < 0)
            {
                point.Y = 0;
            }
            barCode.Location = point;
            barCode.Invalidate();
        }

        #endregion

        #region Lable，点击选中，位置监听控件项

        /// <summary>
        /// Highlights the clicked label or barcode and makes it the selection. Every other
        /// highlight is cleared first, so at most one control is marked.
        /// </summary>
        private void obj_Click(object sender, EventArgs e)
        {
            foreach (object o in this.pnlPage.Controls)
            {
                if (o.GetType().Name == "Label")
                {
                    Label lbl = (Label)o;
                    lbl.BorderStyle = BorderStyle.None;
                    lbl.BackColor = Color.Transparent;
                }
                else if (o.GetType().Name == "BarcodeControl")
                {
                    ((Cobainsoft.Windows.Forms.BarcodeControl)o).BackColor = Color.White;
                }
            }

            Label l;

            if (sender.GetType().Name == "Label")
            {
                l = (Label)sender;
                // The DeepSkyBlue back colour marks the selection. Focus routes arrow keys to
                // obj_PreviewKeyDown.
                l.BackColor = Color.DeepSkyBlue;
                l.Focus();
            }
            else if (sender.GetType().Name == "BarcodeControl")
            {
                ((Cobainsoft.Windows.Forms.BarcodeControl)sender).BackColor = Color.DeepSkyBlue;
                ((Cobainsoft.Windows.Forms.BarcodeControl)sender).Focus();
            }

            // Set after highlighting, so the key and mouse handlers act on this control from now
            // on.
            this.objSelect = sender;
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // Mono recreates a label's window on each BorderStyle change, which raises Leave and
            // Enter again, so hovering is shown by a back colour; a selected label keeps its own.
            if (lbl.BackColor != Color.DeepSkyBlue)
            {
                lbl.BackColor = Color.LightBlue;
            }
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // A DeepSkyBlue back colour marks a selected label, so leaving it keeps that colour.
            // The highlight colour set in obj_Click must match this test.
            if (lbl.BackColor != Color.DeepSkyBlue)
            {
                lbl.BackColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Moves the selected control one pixel per arrow key, whichever control raised the event.
        /// There is no clamping here, so nudging can push a control partly off the page.
        /// </summary>
        private void obj_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (this.objSelect != null)
            {
                //如果选择的对象为Label
                if (this.objSelect.GetType().Name == "Label")
                {
                    Label lbl = (Label)this.objSelect;

                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            lbl.Location = new Point(lbl.Location.X - 1, lbl.Location.Y);
                            break;
                        case Keys.Right:
                            lbl.Location = new Point(lbl.Location.X + 1, lbl.Location.Y);
                            break;
                        case Keys.Up:
                            lbl.Location = new Point(lbl.Location.X, lbl.Location.Y - 1);
                            break;
                        case Keys.Down:
                            lbl.Location = new Point(lbl.Location.X, lbl.Location.Y + 1);
                            break;
                        default: break;
                    }
                }//如果选择的对象为BarCode
                else if (this.objSelect.GetType().Name == "BarcodeControl")
                {
                    // Moves the barCode field directly. In the shown code it is the only
                    // BarcodeControl on the page.
                    switch (e.KeyCode)
                    {
                        case Keys.Left:
                            barCode.Location = new Point(barCode.Location.X - 1, barCode.Location.Y);
                            break;
                        case Keys.Right:
                            barCode.Location = new Point(barCode.Location.X + 1, barCode.Location.Y);
                            break;
                        case Keys.Up:
                            barCode.Location = new Point(barCode.Location.X, barCode.Location.Y - 1);
                            break;
                        case Keys.Down:
                            barCode.Location = new Point(barCode.Location.X, barCode.Location.Y + 1);
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// 拖动标签 MoveLabel
        /// </summary>
        /// <param name="obj"></param>
        private void MoveLabel(object obj)
        {
            // Moves the control by the mouse travel between MouseDown and MouseUp, then keeps it
            // inside the page. Both points are in form client coordinates, so their difference
            // equals the move on the panel. For example, with the mouse down at (100, 50) and up
            // at (130, 40), a label at (20, 30) goes to (50, 20).
            if (obj.GetType().Name == "Label")
            {
                Label lbl = (Label)obj;

                Point newlocation = this.PointToClient(Control.MousePosition);

                int changeX = newlocation.X - mouseOldPoint.X;
                int changeY = newlocation.Y - mouseOldPoint.Y;
                int newX = lbl.Location.X + changeX;
                int newY = lbl.Location.Y + changeY;

                // Left and top are clamped to 0 first. The right and bottom checks come after and
                // win when both apply.
                if (newX < 0)
                {
                    newX = 0;
                }
                if (newY < 0)
                {
                    newY = 0;
                }

                if(newX + lbl.Size.Width> this.pnlPage.Size.Width)
                {
                    newX = this.pnlPage.Size.Width - lbl.Size.Width;
                }

                if(newY + lbl.Size.Height>this.pnlPage.Size.Height)
                {
                    newY = this.pnlPage.Size.Height - lbl.Size.Height;
                }

                lbl.Location = new Point(newX, newY);
            }
            else
            {
                // Anything that is not a Label is taken to be the barcode control.
                Cobainsoft.Windows.Forms.BarcodeControl barcodeControl = (Cobainsoft.Windows.Forms.BarcodeControl)obj;

                Point newlocation = this.PointToClient(Control.MousePosition);

                int changeX = newlocation.X - mouseOldPoint.X;
                int changeY = newlocation.Y - mouseOldPoint.Y;
                int newX = barcodeControl.Location.X + changeX;
                int newY = barcodeControl.Location.Y + changeY;

                if (newX < 0)
                {
                    newX = 0;
                }
                if (newY < 0)
                {
                    newY = 0;
                }

                if (newX + barcodeControl.Size.Width > this.pnlPage.Size.Width)
                {
                    newX = this.pnlPage.Size.Width - barcodeControl.Size.Width;
                }

                if (newY + barcodeControl.Size.Height > this.pnlPage.Size.Height)
                {
                    newY = this.pnlPage.Size.Height - barcodeControl.Size.Height;
                }


                barcodeControl.Location = new Point(newX, newY);
            }
        }

        /// <summary>
        /// Arms a drag only when the pressed control has the same type name as the current
        /// selection. MouseDown comes before Click, so the press that first selects a control does
        /// not arm a drag, and the next press does. Only the type is compared, so while one label
        /// is selected, pressing another label also arms.
        /// </summary>
        private void obj_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.objSelect != null && sender.GetType().Name == this.objSelect.GetType().Name)
            {
                mouseOldPoint = Control.MousePosition;
                mouseOldPoint = this.PointToClient(mouseOldPoint);
            }
            else
            {
                mouseOldPoint = Point.Empty;
            }
        }

        private void obj_MouseUp(object sender, MouseEventArgs e)
        {
            // The whole move is applied at once on release; the control does not follow the mouse
            // while the button is held.
            if (this.objSelect != null && Point.Empty != mouseOldPoint && sender.GetType().Name == this.objSelect.GetType().Name)
            {
                MoveLabel(sender);
            }
        }

        #endregion

        #region 增加标签监听 btnAddTab_Click

        /// <summary>
        /// 增加标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddTab_Click(object sender, EventArgs e)
        {
            Label obj = new Label();
            // The new label's Tag gets the mapping key chosen in cboTab.
            obj.Tag = cboTab.SelectedValue;

            if ("Company".Equals(obj.Tag.ToString()))
            {
                obj.Text = basicSettings.Company.ToString();
            }
            else if ("FormBanner".Equals(obj.Tag.ToString()))
            {
                obj.Text = basicSettings.FormBanner.ToString();
            }
            else if ("FormBottom".Equals(obj.Tag.ToString()))
            {
                obj.Text = basicSettings.FormBottom.ToString();
            }
            else if ("CreateTime".Equals(obj.Tag.ToString()))
            {
                obj.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                // Ordinary keys show the picker's caption text rather than live data.
                obj.Text = cboTab.Text;
            }

            obj.AutoSize = true;
            // Starting font for new labels; btnFontSetting_Click can change it afterwards.
            obj.Font = new Font("Arial", 6.75F);
            // Placed at the page centre by integer division; for example, a 215 by 113 px page
            // gives (107, 56).
            obj.Location = new Point(pnlPage.Size.Width / 2, pnlPage.Size.Height / 2);
            obj.Click += new EventHandler(obj_Click);
            obj.MouseLeave += new EventHandler(lbl_MouseLeave);
            obj.MouseEnter += new EventHandler(lbl_MouseEnter);
            obj.PreviewKeyDown += new PreviewKeyDownEventHandler(obj_PreviewKeyDown);
            obj.MouseDown += new MouseEventHandler(obj_MouseDown);
            obj.MouseUp += new MouseEventHandler(obj_MouseUp);
            // A transparent background lets the hover and selection colours in the mouse and click
            // handlers stand out.
            obj.BackColor = Color.Transparent;
            obj.ContextMenuStrip = this.lblMenu;
            this.pnlPage.Controls.Add(obj);

            // Re-adding the barcode keeps it at the bottom of the z-order, as in InitTemplates.
            if (this.pnlPage.Controls.IndexOf(this.barCode) >= 0)
            {
                this.pnlPage.Controls.Remove(this.barCode);
            }
            this.pnlPage.Controls.Add(barCode);

            this.pnlPage.Invalidate();
        }

        #endregion

        #region 删除标签监听 deleteLblTSMI_Click

        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteLblTSMI_Click(object sender, EventArgs e)
        {
            // Deletes the current selection only when it is a label. With the barcode or nothing
            // selected, the menu item does nothing.
            if (this.objSelect != null && this.objSelect.GetType().Name == "Label")
            {
                this.pnlPage.Controls.Remove((Label)this.objSelect);
                ((Label)this.objSelect).Dispose();
                // Cleared so that later handlers do not reach the disposed label through
                // objSelect.
                this.objSelect = null;

                this.pnlPage.Invalidate();
            }
        }

        #endregion

        #region 大小PX与MM转换

        /// <summary>
        /// Keeps each pixel field and its millimetre partner in step: leaving one rewrites the
        /// other. Cases match by control name, and text that does not parse makes Convert throw.
        /// Going back and forth can shift by rounding; for example, 44.98 mm becomes 170 px, which
        /// shows again as 44.98.
        /// </summary>
        private void txtSize_PXtoMM_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            switch (txt.Name)
            {
                case "txtPageSizeX":
                    this.txtPageSizeXmm.Text = GetPXtoMM(Convert.ToInt32(txt.Text.Trim()));
                    break;
                case "txtPageSizeY":
                    this.txtPageSizeYmm.Text = GetPXtoMM(Convert.ToInt32(txt.Text.Trim()));
                    break;
                case "txtPageSizeXmm":
                    this.txtPageSizeX.Text = GetMMtoPX(Convert.ToDecimal(txt.Text.Trim()));
                    break;
                case "txtPageSizeYmm":
                    this.txtPageSizeY.Text = GetMMtoPX(Convert.ToDecimal(txt.Text.Trim()));
                    break;
                case "txtBarCodeSizeX":
                    this.txtBarCodeSizeXmm.Text = GetPXtoMM(Convert.ToInt32(txt.Text.Trim()));
                    break;
                case "txtBarCodeSizeY":
                    this.txtBarCodeSizeYmm.Text = GetPXtoMM(Convert.ToInt32(txt.Text.Trim()));
                    break;
                case "txtBarCodeSizeXmm":
                    this.txtBarCodeSizeX.Text = GetMMtoPX(Convert.ToDecimal(txt.Text.Trim()));
                    break;
                case "txtBarCodeSizeYmm":
                    this.txtBarCodeSizeY.Text = GetMMtoPX(Convert.ToDecimal(txt.Text.Trim()));
                    break;
            }
        }

        private void txtSize_Click(Object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Selects the whole text on click so that a typed value replaces it.
            txt.SelectAll();
        }

        private string GetPXtoMM(int px)
        {
            // Computes px / 96 * 25.4, rounded to two places; for example, 215 px gives 56.89 and
            // 38 px gives 10.05 mm. The float literal 25.4f is widened to double.
            return Math.Round((Convert.ToDouble(px) / dpi * 25.4f), 2) + "";
        }

        private string GetMMtoPX(decimal mm)
        {
            // Computes mm * 96 * 10 / 254 in decimal, rounded to a whole pixel with Math.Round's
            // default round-half-to-even rule. For example, 56.89 mm gives 54614.4 / 254 = 215.02,
            // which is 215 px.
            return (int)(Math.Round(mm * dpi * 10 / 254, 0)) + "";
        }

        #endregion

        #region 保存

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Removes a selection highlight so that DrawToBitmap below captures the barcode on
            // white.
            this.barCode.BackColor = Color.White;

            if (templates == null)
            {
                templates = new brareto_templates();
            }

            templates.tmpName = this.txtTplName.Text.Trim();
            // Sizes and positions come from the controls, not the text boxes. Values typed but not
            // applied with a Setting button are not saved.
            templates.sizeX = pnlPage.Size.Width;
            templates.sizeY = pnlPage.Size.Height;
            templates.barCodeSizeX = barCode.Size.Width;
            templates.barCodeSizeY = barCode.Size.Height;
            templates.barCodePostionX = barCode.Location.X;
            templates.barCodePostionY = barCode.Location.Y;
            templates.BarCodePostion = cboBarCodeNumShowType.SelectedIndex;
            templates.BarCodeType = cboBarCodeType.Text;
            // Stored as 1 or 0, the form InitTemplates reads back.
            templates.IsHiddenBarCode = chkbarcode.Checked == true ? 1 : 0;

            // Renders a preview of the page: a white background, the barcode unless hidden, then
            // each label's text in black at its position. Label colours and highlights are not
            // drawn.
            Bitmap bit_Template = new Bitmap(this.pnlPage.Size.Width, this.pnlPage.Size.Height);

            Graphics graph_Template = Graphics.FromImage(bit_Template);

            graph_Template.Clear(Color.White);

            //如果条形码不隐藏则绘制条码，否则不绘制
            if (templates.IsHiddenBarCode == 0)
            {
                Bitmap myBitmap = new Bitmap(barCode.Size.Width, barCode.Size.Height);
                // Captures the barcode control as it is rendered on screen, including the type and
                // text position in use.
                barCode.DrawToBitmap(myBitmap, new Rectangle(0, 0, myBitmap.Size.Width, barCode.Size.Height));

                graph_Template.DrawImage(myBitmap,
                barCode.Location.X, barCode.Location.Y);//写入条码
                myBitmap.Dispose();
            }

            Point p = Point.Empty;

            Label lbl_Tem = null;

            System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            // Walks all panel controls but draws only labels, after the barcode, so their text
            // lands on top of it.
            foreach (Control obj in pnlPage.Controls)
            {
                if (obj.GetType().Name == "Label")
                {
                    lbl_Tem = (Label)obj;

                    p = new Point(lbl_Tem.Location.X, lbl_Tem.Location.Y);

                    graph_Template.DrawString(lbl_Tem.Text, lbl_Tem.Font, myBrush, p);
                }
            }
            myBrush.Dispose();

            MemoryStream m = new MemoryStream();
            // The preview is stored as BMP bytes on the template.
            bit_Template.Save(m, System.Drawing.Imaging.ImageFormat.Bmp);

            templates.cutline = m.ToArray();

            try
            {
                // An id of 0 means insert; Add returns the new id, which the label rows below need
                // as t_id.
                if (templates.id == 0)
                {
                    templates.id = new BLL.brareto_templates().Add(templates);
                }
                else
                {
                    new BLL.brareto_templates().Update(templates);
                }

                //释放资源
                graph_Template.Dispose();
                m.Close();
                bit_Template.Dispose();

                // Label rows are replaced wholesale: all rows of this template are deleted, then
                // one row is added for each label now on the panel, in Controls order.
                new BLL.brareto_Lable().DeleteByTemplatesID(templates.id);

                List<brareto_Lable> list_Lable = new List<brareto_Lable>();

                BLL.brareto_Lable bll = new BLL.brareto_Lable();

                brareto_Lable model = null;

                foreach (Control obj in pnlPage.Controls)
                {
                    if (obj.GetType().Name == "Label")
                    {
                        lbl_Tem = (Label)obj;

                        model = new brareto_Lable();
                        model.t_id = templates.id;
                        model.lableX = lbl_Tem.Location.X;
                        model.lableY = lbl_Tem.Location.Y;
                        // Stores the font as family name, style flags and point size;
                        // InitTemplates rebuilds it from these fields through
                        // PublicMethod.GetFont.
                        model.fontFamily = lbl_Tem.Font.FontFamily.Name;
                        model.underline = lbl_Tem.Font.Underline;
                        model.strikeout = lbl_Tem.Font.Strikeout;
                        model.bold = lbl_Tem.Font.Bold;
                        model.italic = lbl_Tem.Font.Italic;
                        model.fontSize = Convert.ToDecimal(lbl_Tem.Font.Size);
                        // The mapping is the key kept in Tag since the label was loaded or added.
                        model.mapping = lbl_Tem.Tag.ToString();

                        bll.Add(model);
                        model = null;
                    }
                }

                MessageBox.Show(LoadXML.UiMsg_MsgSaveSuccess, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult closes a form shown with ShowDialog and reports OK to the
                // caller, which can then read Templates.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A failed database call is shown as its message and the form stays open. The
                // template row may already be written if the failure came during the label writes.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region 隐藏条形码选择后

        /// <summary>
        /// 隐藏条形码选择后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkbarcode_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding only sets Visible and disables the barcode settings group. The control stays
            // on the panel, and btnSave_Click checks the flag to leave it out of the preview.
            if (chkbarcode.Checked)
            {
                this.barCode.Visible = false;
                this.groupBox5.Enabled = false;
            }
            else
            {
                this.barCode.Visible = true;
                this.groupBox5.Enabled = true;
            }
        }

        #endregion
    }
}
