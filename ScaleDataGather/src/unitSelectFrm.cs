/*
 * Shows a borderless, topmost picker that presents each scale unit as a 50 x 50 button and hands
 * the clicked unit back to the caller. On Load the buttons are built from the unit list, five per
 * row on a 60-pixel grid, and the form is then sized to fit them. A click stores that button's
 * unit in Unit and sets DialogResult to OK; an empty unit list shows a message and sets
 * DialogResult to Cancel instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    public partial class unitSelectFrm : Form
    {
        private brareto_Sacle_Unit unit;
       
        public unitSelectFrm()
        {
            InitializeComponent();
            // Buttons are built in the Load handler, so the unit list is read when the form is
            // first shown rather than when it is constructed.
            this.Load += new EventHandler(InitFrm);
        }

        /// <summary>
        /// Null until a button is clicked; callers should read it only after the dialog returns OK.
        /// </summary>
        public brareto_Sacle_Unit Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private void InitFrm(object send, EventArgs e)
        {
           List<brareto_Sacle_Unit> list= new ScaleDataGather.BLL.brareto_Sacle_Unit().GetModelList("");
           if (list != null && list.Count > 0)
           {
               int x = 10,y=10;
               // Tracks the largest button position for the final form size; with seven units the
               // last row starts at y = 70 and the rightmost button sits at x = 250, giving (250 +
               // 60) x (70 + 60) = 310 x 130, a 10-pixel margin past each 50-pixel button.
               Point max = new Point(10,10);
               for (int i = 0; i < list.Count; i++)
               {
                   Button btn = new Button();
                   btn.Name = "btn" + i;
                   btn.Size = new System.Drawing.Size(50, 50);
                   // Every fifth button after the first starts a new row: i = 0 to 4 sit at x =
                   // 10, 70, 130, 190 and 250 on y = 10, and i = 5 moves to x = 10, y = 70.
                   if (i % 5 == 0 && i != 0)
                   {
                       x = 10;
                       y += 60;
                   }
                    btn.Location = new Point(x, y);
                   //记录按钮的最大X Y坐标
                   if (btn.Location.X > max.X) max.X = btn.Location.X;
                   if (btn.Location.Y > max.Y) max.Y = btn.Location.Y; 
                  
                   x +=60;
                   btn.TabIndex = i;
                   btn.Text = list[i].UnitDesc;
                   // The unit model is stored in Tag, so the click handler gets it back without a
                   // lookup.
                   btn.Tag = list[i];
            
                   btn.UseVisualStyleBackColor = true;
                   btn.ForeColor = Color.Black;
                   btn.Click += new System.EventHandler(this.Btn_Click);
                   this.Controls.Add(btn);
               }
               //容器大小动态变更
               this.Size = new System.Drawing.Size(max.X + 60, max.Y + 60);
           }
           else
           {
               MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_DataIsEmpty, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle);
               // Setting DialogResult closes the form when it is shown modally, so the caller sees
               // Cancel with Unit still null.
               this.DialogResult = DialogResult.Cancel;
           }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            Button objSender = ((System.Windows.Forms.Button)(sender));
            unit = (brareto_Sacle_Unit)objSender.Tag;
            // Closes a modal dialog with OK after Unit has been set.
            this.DialogResult = DialogResult.OK;
        }
    }
}
