/*
 * Exposes a session-enabled web method that always returns the same fixed greeting text.
 */
using System.Web.Services;

[WebService(Namespace="Raltatix")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class Service : System.Web.Services.WebService
{
    [WebMethod(EnableSession=true)]
    public string HelloWorld() 
    {
        return "Hello World";
    }
}
