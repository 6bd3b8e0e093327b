/*
 * An empty request: the packet's type alone says what is asked.
 */
namespace myProtocol.ClientPacket
{
    public class Get_PlayerData
    {
    }
}
