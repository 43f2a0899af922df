using Xunit;
using Zenletia.Evaluator;
using Zenletia.JLCA.Closures4;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Tests.Program
{
    /// <summary>The guards the program's rules put on their arguments: a pattern matcher list, a
    /// type test, and a message sent to an object that a type constructor made.</summary>
    public class RuleGuardsTests
    {
        static mainclass Started()
        {
            mainclass program = new mainclass();
            program.initialize();
            return program;
        }

        [Fact]
        public void FindThreadPriorityAnswersTrueOnlyForTheAssignmentItsMatcherDescribes()
        {
            mainclass program = Started();
            string assignment = "(%= (%dot (%id \"c1\") \"Priority\") (%cast (%id \"System.Threading.ThreadPriority\") (%dot (%dot (%dot (%id \"System\") \"{0}\") \"ThreadPriority\") \"Highest\")))";
            Assert.Equal("#t", program.evaluate("(find-threadpriority (quote " + string.Format(assignment, "Threading") + "))").ToString());
            Assert.Equal("#f", program.evaluate("(find-threadpriority (quote " + string.Format(assignment, "Threads") + "))").ToString());
            Assert.Equal("#f", program.evaluate("(find-threadpriority 5)").ToString());
        }

        [Fact]
        public void ADotWhoseLeftSideIsAReferenceReclassifiesItsName()
        {
            mainclass program = Started();
            Sexp reference = program.evaluate("(define r ($id \"System\")) r");
            Compound classification = new Compound(SymbolTable.getSymbol("context-classification"), Compound.nil);
            Assert.Equal("expression-name", MUtils.theexecuting(classification, reference).getHead().ToString());
            // A string on the left is no reference: the dot is built and nothing is classified.
            Assert.Equal("($dot \"System\" \"Threading\")", program.evaluate("($dot \"System\" \"Threading\")").ToString());
            Assert.Equal("expression-name", MUtils.theexecuting(classification, reference).getHead().ToString());
            // On the left of a dot the expression name may also name a type.
            program.evaluate("($dot r \"Threading\")");
            Assert.Equal("ambiguous-name", MUtils.theexecuting(classification, reference).getHead().ToString());
        }

        [Fact]
        public void ExtractAssignmentsKeepsAnElementThatIsNoFieldDeclarationWhole()
        {
            mainclass program = Started();
            Compound message = new Compound(SymbolTable.getSymbol("extract-assignments"), Compound.nil);
            Sexp none = program.evaluate("(segment)");
            Compound args = new Compound(none, new Compound(none, new Compound(none, new Compound(program.evaluate("(segment '(1 2) ($integer))"), Compound.nil))));
            Assert.Equal("(epair [] [(1 2) ($integer)])", MUtils.theexecuting(message, program.evaluate("*statements-control*")).getHead().apply(args, null, null).getHead().ToString());
        }

        /// <summary>A test procedure that answers each of its answers in turn, whatever its arguments.</summary>
        class Answers : ClosureAtom
        {
            readonly Flowable answers;
            public Answers(params Sexp[] a) : base(null) { answers = KStream.FromList(Builtins.list(a)); }
            public override Flowable apply(Compound args, Flowable exp, Globals globals) { return answers; }
        }

        [Fact]
        public void AGuardWhoseTestAnswersSeveralTimesKeepsTheFrameOnceForEachTrueAnswer()
        {
            // $generated-cast's guards on a matched right-side (RuleClosureAtom labels 6 and 15),
            // with st+is-activex answering twice: true then false, or false twice.
            mainclass program = Started();
            Frame frame = PairFrame.nil.addBinding(new Binding(SymbolTable.getSymbol("right-side"), program.evaluate("(lambda x \"A.B\")")))
                .addBinding(new Binding(SymbolTable.getSymbol("st+get-type-handle"), program.evaluate("(lambda (n) 0)")))
                .addBinding(new Binding(SymbolTable.getSymbol("st+inherits?"), program.evaluate("(lambda (a b) #t)")));
            Frame mixed = frame.addBinding(new Binding(SymbolTable.getSymbol("st+is-activex"), new Answers(Globals.TRUE, Globals.FALSE)));
            Frame falses = frame.addBinding(new Binding(SymbolTable.getSymbol("st+is-activex"), new Answers(Globals.FALSE, Globals.FALSE)));
            RuleClosureAtom rule = new RuleClosureAtom(1, program.env, program.globals);
            Flowable kept = rule.call(6, new object[] { program.env, program.globals }, (Sexp)mixed);
            Assert.True(kept.isSingletonStream());
            Assert.Same(mixed, kept.getHead());
            Assert.Same(KStream.theEmptyStream, rule.call(15, new object[] { program.env, program.globals }, (Sexp)falses));
        }
    }
}
