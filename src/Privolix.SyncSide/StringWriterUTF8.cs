/*
 * StringWriter that reports UTF-8, so XML declarations through it say utf-8.
 */
using System.IO;
using System.Text;

namespace Privolix.SyncSide
{
    public class StringWriterUTF8 : StringWriter
    {
        public override Encoding Encoding => Encoding.UTF8;
    }
}
