/*
 * Request packet with no fields; the type-name line alone carries the request.
 */
namespace myProtocol.ClientPacket
{
    public class Get_SignTask
    {        
    }
}
