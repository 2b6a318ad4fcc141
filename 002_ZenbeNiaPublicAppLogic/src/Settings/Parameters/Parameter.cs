/*
 * Base contract for an editable setting: AddControl builds its view control, and IsValid and Save
 * then read that control.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.View.Dynamic;

namespace ZenbeNia.Public.AppLogic.Settings.Parameters
{
    public abstract class Parameter
    {
        public abstract IViewControl AddControl(IDynamicView view);

        public abstract string Label { get; }

        public abstract bool IsValid();

        public abstract void Save();
    }
}
