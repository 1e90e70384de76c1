// Stand-in for the DevExpress rich-text editor (DevExpress is served by no registry): a plain
// WPF control whose document keeps the HTML text inserted into it.
using System.Text;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.XtraRichEdit.API.Native;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/richedit", "DevExpress.Xpf.RichEdit")]

namespace DevExpress.Xpf.RichEdit
{
    public class RichEditControl : Control
    {
        public Document Document { get; } = new Document();
    }
}

namespace DevExpress.Xpf.SpellChecker
{
    public class RichEditSpellChecker
    {
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public sealed class Document
    {
        private readonly StringBuilder htmlText = new StringBuilder();

        public DocumentPosition CreatePosition(int start)
        {
            return new DocumentPosition(start);
        }

        public void InsertHtmlText(DocumentPosition position, string text)
        {
            htmlText.Insert(position.Offset, text);
        }
    }

    public sealed class DocumentPosition
    {
        internal DocumentPosition(int offset)
        {
            Offset = offset;
        }

        internal int Offset { get; }
    }
}
