/*
 * Exported through MEF as the IDefinitionModule implementation: it takes an untyped Revit
 * definition group, validates it and a numeric parameter type, creates a new external definition
 * in that group, and reports a fixed version string.
 */
using System;
using System.ComponentModel.Composition;

namespace Modules2016
{
    [Export(typeof(IVersionModules.IDefinitionModule))]
    public class DefinitionModule : IVersionModules.IDefinitionModule
    {
        private const string VERSION = "2015";

        public object CreateDefinition(object definitionGroup, string name, int parameterType, bool visible, Guid guid, string description)
        {

            var group = definitionGroup as Autodesk.Revit.DB.DefinitionGroup;
            if (!(definitionGroup is Autodesk.Revit.DB.DefinitionGroup))
            {
                throw new Exception("Is not of type Autodesk.Revit.DB.DefinitonGroup");
            }

            // Integers with no named ParameterType member are rejected here, before any definition
            // is created.
            if (!Enum.IsDefined(typeof(Autodesk.Revit.DB.ParameterType), parameterType))
            {
                throw new Exception("Parametertype value is not in the Autodesk.Revit.DB.ParameterType range.");
            }

            var parameter = (Autodesk.Revit.DB.ParameterType)parameterType;
 
            var newDefinition = new Autodesk.Revit.DB.ExternalDefinitonCreationOptions(name, parameter);
            newDefinition.GUID = guid;
            newDefinition.Visible = visible;

            // Null or empty descriptions leave the option's default untouched.
            if (!string.IsNullOrEmpty(description))
            {
                newDefinition.Description = description;
            }

            group.Definitions.Create(newDefinition);
            

            // Returns the group that was passed in, not the created definition.
            return group;
        }

        public string Version
        {
            get { return VERSION; }
        }
    }
}
