/*
 * Wraps an image path, resolved once through Util.GetImagePath, together with horizontal and
 * vertical scale percentages, and adds the image to a document on Print. Scale sets both axes at
 * once, while ScaleX and ScaleY set one each; both start at 100, which means natural size.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
namespace NORSATIX.Isor.Common.Pdf
{
    public class ImagePDF
    {
        private string fileName;

        public float Scale
        {
            get { return _scaleX; }
            // Reading Scale returns only the X value, so after separate ScaleX and ScaleY
            // assignments it does not reflect the vertical scale.
            set { _scaleX = _scaleY = value; }
        }

        public float ScaleX
        {
            get { return _scaleX; }
            set { _scaleX = value; }
        }

        public float ScaleY
        {
            get { return _scaleY; }
            set { _scaleY = value; }
        }

        private float _scaleX = 100;
        private float _scaleY = 100;

        public ImagePDF(string fileName)
        {
            this.fileName = Util.GetImagePath(fileName);
        }

        public ImagePDF(string fileName, float scale)
        {
            this.fileName = Util.GetImagePath(fileName);

            this.Scale = scale;
        }

        public ImagePDF(string fileName, float scaleX, float scaleY)
        {
            this.fileName = Util.GetImagePath(fileName);

            this.ScaleX = scaleX;
            this.ScaleY = scaleY;
        }

        public void Print(Document Dokument)
        {
            // The file is loaded again on every Print call, not at construction.
            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(this.fileName);
            img.Border = iTextSharp.text.Rectangle.TOP_BORDER;
            img.Alignment = iTextSharp.text.Image.TEXTWRAP;
            // Unequal axes scale independently, so ScaleX 80 with ScaleY 60 stretches the image;
            // equal axes other than 100 scale uniformly; 100 and 100 leave the image as loaded.
            if (_scaleX != _scaleY)
            {
                img.ScalePercent(_scaleX, _scaleY);
            }
            else if (_scaleX != 100)
            {
                img.ScalePercent(_scaleX);
            }
            Dokument.Add(img);
        }
    }
}
