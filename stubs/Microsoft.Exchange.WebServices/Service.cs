// Stand-in for the EWS Managed API (Microsoft.Exchange.WebServices.Data), which no package
// registry serves. It holds only the members the migrator calls. Each call is one HTTP POST of a
// small XML request to the service URL, with the credentials as Basic authentication and the
// impersonated mailbox named in the request; the XML answer is read back into folders and items.
// This is not Exchange's SOAP protocol: stubs/ExchangeStandIn answers it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
  public enum ExchangeVersion
  {
    Exchange2007_SP1,
    Exchange2010,
    Exchange2010_SP1,
    Exchange2010_SP2,
    Exchange2013
  }

  public enum ConnectingIdType
  {
    PrincipalName,
    SID,
    SmtpAddress
  }

  public enum WellKnownFolderName
  {
    Inbox,
    MsgFolderRoot,
    PublicFoldersRoot
  }

  public class WebCredentials
  {
    private readonly string m_login;
    private readonly string m_password;

    public WebCredentials(string username, string password)
    {
      m_login = username;
      m_password = password;
    }

    public WebCredentials(string username, string password, string domain)
      : this(string.Format("{0}\\{1}", domain, username), password)
    {
    }

    internal string AuthorizationHeader
    {
      get { return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_login + ":" + m_password)); }
    }
  }

  public class ImpersonatedUserId
  {
    public ImpersonatedUserId(ConnectingIdType idType, string id)
    {
      IdType = idType;
      Id = id;
    }

    public ConnectingIdType IdType { get; private set; }
    public string Id { get; private set; }
  }

  /// <summary>
  /// The request did not get an answer from the service (refused, unauthorized, unreachable).
  /// </summary>
  public class ServiceRequestException : Exception
  {
    public ServiceRequestException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }

  /// <summary>
  /// The service answered with an error; the message is the server's.
  /// </summary>
  public class ServiceResponseException : Exception
  {
    public ServiceResponseException(string message)
      : base(message)
    {
    }
  }

  public class ExchangeService
  {
    public ExchangeService(ExchangeVersion requestedServerVersion)
    {
      RequestedServerVersion = requestedServerVersion;
    }

    public ExchangeVersion RequestedServerVersion { get; private set; }
    public WebCredentials Credentials { get; set; }
    public Uri Url { get; set; }
    public ImpersonatedUserId ImpersonatedUserId { get; set; }

    public FindFoldersResults FindFolders(FolderId parentFolderId, FolderView view)
    {
      XElement answer = Send(view.Write(parentFolderId.Write(new XElement("Request", new XAttribute("Operation", "FindFolders")))));
      var results = new FindFoldersResults { MoreAvailable = (bool)answer.Attribute("MoreAvailable") };
      foreach (XElement folder in answer.Elements("Folder"))
      {
        results.Folders.Add(new Folder(folder));
      }

      return results;
    }

    public FindItemsResults<Item> FindItems(FolderId parentFolderId, SearchFilter searchFilter, ItemView view)
    {
      XElement request = view.Write(parentFolderId.Write(new XElement("Request", new XAttribute("Operation", "FindItems"))));
      searchFilter.Write(request);
      XElement answer = Send(request);
      var results = new FindItemsResults<Item> { MoreAvailable = (bool)answer.Attribute("MoreAvailable") };
      foreach (XElement item in answer.Elements("Item"))
      {
        results.Items.Add(new Item(this, item));
      }

      return results;
    }

    internal XElement Send(XElement request)
    {
      request.SetAttributeValue("Version", RequestedServerVersion);
      if (ImpersonatedUserId != null)
      {
        request.SetAttributeValue("ImpersonationType", ImpersonatedUserId.IdType);
        request.SetAttributeValue("ImpersonationId", ImpersonatedUserId.Id);
      }

      var http = (HttpWebRequest)WebRequest.Create(Url);
      http.Method = "POST";
      http.ContentType = "text/xml; charset=utf-8";
      if (Credentials != null)
      {
        http.Headers[HttpRequestHeader.Authorization] = Credentials.AuthorizationHeader;
      }

      try
      {
        byte[] body = Encoding.UTF8.GetBytes(request.ToString());
        using (Stream stream = http.GetRequestStream())
        {
          stream.Write(body, 0, body.Length);
        }

        using (WebResponse response = http.GetResponse())
        {
          return XElement.Load(response.GetResponseStream());
        }
      }
      catch (WebException e)
      {
        var response = e.Response as HttpWebResponse;
        if (response != null && response.StatusCode == HttpStatusCode.InternalServerError)
        {
          throw new ServiceResponseException(XElement.Load(response.GetResponseStream()).Value);
        }

        throw new ServiceRequestException(string.Format("The request failed. {0}", e.Message), e);
      }
    }
  }
}
