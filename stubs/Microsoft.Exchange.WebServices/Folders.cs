// Part of the EWS Managed API stand-in: see Service.cs.
using System;
using System.Collections.ObjectModel;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
  public class FolderId
  {
    private readonly WellKnownFolderName? m_wellKnownName;

    public FolderId(WellKnownFolderName folderName)
    {
      m_wellKnownName = folderName;
    }

    /// <summary>
    /// In this stub the constructor is internal; the EWS Managed API's FolderId has a public
    /// constructor that takes a unique id.
    /// </summary>
    internal FolderId(string uniqueId)
    {
      UniqueId = uniqueId;
    }

    public string UniqueId { get; private set; }

    internal XElement Write(XElement request)
    {
      request.SetAttributeValue(m_wellKnownName.HasValue ? "WellKnownFolder" : "FolderId",
        m_wellKnownName.HasValue ? m_wellKnownName.ToString() : UniqueId);
      return request;
    }
  }

  public class Folder
  {
    internal Folder(XElement folder)
    {
      Id = new FolderId((string)folder.Attribute("Id"));
      DisplayName = (string)folder.Attribute("DisplayName");
    }

    public FolderId Id { get; private set; }
    public string DisplayName { get; private set; }

    public static Folder Bind(ExchangeService service, WellKnownFolderName name)
    {
      var request = new XElement("Request", new XAttribute("Operation", "GetFolder"));
      return new Folder(service.Send(new FolderId(name).Write(request)).Element("Folder"));
    }
  }

  public abstract class PagedView
  {
    protected PagedView(int pageSize)
    {
      PageSize = pageSize;
    }

    public int PageSize { get; private set; }
    public int Offset { get; set; }

    internal XElement Write(XElement request)
    {
      request.SetAttributeValue("Offset", Offset);
      request.SetAttributeValue("MaxEntries", PageSize);
      return request;
    }
  }

  public class FolderView : PagedView
  {
    public FolderView(int pageSize)
      : base(pageSize)
    {
    }
  }

  public class ItemView : PagedView
  {
    public ItemView(int pageSize)
      : base(pageSize)
    {
    }
  }

  public class FindFoldersResults
  {
    private readonly Collection<Folder> m_folders = new Collection<Folder>();

    public Collection<Folder> Folders
    {
      get { return m_folders; }
    }

    public bool MoreAvailable { get; internal set; }
  }

  public class FindItemsResults<TItem>
  {
    private readonly Collection<TItem> m_items = new Collection<TItem>();

    public Collection<TItem> Items
    {
      get { return m_items; }
    }

    public bool MoreAvailable { get; internal set; }
  }

  public class PropertyDefinition
  {
    internal PropertyDefinition(string name)
    {
      Name = name;
    }

    internal string Name { get; private set; }
  }

  public static class ItemSchema
  {
    public static readonly PropertyDefinition DateTimeReceived = new PropertyDefinition("DateTimeReceived");
    public static readonly PropertyDefinition MimeContent = new PropertyDefinition("MimeContent");
  }

  public class PropertySet
  {
    private readonly PropertyDefinition[] m_properties;

    public PropertySet(params PropertyDefinition[] additionalProperties)
    {
      m_properties = additionalProperties;
    }

    internal string Names
    {
      get { return string.Join(" ", Array.ConvertAll(m_properties, property => property.Name)); }
    }
  }

  public abstract class SearchFilter
  {
    internal abstract void Write(XElement request);

    /// <summary>
    /// Only DateTimeReceived is filtered on by the stand-in.
    /// </summary>
    public class IsGreaterThanOrEqualTo : SearchFilter
    {
      private readonly PropertyDefinition m_property;
      private readonly DateTime m_value;

      public IsGreaterThanOrEqualTo(PropertyDefinition propertyDefinition, DateTime value)
      {
        m_property = propertyDefinition;
        m_value = value;
      }

      internal override void Write(XElement request)
      {
        request.SetAttributeValue(m_property.Name + "From", XmlConvert.ToString(m_value, XmlDateTimeSerializationMode.Utc));
      }
    }
  }

  public class MimeContent
  {
    internal MimeContent(byte[] content)
    {
      Content = content;
    }

    public byte[] Content { get; private set; }
  }

  public class Item
  {
    private readonly ExchangeService m_service;
    private readonly string m_id;

    internal Item(ExchangeService service, XElement item)
    {
      m_service = service;
      m_id = (string)item.Attribute("Id");
      DateTimeReceived = (DateTime)item.Attribute("DateTimeReceived");
    }

    public DateTime DateTimeReceived { get; private set; }
    public MimeContent MimeContent { get; private set; }

    /// <summary>
    /// In this stub, Load sets only MimeContent, and only when the reply contains it, whatever else
    /// the property set names; the real Item.Load loads every property the set requests.
    /// </summary>
    public void Load(PropertySet propertySet)
    {
      var request = new XElement("Request", new XAttribute("Operation", "GetItem"), new XAttribute("ItemId", m_id),
        new XAttribute("Properties", propertySet.Names));
      XElement mime = m_service.Send(request).Element("Item").Element("MimeContent");
      if (mime != null)
      {
        MimeContent = new MimeContent(Convert.FromBase64String(mime.Value));
      }
    }
  }
}
