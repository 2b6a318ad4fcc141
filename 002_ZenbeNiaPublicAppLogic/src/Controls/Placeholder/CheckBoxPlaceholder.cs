/*
 * Plain in-memory checkbox state; setting Checked never raises CheckedChanged, since nothing in
 * the class invokes it.
 */
using System;

namespace ZenbeNia.Public.AppLogic.Controls.Placeholder
{
    public class CheckBoxPlaceholder : ICheckBox
    {
        public bool Checked { get; set; }

        public bool Enabled { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }

        public event EventHandler CheckedChanged;
    }
}
