namespace Ralvetor.PowerPointMcp.Core.Utilities;

/// <summary>
/// Checks applied to parameter values by the generated routing code before a request is dispatched.
/// </summary>
public static class ParameterTransforms
{
    /// <summary>
    /// Throws when a required value is null or empty.
    /// </summary>
    /// <param name="value">The value to check.</param>
    /// <param name="parameterName">The parameter's name, as the caller knows it.</param>
    /// <param name="actionName">The action that requires the value.</param>
    /// <exception cref="ArgumentException">The value is null or empty.</exception>
    public static void RequireNotEmpty(string? value, string parameterName, string actionName)
    {
        if (string.IsNullOrEmpty(value))
            throw new ArgumentException($"{parameterName} is required for action '{actionName}'", parameterName);
    }
}
