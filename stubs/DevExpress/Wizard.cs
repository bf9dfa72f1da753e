// Stand-in for DevExpress.XtraWizard: WizardControl and its pages. Pages show one at a time in Pages order under
// a title (the page's Text); Back / Next (Finish on the last page) / Cancel are ordinary Buttons in the control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel { }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageCollection : List<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages)
        {
            base.AddRange(pages);
            foreach (var p in pages) if (!owner.Controls.Contains(p)) owner.Controls.Add(p);
            owner.UpdatePages();
        }
    }

    /// <summary>
    /// Next raises NextClick (Page = SelectedPage) and moves on unless Handled; on the last page the button reads
    /// FinishText and closes the form holding the wizard with DialogResult.OK. Back raises PrevClick likewise;
    /// Cancel closes the form with DialogResult.Cancel.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        readonly Label title = new Label { Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        readonly Button back = new Button(), next = new Button(), cancel = new Button();
        readonly Panel line = new Panel { BackColor = SystemColors.ControlDark, Height = 1 };
        int index;
        string nextText = "Next >", finishText = "Finish";

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Controls.AddRange(new Control[] { title, line, back, next, cancel });
            back.Click += (s, e) => Step(-1);
            next.Click += (s, e) => Step(+1);
            cancel.Click += (s, e) => CloseForm(DialogResult.Cancel);
            back.Text = "< Back"; cancel.Text = "Cancel";
            UpdatePages();
        }

        public WizardPageCollection Pages { get; }
        public BaseWizardPage SelectedPage => index < Pages.Count ? Pages[index] : null;
        public event WizardCommandButtonClickEventHandler NextClick, PrevClick;
        /// <summary>
        /// WizardStyle and HelpText are only stored. No style changes the look and no Help button
        /// is shown, unlike the DevExpress wizard.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public string HelpText { get; set; } = "Help";
        public string CancelText { get => cancel.Text; set { cancel.Text = value; PerformLayout(); } }
        public string PreviousText { get => back.Text; set { back.Text = value; PerformLayout(); } }
        public string NextText { get => nextText; set { nextText = value; UpdatePages(); } }
        public string FinishText { get => finishText; set { finishText = value; UpdatePages(); } }
        public void BeginInit() { }
        public void EndInit() { UpdatePages(); }

        void Step(int step)
        {
            var page = SelectedPage; if (page == null) return;
            // Finish closes the form with DialogResult.OK without raising any event, and Cancel
            // also raises none. DevExpress raises FinishClick and CancelClick for these buttons.
            if (step > 0 && index == Pages.Count - 1) { CloseForm(DialogResult.OK); return; }
            if (step < 0 && index == 0) return;
            var e = new WizardCommandButtonClickEventArgs(page);
            (step > 0 ? NextClick : PrevClick)?.Invoke(this, e);
            if (e.Handled || SelectedPage != page) return;
            index += step;
            UpdatePages();
        }

        void CloseForm(DialogResult result)
        {
            var form = FindForm(); if (form == null) return;
            form.DialogResult = result;
            form.Close();
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control is BaseWizardPage) UpdatePages(); }

        internal void UpdatePages()
        {
            if (index >= Pages.Count) index = Math.Max(0, Pages.Count - 1);
            var page = SelectedPage;
            foreach (var p in Controls.OfType<BaseWizardPage>()) p.Visible = p == page;
            title.Text = page?.Text ?? "";
            back.Enabled = index > 0;
            next.Text = Pages.Count > 0 && index == Pages.Count - 1 ? finishText : nextText;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Page area as in the designer: a 821 x 483 wizard holds 761 x 315 pages.
            int w = ClientSize.Width, h = ClientSize.Height, bh = 30, side = 30, top = 100, bottom = 68;
            title.SetBounds(side, 16, Math.Max(0, w - 2 * side), top - 32);
            line.SetBounds(0, h - bottom, w, 1);
            int x = w - 12;
            foreach (var b in new[] { cancel, next, back })
            {
                int bw = Math.Max(90, TextRenderer.MeasureText(b.Text, b.Font).Width + 24);
                x -= bw; b.SetBounds(x, h - bottom + (bottom - bh) / 2, bw, bh);
                x -= b == cancel ? 16 : 6;
            }
            foreach (var p in Controls.OfType<BaseWizardPage>()) p.SetBounds(side, top, Math.Max(0, w - 2 * side), Math.Max(0, h - top - bottom));
        }
    }
}
