// Stand-in for the DevExpress WinForms controls, a commercial library that no registry here
// serves. Each control is the Windows Forms control it stands for, with only the members that
// MUXGUI calls. Skins are kept by name; the stand-in draws none.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Center }

    public enum VertAlignment { Default, Center }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useBackColor, useBorderColor, useFont, useForeColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject appearance) { this.appearance = appearance; }

        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; appearance.Apply(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; appearance.Apply(); } }
        public bool UseFont { get { return useFont; } set { useFont = value; appearance.Apply(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; appearance.Apply(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; appearance.Apply(); } }
    }

    public class TextOptions
    {
        private readonly AppearanceObject appearance;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject appearance) { this.appearance = appearance; }

        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; appearance.Apply(); } }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>
    /// Colours and font that are applied to the control once their Use... option is on.
    /// BackColor2 and BorderColor have no counterpart in Windows Forms and are only kept.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control control;
        private Color backColor, foreColor;
        private Font font;

        internal AppearanceObject(Control control)
        {
            this.control = control;
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Color BackColor { get { return backColor; } set { backColor = value; Apply(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Apply(); } }
        public Font Font { get { return font; } set { font = value; Apply(); } }

        internal void Apply()
        {
            if (Options.UseBackColor) control.BackColor = backColor;
            if (Options.UseForeColor) control.ForeColor = foreColor;
            if (Options.UseFont && font != null) control.Font = font;
            TextBox textBox = control as TextBox;
            if (Options.UseTextOptions && textBox != null)
                textBox.TextAlign = TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum PictureSizeMode { Clip, Stretch }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The Properties of an editor: settings applied to the control it belongs to.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal RepositoryItem(Control control) { Appearance = new AppearanceObject(control); }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>
        /// Empty in this stub; in DevExpress, BeginInit and EndInit hold back updates to the item
        /// until initialization ends.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        protected readonly TextBox textBox;

        internal RepositoryItemTextEdit(TextBox textBox) : base(textBox)
        {
            this.textBox = textBox;
            Mask = new MaskProperties();
        }

        public MaskProperties Mask { get; private set; }
        /// <summary>
        /// Only stored in this stub; in DevExpress, setting AllowFocused to false keeps the editor
        /// from taking focus.
        /// </summary>
        public bool AllowFocused { get; set; }
        public bool UseSystemPasswordChar { get { return textBox.UseSystemPasswordChar; } set { textBox.UseSystemPasswordChar = value; } }
        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }

        public BorderStyles BorderStyle
        {
            get { return textBox.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { textBox.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal RepositoryItemMemoEdit(TextBox textBox) : base(textBox) { }

        public ScrollBars ScrollBars { get { return textBox.ScrollBars; } set { textBox.ScrollBars = value; } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox checkBox;

        internal RepositoryItemCheckEdit(CheckBox checkBox) : base(checkBox) { this.checkBox = checkBox; }

        public string Caption { get { return checkBox.Text; } set { checkBox.Text = value; } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureBox pictureBox;

        internal RepositoryItemPictureEdit(PictureBox pictureBox) : base(pictureBox) { this.pictureBox = pictureBox; }

        /// <summary>
        /// Only stored in this stub; in DevExpress, ShowMenu decides whether the picture editor
        /// offers its context menu.
        /// </summary>
        public bool ShowMenu { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return pictureBox.SizeMode == PictureBoxSizeMode.StretchImage ? PictureSizeMode.Stretch : PictureSizeMode.Clip; }
            set { pictureBox.SizeMode = value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal; }
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An empty Form in this stub; the real XtraForm paints itself with the current DevExpress
    /// skin.
    /// </summary>
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// This stub shows the standard Windows Forms message box, while XtraMessageBox in
        /// DevExpress shows its own skinned dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>
    /// A text box whose value is EditValue. With a RegEx mask, text that does not match the
    /// expression in full is refused when the enabled editor is left; ErrorText shows beside it.
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public TextEdit()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Properties = CreateProperties();
        }

        protected virtual RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public string ErrorText
        {
            get { return errorProvider.GetError(this); }
            set { errorProvider.SetError(this, value); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (ErrorText.Length > 0)
                ErrorText = "";
            base.OnTextChanged(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (!e.Cancel && Enabled && Properties.Mask.MaskType == MaskType.RegEx
                && !Regex.IsMatch(Text, "^(?:" + Properties.Mask.EditMask + ")$"))
            {
                ErrorText = "The value does not match the mask.";
                e.Cancel = true;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemMemoEdit(this);
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit(this); }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { Properties = new RepositoryItemPictureEdit(this); }

        public RepositoryItemPictureEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Image; }
            set { Image = value as Image; }
        }
    }

    public class LabelControl : Label
    {
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance = new AppearanceObject(this); }

        public new AppearanceObject Appearance { get; private set; }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }

        /// <summary>
        /// Only records the name in this stub; in DevExpress, setting the skin style repaints the
        /// controls that use this look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}

namespace DevExpress.Skins
{
    public class SkinContainer
    {
        public SkinContainer(string skinName) { SkinName = skinName; }

        public string SkinName { get; private set; }
    }

    public class SkinManager
    {
        private static readonly SkinManager defaultManager = new SkinManager();

        private SkinManager()
        {
            Skins = new List<SkinContainer>();
            Register("Black", "Blue");
        }

        public static SkinManager Default { get { return defaultManager; } }

        public List<SkinContainer> Skins { get; private set; }

        /// <summary>
        /// Skinned title bars need the real library; the stand-in leaves them as they are.
        /// </summary>
        public static void EnableFormSkins()
        {
        }

        internal void Register(params string[] skinNames)
        {
            foreach (string skinName in skinNames)
            {
                if (!Skins.Exists(skin => skin.SkinName == skinName))
                    Skins.Add(new SkinContainer(skinName));
            }
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class OfficeSkins
    {
        /// <summary>
        /// Only adds names to the list in this stub; in DevExpress, this registers the skins of a
        /// separate skin library.
        /// </summary>
        public static void Register()
        {
            SkinManager.Default.Register("Office 2007 Blue", "Office 2007 Black", "Office 2007 Silver");
        }
    }

    public static class BonusSkins
    {
        public static void Register()
        {
            SkinManager.Default.Register("Coffee", "Liquid Sky", "Stardust");
        }
    }
}
