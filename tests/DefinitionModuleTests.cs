/*
 * Runs both tests once for each of four versions, using the module that Program.FindModule picks,
 * so the module assemblies must be in the test's base directory. The first test checks that
 * CreateDefinition returns the very group it was given and stores every field passed in. The
 * second checks that a group that is not a DefinitionGroup, a null group or an undefined type
 * number throws and adds nothing.
 */
using System;
using Autodesk.Revit.DB;
using Example;
using Xunit;

namespace Tests
{
    public class DefinitionModuleTests
    {
        [Theory]
        [InlineData("2015")]
        [InlineData("2016")]
        [InlineData("2017")]
        [InlineData("2018")]
        public void CreatesDefinitionsInTheGroupPassedIn(string version)
        {
            var module = Program.FindModule(version);
            var group = new DefinitionGroup();
            Guid widthGuid = Guid.NewGuid(), flagGuid = Guid.NewGuid();

            // If no module reports this version, module is null and this line fails with a
            // NullReferenceException rather than an assertion message.
            Assert.Equal(version, module.Version);
            Assert.Same(group, module.CreateDefinition(group, "Width", (int)ParameterType.Length, false, widthGuid, "Wall width"));
            Assert.Same(group, module.CreateDefinition(group, "Flag", (int)ParameterType.YesNo, true, flagGuid, ""));

            var width = group.Definitions["Width"];
            var flag = group.Definitions["Flag"];
            Assert.Equal((ParameterType.Length, widthGuid, false, "Wall width"), (width.ParameterType, width.GUID, width.Visible, width.Description));
            Assert.Equal((ParameterType.YesNo, flagGuid, true, ""), (flag.ParameterType, flag.GUID, flag.Visible, flag.Description));
        }

        [Theory]
        [InlineData("2015")]
        [InlineData("2016")]
        [InlineData("2017")]
        [InlineData("2018")]
        public void RejectsAWrongGroupAndAnUndefinedParameterType(string version)
        {
            var module = Program.FindModule(version);
            var group = new DefinitionGroup();

            // Assert.Throws<Exception> passes only when the thrown type is exactly Exception, so a
            // subclass such as ArgumentException would fail these checks.
            Assert.Throws<Exception>(() => module.CreateDefinition("group", "Width", (int)ParameterType.Length, true, Guid.NewGuid(), ""));
            Assert.Throws<Exception>(() => module.CreateDefinition(null, "Width", (int)ParameterType.Length, true, Guid.NewGuid(), ""));
            Assert.Throws<Exception>(() => module.CreateDefinition(group, "Width", 999, true, Guid.NewGuid(), ""));
            // Shows that the rejected type 999 left no partly created definition behind.
            Assert.Empty(group.Definitions);
        }
    }
}
