/*
 * Serializable form layout. It holds a list of text labels, each with a position and font, the
 * form's size, a title flag, and the barcode's size, location, type, position setting and number.
 * The constructor creates an empty label list so that a new model can take labels at once. The
 * List setter can still replace that list with another list or null.
 */
using System;
using System.Collections.Generic;

namespace ScaleDataGather.Model
{
    /// <summary>
    /// 实体标签
    /// </summary>
    [Serializable]
    public class brareto_FormsModel
    {
        /// <summary>
        /// Nested type, so outside code names it brareto_FormsModel.Label.
        /// </summary>
        public class Label
        {
            /// <summary>
            /// X and Y read 0 and Text reads null until set.
            /// </summary>
            private int x, y;
            private string text;
            private System.Drawing.Font _font;

            public System.Drawing.Font font
            {
                get { return _font; }
                set { _font = value; }
            }

            public int X
            {
                get { return x; }
                set { x = value; }
            }

            public int Y
            {
                get { return y; }
                set { y = value; }
            }

            public string Text
            {
                get { return text; }
                set { text = value; }
            }
        }

        List<Label> list;

        public List<Label> List
        {
            get { return list; }
            set { list = value; }
        }

        /// <summary>
        /// sizeX and sizeY are the form's own size, separate from the barcode's barSizeX and
        /// barSizeY.
        /// </summary>
        int _sizeX, _sizeY;

        public int sizeX
        {
            get { return _sizeX; }
            set { _sizeX = value; }
        }

        public int sizeY
        {
            get { return _sizeY; }
            set { _sizeY = value; }
        }

        int _barSizeX, _barSizeY;

        public int barSizeX
        {
            get { return _barSizeX; }
            set { _barSizeX = value; }
        }

        public int barSizeY
        {
            get { return _barSizeY; }
            set { _barSizeY = value; }
        }

        int _barLocalX, _barLocalY;

        public int barLocalX
        {
            get { return _barLocalX; }
            set { _barLocalX = value; }
        }

        public int barLocalY
        {
            get { return _barLocalY; }
            set { _barLocalY = value; }
        }


        private bool _hasTitle;

        public bool hasTitle
        {
            get { return _hasTitle; }
            set { _hasTitle = value; }
        }

        string _barType;

        public string barType
        {
            get { return _barType; }
            set { _barType = value; }
        }

        /// <summary>
        /// barPostion is an int, while barType and barNum are strings.
        /// </summary>
        private int _barPostion;

        public int barPostion
        {
            get { return _barPostion; }
            set { _barPostion = value; }
        }

        string _barNum;

        public string barNum
        {
            get { return _barNum; }
            set { _barNum = value; }
        }

        public brareto_FormsModel()
        {
            // Without this, List would be null on a new model and adding a label would throw.
            list = new List<Label>();
        }
    }
}
