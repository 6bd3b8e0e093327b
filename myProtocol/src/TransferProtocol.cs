/*
 * Defines the wire format that Client and Server share: each packet is two text lines, the full
 * name of its runtime type and then its XmlSerializer output flattened to one line. Send writes
 * and flushes both lines together. Receive reads lines until a type name from this assembly is
 * followed by XML that deserializes, and reports each rejected line through debug_Error_Msg.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace myProtocol
{
    public class TransferProtocol
    {
        public event Action<string> debug_Send_Msg;
        public event Action<string> debug_Receive_Msg;
        public event Action<string> debug_Error_Msg;

        private StreamReader reader;

        public TransferProtocol() { }

        /// <summary>
        /// Removes the declaration and the xsi/xsd namespace attributes by exact text match. The
        /// declaration reads utf-16 because StringWriter is UTF-16, while the bytes actually sent
        /// come from the StreamWriter's own encoding.
        /// </summary>
        protected static string getXML(Type Type, object Packet)
        {
            XmlSerializer serializer = new XmlSerializer(Type);
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, Packet);
            return writer.ToString()
                .Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "")
                .Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
        }

        public static object getObject(Type Type, string xmlString)
        {
            StringReader stringReader = new StringReader(xmlString);
            XmlSerializer serializer = new XmlSerializer(Type);
            XmlReaderSettings settings = new XmlReaderSettings();
            // A DOCTYPE in the incoming line makes the reader throw, and with no resolver nothing
            // outside the string is loaded; Receive reports that failure as 0002.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            return serializer.Deserialize(XmlReader.Create(stringReader, settings));
        }

        //每個封包以兩行送出:型別名稱,接著是單行的XML內容
        protected void Send(Stream outputStream, object Packet)
        {
            // The writer is flushed but never disposed, because disposing it would also close
            // outputStream.
            StreamWriter writer = new StreamWriter(outputStream);
            // ToString gives the full name, for example myProtocol.ClientPacket.Check_User, which
            // Receive resolves with Assembly.GetType.
            string typeName = Packet.GetType().ToString();
            Type type = Packet.GetType();
            // Every CR and LF is removed so that the XML fits the single line Receive reads after
            // the type name.
            string xml = getXML(type, Packet).Replace("\n", "").Replace("\r", "");
            writer.Write(typeName + writer.NewLine + xml + writer.NewLine);
            writer.Flush();
            if (debug_Send_Msg != null)
                debug_Send_Msg(typeName + writer.NewLine + xml + writer.NewLine);
        }

        /// <summary>
        /// Returns only a non-null packet. Bad lines are reported and skipped rather than thrown,
        /// and EndOfStreamException marks a closed stream.
        /// </summary>
        protected object Receive(Stream inputStream)
        {
            // One reader is kept per stream, so bytes it buffered past this packet are read by the
            // next call.
            if (reader == null || reader.BaseStream != inputStream)
                reader = new StreamReader(inputStream);
            object packet = null;
            Type type = null;
            while (packet == null)
            {
                string typeName = null;
                // Lines are consumed until one names a type in this assembly; an unknown name is
                // reported and the loop keeps reading.
                while (type == null)
                {
                    typeName = reader.ReadLine();
                    // The other end has closed the stream: no packet will come.
                    if (typeName == null)
                        throw new EndOfStreamException();
                    try
                    {
                        // Any type in this assembly resolves, not only packet classes; whether it
                        // is accepted depends on its XML line deserializing.
                        type = typeof(TransferProtocol).Assembly.GetType(typeName, true);
                    }
                    catch (Exception ex)
                    {
                        type = null;
                        typeName = null;
                        if (debug_Error_Msg != null)
                            debug_Error_Msg(ex.ToString() + "\t ErrorNo(0001)\n");
                    }
                }
                // If this XML fails, the type is dropped and the next line is read as a type name.
                string xml = reader.ReadLine();
                if (debug_Receive_Msg != null)
                    debug_Receive_Msg(typeName + "\n" + xml + "\n");
                try
                {
                    // Trace: if the stream ends right after a type line, xml is null, so the
                    // StringReader in getObject throws. That is reported as 0002, type resets, and
                    // the next ReadLine returns null, which throws EndOfStreamException.
                    packet = getObject(type, xml);
                }
                catch (Exception ex)
                {
                    packet = null;
                    type = null;
                    if (debug_Error_Msg != null)
                        debug_Error_Msg(ex.ToString() + "\t ErrorNo(0002)\n");
                }
            }
            return packet;
        }
    }
}
