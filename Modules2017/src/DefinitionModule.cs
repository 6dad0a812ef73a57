/*
 * Adds a shared parameter definition to a Revit definition group from untyped arguments, after
 * checking the group's type and the integer parameter type. It is exported through MEF as the
 * IDefinitionModule for version "2017".
 */
using System;
using Autodesk.Revit.DB;
using System.ComponentModel.Composition;
using IVersionModules;

namespace Modules2017
{   
    [Export(typeof(IDefinitionModule))]
    public class DefinitionModule : IDefinitionModule
    {
        private const string VERSION = "2017";
        public object CreateDefinition(object definitionGroup, string name, int parameterType, bool visible, Guid guid, string description)
        {
            DefinitionGroup defGroup = definitionGroup as DefinitionGroup;
            // The as-cast above gives null for other types, so this check must come before
            // defGroup is used.
            if (!(definitionGroup is DefinitionGroup)) throw new Exception("Is not of type Autodesk.Revit.DB.DefinitionGroup");
            // An integer not among the defined ParameterType values fails here rather than being
            // cast silently.
            if (!Enum.IsDefined(typeof(ParameterType), parameterType)) throw new Exception("Parametertype value is not in the Autodesk.Revit.DB.ParameterType range.");
            ParameterType paramType = (ParameterType)parameterType;
            ExternalDefinitionCreationOptions extDefCreOpt = new ExternalDefinitionCreationOptions(name, paramType);
            extDefCreOpt.GUID = guid;
            extDefCreOpt.Visible = visible;
            if (!String.IsNullOrEmpty(description)) extDefCreOpt.Description = description;
            defGroup.Definitions.Create(extDefCreOpt);
            // This returns the group that was passed in, not the new definition.
            return defGroup;
        }

        public string Version
        {
            get { return VERSION; }
        }
    }
}
