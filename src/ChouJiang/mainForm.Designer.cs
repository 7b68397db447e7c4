namespace ChouJiang
{
    partial class mainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainForm));
            this.pictureBox_main = new System.Windows.Forms.PictureBox();
            this.timer_YaoHao = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.数据导入toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.轮次管理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.准备就绪ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中签展示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据导出BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.系统设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.试用演示GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGAME2048 = new System.Windows.Forms.ToolStripMenuItem();
            this.关于软件IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出系统ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerShowPanel = new System.Windows.Forms.Timer(this.components);
            this.timer_setLocation = new System.Windows.Forms.Timer(this.components);
            this.timerAUTOsave = new System.Windows.Forms.Timer(this.components);
            this.label_titleCenterMiddle = new System.Windows.Forms.Label();
            this.label_titleTopMiddle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_YeMa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_main)).BeginInit();
            this.contextMenuStrip_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_main
            // 
            this.pictureBox_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_main.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_main.Image")));
            this.pictureBox_main.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_main.Name = "pictureBox_main";
            this.pictureBox_main.Size = new System.Drawing.Size(1276, 694);
            this.pictureBox_main.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_main.TabIndex = 0;
            this.pictureBox_main.TabStop = false;
            this.pictureBox_main.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_main_MouseDown);
            // 
            // timer_YaoHao
            // 
            this.timer_YaoHao.Interval = 1;
            this.timer_YaoHao.Tick += new System.EventHandler(this.timer_YaoHao_Tick);
            // 
            // contextMenuStrip_main
            // 
            this.contextMenuStrip_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据导入toolStripMenuItem,
            this.轮次管理ToolStripMenuItem,
            this.准备就绪ToolStripMenuItem,
            this.中签展示ToolStripMenuItem,
            this.数据导出BToolStripMenuItem,
            this.系统设置ToolStripMenuItem,
            this.toolStripSeparator1,
            this.试用演示GToolStripMenuItem,
            this.关于软件IToolStripMenuItem,
            this.退出系统ToolStripMenuItem});
            this.contextMenuStrip_main.Name = "contextMenuStrip_main";
            this.contextMenuStrip_main.Size = new System.Drawing.Size(142, 208);
            // 
            // 数据导入toolStripMenuItem
            // 
            this.数据导入toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据导入toolStripMenuItem.Image")));
            this.数据导入toolStripMenuItem.Name = "数据导入toolStripMenuItem";
            this.数据导入toolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.数据导入toolStripMenuItem.Text = "数据导入(&A)";
            this.数据导入toolStripMenuItem.Click += new System.EventHandler(this.数据导入toolStripMenuItem_Click);
            // 
            // 轮次管理ToolStripMenuItem
            // 
            this.轮次管理ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("轮次管理ToolStripMenuItem.Image")));
            this.轮次管理ToolStripMenuItem.Name = "轮次管理ToolStripMenuItem";
            this.轮次管理ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.轮次管理ToolStripMenuItem.Text = "轮次管理(&B)";
            this.轮次管理ToolStripMenuItem.Click += new System.EventHandler(this.轮次管理ToolStripMenuItem_Click);
            // 
            // 准备就绪ToolStripMenuItem
            // 
            this.准备就绪ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("准备就绪ToolStripMenuItem.Image")));
            this.准备就绪ToolStripMenuItem.Name = "准备就绪ToolStripMenuItem";
            this.准备就绪ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.准备就绪ToolStripMenuItem.Text = "准备就绪(&C)";
            this.准备就绪ToolStripMenuItem.Click += new System.EventHandler(this.准备就绪ToolStripMenuItem_Click);
            // 
            // 中签展示ToolStripMenuItem
            // 
            this.中签展示ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("中签展示ToolStripMenuItem.Image")));
            this.中签展示ToolStripMenuItem.Name = "中签展示ToolStripMenuItem";
            this.中签展示ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.中签展示ToolStripMenuItem.Text = "中签展示(&D)";
            this.中签展示ToolStripMenuItem.Click += new System.EventHandler(this.中签展示ToolStripMenuItem_Click);
            // 
            // 数据导出BToolStripMenuItem
            // 
            this.数据导出BToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("数据导出BToolStripMenuItem.Image")));
            this.数据导出BToolStripMenuItem.Name = "数据导出BToolStripMenuItem";
            this.数据导出BToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.数据导出BToolStripMenuItem.Text = "数据导出(&E)";
            this.数据导出BToolStripMenuItem.Click += new System.EventHandler(this.数据导出BToolStripMenuItem_Click);
            // 
            // 系统设置ToolStripMenuItem
            // 
            this.系统设置ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("系统设置ToolStripMenuItem.Image")));
            this.系统设置ToolStripMenuItem.Name = "系统设置ToolStripMenuItem";
            this.系统设置ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.系统设置ToolStripMenuItem.Text = "系统设置(&F)";
            this.系统设置ToolStripMenuItem.Click += new System.EventHandler(this.系统设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // 试用演示GToolStripMenuItem
            // 
            this.试用演示GToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGAME2048});
            this.试用演示GToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("试用演示GToolStripMenuItem.Image")));
            this.试用演示GToolStripMenuItem.Name = "试用演示GToolStripMenuItem";
            this.试用演示GToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.试用演示GToolStripMenuItem.Text = "益智游戏(&G)";
            // 
            // toolStripMenuItemGAME2048
            // 
            this.toolStripMenuItemGAME2048.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemGAME2048.Image")));
            this.toolStripMenuItemGAME2048.Name = "toolStripMenuItemGAME2048";
            this.toolStripMenuItemGAME2048.Size = new System.Drawing.Size(144, 22);
            this.toolStripMenuItemGAME2048.Text = "2048游戏(&A)";
            this.toolStripMenuItemGAME2048.Click += new System.EventHandler(this.toolStripMenuItemGAME2048_Click);
            // 
            // 关于软件IToolStripMenuItem
            // 
            this.关于软件IToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("关于软件IToolStripMenuItem.Image")));
            this.关于软件IToolStripMenuItem.Name = "关于软件IToolStripMenuItem";
            this.关于软件IToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.关于软件IToolStripMenuItem.Text = "使用说明(&H)";
            this.关于软件IToolStripMenuItem.Click += new System.EventHandler(this.关于软件IToolStripMenuItem_Click);
            // 
            // 退出系统ToolStripMenuItem
            // 
            this.退出系统ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("退出系统ToolStripMenuItem.Image")));
            this.退出系统ToolStripMenuItem.Name = "退出系统ToolStripMenuItem";
            this.退出系统ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.退出系统ToolStripMenuItem.Text = "退出系统(&I)";
            this.退出系统ToolStripMenuItem.Click += new System.EventHandler(this.退出系统ToolStripMenuItem_Click);
            // 
            // timerShowPanel
            // 
            this.timerShowPanel.Enabled = true;
            this.timerShowPanel.Interval = 5000;
            // 
            // timer_setLocation
            // 
            this.timer_setLocation.Enabled = true;
            this.timer_setLocation.Interval = 500;
            this.timer_setLocation.Tick += new System.EventHandler(this.timer_setLocation_Tick);
            // 
            // timerAUTOsave
            // 
            this.timerAUTOsave.Interval = 1000;
            // 
            // label_titleCenterMiddle
            // 
            this.label_titleCenterMiddle.AutoSize = true;
            this.label_titleCenterMiddle.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_titleCenterMiddle.ForeColor = System.Drawing.Color.Yellow;
            this.label_titleCenterMiddle.Location = new System.Drawing.Point(25, 18);
            this.label_titleCenterMiddle.Name = "label_titleCenterMiddle";
            this.label_titleCenterMiddle.Size = new System.Drawing.Size(438, 128);
            this.label_titleCenterMiddle.TabIndex = 4;
            this.label_titleCenterMiddle.Text = "顶部标题";
            this.label_titleCenterMiddle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_titleTopMiddle
            // 
            this.label_titleTopMiddle.AutoSize = true;
            this.label_titleTopMiddle.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_titleTopMiddle.ForeColor = System.Drawing.Color.Yellow;
            this.label_titleTopMiddle.Location = new System.Drawing.Point(25, 159);
            this.label_titleTopMiddle.Name = "label_titleTopMiddle";
            this.label_titleTopMiddle.Size = new System.Drawing.Size(438, 128);
            this.label_titleTopMiddle.TabIndex = 5;
            this.label_titleTopMiddle.Text = "中心标题";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(588, 544);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(250, 90);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 67;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label_YeMa
            // 
            this.label_YeMa.AutoSize = true;
            this.label_YeMa.ForeColor = System.Drawing.Color.Yellow;
            this.label_YeMa.Location = new System.Drawing.Point(844, 622);
            this.label_YeMa.Name = "label_YeMa";
            this.label_YeMa.Size = new System.Drawing.Size(47, 12);
            this.label_YeMa.TabIndex = 68;
            this.label_YeMa.Text = "001/001";
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1276, 694);
            this.Controls.Add(this.label_YeMa);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_titleTopMiddle);
            this.Controls.Add(this.label_titleCenterMiddle);
            this.Controls.Add(this.pictureBox_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "抽签系统 VER.20190123.17.50";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.mainForm_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_main)).EndInit();
            this.contextMenuStrip_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_main;
        private System.Windows.Forms.Timer timer_YaoHao;
        private System.Windows.Forms.Label labelHIDE;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_main;
        private System.Windows.Forms.ToolStripMenuItem 退出系统ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 系统设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 试用演示GToolStripMenuItem;
        private System.Windows.Forms.Timer timerShowPanel;
        private System.Windows.Forms.Timer timer_setLocation;
        private System.Windows.Forms.Timer timerAUTOsave;
        private System.Windows.Forms.ToolStripMenuItem 关于软件IToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGAME2048;
        private System.Windows.Forms.Label label_titleCenterMiddle;
        private System.Windows.Forms.Label label_titleTopMiddle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_YeMa;
        private System.Windows.Forms.ToolStripMenuItem 准备就绪ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据导入toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据导出BToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 轮次管理ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中签展示ToolStripMenuItem;
    }
}
