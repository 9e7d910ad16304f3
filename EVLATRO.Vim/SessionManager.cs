/*
 * Logs in to the server with a base64 token and wraps the returned session; SOAP errors that carry
 * a server fault are turned into VimException.
 */
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  public class UserSession : DynamicData
  {
    public UserSession() : base()
    {
      vim = new VimApi25.UserSession();
    }

    public UserSession(VimApi25.UserSession input) : base(input)
    {
    }

  }

  public class SessionManager : ViewBase
  {

    public SessionManager(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }

    public UserSession LoginBySSPI(string base64Token, string locale)
    {
      VimApi25.UserSession result = null;
			
      try
      {
        result = _client.Service.LoginBySSPI(_mor, base64Token, locale);
				
        if(result == null)
        {
          // A null reply is turned into an exception here, which the catch below passes on
          // unchanged because it is not a SoapException.
          throw new System.Exception("LoginBySSPI!");
        }
      }
      catch(System.Exception exception)
      {
        if(exception is System.Web.Services.Protocols.SoapException)
        {
          System.Web.Services.Protocols.SoapException soapException = (System.Web.Services.Protocols.SoapException) exception;
          MethodFault fault = MethodFault.GetFault(soapException);

          if(fault != null)
          {
            throw new VimException(exception.Message, fault, exception);
          }
          else
          {
            // Without a readable fault, the original SOAP exception is rethrown as it is.
            throw exception;
          }
        }
        else
        {
          throw exception;
        }
      }
      
      return new UserSession(result);
    }
  }
}
