using System;

namespace IVersionModules
{
    /// <summary>
    /// Shared interface of the version modules; the add-in picks the module whose Version matches the running release.
    /// </summary>
    public interface IDefinitionModule
    {
        object CreateDefinition(object definitionGroup, string name, int parameterType, bool visible, Guid guid, string description);

        string Version { get; }
    }
}
