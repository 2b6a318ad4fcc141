using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace ZenbeNia
{
    /// <summary>
    /// The back office's list: a list view that can hand its items over as a typed list.
    /// </summary>
    public class ListView2 : ListView
    {
        public bool HasSelectedItem => SelectedItem != null;

        public List<T> ToList<T>() => Items.Cast<T>().ToList();
    }
}
