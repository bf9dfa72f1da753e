// Stand-in for DevExpress.XtraEditors.Repository (editor settings objects: text, check, button edit, combo box)
// and DevExpress.XtraEditors.Controls (EditorButton, ButtonPredefines, TextEditStyles, ButtonPressed event).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal bool Initializing;
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public virtual void BeginInit() { Initializing = true; }
        public virtual void EndInit() { Initializing = false; }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox owner; string caption = "";
        /// <summary>
        /// Only code in this stub can create this item, and it must pass a CheckBox whose Text
        /// follows Caption. DevExpress gives RepositoryItemCheckEdit a public parameterless
        /// constructor.
        /// </summary>
        internal RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }
        public string Caption { get => caption; set { caption = value ?? ""; owner.Text = caption; } }
    }

    /// <summary>An editor with buttons; in a grid column (ColumnEdit) every row shows Buttons[0] and a click raises ButtonClick.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Designer code replaces the default button through Buttons.AddRange between BeginInit and EndInit.</summary>
        public override void BeginInit() { base.BeginInit(); Buttons.ReplaceOnAdd = true; }
        public override void EndInit() { base.EndInit(); Buttons.ReplaceOnAdd = false; }

        internal void RaiseButtonClick(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
    }

    /// <summary>
    /// This stub has no Items list. In DevExpress, RepositoryItemComboBox keeps its drop-down
    /// entries in Items.
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit { }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Glyph, Combo }
    public enum TextEditStyles { Standard, DisableTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public Image Image { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        internal bool ReplaceOnAdd;
        public void AddRange(EditorButton[] buttons)
        {
            if (ReplaceOnAdd) { Clear(); ReplaceOnAdd = false; }
            base.AddRange(buttons);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
