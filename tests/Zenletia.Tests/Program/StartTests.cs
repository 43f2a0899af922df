using Xunit;
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.Tests.Program
{
    /// <summary>The program's start: mainclass sets up the runtime and loads every rule module.</summary>
    public class StartTests
    {
        /// <summary>A name each of mainclass's 58 loaders defines, in their order, then the drivers.</summary>
        static readonly string[] Names =
        {
            "DefineMessageRelation", "reset", ">>crsprojectinfo", "NestedEvalAtomSymbol3", "init-support-manager",
            "ForEachWithArguments", "get-map", "%exp-list", "replace-basestartcall", "$class-decl",
            "awt-scrollbar-like-class-field", "clean-current-class-global-vars", "$instance-block", "group-decls",
            "$method-decl", "$dll-import", "$com-struct", "access-private", "${}", "numeric-string-ci-compare-aux",
            "$bit-xor", "$catch", "try-to-contract-op", "$call", "$new", "$null-statement", "$switch", "vj-constant",
            ">>advance-control", "get-type", "-type-of?", ">>statements-control", "QueryRule0", "*string-type*",
            "find-default-values", "maps-add-pre-stats", "%pos++", "*rename-var-env*", "*awt-change-unit-env*",
            "double-last-name", "use-gotos-for-cases-vb", "*new-var-counters-local*", "$array-access", "m43552",
            "*find-volatiles-env*", "listeners-table", "process-listeners", "add-attribute-to-properties",
            "apply-applet-declarations", "rename-in-case-params", "catch-set-get-is-methods", "to-field-decl", "search-conflict-names",
            "translate-params", "*local-renaming-env*", "*awt-special-maps-table*", "smap+modif-method",
            "*code-behind-manager*",
            "compare-segments", "resolve-conflicts", "resolve-access-modifiers-conflicts", "pre-process-object",
            "pre-process-files", "translate-files", "init-migration", "*current-project-name*", "entry-point",
        };

        [Fact]
        public void StartDefinesAFunctionOfEveryModuleAndTheDrivers()
        {
            mainclass.Main(new[] { "a", "b" });
            mainclass program = new mainclass();
            program.initialize();
            foreach (string name in Names)
            {
                // A tag that nothing binds stands for itself: the module must have bound something.
                Sexp value = program.env.lookupVariable(name).getHead();
                Assert.False(ReferenceEquals(value, SymbolTable.getSymbol(name)), name + " is not defined");
            }
            // Each id of a Closures2 closure hands m1970 (bound by no module; here it answers its
            // arguments) its own list.
            program.evaluate("(define (m1970 . x) x)");
            foreach (string pair in new[] { "AccessorClosureBSymbol1 AccessorClosureBSymbol2", "AccessorClosureCSymbol2 AccessorClosureCSymbol3", "m2222 m2226" })
            {
                string[] ids = pair.Split(' ');
                Assert.NotEqual(program.evaluate("(" + ids[0] + ")").ToString(), program.evaluate("(" + ids[1] + ")").ToString());
            }
        }
    }
}
