/*
 * Registers a type constructor for the DollarInstanceof functor that matches exactly two
 * arguments, binding Expression and ReferenceType. execbody prepares the environment that
 * ListClosure2 runs in. Type starts as nil and is then set to what DollarBoolean gives for no
 * arguments, and GetExpType and Trans are bound to ListClosure2 with ids 0 and 1.
 */
using Zenletia.JLCA.LogicRules;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.LogicRules
{
    public class TwoArgRule : TypeConstructor
    {
        /// <summary>
        /// Declares VjExpression before the constructor binds the new instance under that name.
        /// </summary>
        public static Flowable RegisterTwoArgRule(SymbolAtom functor, Environment env, Globals globals)
        {
            env.declareType(SymbolCatalog.VjExpression);
            return env.defineVariable(functor, new TwoArgRule(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            DefineRootStream(env, globals).forceAllSolutions();
            MUtils.theexecuting(new Compound(SymbolCatalog.SetContextClassification, Compound.nil), env.lookupVariable(SymbolCatalog.ReferenceType)).apply(env.lookupVariable(SymbolCatalog.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
            env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.DollarBoolean).apply(Compound.nil, null, globals)).forceAllSolutions();
            env.defineVariable(SymbolCatalog.Trans, new ListClosure2(1, env, globals));
        }

        public Flowable DefineRootStream(Environment env, Globals globals)
        {
            env.defineVariable(SymbolCatalog.Type, Compound.nil).forceAllSolutions();
            return env.defineVariable(SymbolCatalog.GetExpType, new ListClosure2(0, env, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Example: (x T) binds Expression to x and ReferenceType to T, the pair that
            // ListClosure2.ApplyJoinRule reads, while (x) and (x T U) give the empty stream.
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.ReferenceType, exp.car));
                exp = exp.cdr;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        public TwoArgRule(Environment e, Globals g) : base(SymbolCatalog.DollarInstanceof)
        {
            env = e;
            globals = g;
            type = SymbolCatalog.VjExpression;
            e.defineVariable(SymbolCatalog.VjExpression, this);
        }
    }
}
