// Stand-in for the DevExpress editors (XtraEditors) that the dialog uses, built on System.Windows.Forms.
// Settings that only change the look (appearance, masks, formats, buttons) are kept and not applied.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label { }

    public class SplitterControl : Splitter { }

    public class TextEdit : TextBox
    {
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; }
    }

    public class DateEdit : DateTimePicker
    {
        public DateEdit() { Format = DateTimePickerFormat.Short; }

        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();

        public object EditValue
        {
            get { return Value; }
            // A null value leaves the date unchanged in this stub, unlike DevExpress, where a null
            // EditValue clears the editor; the getter here never gives null.
            set { if (value != null) Value = (DateTime)value; }
        }

        public DateTime DateTime
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public StyleIndeterminate NullStyle { get; set; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        public RepositoryItemTextEdit VistaTimeProperties { get; } = new RepositoryItemTextEdit();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum StyleIndeterminate { Unchecked }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Glyph) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Min }
}
