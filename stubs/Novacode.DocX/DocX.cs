// Stand-in for Novacode DocX (DocX, Header(s), Image): a Word document written with DocumentFormat.OpenXml.
using System;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public class DocX : IDisposable
    {
        private readonly WordprocessingDocument package;
        internal MainDocumentPart MainPart { get { return package.MainDocumentPart; } }
        internal W.Body Body { get { return MainPart.Document.Body; } }

        public Headers Headers { get; private set; }

        private DocX(Stream stream)
        {
            package = WordprocessingDocument.Create(stream, DocumentFormat.OpenXml.WordprocessingDocumentType.Document);
            package.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.SectionProperties()));
        }

        public static DocX Create(Stream stream)
        {
            return new DocX(stream);
        }

        /// <summary>One header part, used for odd (default) pages.</summary>
        public void AddHeaders()
        {
            var part = MainPart.AddNewPart<HeaderPart>();
            part.Header = new W.Header();
            var sect = Body.GetFirstChild<W.SectionProperties>();
            sect.PrependChild(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = MainPart.GetIdOfPart(part) });
            Headers = new Headers { odd = new Header(this, part.Header) };
        }

        public Table AddTable(int rowCount, int columnCount)
        {
            return new Table(this, rowCount, columnCount);
        }

        public Table InsertTable(Table t)
        {
            Append(t.Xml);
            return t;
        }

        public Paragraph InsertParagraph()
        {
            return InsertParagraph(string.Empty);
        }

        public Paragraph InsertParagraph(string text)
        {
            var p = new Paragraph(this, new W.Paragraph());
            Append(p.Xml);
            if (!string.IsNullOrEmpty(text))
                p.Append(text);
            return p;
        }

        public Image AddImage(Stream stream)
        {
            var part = MainPart.AddImagePart(ImagePartType.Png);
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            part.FeedData(copy);
            copy.Position = 0;
            int w, h;
            using (var bmp = System.Drawing.Image.FromStream(copy))
            {
                w = bmp.Width;
                h = bmp.Height;
            }
            return new Image(MainPart.GetIdOfPart(part), w, h);
        }

        private void Append(DocumentFormat.OpenXml.OpenXmlElement e)
        {
            // the section properties stay the body's last child
            Body.InsertBefore(e, Body.GetFirstChild<W.SectionProperties>());
        }

        public void Save()
        {
            if (Headers != null)
                Headers.odd.Xml.Save();
            MainPart.Document.Save();
        }

        public void Dispose()
        {
            package.Dispose();
        }
    }

    public class Headers
    {
        public Header odd;
    }

    public class Header
    {
        private readonly DocX document;
        internal W.Header Xml { get; private set; }

        internal Header(DocX document, W.Header xml)
        {
            this.document = document;
            Xml = xml;
        }

        public Table InsertTable(Table t)
        {
            Xml.AppendChild(t.Xml);
            // a header ends with a paragraph
            Xml.AppendChild(new W.Paragraph());
            return t;
        }
    }

    public class Image
    {
        internal string RelationshipId { get; private set; }
        private readonly int width, height;

        internal Image(string relationshipId, int width, int height)
        {
            RelationshipId = relationshipId;
            this.width = width;
            this.height = height;
        }

        public Picture CreatePicture()
        {
            return new Picture(this) { Width = width, Height = height };
        }
    }

    public class Picture
    {
        internal Image Image { get; private set; }
        /// <summary>Size in pixels.</summary>
        public int Width { get; set; }
        public int Height { get; set; }

        internal Picture(Image image)
        {
            Image = image;
        }
    }
}
