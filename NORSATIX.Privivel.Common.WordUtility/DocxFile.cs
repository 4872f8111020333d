/*
 * Inserts a rotated barcode picture into an editable .docx through the Open XML SDK. A caller
 * first renders the code to an image file with GenerateBarcodeImg, then opens the document through
 * one of the constructors. It then calls AddBarcodeImgToDocument with that image path, and finally
 * calls Save, which also disposes the package, so Save must be the last call on an instance.
 * AddBarcodeImgToDocument skips insertion when the main part's XML already names the picture,
 * places the image at a fixed page position chosen by orientation, and logs the result of a schema
 * validation.
 */
using System;
using System.Linq;
using System.Text;
using Word=DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using log4net;
using System.Reflection;
using DocumentFormat.OpenXml.Validation;

namespace NORSATIX.Privivel.Common.WordUtility
{
    public class DocxFile
    {
        /// <summary>
        /// The open package that every instance method works on; each constructor opens it for
        /// reading and writing, and Save disposes it.
        /// </summary>
        protected DocumentFormat.OpenXml.Packaging.WordprocessingDocument WordDoc { get; set; }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Opens the file at the given path in editable mode; the file stays open until Save
        /// disposes the package.
        /// </summary>
        public DocxFile(string SourceFileName)
        {
            this.WordDoc = WordprocessingDocument.Open(SourceFileName, true);
        }

        /// <summary>
        /// Opens the package over the caller's stream in editable mode, so the stream must allow
        /// writing for changes to be saved back.
        /// </summary>
        public DocxFile(Stream stream)
        {
            this.WordDoc = WordprocessingDocument.Open(stream, true);
        }
        /// <summary>
        /// Reads the whole main document part as raw XML text and does a plain substring search for
        /// name="..." with the value exactly as given, case and all. For the barcode picture it
        /// matches the name attribute written for the picture's non-visual drawing properties.
        /// </summary>
        public bool ExistElementInDocByName(string name)
        {
            string txtMainDoc = null;
            using (StreamReader sr = new StreamReader(this.WordDoc.MainDocumentPart.GetStream()))
            {
                txtMainDoc = sr.ReadToEnd();
            }
            return txtMainDoc.Contains(string.Format("name=\"{0}\"", name));
        }
        public void AddBarcodeImgToDocument(string tempImagePath)
        {
            // The picture's non-visual drawing properties carry the name imageFileName, so a
            // second call on a document that already holds the barcode returns without adding
            // another image part.
            if (ExistElementInDocByName("imageFileName"))
                // Already exists in doc.
                return;

            Word.SectionProperties sect = WordDoc.MainDocumentPart.Document.Body.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.SectionProperties>();
            Word.PageSize pageSize = sect.GetFirstChild<Word.PageSize>();
            // The page counts as landscape only when the first section properties hold a page size
            // whose orientation is explicitly landscape; a missing page size or orientation falls
            // back to the portrait offsets below.
            bool isLandscape = pageSize != null && pageSize.Orient != null && pageSize.Orient == Word.PageOrientationValues.Landscape;

            // Offsets are in EMUs measured from the page's left and top edges; for example 5499735
            // / 914400 is about 6.01 inches from the left.
            string posVertFromLeft = "5499735";
            string posVertFromTop = "4631690";
            if (isLandscape)
            {
                posVertFromLeft = "8584565";
                posVertFromTop = "2880360";
            }

            // The extent is 3500000 by 500000 EMUs, about 3.83 by 0.55 inches, before the
            // 270-degree rotation set on the transform below is applied.
            long imageHeight = 3500000L;
            long imageWidth = 500000L;
            double xCords = 3500000d / 914400d;
            double yCords = 500000d / 914400d;

            string picUri = "http://schemas.openxmlformats.org/drawingml/2006/picture";

            double st = 21600d / (xCords);
            double st1 = 21600d / (yCords);

            MainDocumentPart mainPart = this.WordDoc.MainDocumentPart;

            // The image bytes are copied into a new part of the package; the Blip's Embed
            // attribute holds this part's relationship id, which links the drawing to the data.
            ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Jpeg);

            using (FileStream stream = new FileStream(tempImagePath, FileMode.Open))
            {
                imagePart.FeedData(stream);
            }

            // Builds a floating anchor positioned relative to the page rather than to the
            // paragraph that holds it. It is drawn behind the text, locked in place, and rotated
            // by 16200000 sixtieths of a degree, which is 270 degrees, so the wide image stands
            // upright on the page.
            Word.Drawing element =
                 new Word.Drawing(
                     new DW.Anchor(
                         new DW.SimplePosition() { X = 0L, Y = 0L },
                         new DW.HorizontalPosition(
                             new DW.PositionOffset(posVertFromLeft) { })
                         { RelativeFrom = DW.HorizontalRelativePositionValues.Page },
                         new DW.VerticalPosition(
                             new DW.PositionOffset(posVertFromTop) { })
                         { RelativeFrom = DW.VerticalRelativePositionValues.Page },
                         new DW.Extent() { Cx = imageHeight, Cy = imageWidth },
                         new DW.EffectExtent()
                         {
                             LeftEdge = 0L,
                             TopEdge = 5080L,
                             RightEdge = 635L,
                             BottomEdge = 635L
                         },
                         new DW.WrapTight(
                             new DW.WrapPolygon(
                                 new DW.StartPoint() { X = 21631L, Y = 220L },
                                 new DW.LineTo() { X = 114L, Y = 220L },
                                 new DW.LineTo() { X = 114L, Y = 20804L },
                                 new DW.LineTo() { X = 21631L, Y = 20804L },
                                 new DW.LineTo() { X = 21631L, Y = 220L })
                             { Edited = false })
                         { WrapText = DW.WrapTextValues.BothSides },
                         new DW.DocProperties()
                         {
                             Id = 2U,
                             Name = "Tight Text Wrapping Picture",
                             Description = "imageFileName"
                         },
                         new DW.NonVisualGraphicFrameDrawingProperties(
                             new A.GraphicFrameLocks() { NoChangeAspect = true }),
                         new A.Graphic(
                             new A.GraphicData(
                                 new PIC.Picture(
                                     new PIC.NonVisualPictureProperties(
                                         new PIC.NonVisualDrawingProperties()
                                         {
                                             Id = 0U,
                                             Name = "imageFileName"
                                         },
                                         new PIC.NonVisualPictureDrawingProperties()),
                                     new PIC.BlipFill(
                                         new A.Blip() { Embed = mainPart.GetIdOfPart(imagePart) },
                                         new A.Stretch(new A.FillRectangle())),
                                     new PIC.ShapeProperties(
                                         new A.Transform2D(
                                             new A.Offset() { X = 0L, Y = 0L },
                                             new A.Extents() { Cx = imageHeight, Cy = imageWidth })
                                         { Rotation = 16200000 },
                                         new A.PresetGeometry(new A.AdjustValueList())
                                         { Preset = A.ShapeTypeValues.Rectangle })))
                             { Uri = picUri }))
                     {
                         // Distances to the surrounding text are in EMUs: 114300 is 0.125 inch on
                         // the left and right, with none above or below.
                         DistanceFromTop = 0U,
                         DistanceFromBottom = 0U,
                         DistanceFromLeft = 114300U,
                         DistanceFromRight = 114300U,
                         SimplePos = false,
                         RelativeHeight = 251658240U,
                         BehindDoc = true,
                         Locked = true,
                         LayoutInCell = false,
                         AllowOverlap = true
                     });

            // Inserted as a new first paragraph of the body; because the anchor is page-relative,
            // this paragraph only hosts the drawing, and the image's position does not depend on
            // where the text sits.
            WordDoc.MainDocumentPart.Document.Body.InsertAt(new Word.Paragraph(new Word.Run(element)), 0);

            StringBuilder sb = new StringBuilder();
            try
            {
                // Validation only produces a log: errors are counted and written at Debug level
                // and never stop the method. If validation itself throws, whatever was gathered so
                // far and the exception are logged at Error level, and the exception is not
                // rethrown.
                var validator = new OpenXmlValidator();
                int count = 0;
                foreach (var error in validator.Validate(this.WordDoc))
                {
                    count++;
                    sb.AppendLine("Error " + count);
                    sb.AppendLine("Description: " + error.Description);
                    sb.AppendLine("ErrorType: " + error.ErrorType);
                    sb.AppendLine("Node: " + error.Node);
                    sb.AppendLine("Path: " + error.Path.XPath);
                    sb.AppendLine("Part: " + error.Part.Uri);
                    sb.AppendLine("-------------------------------------------");
                }

                sb.AppendFormat("count={0}", count);

                log.Debug(sb.ToString());
            }
            catch (Exception ex)
            {
                log.Error(sb.ToString());
                log.Error(ex);
            }

        }

        /// <summary>
        /// Renders code as black text wrapped in asterisks on a white 750 by 100 pixel bitmap,
        /// using the font named here at size 50, then saves the bitmap to tempImagePath.
        /// </summary>
        public static void GenerateBarcodeImg(string code, string tempImagePath)
        {
            Bitmap bitmap = new Bitmap(750, 100);
            Graphics graph = Graphics.FromImage(bitmap);

            Font font = new Font("C39HrP24DlTt", 50);
            // When the requested font is not installed, GDI+ substitutes another family instead of
            // failing, so comparing the resulting name is how a missing font is detected before
            // anything is drawn.
            if (font.Name != "C39HrP24DlTt")
                throw new FileNotFoundException("Application can not found Font 'C39HrP24DlTt', but '" + font.Name + "'");
            PointF pointF = new PointF(2, 2);
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush whiteBrush = new SolidBrush(Color.White);
            graph.FillRectangle(whiteBrush, 0, 0, 750, 100);
            graph.DrawString("*" + code + "*", font, blackBrush, pointF);
            bitmap.Save(tempImagePath);
        }

        /// <summary>
        /// Writes the in-memory document tree back to the main part and then disposes the package,
        /// which flushes it to the file or stream; the instance cannot be used after this call.
        /// </summary>
        public void Save()
        {
            // Save Document
            WordDoc.MainDocumentPart.Document.Save();
            WordDoc.Dispose();
        }

        private static bool HasChildren(OpenXmlElement e)
        {
            return e is Word.Paragraph || e is Word.AltChunk;
        }

        private static bool HasValidDescendants(OpenXmlElement e)
        {
            return e is Word.Paragraph || e is Word.AltChunk;
        }
    }
}
