/// <summary>
/// Carries a response outcome as the GlobleClass _JRF helpers fill it: success as "true" or
/// "false", a message, status 1 or 0, and an error code.
/// </summary>
public class JsonReturnFormat
{
    private string _success;
    public string success
    {
        get { return _success; }
        set { _success = value; }
    }

    private string _message;
    public string message
    {
        get { return _message; }
        set { _message = value; }
    }

    private int _status;
    public int status
    {
        get { return _status; }
        set { _status = value; }
    }

    private string _errorCode;
    public string errorCode
    {
        get { return _errorCode; }
        set { _errorCode = value; }
    }
}
