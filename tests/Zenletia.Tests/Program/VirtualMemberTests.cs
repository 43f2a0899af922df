using System;
using System.IO;
using Xunit;
using Zenletia.Evaluator;

namespace Zenletia.Tests.Program
{
    /// <summary>The rule that asks the .NET symbol table whether a mapped member is virtual, in the
    /// program as a migration starts it (init-migration binds *dotnet-symbol-table*).</summary>
    public class VirtualMemberTests
    {
        [Fact]
        public void IsDotnetNonVirtualMethodAnswersFromTheSymbolTable()
        {
            mainclass program = new mainclass();
            program.initialize();
            string target = Path.Combine(Path.GetTempPath(), "virtual-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(target);
            try
            {
                program.evaluate(File.ReadAllText(EngineTests.Example("host.kbl")));
                program.evaluate("(init-migration \"" + target + "\")");
                // The class is the migrated superclass; the method's parameters give their .NET types.
                program.evaluate("(set! *migrated-class-name* \"System.Object\")");
                Assert.Equal("#f", program.evaluate("(is-dotnet-non-virtual-method \"java.lang.Object.toString\" \"ToString\" (segment) \"method\")").ToString());
                Assert.Equal("#t", program.evaluate("(is-dotnet-non-virtual-method \"java.lang.Object.getClass\" \"GetType\" (segment) \"method\")").ToString());
                program.evaluate("(set! *migrated-class-name* \"System.String\")");
                Assert.Equal("#t", program.evaluate("(is-dotnet-non-virtual-method \"java.lang.String.indexOf\" \"IndexOf\" (segment (%variable (%byval) (%var \"c\") (%char)) (%variable (%byval) (%var \"i\") (%integer))) \"method\")").ToString());
                Assert.Equal("#t", program.evaluate("(is-dotnet-non-virtual-method \"java.lang.String.length\" \"Length\" (segment) \"property\")").ToString());
            }
            finally { Directory.Delete(target, true); }
        }
    }
}
