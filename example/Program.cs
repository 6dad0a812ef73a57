/*
 * Loads through MEF every assembly in the application folder whose file name matches
 * *Modules*.dll, picks the module whose Version equals the first argument, and has it add one
 * definition per remaining argument to a new in-memory group. The arguments are: version,
 * parameter type as an integer, visibility as true or false, description, then the names. The
 * definitions print as tab-separated lines, and any exception prints its message and exits with 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Autodesk.Revit.DB;
using IVersionModules;

namespace Example
{
    /// <summary>
    /// Does the loading add-in's part: finds the modules through MEF, picks one by Version and
    /// creates a definition for each name given.
    /// </summary>
    public class Program
    {
        [ImportMany]
        public IEnumerable<IDefinitionModule> Modules { get; set; }

        public static IDefinitionModule FindModule(string version)
        {
            var program = new Program();
            var catalog = new DirectoryCatalog(AppContext.BaseDirectory, "*Modules*.dll");
            new CompositionContainer(catalog).ComposeParts(program);
            // Gives null when no module reports this version, and Main turns that null into an
            // error. If two modules report it, the first one enumerated wins.
            return program.Modules.FirstOrDefault(m => m.Version == version);
        }

        public static int Main(string[] args)
        {
            try
            {
                var module = FindModule(args[0]) ?? throw new Exception("No module for version " + args[0]);
                var group = new DefinitionGroup();
                // With fewer than five arguments this loop never runs, so args[1] to args[3] are
                // not parsed and nothing prints. For example, "2016 4 true Size Width Height"
                // creates Width and Height, each with type 4, visible, with description Size and
                // its own new GUID.
                foreach (var name in args.Skip(4))
                {
                    module.CreateDefinition(group, name, int.Parse(args[1]), bool.Parse(args[2]), Guid.NewGuid(), args[3]);
                }
                foreach (var definition in group.Definitions)
                {
                    Console.WriteLine(string.Join("\t", definition.Name, definition.ParameterType, definition.GUID, definition.Visible, definition.Description));
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
