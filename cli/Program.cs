/*
 * Builds the pptcli command tree and runs it: a session branch, one command per exposed category,
 * a skill command and a hidden service command. The categories table pairs each category name with
 * the settings type and generated route that its command uses. The loop below picks table entries
 * by the names in the generated metadata, so every exposed category needs a key here, or the
 * dictionary indexer throws while the app is being configured.
 */
using Ralvetor.PowerPointMcp.Cli;
using Ralvetor.PowerPointMcp.Generated;
using Spectre.Console.Cli;

// pptcli: sessions and one command per category, all run by the session service (see Service.cs).
var categories = new Dictionary<string, Action<IConfigurator, string>>
{
    ["animation"] = (c, n) => Add<ServiceRegistry.Animation.CliSettings>(c, n, ServiceRegistry.Animation.RouteFromSettings),
    ["chart"] = (c, n) => Add<ServiceRegistry.Chart.CliSettings>(c, n, ServiceRegistry.Chart.RouteFromSettings),
    ["export"] = (c, n) => Add<ServiceRegistry.Export.CliSettings>(c, n, ServiceRegistry.Export.RouteFromSettings),
    ["image"] = (c, n) => Add<ServiceRegistry.Image.CliSettings>(c, n, ServiceRegistry.Image.RouteFromSettings),
    ["layout"] = (c, n) => Add<ServiceRegistry.Layout.CliSettings>(c, n, ServiceRegistry.Layout.RouteFromSettings),
    ["master"] = (c, n) => Add<ServiceRegistry.Master.CliSettings>(c, n, ServiceRegistry.Master.RouteFromSettings),
    ["notes"] = (c, n) => Add<ServiceRegistry.Notes.CliSettings>(c, n, ServiceRegistry.Notes.RouteFromSettings),
    ["shape"] = (c, n) => Add<ServiceRegistry.Shape.CliSettings>(c, n, ServiceRegistry.Shape.RouteFromSettings),
    ["slide"] = (c, n) => Add<ServiceRegistry.Slide.CliSettings>(c, n, ServiceRegistry.Slide.RouteFromSettings),
    ["smartart"] = (c, n) => Add<ServiceRegistry.SmartArt.CliSettings>(c, n, ServiceRegistry.SmartArt.RouteFromSettings),
    ["table"] = (c, n) => Add<ServiceRegistry.Table.CliSettings>(c, n, ServiceRegistry.Table.RouteFromSettings),
    ["textframe"] = (c, n) => Add<ServiceRegistry.TextFrame.CliSettings>(c, n, ServiceRegistry.TextFrame.RouteFromSettings),
};

var app = new CommandApp();
app.Configure(config =>
{
    config.SetApplicationName("pptcli");
    // The session commands send "session." plus the name they are registered under, so these names
    // are the ones the dispatcher must recognise. Create and open share OpenCommand for that
    // reason.
    config.AddBranch("session", session =>
    {
        session.SetDescription("Create, open, save, close and list sessions.");
        session.AddCommand<OpenCommand>("create").WithDescription("Create a presentation at PATH and print the new session's id.");
        session.AddCommand<OpenCommand>("open").WithDescription("Open the presentation at PATH and print the new session's id.");
        // The settings type decides which options each command accepts: list takes no --session,
        // and only close adds --save.
        session.AddCommand<SessionCommand<SessionIdSettings>>("save").WithDescription("Save a session's presentation.");
        session.AddCommand<SessionCommand<CloseSettings>>("close").WithDescription("Close a session, saving it first with --save.");
        session.AddCommand<SessionCommand<SessionSettings>>("list").WithDescription("List the open sessions.");
    });
    // Only categories marked as exposed are registered; the middle element of each metadata entry
    // is not used here.
    foreach (var (category, _, exposed) in _CliCategoryMetadata.Categories)
        if (exposed)
            categories[category](config, category);
    config.AddCommand<SkillCommand>("skill").WithDescription("Print the commands, actions and parameters as JSON.");
    // Hidden from help because it is meant to be launched by the CLI itself: Service.Start runs
    // this executable with the "service" argument.
    config.AddCommand<ServiceCommand>("service").IsHidden();
});
// Spectre's own errors, such as a value it cannot convert, exit 1 as every other failure does.
return app.Run(args) == 0 ? 0 : 1;

// WithData stores the route delegate, and CategoryCommand casts context.Data back to exactly this
// delegate type. The TSettings used here must match the command's settings type, or that cast
// fails.
static void Add<TSettings>(IConfigurator config, string name, Func<string, TSettings, (string, object?)> route)
    where TSettings : CommandSettings =>
    config.AddCommand<CategoryCommand<TSettings>>(name).WithData(route);
