using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.AI;
using ModelContextProtocol.Protocol;
using ModelContextProtocol.Server;

namespace Ralvetor.PowerPointMcp.Server;

/// <summary>
/// An MCP tool over one static routing method (a category's <c>RouteAction</c>, or the session tool):
/// its input schema is the method's parameters less the forwardToService delegate, which is bound to
/// the process's dispatcher; a call converts the JSON arguments to the parameter types (defaults for
/// missing ones) and answers with the method's string. An exception becomes a tool error carrying its message.
/// </summary>
public sealed class RouteTool : McpServerTool
{
    private static readonly JsonSerializerOptions Json = JsonSerializerOptions.Default;
    private readonly MethodInfo method;
    private readonly Func<string, string?, object?, string> forward;

    /// <summary>Creates the tool named <paramref name="name"/> over <paramref name="method"/>.</summary>
    public RouteTool(string name, string description, MethodInfo method, Func<string, string?, object?, string> forward)
    {
        this.method = method;
        this.forward = forward;
        ProtocolTool = new Tool
        {
            Name = name,
            Description = description,
            InputSchema = AIJsonUtilities.CreateFunctionJsonSchema(method, title: name, serializerOptions: Json,
                inferenceOptions: new AIJsonSchemaCreateOptions { IncludeParameter = p => !IsForward(p) }),
        };
    }

    /// <inheritdoc />
    public override Tool ProtocolTool { get; }

    /// <inheritdoc />
    public override IReadOnlyList<object> Metadata => [];

    /// <inheritdoc />
    public override ValueTask<CallToolResult> InvokeAsync(RequestContext<CallToolRequestParams> request, CancellationToken cancellationToken = default)
    {
        string text;
        try
        {
            var arguments = request.Params?.Arguments;
            var values = method.GetParameters().Select(p =>
                IsForward(p) ? Delegate.CreateDelegate(p.ParameterType, forward.Target, forward.Method)
                : arguments != null && arguments.TryGetValue(p.Name!, out var value) ? value.Deserialize(p.ParameterType, Json)
                : p.HasDefaultValue ? p.DefaultValue
                : throw new ArgumentException($"{p.Name} is required", p.Name)).ToArray();
            text = (string)method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, values, null)!;
        }
        catch (Exception e)
        {
            return ValueTask.FromResult(new CallToolResult { IsError = true, Content = [new TextContentBlock { Text = e.Message }] });
        }
        return ValueTask.FromResult(new CallToolResult { Content = [new TextContentBlock { Text = text }] });
    }

    private static bool IsForward(ParameterInfo p) => typeof(Delegate).IsAssignableFrom(p.ParameterType);
}
