// Stand-in for DevExpress.XtraSplashScreen.SplashScreenManager and DevExpress.XtraWaitForm.WaitForm:
// the wait form is shown on the calling thread without blocking (Show, Refresh, DoEvents), no separate thread.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(260, 70);
        }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>One wait form at a time; every call is safe when none is shown.</summary>
    public class SplashScreenManager
    {
        static Form form;
        public static SplashScreenManager Default { get; } = new SplashScreenManager();

        public static void ShowForm(Type formType)
        {
            CloseForm();
            form = (Form)Activator.CreateInstance(formType);
            form.Show();
            Paint(form);
        }

        // Mono maps and paints a new window only while messages are handled, so they are handled once here.
        static void Paint(Form f) { f.Refresh(); Application.DoEvents(); }

        public static void CloseForm()
        {
            var f = form; form = null;
            if (f == null || f.IsDisposed) return;
            f.Close();
            f.Dispose();
        }

        public void SetWaitFormCaption(string caption) { if (form is WaitForm w && !w.IsDisposed) { w.SetCaption(caption); Paint(w); } }
        public void SetWaitFormDescription(string description) { if (form is WaitForm w && !w.IsDisposed) { w.SetDescription(description); Paint(w); } }
    }
}
