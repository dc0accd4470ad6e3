/*
 * A fixed dialog that shows x, y, width and height in text boxes and, on confirm, returns them
 * through Tag as one comma-joined string. Cancel closes the dialog with DialogResult.Cancel and
 * leaves Tag unchanged.
 */
using System;
using System.Windows.Forms;

///<summary>
///主要用于设置所属容器中控件的坐标，使用方法，通过tag属性来可以获取值
///</summary>

namespace CaltaFen.CommonControl.Control.DragPanel
{
    public partial class FormPoint : Form
    {
        //构造函数，初始化窗体中控件
        public FormPoint(int x, int y,int w,int h)
        {
            InitializeComponent();
            txtXCoordinate.Text = x.ToString();
            txtYCoordinate.Text = y.ToString();
            txtWidth.Text  = w .ToString ();
            txtHeight.Text  = h .ToString ();

        }
        private void FormPoint_Load(object sender, EventArgs e)
        {


        }
        //点击确定，坐标、宽度、高度设置好
        private void btnConfrim_Click(object sender, EventArgs e)
        {
            
            // For example, x 10, y 20, width 60 and height 30 give "10,20,60,30"; the text is
            // stored exactly as typed.
            Tag = txtXCoordinate.Text + "," + txtYCoordinate.Text + "," + txtWidth.Text + "," + txtHeight.Text;
            this.Close();
        }
        //按下回车，同tab键
        private void FormPoint_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == 13)  //Return,Enter键
            {
                // Enter (character 13) is sent on as Tab, so it moves focus to the next field
                // instead of confirming; KeyPreview lets the form see the key first.
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }

        }
      
    }
}
