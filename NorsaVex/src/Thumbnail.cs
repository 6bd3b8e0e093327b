/// <summary>
/// Holds an id string together with a byte array; both can be set after construction, and the
/// getters return the stored fields.
/// </summary>
public class Thumbnail
{
    private string id;
    private byte[] thumbnail_data;

    public Thumbnail(string id, byte[] data)
    {
        ID = id;
        Data = data;
    }

    public string ID
    {
        set { id = value; }
        get { return id; }
    }

    public byte[] Data
    {
        set { thumbnail_data = value; }
        get { return thumbnail_data; }
    }

}
