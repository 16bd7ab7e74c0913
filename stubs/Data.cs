// Stand-in for Volo.Abp.Data, which NuGet here does not serve: only the attribute that src/ uses.
using System;

namespace Volo.Abp.Data;

/// <summary>
/// Names the connection string, under ConnectionStrings in the host's configuration, that a
/// context uses.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
public class ConnectionStringNameAttribute : Attribute
{
    public string Name { get; }

    public ConnectionStringNameAttribute(string name)
    {
        Name = name;
    }
}
