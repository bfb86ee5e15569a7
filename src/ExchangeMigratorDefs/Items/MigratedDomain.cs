using System.Collections.Generic;
using Zaltavex.ExchangeMigratorDefs.Items.Base;

namespace Zaltavex.ExchangeMigratorDefs.Items
{
  /// <summary>
  /// A mail domain with every recipient found in it and those chosen for migration.
  /// </summary>
  public class MigratedDomain
  {
    public MigratedDomain(string name)
    {
      Name = name;
      Items = new List<ItemBase>();
      SelectedItems = new List<ItemBase>();
    }

    public string Name { get; private set; }
    public List<ItemBase> Items { get; private set; }
    public List<ItemBase> SelectedItems { get; set; }
  }
}
