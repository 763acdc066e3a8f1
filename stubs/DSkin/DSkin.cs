// 替身：DSkin 皮肤库（商业库，无法获取）。各控件继承对应的 WinForms 控件，
// 只含设计器与 MainForm 用到的成员；皮肤属性仅保存，不做绘制。
using System.Drawing;
using System.Windows.Forms;

namespace DSkin
{
    /// <summary>
    /// 标题文字显示方式
    /// </summary>
    public enum TextShowModes { Normal, Embossed }
}

namespace DSkin.Common
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle { None, All }
}

namespace DSkin.Forms
{
    public class DSkinForm : Form
    {
        public Color BorderColor { get; set; }
        public bool CanResize { get; set; }
        public Color[] CaptionBackColors { get; set; }
        public Color CaptionColor { get; set; }
        public Point CaptionOffset { get; set; }
        public TextShowModes CaptionShowMode { get; set; }
        public bool DoubleClickMaximized { get; set; }
        public bool DrawIcon { get; set; }
        public bool EnabledDWM { get; set; }
        public int Radius { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowWidth { get; set; }
        public bool ShowShadow { get; set; }
    }
}

namespace DSkin.Controls
{
    public class DSkinTextBox : TextBox
    {
        public bool BitmapCache { get; set; }
        public Color TransparencyKey { get; set; }
        public Font WaterFont { get; set; }
        public string WaterText { get; set; }
        public Point WaterTextOffset { get; set; }
    }

    public class DSkinLabel : Label
    {
    }

    public class DSkinButton : Button
    {
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public Color HoverColor { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Color PressColor { get; set; }
        public Image PressedImage { get; set; }
        public int Radius { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int TextPadding { get; set; }
    }

    public class DSkinGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public Image RightBottom { get; set; }
    }

    public class DSkinPanel : Panel
    {
        public Image RightBottom { get; set; }
    }

    public class DSkinFlowLayoutPanel : FlowLayoutPanel
    {
        public bool BitmapCache { get; set; }
        public Image RightBottom { get; set; }
    }

    /// <summary>
    /// 等待进度指示器
    /// </summary>
    public class DSkinProgressIndicator : Control
    {
        public float Percentage { get; set; }
        public void Start() { }
        public void Stop() { }
    }

    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Image CheckedImage { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public DSkin.Common.RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; }
        public DSkin.Common.RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public DSkin.Common.RoundStyle TitleRadiusStyle { get; set; }
    }
}
