using Zenletia.JLCA.LogicRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.LogicRules
{
    /// <summary>
    /// Constructor of the array-access expression, installed under "$array-access". It matches
    /// the accessed reference and its indexes and defines no methods of its own.
    /// </summary>
    public class RuleConstructor : TypeConstructor
    {
        public static Flowable DefineRule(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolCatalog.VjExpression);
            return env.defineVariable(functor, new RuleConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
        }

        /// <summary>
        /// Succeeds only for exactly two elements, binding the first as Reference and the second
        /// as Indexes. Any other length yields the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Reference, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.Indexes, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        public RuleConstructor(Environment e, Globals g) : base(SymbolCatalog.DollarArrayAccess)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VjExpression;
            e.defineVariable(SymbolCatalog.VjExpression, this);
        }
    }
}
