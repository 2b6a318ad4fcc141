/*
 * Edits the Linkly host and port in a settings view. SetupView fills two text boxes from
 * LinklySettings, and Accept writes both values back only when the port text parses as an integer,
 * so host and port are saved together or not at all.
 */
using ZenbeNia.Public.AppLogic.Controls;
using ZenbeNia.Public.AppLogic.Hardware.EftposContracts;
using ZenbeNia.Public.AppLogic.Platform;
using ZenbeNia.Public.AppLogic.View;

namespace ZenbeNia.Eftpos.Linkly;

internal class LinklyConfigureController : EftposConfigureController
{
    private readonly LinklySettings _settings;
    private ITextBox _host;
    private ITextBox _port;

    public LinklyConfigureController(
        LinklySettings settings,
        IViewService viewService,
        IMessageBox messageBox
    )
        : base(viewService, messageBox)
    {
        _settings = settings;
    }

    protected override void SetupView()
    {
        _host = View.AddTextBox();
        _host.Hint = "localhost";
        _host.Text = _settings.Host;
        _host.Label = "Host";

        _port = View.AddTextBox();
        _port.Hint = "8000";
        _port.Text = _settings.Port.ToString();
        _port.Label = "Port";

        View.Title = "Linkly Settings";
    }

    protected override void Accept()
    {
        // When the port does not parse, an error is shown and base.Accept is not called.
        if (!int.TryParse(_port.Text, out int port))
        {
            MessageBox.ShowMessage("Error", "Invalid port");
            return;
        }
        _settings.Port = port;
        _settings.Host = _host.Text;
        base.Accept();
    }

    protected override bool Validate()
    {
        // Uses the same rule as Accept: any text int.TryParse accepts passes, such as "8000", and
        // text such as "80a" fails.
        return int.TryParse(_port.Text, out _);
    }
}
