/*
 * Adds a shared-parameter definition to a Revit definition group and reports the Revit version
 * this module targets. Loosely typed arguments are checked, turned into creation options and added
 * to the group, which is then returned.
 */
using Autodesk.Revit.DB;
using IVersionModules;
using System;
using System.ComponentModel.Composition;


namespace Modules2018
{
  /// <summary>
  /// MEF composition can supply this class wherever an IDefinitionModule is imported.
  /// </summary>
  [Export(typeof(IDefinitionModule))]
  public class DefinitionModule : IDefinitionModule
  {

    #region Interface

    public object CreateDefinition(object definitionGroup, string name, int parameterType, bool visible, Guid guid, string description)
    {

      DefinitionGroup definitionGrp = definitionGroup as DefinitionGroup;

      if (!(definitionGroup is DefinitionGroup))
      {
        throw new Exception("Is not of type Autodesk.Revit.DB.DefinitionGroup");
      }

      // Casting an undefined integer to ParameterType would not fail, so the value is checked
      // before the cast.
      if (!Enum.IsDefined(typeof(ParameterType), parameterType))
      {
        throw new Exception("Parametertype value is not in the Autodesk.Revit.DB.ParameterType range.");
      }

      //NOTE set ParameterType in the Revit 2018 API
      ParameterType paramDataType = (ParameterType)parameterType;

      var options = new ExternalDefinitionCreationOptions(name, paramDataType);

      options.GUID = guid;
      options.Visible = visible;

      // A null or empty description keeps the options' default.
      if (!String.IsNullOrEmpty(description))
      {
        options.Description = description;
      }

      //create the definition
      definitionGrp.Definitions.Create(options);

      // The caller gets back the group, not the new definition.
      return definitionGrp;
    }

    public string Version
    {
      get
      {
        return VERSION;
      }
    }

    #endregion

    #region Private
    const string VERSION = "2018";

    #endregion


  }
}
