/*
 * Shared serializer options that write and read property names in camelCase, e.g. UserName as
 * userName.
 */
using System.Text.Json;

namespace ZenreVex.Utilities.WordAddIn.Helpers;

public static class JsonHelper
{
    public static JsonSerializerOptions ApiSerializerOptions { get; } = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
    };
}
