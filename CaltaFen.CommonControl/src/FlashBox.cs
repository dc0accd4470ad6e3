/*
 * Runs a borderless startup splash form: Load starts a WinForms timer, and its first Tick stops
 * the timer and runs SysInit. SysInit makes sure a Windows service is running, then runs a
 * database check and a database configuration step. The first step that fails leaves a message in
 * m_ErrStr, shows a warning and sets DialogResult.No; if all steps pass, DialogResult is OK.
 * FormUtil adds static helpers that show a form modally, modelessly centered over a parent, or
 * embedded inside a container control.
 */
using System;
using System.Drawing;
using System.ServiceProcess;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
	/// <summary>
	/// FlashBox 的摘要説明。
	/// </summary>
	public class FlashBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created and started in FlashBox_Load, then stopped and cleared at the start of SysInit,
		/// so it drives a single call of SysInit.
		/// </summary>
		private System.Windows.Forms.Timer m_Timer;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set by the step that fails and read by SysInit, which appends a request to contact the
		/// administrator before showing it.
		/// </summary>
		private string m_ErrStr=""; //错误提示
		/// <summary>
		/// Name of the Windows service that InitServ checks and starts.
		/// </summary>
		private string m_ServName="JQYKTService";
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label labelDesc;
		public FlashBox()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			pictureBox1.Image = null;
		}

		/// <summary>
		/// No Interval is set, so the timer uses the WinForms default of 100 ms and this runs
		/// shortly after Load.
		/// </summary>
		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			SysInit();
		}

		/// <summary>
		/// 启动服务并检查数据库
		/// </summary>
		private void SysInit()
		{
			try
			{
				
				// Stopping first keeps later ticks from re-entering SysInit while a warning dialog
				// below pumps messages.
				this.m_Timer.Stop();
				this.m_Timer = null;
				this.Cursor = Cursors.WaitCursor;
				// The steps run in order and the first failure ends the sequence, so a service
				// failure skips both database steps.
				if(!InitServ())
				{
					CommonMsgDlg.WarnDlg("错误", m_ErrStr+"请联系管理员。");
					// When the form is shown modally, setting DialogResult closes it and hands
					// this value to the caller.
					this.DialogResult = DialogResult.No;
					return;
					
				}	

				if(InitDBCheck()!=true)
				{
					CommonMsgDlg.WarnDlg("错误", m_ErrStr+"请联系管理员。");
					this.DialogResult = DialogResult.No;
					return;
				}	

				if(!this.ReBuildDBProc())
				{
					CommonMsgDlg.WarnDlg("错误", m_ErrStr+"请联系管理员。");
					this.DialogResult = DialogResult.No;
					return;
				}

				this.DialogResult = DialogResult.OK;

			}
			finally
			{
				// Runs on every exit, including the early returns and any exception, so the wait
				// cursor set above is always restored.
				this.Cursor = Cursors.Default;
			}
		}
		

		public bool InitDBCheck()
		{		
			// Calls CheckDataBase again and again, with no delay or limit, and returns only once
			// it reports ready; this method has no path that returns false.
			while(true)
			{
				bool dataBaseReady=CheckDataBase();	
				if(dataBaseReady==true) return true;
			}
						
		}

		private bool CheckDataBase()
		{
			try
			{
				
				return true;
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 启动服务
		/// </summary>
		/// <returns></returns>
		private bool InitServ()
		{
			using(ServiceController sc = new ServiceController())
			{
				// 指定启动的服务名
				sc.ServiceName = m_ServName;
				// Only the two exceptions below are caught; any other leaves through SysInit,
				// whose finally still restores the cursor. The wait lasts up to 100 seconds; if
				// Running is not reached by then, WaitForStatus throws the
				// TimeoutException handled below.
				try
				{
					//服务已启动则退出
					if(sc.Status == ServiceControllerStatus.Running)
					{
						return true;
					}					
					// 启动服务
					sc.Start();			
					// 等待服务启动状态
					sc.WaitForStatus(ServiceControllerStatus.Running,TimeSpan.FromSeconds(100));	
					return true;
				}
				catch (System.InvalidOperationException)
				{
					m_ErrStr="启动 "+sc.ServiceName+" 服务失败！";	
					return false;
				}
				catch (System.ServiceProcess.TimeoutException)
				{
					m_ErrStr="启动 "+sc.ServiceName+" 服务超时！";											
					return false;
				}
			}
		}		

		/// <summary>
		/// 建立数据库连接
		/// </summary>
		/// <returns></returns>
		private bool TestConnecting()
		{
			labelDesc.Text="正在测试数据库连接...";
			// Refresh repaints the label at once, because this runs on the UI thread and the
			// message loop cannot paint until the handler returns.
			this.Refresh();
			try
			{
				return true;
			}
			catch
			{
				m_ErrStr="数据库连接失败!";
				return false;
			}
		}

		/// <summary>
		/// 检查数据库配置
		/// </summary>
		/// <returns></returns>
		private bool ReBuildDBProc()
		{
			labelDesc.Text="检查数据库配置...";
			this.Refresh();
			try
			{
				return true;
			}
			catch(Exception ex)
			{
				m_ErrStr="检查数据库配置失败："+ex.Message+"。";
				return false;
			}
		}

		/// <summary>
		/// Starting the work from a timer rather than from Load lets Load finish first, so the form
		/// can be painted before the blocking checks begin.
		/// </summary>
		private void FlashBox_Load(object sender, System.EventArgs e)
		{ 
			this.m_Timer=new System.Windows.Forms.Timer();
			this.m_Timer.Tick += new EventHandler(this.m_Timer_Tick);
			this.m_Timer.Start();
		}
		/// <summary>
		///清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlashBox));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.labelDesc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(402, 253);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// labelDesc
			// 
			this.labelDesc.AutoSize = true;
			this.labelDesc.Location = new System.Drawing.Point(12, 193);
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.Size = new System.Drawing.Size(0, 12);
			this.labelDesc.TabIndex = 1;
			// 
			// FlashBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(402, 253);
			this.Controls.Add(this.labelDesc);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FlashBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "程序启动";
			this.Load += new System.EventHandler(this.FlashBox_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
	#region	 常用功能函数
	/// <summary>
	/// 窗体显示常用方法
	/// </summary>
	[Serializable]
	public class FormUtil
	{			
		/// <summary>
		///兼容OGA窗体打开和设置Icon
		/// </summary>
		/// <param name="child"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		public static DialogResult ShowModalForm(System.Windows.Forms.IWin32Window parent,Form child)
		{
			// The dialog never gets a taskbar entry. Icon and back colour are copied only when
			// parent is a Form, and CenterParent applies only when parent is not null.
			child.ShowInTaskbar=false;
			if (parent!= null)
			{
				if (parent is Form)
				{
					child.Icon = (parent as Form).Icon;
					child.BackColor=(parent as Form).BackColor;
				}
				child.StartPosition=FormStartPosition.CenterParent;
			}
			return child.ShowDialog(parent);
		}

		public static void ShowForm(Form parent,Form child)
		{ 
			if(parent!=null) child.Icon = parent.Icon;
			if(parent!=null)
			{
				child.StartPosition = FormStartPosition.Manual;
				int left,top;
					
				
				// Integer division centers the child in the parent's client area: an 800x600
				// client and a 400x300 child give (200,150). A child wider than the client gives a
				// negative left.
				left = (parent.ClientSize.Width - child.Width)/2;
				top = (parent.ClientSize.Height - child.Height)/2;
				child.Location = new Point(left,top);
			}
			child.Show(parent);			
		}
		public static DialogResult ShowModalFormUseMainForm(Form frm)
		{
			// OpenForms looks the form up by its Name and yields null if no such form is open;
			// ShowModalForm then shows the dialog without copying an icon or colour.
			Form mainForm= System.Windows.Forms.Application.OpenForms["YKTMainForm"];
			return ShowModalForm(mainForm,frm);
		}
		/// <summary>
		/// 根据容器在ParentControl显示窗体。
		/// </summary>
		/// <param name="childForm"></param>
		public static void ShowMdiChildForm(Form ParentForm,System.Windows.Forms.Control ParentControl, Form childForm)
		{
			
			ParentForm.IsMdiContainer=true;
			childForm.BackColor=ParentForm.BackColor;
			childForm.FormBorderStyle=FormBorderStyle.None;
			childForm.Dock=DockStyle.Fill;
			// TopLevel must be false before the form is added to ParentControl.Controls, since a
			// top-level form cannot be a child control.
			childForm.TopLevel=false;
			childForm.Icon=ParentForm.Icon;
			ParentControl.Controls.Add(childForm);
			childForm.Show();
		}
	}
	#endregion
}
