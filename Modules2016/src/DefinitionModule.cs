/*
 * Adds a shared-parameter definition to a Revit definition group from loosely typed arguments,
 * checking the group's type and the parameter-type number before building creation options, and is
 * exported through MEF as an IDefinitionModule reporting version "2016".
 */
using System;
using System.ComponentModel.Composition;

using IVersionModules;
using Autodesk.Revit.DB;

namespace Modules2016
{
    [Export(typeof(IDefinitionModule))]
    public class DefinitionModule : IDefinitionModule
    {
        private const string VERSION = "2016";
        public object CreateDefinition(object definitionGroup, string name, int parameterType, bool visible, Guid guid, string description)
        {
            DefinitionGroup defGroup;
            if (!(definitionGroup is DefinitionGroup))
            {
                throw new Exception("Is not of type Autodesk.Revit.DB.DefinitionGroup");
            }
            else
            {
                defGroup = (DefinitionGroup)definitionGroup;
            }

            // Enum.IsDefined rejects any integer without a named ParameterType member, so bad
            // values throw instead of being cast silently.
            if (!Enum.IsDefined(typeof(ParameterType), parameterType))
            { 
                throw new Exception("Parametertype value is not in the Autodesk.Revit.DB.ParameterType range.");
            }

            ParameterType parmType = (ParameterType)parameterType;

            ExternalDefinitionCreationOptions exDef = new ExternalDefinitionCreationOptions(name, parmType);

            exDef.GUID = guid;
            exDef.Visible = visible;

            // A null or empty description leaves the option's default description unchanged.
            if (!string.IsNullOrEmpty(description))
            {
                exDef.Description = description;
            }

            defGroup.Definitions.Create(exDef);

            // Returns the same group object passed in, not the newly created definition.
            return defGroup;
        }

        public string Version
        {
            get { return VERSION; }
        }
    }
}
