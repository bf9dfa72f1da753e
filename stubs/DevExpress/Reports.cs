// Stand-in for DevExpress.XtraReports.UI (XtraReport, ReportPrintTool). XtraReports is a renderer, so this is a
// plain stand-in: a template (.repx) is just the list of bound fields the label shows, one field name per line
// (lines starting with '#' are comments); each page shows "field: value" lines for one row of the bound table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter }

    public class XtraReport : IDisposable
    {
        internal readonly List<string> Fields = new List<string>();
        internal string FilePath;
        readonly List<string> pages = new List<string>();
        bool created;
        static readonly Font PageFont = new Font(FontFamily.GenericSansSerif, 10F);

        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        /// <summary>
        /// ReportUnit and ShowPrintMarginsWarning are only stored here and nothing in this stub
        /// reads them. In XtraReports the unit sets how layout measurements are read, and the flag
        /// controls the warning about margins outside the printable area.
        /// </summary>
        public ReportUnit ReportUnit { get; set; }
        public bool ShowPrintMarginsWarning { get; set; } = true;

        /// <summary>The pages made by CreateDocument: one per row, each the "field: value" lines of the template's fields.</summary>
        internal ReadOnlyCollection<string> Pages => pages.AsReadOnly();

        /// <summary>Loads a template written by this stand-in's designer: one field name per line.</summary>
        public static XtraReport FromFile(string path, bool loadState)
        {
            // The template is read as plain text with one field name per line, and loadState has
            // no effect. XtraReports instead deserializes a .repx layout.
            var report = new XtraReport { FilePath = path };
            foreach (var line in File.ReadAllLines(path))
                if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#")) report.Fields.Add(line.Trim());
            return report;
        }

        internal DataTable Table
        {
            get
            {
                if (DataSource is DataTable t) return t;
                if (!(DataSource is DataSet ds)) return null;
                if (!string.IsNullOrEmpty(DataMember) && ds.Tables.Contains(DataMember)) return ds.Tables[DataMember];
                return ds.Tables.Count > 0 ? ds.Tables[0] : null;
            }
        }

        /// <summary>
        /// Pages come from the rows of the bound table, one page for each row that is not deleted.
        /// Each page lists only the template fields that are columns of that table. If there is no
        /// table there are no pages. XtraReports lays out the report's bands instead.
        /// </summary>
        public void CreateDocument()
        {
            pages.Clear(); created = true;
            var table = Table; if (table == null) return;
            var shown = Fields.Where(f => table.Columns.Contains(f)).ToList();
            foreach (DataRow row in table.Rows)
                if (row.RowState != DataRowState.Deleted)
                    pages.Add(string.Join(Environment.NewLine, shown.Select(f => f + ": " + Convert.ToString(row[f]))));
        }

        internal void EnsureDocument() { if (!created) CreateDocument(); }

        internal void Save(string path, IEnumerable<string> fields)
        {
            var list = fields.ToList();
            File.WriteAllLines(path, new[] { "# DevExpress stand-in report template: one field name per line" }.Concat(list));
            FilePath = path;
            Fields.Clear(); Fields.AddRange(list);
            CreateDocument();
        }

        internal void DrawPage(Graphics g, Rectangle area, int index)
        {
            if (index >= 0 && index < pages.Count) g.DrawString(pages[index], PageFont, Brushes.Black, area);
        }

        internal Size PageSize(Graphics g, int index)
        {
            var s = index >= 0 && index < pages.Count ? g.MeasureString(pages[index], PageFont) : SizeF.Empty;
            return new Size(Math.Max(320, (int)s.Width + 41), Math.Max(200, (int)s.Height + 41));
        }

        /// <summary>Modal designer: the bound table's columns as check boxes; Save writes the template and closes.</summary>
        public void ShowDesignerDialog() { using (var f = new DesignerForm(this)) f.ShowDialog(); }
        public void ShowRibbonPreviewDialog() { EnsureDocument(); using (var f = new PreviewForm(this)) f.ShowDialog(); }
        public void ShowRibbonPreview() { EnsureDocument(); new PreviewForm(this).Show(); }
        public void Dispose() => pages.Clear();
    }

    /// <summary>Prints the report's pages, one printed page each, with System.Drawing.Printing; errors are thrown.</summary>
    public class ReportPrintTool
    {
        readonly XtraReport report;
        /// <summary>
        /// raiseBeforePrintEvents is ignored, because this stub has no BeforePrint events to raise.
        /// </summary>
        public ReportPrintTool(XtraReport report, bool raiseBeforePrintEvents) { this.report = report; }

        public void Print(string printerName)
        {
            report.EnsureDocument();
            using (var doc = new PrintDocument())
            {
                if (!string.IsNullOrEmpty(printerName))
                {
                    // Mono fails inside the PrinterName setter for an unknown printer, so the name is checked first.
                    if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(printerName))
                        throw new InvalidOperationException("Printer '" + printerName + "' is not installed.");
                    doc.PrinterSettings.PrinterName = printerName;
                }
                if (!doc.PrinterSettings.IsValid) throw new InvalidPrinterException(doc.PrinterSettings);
                if (report.Pages.Count == 0) return;
                doc.DocumentName = "XtraReport";
                doc.PrintController = new StandardPrintController();
                doc.DefaultPageSettings.Margins = new Margins(10, 10, 10, 10);
                int page = 0;
                doc.PrintPage += (s, e) =>
                {
                    report.DrawPage(e.Graphics, e.MarginBounds, page++);
                    e.HasMorePages = page < report.Pages.Count;
                };
                doc.Print();
            }
        }
    }

    class DesignerForm : Form
    {
        readonly XtraReport report;
        readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public DesignerForm(XtraReport report)
        {
            this.report = report;
            Text = "Report Designer" + (report.FilePath == null ? "" : " - " + Path.GetFileName(report.FilePath));
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 420);
            var columns = report.Table?.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList() ?? new List<string>();
            foreach (var c in columns) list.Items.Add(c, report.Fields.Contains(c));
            foreach (var f in report.Fields.Where(f => !columns.Contains(f))) list.Items.Add(f, true);
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom, Height = 34 };
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom, Height = 34, DialogResult = DialogResult.Cancel };
            var label = new Label { Text = "Fields shown on the label:", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            Controls.AddRange(new Control[] { list, label, save, close });
            CancelButton = close;
            save.Click += (s, e) => Save();
        }

        void Save()
        {
            var path = report.FilePath;
            if (string.IsNullOrEmpty(path))
                using (var dialog = new SaveFileDialog { Filter = "Report (*.repx)|*.repx", InitialDirectory = Environment.CurrentDirectory })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(dialog.FileName)) return;
                    path = dialog.FileName;
                    if (Path.GetExtension(path).Length == 0) path += ".repx";
                }
            report.Save(path, list.CheckedItems.Cast<object>().Select(o => o.ToString()));
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    class PreviewForm : Form
    {
        readonly XtraReport report;
        readonly Label info = new Label { AutoSize = false, Width = 140, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Left };
        readonly Panel canvas = new Panel { Dock = DockStyle.Fill, BackColor = Color.DimGray, AutoScroll = true };
        int page;

        public PreviewForm(XtraReport report)
        {
            this.report = report;
            Text = "Print Preview";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(640, 480);
            var bar = new Panel { Dock = DockStyle.Top, Height = 34 };
            var prev = new Button { Text = "<", Width = 50, Dock = DockStyle.Left };
            var next = new Button { Text = ">", Width = 50, Dock = DockStyle.Left };
            bar.Controls.AddRange(new Control[] { next, info, prev });
            Controls.AddRange(new Control[] { canvas, bar });
            prev.Click += (s, e) => Go(page - 1);
            next.Click += (s, e) => Go(page + 1);
            canvas.Paint += (s, e) =>
            {
                if (report.Pages.Count == 0) { e.Graphics.DrawString("No pages", Font, Brushes.White, 20, 20); return; }
                var size = report.PageSize(e.Graphics, page);
                var rect = new Rectangle(Math.Max(10, (canvas.ClientSize.Width - size.Width) / 2), 20, size.Width, size.Height);
                e.Graphics.FillRectangle(Brushes.White, rect);
                rect.Inflate(-20, -20);
                report.DrawPage(e.Graphics, rect, page);
            };
            canvas.Resize += (s, e) => canvas.Invalidate();
            Go(0);
        }

        void Go(int to)
        {
            page = Math.Max(0, Math.Min(to, report.Pages.Count - 1));
            info.Text = report.Pages.Count == 0 ? "0 / 0" : $"Page {page + 1} / {report.Pages.Count}";
            canvas.Invalidate();
        }
    }
}
