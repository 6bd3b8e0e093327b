/*
 * Shared wire format for Client and Server: each packet goes out as two lines, its full type name
 * and then its XmlSerializer output squeezed onto one line. Receive reads lines back, maps the
 * name to a type in the two packet namespaces and deserializes the next line into that type.
 * Optional debug events report each text sent, each text received and each error.
 */
using System;
using System.IO;
using System.Xml.Serialization;
namespace myProtocol
{
    
    public class TransferProtocol
    {
        public event Action<string> debug_Send_Msg;
        public event Action<string> debug_Receive_Msg;
        public event Action<string> debug_Error_Msg;        
        /// <summary>
        /// StringWriter makes the serializer emit a utf-16 declaration and the standard xsi and xsd
        /// namespace attributes; both are cut so the text is just the packet element.
        /// </summary>
        protected static string getXML(Type Type, object Packet)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(Type);
            System.IO.StringWriter result = new System.IO.StringWriter();
            xmlSerializer.Serialize(result, Packet);
            return result.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "")
                                                                    .Replace(" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"", "");
        }
        protected void Send(Stream outputStream, object Packet)
        {
            StreamWriter writer = new StreamWriter(outputStream);

            // Type.ToString gives the namespace-qualified name, which resolvePacketType looks up
            // on the receiving side.
            string typeString = Packet.GetType().ToString();
            Type type = Packet.GetType();
            // Line breaks are removed because the receiver reads the XML with a single ReadLine.
            string XMLString = getXML(type, Packet).Replace("\n", "").Replace("\r", "");

            // Nothing reaches the stream until the Flush below; the writer is not disposed, since
            // disposing it would also close outputStream.
            writer.Write(typeString + writer.NewLine + XMLString + writer.NewLine);
            try
            {
                // A write failure is not rethrown: its message goes to GV.tcp.networkText.message
                // and debug_Send_Msg is still raised.
                writer.Flush();
            }catch(Exception err)
            {
                GPSProject1.GV.tcp.networkText.message = err.Message;
            }
            if (debug_Send_Msg != null)
                debug_Send_Msg(typeString + writer.NewLine + XMLString + writer.NewLine);
        }

        /// <summary>
        /// Looks the name up only in this class's assembly and returns the type only if it is in
        /// the ClientPacket or ServerPacket namespace; any other name gives null.
        /// </summary>
        private static Type resolvePacketType(string typeName)
        {
            Type type = typeof(TransferProtocol).Assembly.GetType(typeName);
            if (type == null)
                return null;
            if (type.Namespace == typeof(myProtocol.ClientPacket.Check_User).Namespace
                || type.Namespace == typeof(myProtocol.ServerPacket.re_Check_User).Namespace)
                return type;
            return null;
        }

        private StreamReader SR;

        /// <summary>
        /// Deserializes one XML string into the given type; it is public and static, so it needs no
        /// instance.
        /// </summary>
        public static object getObject(Type Type, string xmlString)
        {
            StringReader SR = new StringReader(xmlString);
            XmlSerializer formatter = new XmlSerializer(Type);
            return formatter.Deserialize(SR);
        }
        protected object Receive(Stream inputStream)
        {
            // One reader is kept per stream, so bytes it buffered past this packet are read by the
            // next call.
            if (SR == null || SR.BaseStream != inputStream)
                SR = new StreamReader(inputStream);
            object Packet = null;
            Type packetType = null;
            while (Packet == null)
            {
                string typeName = null;
                // Lines whose name does not resolve are skipped and the next line is read. At end
                // of stream ReadLine returns null and Assembly.GetType throws on a null name,
                // which lands in the catch and makes Receive return null.
                while (packetType == null)
                {
                    typeName = SR.ReadLine();                    
                    try
                    {
                        packetType = resolvePacketType(typeName);
                    }
                    catch (Exception err )
                    {
                        packetType = null;
                        typeName = null;
                        if (debug_Error_Msg != null)
                            debug_Error_Msg(err.ToString() + "\t ErrorNo(0001)" + "\n");
                        return null;
                    }
                }

                // The XML is taken from the line straight after the type name, as Send writes it,
                // and is reported to debug_Receive_Msg before deserializing, so lines that then
                // fail are logged too.
                string xmlString = SR.ReadLine();
                if (debug_Receive_Msg != null)
                    debug_Receive_Msg(typeName + "\n" + xmlString + "\n");
                // A line that fails to deserialize is reported and dropped with its type, so the
                // next line is read as a type name.
                try
                {
                    Packet = getObject(packetType, xmlString);
                }catch( Exception err )
                {
                    Packet = null;
                    packetType = null;
                    if (debug_Error_Msg != null)                    
                        debug_Error_Msg(err.ToString() + "\t ErrorNo(0002)" + "\n");                        
                }
            }
            return Packet;
        }
        
    }
}
