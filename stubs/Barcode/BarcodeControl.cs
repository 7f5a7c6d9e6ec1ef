// Stand-in for the barcode control Cobainsoft.Windows.Forms.BarcodeControl, outside code that
// cannot be had here. Written from its callers (formsPrint.cs, templatesFrm.cs,
// templatesFrm.Designer.cs): a Control with the members they use, drawing the barcode of Data
// through ZXing.Net for the types that package knows; other types are drawn as Code 128.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;

namespace Cobainsoft.Windows.Forms
{
    public enum BarcodeType
    {
        CODE128A, CODE128B, CODE128C, Code2of5, CODABAR, Code39, Code39Extended, CODE93,
        EAN128A, EAN128B, EAN128C, EAN13, EAN13_2, EAN13_5, EAN8, EAN8_2, EAN8_5,
        Interleaved2of5, Plessey, MSEMod10SelfChecking, MSEDouble10SelfChecking,
        MSEMod11SelfChecking, MSEMod1110SelfChecking, PLANET, POSTNET, RoyalMail,
        UPCA, UPCA_2, UPCA_5, UPCE, UPCE_2, UPCE_5
    }

    /// <summary>
    /// templatesFrm names the no-text position None and formsPrint names it NoText; both names
    /// stand for the same value here.
    /// </summary>
    public enum BarcodeTextPosition
    {
        None, Top, Bottom, NoText = None
    }

    /// <summary>What is drawn when Data cannot be encoded in BarcodeType.</summary>
    public enum InvalidDataAction
    {
        DisplayNothing, RenderBarcode
    }

    public class BarcodeControl : Control
    {
        private string data = "";
        private BarcodeType barcodeType = BarcodeType.CODE128B;
        private BarcodeTextPosition textPosition = BarcodeTextPosition.Bottom;

        public string AddOnCaption { get; set; }
        public string AddOnData { get; set; }
        public string CopyRight { get; set; }
        public InvalidDataAction InvalidDataAction { get; set; }
        public float LowerTopTextBy { get; set; }
        public float RaiseBottomTextBy { get; set; }
        public bool ShowCode39StartStop { get; set; }
        public bool PixelAligned { get; set; }
        public bool StretchText { get; set; }

        public string Data
        {
            get { return data; }
            set { data = value ?? ""; Invalidate(); }
        }

        public BarcodeType BarcodeType
        {
            get { return barcodeType; }
            set { barcodeType = value; Invalidate(); }
        }

        public BarcodeTextPosition TextPosition
        {
            get { return textPosition; }
            set { textPosition = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws the barcode with its text into rect, in the units the Graphics already uses
        /// (formsPrint passes the template's pixel rectangle with GraphicsUnit.Inch).
        /// </summary>
        public void Draw(Graphics g, Rectangle rect, GraphicsUnit unit)
        {
            using (Brush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, rect);
            }
            BitMatrix bars = Encode();
            if (bars == null || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            Rectangle barRect = rect;
            if (textPosition != BarcodeTextPosition.None && data.Length > 0)
            {
                int textHeight = (int)Math.Ceiling(g.MeasureString(data, Font).Height);
                RectangleF textRect;
                if (textPosition == BarcodeTextPosition.Top)
                {
                    textRect = new RectangleF(rect.X, rect.Y + LowerTopTextBy, rect.Width, textHeight);
                    barRect = new Rectangle(rect.X, rect.Y + textHeight, rect.Width, rect.Height - textHeight);
                }
                else
                {
                    textRect = new RectangleF(rect.X, rect.Bottom - textHeight - RaiseBottomTextBy, rect.Width, textHeight);
                    barRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height - textHeight);
                }
                using (Brush fore = new SolidBrush(ForeColor))
                using (StringFormat centre = new StringFormat())
                {
                    centre.Alignment = StringAlignment.Center;
                    g.DrawString(data, Font, fore, textRect, centre);
                }
            }

            // One row of modules stretched across the rectangle's width.
            float module = (float)barRect.Width / bars.Width;
            using (Brush fore = new SolidBrush(ForeColor))
            {
                for (int x = 0; x < bars.Width; x++)
                {
                    if (bars[x, 0])
                    {
                        g.FillRectangle(fore, barRect.X + x * module, barRect.Y, module, barRect.Height);
                    }
                }
            }
        }

        /// <summary>The bars of Data, or null when nothing is to be drawn.</summary>
        private BitMatrix Encode()
        {
            if (data.Length == 0)
            {
                return null;
            }
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;
            MultiFormatWriter writer = new MultiFormatWriter();
            try
            {
                return writer.encode(data, ZXingFormat(barcodeType), 0, 1, hints);
            }
            catch (Exception)
            {
                if (InvalidDataAction == InvalidDataAction.DisplayNothing)
                {
                    return null;
                }
                return writer.encode(data, BarcodeFormat.CODE_128, 0, 1, hints);
            }
        }

        private static BarcodeFormat ZXingFormat(BarcodeType type)
        {
            switch (type)
            {
                case BarcodeType.CODABAR: return BarcodeFormat.CODABAR;
                case BarcodeType.Code39:
                case BarcodeType.Code39Extended: return BarcodeFormat.CODE_39;
                case BarcodeType.CODE93: return BarcodeFormat.CODE_93;
                case BarcodeType.EAN13:
                case BarcodeType.EAN13_2:
                case BarcodeType.EAN13_5: return BarcodeFormat.EAN_13;
                case BarcodeType.EAN8:
                case BarcodeType.EAN8_2:
                case BarcodeType.EAN8_5: return BarcodeFormat.EAN_8;
                case BarcodeType.UPCA:
                case BarcodeType.UPCA_2:
                case BarcodeType.UPCA_5: return BarcodeFormat.UPC_A;
                case BarcodeType.UPCE:
                case BarcodeType.UPCE_2:
                case BarcodeType.UPCE_5: return BarcodeFormat.UPC_E;
                case BarcodeType.Interleaved2of5: return BarcodeFormat.ITF;
                case BarcodeType.Plessey: return BarcodeFormat.PLESSEY;
                case BarcodeType.MSEMod10SelfChecking:
                case BarcodeType.MSEDouble10SelfChecking:
                case BarcodeType.MSEMod11SelfChecking:
                case BarcodeType.MSEMod1110SelfChecking: return BarcodeFormat.MSI;
                default: return BarcodeFormat.CODE_128;
            }
        }
    }
}
