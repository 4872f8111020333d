/*
 * A StringWriter that reports a chosen encoding, so an XmlWriter over it declares that encoding.
 */
using System.IO;
using System.Text;

namespace NORSATIX.Isor.Integration.TIFCommunication {
    public class StringWriterWithEncoding : StringWriter {
        private Encoding myEncoding;
        public override Encoding Encoding => myEncoding;

        public StringWriterWithEncoding(Encoding encoding) : base() {
            myEncoding = encoding;
        }
    }
}
