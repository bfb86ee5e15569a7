/*
 * Holds the login name, password and base URL fixed at construction, plus a session string that
 * Login fills in. Every command goes through Call, which appends the command name to the base URL
 * and sends the session once there is one. Login therefore has to come before the other commands
 * for them to carry a session.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using Zaltavex.ExchangeMigratorJournal.Settings;

namespace Zaltavex.ExchangeMigratorLib.Com.Access
{
  /// <summary>
  /// Client of the ZaltaVex server's administration interface at http(s)://location:port/api/.
  /// Each call after Login carries the session; a refused call throws with the server's reason.
  /// </summary>
  public class ZaltaVexClient
  {
    private readonly string m_baseUrl;
    private readonly string m_login;
    private readonly string m_password;
    private string m_session;

    /// <summary>
    /// With loginWithEmail the login name is user@domain, else the user name alone.
    /// </summary>
    public ZaltaVexClient(string user, string domain, string password, bool loginWithEmail, string location, int port, bool useSsl)
    {
      m_login = loginWithEmail ? string.Format("{0}@{1}", user, domain) : user;
      m_password = password;
      m_baseUrl = string.Format("{0}://{1}:{2}/api/", useSsl ? "https" : "http", location, port);
    }

    public static ZaltaVexClient FromSettings()
    {
      MigratorSettings settings = MigratorSettings.Instance;
      return new ZaltaVexClient(settings.ZaltavexServerAdminUsername, settings.ZaltavexServerAdminDomain,
        settings.ZaltavexServerAdminPassword, settings.ZaltavexServerAdminLoginWithEmail, settings.ZaltavexServerLocation,
        settings.ZaltavexServerControlPort, settings.ZaltavexServerUseSsl);
    }

    public void Login()
    {
      // The whole reply body becomes the session. On the first Login, m_session is still null, so
      // that request carries no session header.
      m_session = Call("login", "user", m_login, "password", m_password);
    }

    public string GetMailPath()
    {
      return Call("mailpath");
    }

    public void CreateDomain(string name)
    {
      Call("domains", "name", name);
    }

    public void CreateUser(string domain, string name)
    {
      Call("users", "domain", domain, "name", name);
    }

    public void CreateGroup(string domain, string name)
    {
      Call("groups", "domain", domain, "name", name);
    }

    /// <summary>
    /// A GET without form fields, else a POST of the name and value pairs.
    /// </summary>
    private string Call(string command, params string[] form)
    {
      using (var client = new WebClient())
      {
        client.Encoding = Encoding.UTF8;
        if (m_session != null)
        {
          client.Headers["X-Session"] = m_session;
        }

        try
        {
          if (form.Length == 0)
          {
            return client.DownloadString(m_baseUrl + command);
          }

          var values = new NameValueCollection();
          // form alternates names and values; an odd count makes form[i + 1] run past the end and
          // throw.
          for (int i = 0; i < form.Length; i += 2)
          {
            values.Add(form[i], form[i + 1]);
          }

          return Encoding.UTF8.GetString(client.UploadValues(m_baseUrl + command, values));
        }
        catch (WebException e)
        {
          // With no response, as when the host cannot be reached, there is no body to read, so the
          // original WebException is rethrown unchanged.
          if (e.Response == null)
          {
            throw;
          }

          using (var reader = new StreamReader(e.Response.GetResponseStream()))
          {
            // The error response's body becomes the message, and the WebException is kept as the
            // inner exception.
            throw new InvalidOperationException(reader.ReadToEnd(), e);
          }
        }
      }
    }
  }
}
