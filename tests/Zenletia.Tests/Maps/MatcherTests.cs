using System;
using System.IO;
using System.Reflection;
using Xunit;
using Zenletia.Evaluator;
using Zenletia.JLCA;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Tests.Maps
{
    /// <summary>The matcher as compiled closures use it: a map's functor check and argument binding,
    /// and a rule set whose clauses guard their arguments.</summary>
    public class MatcherTests
    {
        static MainBase Program008()
        {
            string dir = Path.GetDirectoryName(new Uri(typeof(MatcherTests).Assembly.CodeBase).LocalPath);
            Assembly maps = Assembly.LoadFrom(Path.Combine(dir, "Maps", "Zenletia.JLCA.Maps008.dll"));
            MainBase program = (MainBase)Activator.CreateInstance(maps.GetType("Zenletia.JLCA.Maps.mainclass"));
            program.initialize();
            return program;
        }

        [Fact]
        public void AMapRewritesTheFormItsRuleMatchesAndPassesOverOthers()
        {
            MainBase program = Program008();
            // What the rule modules would define, as plain program text.
            program.evaluate("(define supp-openfilename 'openfilename) (define supp-winm 'winm)"
                + " (define *win32* ()) (define (add-win32api s) (set! *win32* (list* s *win32*)))"
                + " (define (-> x) (list 'translated x)) (define (%dot x y) (list '%dot x y))");
            MapManager.LoadVJMapsAssembly();
            MapManager.SetMain(program);
            var map = (Flowable)MapManager.GetMap("com.ms.win32.OPENFILENAME.Flags");

            var handled = map.apply(Reader.readOne("(($dot ofn Flags))"), null, program.getGlobals());
            Assert.Equal("(%dot (translated ofn) \"Flags\")", handled.getHead().ToString());
            Assert.Equal("(winm openfilename)", program.evaluate("*win32*").ToString());

            // Not a $dot form, or a $dot with other than two parts: the fallback rule answers ().
            Assert.Same(Compound.nil, map.apply(Reader.readOne("(($call ofn))"), null, program.getGlobals()).getHead());
            Assert.Same(Compound.nil, map.apply(Reader.readOne("(($dot a b c))"), null, program.getGlobals()).getHead());
        }

        [Fact]
        public void CompareSegmentsClausesGuardTheirArgumentsAndTheFirstThatAnswersWins()
        {
            MainBase program = Program008();
            // The clauses as mainclass defines them.
            for (int id = 0; id < 3; id++)
                program.env.defineVariable(LanguageSymbols.CompareSegmentsSymbol, new SyntaxClosure(id, program.env, program.getGlobals())).forceAllSolutions();

            Assert.Equal("#t", program.evaluate("(compare-segments [] [])").ToString());
            Assert.Equal("#t", program.evaluate("(compare-segments [a b c] [c a b])").ToString());
            Assert.Equal("#f", program.evaluate("(compare-segments [a b] [a c])").ToString());
            Assert.Equal("#f", program.evaluate("(compare-segments [a] [])").ToString());
            // The empty-segments clause alone refuses non-empty segments under the call operator.
            var emptyClause = new SyntaxClosure(1, program.env, program.getGlobals());
            Assert.Same(KStream.theEmptyStream, emptyClause.apply((Compound)Reader.readOne("([a] [a])"), SymbolTable.CallXOperator, program.getGlobals()));
        }
    }
}
