// Stand-in for Word's object model, as far as the add-in calls it: one document area that opens a .docx
// as its paragraphs' text, saves that text back into the .docx as paragraphs, and whose selected text is
// the Selection's Range.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Word = Microsoft.Office.Interop.Word;

namespace WordStandIn
{
    public sealed class WordApplication : Word.Application, Word.Documents, Word.Selection, Word.Range
    {
        private readonly WordWindow _window;
        private readonly List<WordDocument> _documents = new List<WordDocument>();

        internal WordApplication(WordWindow window)
        {
            _window = window;
        }

        public Word.Documents Documents => this;
        public Word.Selection Selection => this;
        public Word.Range Range => this;
        public int Count => _documents.Count;

        public Word.Document ActiveDocument => _documents.LastOrDefault()
            ?? throw new COMException("Dieser Befehl ist nicht verfügbar, weil kein Dokument geöffnet ist.");

        public string Text
        {
            get => _window.DocumentArea.SelectedText;
            set
            {
                int start = _window.DocumentArea.SelectionStart;
                _window.DocumentArea.SelectedText = value;
                _window.DocumentArea.Select(start, value.Length);
            }
        }

        /// <summary>
        /// Only FileName is read here; Word also honours the other arguments, such as ReadOnly and
        /// Visible.
        /// </summary>
        public Word.Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            if (_documents.Count > 0)
            {
                _documents.Last().Paragraphs = _window.DocumentArea.Lines;
            }
            var document = new WordDocument(this, (string)FileName);
            _documents.Add(document);
            Show(document);
            return document;
        }

        /// <summary>
        /// Closes every document without saving, whatever SaveChanges holds; Word saves, discards
        /// or asks according to that argument.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            _documents.Clear();
            Show(null);
        }

        /// <summary>Closes one document; the document area shows the last one left if it showed this one.</summary>
        internal void Close(WordDocument document)
        {
            bool shown = IsActive(document);
            _documents.Remove(document);
            if (shown)
            {
                Show(_documents.LastOrDefault());
            }
        }

        public IEnumerator GetEnumerator() => _documents.GetEnumerator();

        internal bool IsActive(WordDocument document) => _documents.LastOrDefault() == document;

        internal string[] ShownParagraphs => _window.DocumentArea.Lines;

        private void Show(WordDocument document)
        {
            _window.DocumentArea.Lines = document?.Paragraphs ?? new string[0];
            _window.DocumentArea.Enabled = document != null;
            _window.Text = document == null ? "Word" : Path.GetFileName(document.FullName) + " - Word";
        }
    }

    public sealed class WordDocument : Word.Document
    {
        private static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private readonly WordApplication _application;

        internal WordDocument(WordApplication application, string fullName)
        {
            _application = application;
            FullName = Path.GetFullPath(fullName);
            using (var archive = ZipFile.OpenRead(FullName))
            using (var stream = archive.GetEntry("word/document.xml").Open())
            {
                Paragraphs = XDocument.Load(stream).Root.Element(W + "body").Elements(W + "p")
                    .Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value))).ToArray();
            }
        }

        public string FullName { get; }
        internal string[] Paragraphs { get; set; }

        /// <summary>Writes the document's text back into its .docx, one paragraph a line.</summary>
        public void Save()
        {
            if (_application.IsActive(this))
            {
                Paragraphs = _application.ShownParagraphs;
            }
            using (var archive = ZipFile.Open(FullName, ZipArchiveMode.Update))
            {
                var entry = archive.GetEntry("word/document.xml");
                XDocument xml;
                using (var stream = entry.Open())
                {
                    xml = XDocument.Load(stream);
                }
                var body = xml.Root.Element(W + "body");
                body.Elements(W + "p").Remove();
                // Each paragraph is written as a single plain run, so formatting in the original
                // paragraphs is lost, unlike Word's Save, which keeps it.
                body.AddFirst(Paragraphs.Select(text => new XElement(W + "p",
                    new XElement(W + "r", new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text)))));
                using (var stream = entry.Open())
                {
                    stream.SetLength(0);
                    xml.Save(stream);
                }
            }
        }

        /// <summary>
        /// SaveChanges is ignored and nothing is saved here; Word honours that argument.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) => _application.Close(this);
    }
}
