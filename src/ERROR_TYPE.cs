/// <summary>
/// Distinguishes a plain error from an exception; two values only.
/// </summary>
public enum ERROR_TYPE
{
    ERROR,
    EXCEPTION
}
