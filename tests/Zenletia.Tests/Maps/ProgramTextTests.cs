/*
 * Runs program text through the mainclass program that Maps/Zenletia.JLCA.Maps008.dll beside the
 * test assembly provides, with a fresh, initialized program for each test. The tests check three
 * things: new definitions can call the program's own foo, a call to foo with an argument fails
 * with the message "Out of the language", and a parse tree loaded from a file prints back
 * unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Tests.Maps
{
    /// <summary>Program text evaluated through 008's small program (Maps.cs), which defines foo.</summary>
    public class ProgramTextTests
    {
        static MainBase NewProgram()
        {
            // CodeBase is a file URI, and Uri.LocalPath turns it into a path whose folder is the
            // one that holds Maps.
            string dir = Path.GetDirectoryName(new Uri(typeof(ProgramTextTests).Assembly.CodeBase).LocalPath);
            Assembly maps = Assembly.LoadFrom(Path.Combine(dir, "Maps", "Zenletia.JLCA.Maps008.dll"));
            MainBase program = (MainBase)Activator.CreateInstance(maps.GetType("Zenletia.JLCA.Maps.mainclass"));
            program.initialize();
            return program;
        }

        [Fact]
        public void DefinesAndCallsFunctionsBesideTheProgramsOwn()
        {
            MainBase program = NewProgram();
            Assert.Equal("3", program.evaluate("(foo)").ToString());
            Assert.Equal("(3 5)", program.evaluate("(define (twice x) (list (foo) x)) (twice 5)").ToString());
            // Only the value of the last expression comes back, and definitions stay in the
            // program across evaluate calls; (foo) gives 3, so (size 3) takes the equal branch and
            // gives "big".
            Assert.Equal("\"big\"", program.evaluate("(define (size n) (if (equal? n (foo)) \"big\" \"small\")) (size 3)").ToString());
        }

        [Fact]
        public void AClosureCalledWithArgumentsItDoesNotMatchIsOutOfTheLanguage()
        {
            var e = Assert.Throws<UnknownErrorException>(() => NewProgram().evaluate("(foo 1)"));
            Assert.Equal("Out of the language", e.Message);
        }

        [Fact]
        public void AParseTreeLoadsAndPrintsBackUnchanged()
        {
            // Every symbol of a parse tree is a tag; 008's program has no rule for these, so each
            // node is built as it is written.
            string tree = "($class-decl ($$modifiers %public) \"Sample\" () ($$implements) ($block ($field-decl %int \"count\" 0) ($method-decl %void \"run\" () ($block (%if (%< ($id \"count\") 10) (%call \"print\" \"a\\\"b\" #\\x 2.5))))))";
            // The GUID makes the file name unique in the shared temp folder, and the finally block
            // removes the file even when the assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "Sample" + Guid.NewGuid().ToString("N") + ".ast");
            File.WriteAllText(path, tree);
            try
            {
                Assert.Equal(tree, NewProgram().evaluate("(load \"" + path + "\")").ToString());
            }
            finally { File.Delete(path); }
        }
    }
}
