namespace BELRETIA.RemoteBackup.Server
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.textBox1 = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel1 = new DSkin.Controls.DSkinLabel();
            this.dSkinButton1 = new DSkin.Controls.DSkinButton();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.dSkinGroupBox1 = new DSkin.Controls.DSkinGroupBox();
            this.dSkinPanel1 = new DSkin.Controls.DSkinPanel();
            this.dSkinLabel4 = new DSkin.Controls.DSkinLabel();
            this.dSkinProgressIndicator1 = new DSkin.Controls.DSkinProgressIndicator();
            this.dSkinButton5 = new DSkin.Controls.DSkinButton();
            this.textBox2 = new DSkin.Controls.DSkinTextBox();
            this.dSkinLabel2 = new DSkin.Controls.DSkinLabel();
            this.dSkinGroupBox2 = new DSkin.Controls.DSkinGroupBox();
            this.dSkinLabel3 = new DSkin.Controls.DSkinLabel();
            this.dSkinFlowLayoutPanel1 = new DSkin.Controls.DSkinFlowLayoutPanel();
            this.button2 = new DSkin.Controls.DSkinButton();
            this.button3 = new DSkin.Controls.DSkinButton();
            this.dSkinButton2 = new DSkin.Controls.DSkinButton();
            this.dSkinContextMenuStrip1 = new DSkin.Controls.DSkinContextMenuStrip();
            this.显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dSkinGroupBox1.SuspendLayout();
            this.dSkinPanel1.SuspendLayout();
            this.dSkinGroupBox2.SuspendLayout();
            this.dSkinFlowLayoutPanel1.SuspendLayout();
            this.dSkinContextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BitmapCache = false;
            this.textBox1.Location = new System.Drawing.Point(85, 55);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(242, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.TransparencyKey = System.Drawing.Color.Empty;
            this.textBox1.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.WaterText = "";
            this.textBox1.WaterTextOffset = new System.Drawing.Point(0, 0);
            // 
            // dSkinLabel1
            // 
            this.dSkinLabel1.Location = new System.Drawing.Point(13, 59);
            this.dSkinLabel1.Name = "dSkinLabel1";
            this.dSkinLabel1.Size = new System.Drawing.Size(66, 16);
            this.dSkinLabel1.TabIndex = 1;
            this.dSkinLabel1.Text = "备份文件夹";
            // 
            // dSkinButton1
            // 
            this.dSkinButton1.ButtonBorderColor = System.Drawing.Color.Gray;
            this.dSkinButton1.ButtonBorderWidth = 1;
            this.dSkinButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton1.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton1.HoverImage = null;
            this.dSkinButton1.Location = new System.Drawing.Point(333, 55);
            this.dSkinButton1.Name = "dSkinButton1";
            this.dSkinButton1.NormalImage = null;
            this.dSkinButton1.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton1.PressedImage = null;
            this.dSkinButton1.Radius = 5;
            this.dSkinButton1.ShowButtonBorder = true;
            this.dSkinButton1.Size = new System.Drawing.Size(79, 21);
            this.dSkinButton1.TabIndex = 2;
            this.dSkinButton1.Text = "选择文件夹";
            this.dSkinButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton1.TextPadding = 0;
            this.dSkinButton1.Click += new System.EventHandler(this.dSkinButton1_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.dSkinContextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "易备服务端";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // dSkinGroupBox1
            // 
            this.dSkinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinGroupBox1.BorderColor = System.Drawing.Color.LightGray;
            this.dSkinGroupBox1.Controls.Add(this.dSkinPanel1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinButton5);
            this.dSkinGroupBox1.Controls.Add(this.textBox2);
            this.dSkinGroupBox1.Controls.Add(this.dSkinLabel2);
            this.dSkinGroupBox1.Controls.Add(this.textBox1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinLabel1);
            this.dSkinGroupBox1.Controls.Add(this.dSkinButton1);
            this.dSkinGroupBox1.Location = new System.Drawing.Point(17, 37);
            this.dSkinGroupBox1.Name = "dSkinGroupBox1";
            this.dSkinGroupBox1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinGroupBox1.RightBottom")));
            this.dSkinGroupBox1.Size = new System.Drawing.Size(564, 125);
            this.dSkinGroupBox1.TabIndex = 3;
            this.dSkinGroupBox1.Text = "配置信息";
            // 
            // dSkinPanel1
            // 
            this.dSkinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinPanel1.Controls.Add(this.dSkinLabel4);
            this.dSkinPanel1.Controls.Add(this.dSkinProgressIndicator1);
            this.dSkinPanel1.Location = new System.Drawing.Point(237, 76);
            this.dSkinPanel1.Name = "dSkinPanel1";
            this.dSkinPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinPanel1.RightBottom")));
            this.dSkinPanel1.Size = new System.Drawing.Size(164, 47);
            this.dSkinPanel1.TabIndex = 1;
            this.dSkinPanel1.Text = "dSkinPanel1";
            this.dSkinPanel1.Visible = false;
            // 
            // dSkinLabel4
            // 
            this.dSkinLabel4.Location = new System.Drawing.Point(46, 17);
            this.dSkinLabel4.Name = "dSkinLabel4";
            this.dSkinLabel4.Size = new System.Drawing.Size(103, 16);
            this.dSkinLabel4.TabIndex = 7;
            this.dSkinLabel4.Text = "正在等待服务启动";
            // 
            // dSkinProgressIndicator1
            // 
            this.dSkinProgressIndicator1.Location = new System.Drawing.Point(6, 5);
            this.dSkinProgressIndicator1.Name = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.Percentage = 0F;
            this.dSkinProgressIndicator1.Size = new System.Drawing.Size(36, 36);
            this.dSkinProgressIndicator1.TabIndex = 1;
            this.dSkinProgressIndicator1.Text = "正在等待服务启动";
            // 
            // dSkinButton5
            // 
            this.dSkinButton5.ButtonBorderWidth = 1;
            this.dSkinButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton5.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton5.HoverImage = null;
            this.dSkinButton5.Location = new System.Drawing.Point(85, 85);
            this.dSkinButton5.Name = "dSkinButton5";
            this.dSkinButton5.NormalImage = null;
            this.dSkinButton5.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton5.PressedImage = null;
            this.dSkinButton5.Radius = 5;
            this.dSkinButton5.ShowButtonBorder = true;
            this.dSkinButton5.Size = new System.Drawing.Size(66, 24);
            this.dSkinButton5.TabIndex = 5;
            this.dSkinButton5.Text = "保存配置";
            this.dSkinButton5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton5.TextPadding = 0;
            this.dSkinButton5.Click += new System.EventHandler(this.dSkinButton5_Click);
            // 
            // textBox2
            // 
            this.textBox2.BitmapCache = false;
            this.textBox2.Location = new System.Drawing.Point(85, 24);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(242, 21);
            this.textBox2.TabIndex = 4;
            this.textBox2.TransparencyKey = System.Drawing.Color.Empty;
            this.textBox2.WaterFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.WaterText = "";
            this.textBox2.WaterTextOffset = new System.Drawing.Point(0, 3);
            // 
            // dSkinLabel2
            // 
            this.dSkinLabel2.Location = new System.Drawing.Point(13, 26);
            this.dSkinLabel2.Name = "dSkinLabel2";
            this.dSkinLabel2.Size = new System.Drawing.Size(66, 16);
            this.dSkinLabel2.TabIndex = 3;
            this.dSkinLabel2.Text = "服务端地址";
            // 
            // dSkinGroupBox2
            // 
            this.dSkinGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.dSkinGroupBox2.BorderColor = System.Drawing.Color.LightGray;
            this.dSkinGroupBox2.Controls.Add(this.dSkinLabel3);
            this.dSkinGroupBox2.Controls.Add(this.dSkinFlowLayoutPanel1);
            this.dSkinGroupBox2.Location = new System.Drawing.Point(17, 168);
            this.dSkinGroupBox2.Name = "dSkinGroupBox2";
            this.dSkinGroupBox2.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinGroupBox2.RightBottom")));
            this.dSkinGroupBox2.Size = new System.Drawing.Size(564, 100);
            this.dSkinGroupBox2.TabIndex = 4;
            this.dSkinGroupBox2.Text = "功能";
            // 
            // dSkinLabel3
            // 
            this.dSkinLabel3.ForeColor = System.Drawing.Color.Red;
            this.dSkinLabel3.Location = new System.Drawing.Point(14, 72);
            this.dSkinLabel3.Name = "dSkinLabel3";
            this.dSkinLabel3.Size = new System.Drawing.Size(449, 16);
            this.dSkinLabel3.TabIndex = 2;
            this.dSkinLabel3.Text = "注意：请同时打开数据库端口和易备异地备份端口（6772），否则备份将失败！";
            // 
            // dSkinFlowLayoutPanel1
            // 
            this.dSkinFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinFlowLayoutPanel1.BitmapCache = false;
            this.dSkinFlowLayoutPanel1.Controls.Add(this.button2);
            this.dSkinFlowLayoutPanel1.Controls.Add(this.button3);
            this.dSkinFlowLayoutPanel1.Controls.Add(this.dSkinButton2);
            this.dSkinFlowLayoutPanel1.Location = new System.Drawing.Point(13, 21);
            this.dSkinFlowLayoutPanel1.Name = "dSkinFlowLayoutPanel1";
            this.dSkinFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.dSkinFlowLayoutPanel1.RightBottom = ((System.Drawing.Image)(resources.GetObject("dSkinFlowLayoutPanel1.RightBottom")));
            this.dSkinFlowLayoutPanel1.Size = new System.Drawing.Size(536, 44);
            this.dSkinFlowLayoutPanel1.TabIndex = 1;
            // 
            // button2
            // 
            this.button2.ButtonBorderWidth = 1;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button2.HoverColor = System.Drawing.Color.Empty;
            this.button2.HoverImage = null;
            this.button2.Location = new System.Drawing.Point(8, 8);
            this.button2.Name = "button2";
            this.button2.NormalImage = null;
            this.button2.PressColor = System.Drawing.Color.Empty;
            this.button2.PressedImage = null;
            this.button2.Radius = 5;
            this.button2.ShowButtonBorder = true;
            this.button2.Size = new System.Drawing.Size(66, 25);
            this.button2.TabIndex = 0;
            this.button2.Text = "启动";
            this.button2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button2.TextPadding = 0;
            this.button2.Click += new System.EventHandler(this.dSkinButton2_Click);
            // 
            // button3
            // 
            this.button3.ButtonBorderWidth = 1;
            this.button3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.button3.HoverColor = System.Drawing.Color.Empty;
            this.button3.HoverImage = null;
            this.button3.Location = new System.Drawing.Point(80, 8);
            this.button3.Name = "button3";
            this.button3.NormalImage = null;
            this.button3.PressColor = System.Drawing.Color.Empty;
            this.button3.PressedImage = null;
            this.button3.Radius = 5;
            this.button3.ShowButtonBorder = true;
            this.button3.Size = new System.Drawing.Size(66, 25);
            this.button3.TabIndex = 0;
            this.button3.Text = "停止";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button3.TextPadding = 0;
            this.button3.Click += new System.EventHandler(this.dSkinButton3_Click);
            // 
            // dSkinButton2
            // 
            this.dSkinButton2.ButtonBorderWidth = 1;
            this.dSkinButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.dSkinButton2.HoverColor = System.Drawing.Color.Empty;
            this.dSkinButton2.HoverImage = null;
            this.dSkinButton2.Location = new System.Drawing.Point(152, 8);
            this.dSkinButton2.Name = "dSkinButton2";
            this.dSkinButton2.NormalImage = null;
            this.dSkinButton2.PressColor = System.Drawing.Color.Empty;
            this.dSkinButton2.PressedImage = null;
            this.dSkinButton2.Radius = 5;
            this.dSkinButton2.ShowButtonBorder = true;
            this.dSkinButton2.Size = new System.Drawing.Size(66, 25);
            this.dSkinButton2.TabIndex = 0;
            this.dSkinButton2.Text = "删除服务";
            this.dSkinButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dSkinButton2.TextPadding = 0;
            this.dSkinButton2.Click += new System.EventHandler(this.dSkinButton2_Click_2);
            // 
            // dSkinContextMenuStrip1
            // 
            this.dSkinContextMenuStrip1.Arrow = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.Back = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.BackRadius = 4;
            this.dSkinContextMenuStrip1.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.dSkinContextMenuStrip1.CheckedImage = null;
            this.dSkinContextMenuStrip1.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.dSkinContextMenuStrip1.Fore = System.Drawing.Color.Black;
            this.dSkinContextMenuStrip1.HoverFore = System.Drawing.Color.White;
            this.dSkinContextMenuStrip1.ItemAnamorphosis = true;
            this.dSkinContextMenuStrip1.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemBorderShow = true;
            this.dSkinContextMenuStrip1.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.ItemRadius = 4;
            this.dSkinContextMenuStrip1.ItemRadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.dSkinContextMenuStrip1.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.dSkinContextMenuStrip1.Name = "dSkinContextMenuStrip1";
            this.dSkinContextMenuStrip1.RadiusStyle = DSkin.Common.RoundStyle.All;
            this.dSkinContextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            this.dSkinContextMenuStrip1.SkinAllColor = true;
            this.dSkinContextMenuStrip1.TitleAnamorphosis = true;
            this.dSkinContextMenuStrip1.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.dSkinContextMenuStrip1.TitleRadius = 4;
            this.dSkinContextMenuStrip1.TitleRadiusStyle = DSkin.Common.RoundStyle.All;
            // 
            // 显示ToolStripMenuItem
            // 
            this.显示ToolStripMenuItem.Name = "显示ToolStripMenuItem";
            this.显示ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.显示ToolStripMenuItem.Text = "显示";
            this.显示ToolStripMenuItem.Click += new System.EventHandler(this.显示ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.BorderColor = System.Drawing.Color.Silver;
            this.CanResize = false;
            this.CaptionBackColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(130)))), ((int)(((byte)(225)))))};
            this.CaptionColor = System.Drawing.Color.White;
            this.CaptionOffset = new System.Drawing.Point(0, 3);
            this.CaptionShowMode = DSkin.TextShowModes.Embossed;
            this.ClientSize = new System.Drawing.Size(599, 312);
            this.Controls.Add(this.dSkinGroupBox2);
            this.Controls.Add(this.dSkinGroupBox1);
            this.DoubleClickMaximized = false;
            this.DrawIcon = false;
            this.EnabledDWM = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Radius = 10;
            this.ShadowColor = System.Drawing.Color.Silver;
            this.ShadowWidth = 5;
            this.ShowShadow = true;
            this.Text = "易备远程备份服务端";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.dSkinGroupBox1.ResumeLayout(false);
            this.dSkinGroupBox1.PerformLayout();
            this.dSkinPanel1.ResumeLayout(false);
            this.dSkinPanel1.PerformLayout();
            this.dSkinGroupBox2.ResumeLayout(false);
            this.dSkinGroupBox2.PerformLayout();
            this.dSkinFlowLayoutPanel1.ResumeLayout(false);
            this.dSkinContextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DSkin.Controls.DSkinTextBox textBox1;
        private DSkin.Controls.DSkinLabel dSkinLabel1;
        private DSkin.Controls.DSkinButton dSkinButton1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private DSkin.Controls.DSkinGroupBox dSkinGroupBox1;
        private DSkin.Controls.DSkinGroupBox dSkinGroupBox2;
        private DSkin.Controls.DSkinTextBox textBox2;
        private DSkin.Controls.DSkinLabel dSkinLabel2;
        private DSkin.Controls.DSkinButton button3;
        private DSkin.Controls.DSkinButton button2;
        private DSkin.Controls.DSkinButton dSkinButton5;
        private DSkin.Controls.DSkinProgressIndicator dSkinProgressIndicator1;
        private DSkin.Controls.DSkinLabel dSkinLabel4;
        private DSkin.Controls.DSkinPanel dSkinPanel1;
        private DSkin.Controls.DSkinFlowLayoutPanel dSkinFlowLayoutPanel1;
        private DSkin.Controls.DSkinButton dSkinButton2;
        private DSkin.Controls.DSkinLabel dSkinLabel3;
        private DSkin.Controls.DSkinContextMenuStrip dSkinContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
    }
}
