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

        /// <summary>The items of this list, then those of the other lists.</summary>
        public List<T> ToList<T>(params ItemsControl[] others) => Items.Cast<T>().Concat(others.SelectMany(o => o.Items.Cast<T>())).ToList();
    }
}
