/// <summary>
/// Names the Android permissions the code refers to; it has one.
/// </summary>
public enum AndroidPermission
{
    WRITE_EXTERNAL_STORAGE
}
