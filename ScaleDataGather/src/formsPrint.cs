/*
 * Prints weighing forms through a barcode-capable template, one page per combined form, either in
 * a preview dialog or straight to the printer. Each public entry point loads the template selected
 * by the stored settings, configures a fresh barcode control when the template shows barcodes, and
 * combines the template with the forms into printList. It then wires PD_PrintPage to a new
 * PrintDocument. The fields barcodeControl1, printList and printPagei are shared state, so they
 * must be set before any page is rendered. PD_PrintPage draws printList[printPagei] and advances
 * the index.
 */
using ScaleDataGather.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ScaleDataGather
{
    public class formsPrint
    {
        PrintDocument pd;
        /// <summary>
        /// Loaded once in the constructor; its Templates_id picks the template for every print run
        /// and for every page.
        /// </summary>
        brareto_BasicSettings bs;
        /// <summary>
        /// Created only by CreateBarCode, and only when the template's IsHiddenBarCode is 0;
        /// PD_PrintPage uses it under the same condition.
        /// </summary>
        Cobainsoft.Windows.Forms.BarcodeControl barcodeControl1;
        /// <summary>
        /// Index of the next printList entry to draw. It is set to 0 before each run and again
        /// after the last page, so a re-render starts from the first page.
        /// </summary>
        int printPagei;
        /// <summary>
        /// One entry per printed page, holding barcode data and position plus the positioned text
        /// items.
        /// </summary>
        List<brareto_FormsModel> printList;

        public formsPrint()
        {
            bs = Model.BasicSettings.GetBasicSettings().GetBraretoBasicSettings();
        }


        /// <summary>
        /// The table must have a formID column; its ids are collected and the full forms are
        /// queried again. An empty table returns without showing anything.
        /// </summary>
        public void PrintReport(DataTable dt)
        {
            if (dt.Rows.Count == 0)//判断表是否有值
            {
                return;
            }

            brareto_templates templatesModel = new BLL.brareto_templates().GetModel(bs.Templates_id);


            System.Text.StringBuilder strWhere = new System.Text.StringBuilder();

            // A value of 0 means the barcode is shown.
            if (templatesModel.IsHiddenBarCode == 0)
            {
                CreateBarCode();
                barcodeControl1.Size = new Size(templatesModel.barCodeSizeX, templatesModel.barCodeSizeY);//设置条码的大小

                barcodeControl1.BarcodeType = templatesFrm.GetBarcodeType(templatesModel.BarCodeType);
                // The positions are templatesFrm's: 0 text below, 1 above, 2 no text.
                switch (templatesModel.BarCodePostion)
                {
                    case 0:
                    default:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Bottom;
                        break;
                    case 1:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Top;
                        break;
                    case 2:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.NoText;
                        break;
                }
            }


            // Builds a quoted, comma-separated id list. For example, formIDs A1 and B'2 give
            // 'A1','B''2', because doubling a single quote keeps it inside the SQL literal.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (strWhere.Length != 0)
                    strWhere.Append(",");
                strWhere.Append("'" + dt.Rows[i]["formID"].ToString().Replace("'", "''") + "'");
            }

            List<brareto_Forms> listForms = new BLL.brareto_Forms().GetModelList(" formID in (" + strWhere.ToString() + ") ");//得到所有过磅单信息




            printList = new BLL.CombinationFormModel(templatesModel, listForms, bs).GetCombinationMode();//组合模板变量属性

            // Reset so the first rendered page is entry 0 even if an earlier run stopped midway.
            printPagei = 0;
            pd = new PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage);
            PrintPreviewDialog ppg = new PrintPreviewDialog();

            // The preview window icon is loaded from zaltarix.ico in the application's start
            // folder; the file must be present there.
            Icon ico = new Icon(Application.StartupPath + @"\jadever.ico");
            ppg.Icon = ico;

            ppg.Document = pd;
            // Blocks until the dialog closes. The preview renders pages through PD_PrintPage, and
            // printing from the dialog renders them again, which relies on the index reset after
            // the last page.
            ppg.ShowDialog();
            // Disposed only after the modal dialog has closed, since the dialog uses the document
            // and icon while open.
            ppg.Dispose();
            ico.Dispose();
            pd.Dispose();
        }

        /// <summary>
        /// Same setup as the DataTable overload, but takes the forms directly, so no id lookup or
        /// empty-table check happens.
        /// </summary>
        public void PrintReport(List<brareto_Forms> listForms)
        {
            brareto_templates templatesModel = new BLL.brareto_templates().GetModel(bs.Templates_id);

            if (templatesModel.IsHiddenBarCode == 0)
            {
                CreateBarCode();
                barcodeControl1.Size = new Size(templatesModel.barCodeSizeX, templatesModel.barCodeSizeY);//设置条码的大小

                barcodeControl1.BarcodeType = templatesFrm.GetBarcodeType(templatesModel.BarCodeType);
                switch (templatesModel.BarCodePostion)
                {
                    case 0:
                    default:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Bottom;
                        break;
                    case 1:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Top;
                        break;
                    case 2:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.NoText;
                        break;
                }
            }


            printList = new BLL.CombinationFormModel(templatesModel, listForms, bs).GetCombinationMode();//组合模板变量属性

            printPagei = 0;
            pd = new PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage);
            PrintPreviewDialog ppg = new PrintPreviewDialog();

            Icon ico = new Icon(Application.StartupPath + @"\jadever.ico");
            ppg.Icon = ico;

            ppg.Document = pd;
            ppg.ShowDialog();
            ppg.Dispose();
            ico.Dispose();
            pd.Dispose();
        }


        /// <summary>
        /// 组合模式并直接打印.
        /// </summary>
        public void RealTimePrintReport(List<brareto_Forms> listForms)
        {
            brareto_templates templatesModel = new BLL.brareto_templates().GetModel(bs.Templates_id);


            if (templatesModel.IsHiddenBarCode == 0)
            {
                CreateBarCode();
                barcodeControl1.Size = new Size(templatesModel.barCodeSizeX, templatesModel.barCodeSizeY);//设置条码的大小

                barcodeControl1.BarcodeType = templatesFrm.GetBarcodeType(templatesModel.BarCodeType);
                switch (templatesModel.BarCodePostion)
                {
                    case 0:
                    default:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Bottom;
                        break;
                    case 1:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.Top;
                        break;
                    case 2:
                        barcodeControl1.TextPosition = Cobainsoft.Windows.Forms.BarcodeTextPosition.NoText;
                        break;
                }
            }


            printList = new BLL.CombinationFormModel(templatesModel, listForms, bs).GetCombinationMode();//组合模板变量属性

            printPagei = 0;
            pd = new PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PD_PrintPage);

            // Sends the pages to the document's default printer settings with no dialog.
            pd.Print();//直接打印出
        }


        /// <summary>
        /// formID为过秤单的ID
        /// </summary>
        /// <param name="formID"></param>
        public void PrintReport(object formID)
        {
            // A null or non-numeric id returns silently. For example, "42" parses to 42, giving
            // the filter " ID =42", so only a parsed number reaches the query.
            if (formID == null)
            {
                return;
            }
            long id;
            if (!long.TryParse(formID.ToString(), out id))
            {
                return;
            }
            // The rows found here are passed to the DataTable overload, which queries the forms
            // again by their formID.
            DataTable dt = new BLL.brareto_Forms().GetList(" ID =" + id).Tables[0];
            PrintReport(dt);
        }


        /// <summary>
        /// Runs once per page: it draws the barcode if shown, then every text item of the current
        /// entry, then decides whether another page follows.
        /// </summary>
        void PD_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            SolidBrush mySolidBrush = new SolidBrush(Color.Black);

            // The template is loaded again for each page, and its IsHiddenBarCode must match the
            // value used at setup, since barcodeControl1 exists only when setup saw 0.
            brareto_templates templatesModel = new BLL.brareto_templates().GetModel(bs.Templates_id);

            if (templatesModel.IsHiddenBarCode == 0)
            {
                barcodeControl1.BackColor = Color.White;
                // The control is reused across pages, so its Data is replaced per page and the
                // control is invalidated before drawing into a rectangle at the entry's barcode
                // location with the control's size.
                barcodeControl1.Data = printList[printPagei].barNum;
                barcodeControl1.Invalidate();
                barcodeControl1.Draw(g, new Rectangle(new Point(printList[printPagei].barLocalX, printList[printPagei].barLocalY), barcodeControl1.Size), GraphicsUnit.Inch);
            }



            // Each item is drawn in black at its own X and Y with its own font.
            foreach (var o in printList[printPagei].List)
            {
                g.DrawString(o.Text, o.font, mySolidBrush, new Point(o.X, o.Y));
            }
            mySolidBrush.Dispose();

            // Example with 3 entries: after pages 0 and 1 the index is 1 and 2, so HasMorePages is
            // true; after page 2 it becomes 3, which equals the count, so printing stops and the
            // index returns to 0.
            printPagei++;
            if (printPagei < printList.Count)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                printPagei = 0;
            }

        }


        /// <summary>
        /// Replaces any earlier control with a new one holding fixed defaults. Callers then set the
        /// size, barcode type and text position from the template.
        /// </summary>
        private void CreateBarCode()
        {
            barcodeControl1 = new Cobainsoft.Windows.Forms.BarcodeControl();//初始化条码 
            this.barcodeControl1.AddOnCaption = null;
            this.barcodeControl1.AddOnData = null;
            this.barcodeControl1.BackColor = System.Drawing.Color.White;
            this.barcodeControl1.Font = new System.Drawing.Font("Arial", 9F);
            this.barcodeControl1.ForeColor = System.Drawing.Color.Black;
            this.barcodeControl1.InvalidDataAction = Cobainsoft.Windows.Forms.InvalidDataAction.RenderBarcode;
            this.barcodeControl1.LowerTopTextBy = 0F;
            this.barcodeControl1.Name = "barcodeControl1";
            this.barcodeControl1.RaiseBottomTextBy = 0F;
            this.barcodeControl1.ShowCode39StartStop = false;
            this.barcodeControl1.PixelAligned = false;
            this.barcodeControl1.TabIndex = 0;
            this.barcodeControl1.StretchText = false;
            this.barcodeControl1.CopyRight = "";
        }

    }
}
