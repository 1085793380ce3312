/*
 * Parses a query-string-style message once into name/value pairs, then returns a requested value
 * or a caller-given default when absent.
 */
using System.Collections.Specialized;
using System.Web;

public class URLMessage
{
    private NameValueCollection objParams;

    public URLMessage(string Message)
    {
        objParams = HttpUtility.ParseQueryString(Message);
    }

    public string GetParam(string Name, string Default)
    {
        return objParams[Name] ?? Default;
    }
}
