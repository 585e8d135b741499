// Replaces Microsoft.Office.Interop.Excel's Application, Workbooks, Workbook and Sheets: a workbook
// is a ClosedXML XLWorkbook, opened from and saved to a real .xlsx file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Carries Excel's class id, as Excel.Application's coclass does.</summary>
    [Guid("00024500-0000-0000-C000-000000000046")]
    public class Application
    {
        /// <summary>
        /// These three flags are only stored and change nothing, unlike Excel, where Visible shows
        /// the window and DisplayAlerts governs its prompts.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public bool ShowStartupDialog { get; set; }
        public Workbooks Workbooks { get; }

        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>Closes every workbook still open, discarding unsaved changes.</summary>
        public void Quit()
        {
            // No prompt appears, unlike Excel, which asks about unsaved changes while
            // DisplayAlerts is true.
            foreach (var book in Workbooks.Cast<Workbook>().ToList())
            {
                book.Close();
            }
        }
    }

    public class Workbooks : IEnumerable
    {
        private readonly List<Workbook> m_books = new List<Workbook>();

        public int Count => m_books.Count;

        /// <summary>A new workbook holds one empty sheet, as Excel's does.</summary>
        public Workbook Add(object Template = null)
        {
            var xl = new XLWorkbook();
            xl.Worksheets.Add("Sheet1");
            return Track(new Workbook(this, xl));
        }

        /// <summary>Reads an .xlsx file; only the file name is used.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // ClosedXML reads the stream it was loaded from again when it saves, so it keeps a
            // copy in memory rather than the file's stream, which closes here.
            using (var stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                // Only Open XML workbook formats load here, unlike Excel, whose Open also reads
                // .xls, .csv and other formats.
                return Track(new Workbook(this, new XLWorkbook(copy)));
            }
        }

        private Workbook Track(Workbook book)
        {
            m_books.Add(book);
            return book;
        }

        internal void Remove(Workbook book) => m_books.Remove(book);

        public IEnumerator GetEnumerator() => m_books.ToList().GetEnumerator();
    }

    public class Workbook
    {
        private readonly Workbooks m_owner;
        private readonly Dictionary<IXLWorksheet, Worksheet> m_wrappers = new Dictionary<IXLWorksheet, Worksheet>();
        internal XLWorkbook Book { get; private set; }
        internal Worksheet Active { get; set; }

        public Sheets Worksheets { get; }
        public Sheets Sheets => Worksheets;

        internal Workbook(Workbooks owner, XLWorkbook book)
        {
            m_owner = owner;
            Book = book;
            Worksheets = new Sheets(this);
            Active = book.Worksheets.Count > 0 ? Wrap(book.Worksheets.First()) : null;
        }

        internal Worksheet Wrap(IXLWorksheet sheet)
        {
            Worksheet ws;
            if (!m_wrappers.TryGetValue(sheet, out ws))
            {
                ws = new Worksheet(this, sheet);
                m_wrappers.Add(sheet, ws);
            }
            return ws;
        }

        internal void Forget(Worksheet ws)
        {
            m_wrappers.Remove(ws.Sheet);
            if (Active == ws)
            {
                Active = Book.Worksheets.Count > 0 ? Wrap(Book.Worksheets.First()) : null;
            }
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            if (Active != null)
            {
                Active.Sheet.SetTabActive();
            }
            // ClosedXML names only .xlsx-like extensions; an .xls file gets the same workbook format.
            if (string.Equals(Path.GetExtension((string)Filename), ".xls", StringComparison.OrdinalIgnoreCase))
            {
                using (var stream = File.Create((string)Filename))
                {
                    Book.SaveAs(stream);
                }
                return;
            }
            // FileFormat, the passwords and the other arguments are ignored, unlike Excel, which
            // writes the format that FileFormat names.
            Book.SaveAs((string)Filename);
        }

        /// <summary>Closes without saving unless SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Book == null)
            {
                return;
            }
            // Unlike Excel, SaveChanges set to true with no Filename saves nothing, where Excel
            // would save to the workbook's own file.
            if (SaveChanges is bool && (bool)SaveChanges && Filename is string)
            {
                SaveAs(Filename);
            }
            Book.Dispose();
            Book = null;
            m_owner.Remove(this);
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook m_book;

        internal Sheets(Workbook book)
        {
            m_book = book;
        }

        public int Count => m_book.Book.Worksheets.Count;

        /// <summary>A 1-based position or a sheet name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                var name = Index as string;
                return m_book.Wrap(name != null ? m_book.Book.Worksheet(name) : m_book.Book.Worksheet(Convert.ToInt32(Index)));
            }
        }

        /// <summary>
        /// Without Before/After the new sheet goes in front of the active sheet and becomes the
        /// active one, as in Excel.
        /// </summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // Count and Type are ignored, so exactly one worksheet is added, unlike Excel, which
            // adds Count sheets of the given Type.
            var sheets = m_book.Book.Worksheets;
            int position = 1;
            if (Before is Worksheet)
            {
                position = ((Worksheet)Before).Sheet.Position;
            }
            else if (After is Worksheet)
            {
                position = ((Worksheet)After).Sheet.Position + 1;
            }
            else if (m_book.Active != null)
            {
                position = m_book.Active.Sheet.Position;
            }

            int number = sheets.Count + 1;
            while (sheets.Contains("Sheet" + number))
            {
                number++;
            }
            var ws = m_book.Wrap(sheets.Add("Sheet" + number, position));
            m_book.Active = ws;
            return ws;
        }

        public IEnumerator GetEnumerator()
        {
            return m_book.Book.Worksheets.OrderBy(s => s.Position).Select(s => m_book.Wrap(s)).ToList().GetEnumerator();
        }
    }
}
