// Stand-in for the CAD application's API (Autodesk.Revit.DB): the application cannot run here, so this
// holds only what the modules and the example call, keeping definitions in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's own ParameterType enumeration has many more members after YesNo; this stub stops at
    /// YesNo.
    /// </summary>
    public enum ParameterType
    {
        Invalid = 0,
        Text,
        Integer,
        Number,
        Length,
        Area,
        Volume,
        Angle,
        URL,
        Material,
        YesNo
    }

    public class ExternalDefinitionCreationOptions
    {
        public ExternalDefinitionCreationOptions(string name, ParameterType type)
        {
            Name = name;
            ParameterType = type;
        }

        public string Name { get; }
        public ParameterType ParameterType { get; }
        public Guid GUID { get; set; }
        public bool Visible { get; set; } = true;
        public string Description { get; set; } = "";
    }

    /// <summary>
    /// The older release's spelling of ExternalDefinitionCreationOptions.
    /// </summary>
    public class ExternalDefinitonCreationOptions : ExternalDefinitionCreationOptions
    {
        public ExternalDefinitonCreationOptions(string name, ParameterType type) : base(name, type)
        {
        }
    }

    public class ExternalDefinition
    {
        internal ExternalDefinition(ExternalDefinitionCreationOptions options)
        {
            Name = options.Name;
            ParameterType = options.ParameterType;
            GUID = options.GUID;
            Visible = options.Visible;
            Description = options.Description;
        }

        public string Name { get; }
        public ParameterType ParameterType { get; }
        public Guid GUID { get; }
        public bool Visible { get; }
        public string Description { get; }
    }

    public class Definitions : IEnumerable<ExternalDefinition>
    {
        private readonly List<ExternalDefinition> definitions = new List<ExternalDefinition>();

        public ExternalDefinition this[string name]
        {
            get { return definitions.FirstOrDefault(d => d.Name == name); }
        }

        public ExternalDefinition Create(ExternalDefinitionCreationOptions options)
        {
            var definition = new ExternalDefinition(options);
            definitions.Add(definition);
            return definition;
        }

        public IEnumerator<ExternalDefinition> GetEnumerator()
        {
            return definitions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DefinitionGroup
    {
        public Definitions Definitions { get; } = new Definitions();
    }
}
