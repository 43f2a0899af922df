/*
 * Provides the two clauses that TwoArgRule binds, picked by closure id. Id 0 is bound as
 * GetExpType, takes no arguments and works from the Type variable. Id 1 is bound as Trans and
 * turns the rule's bound expression and reference type into a %is form for csharp or vb7. Each
 * clause adjoins its match frame to the closure's environment before it applies other bound
 * closures, and when no clause matches, apply falls back on its exp argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.LogicRules
{
    public class ListClosure2 : ClosureAtom
    {
        /// <summary>
        /// Reached through the ifinternalfunction built in ApplyFlatMapRule with labels 1792 and
        /// 1791. Label 1791 reads Type as it stands, and label 1792 stores in Type what CalcType
        /// gives for no arguments. Any other label returns null.
        /// </summary>
        public override Flowable ifmethod(int label, Environment env, Globals globals)
        {
            Flowable res = null;
            switch (label)
            {
                case 1791:
                    res = env.lookupVariable(SymbolCatalog.Type);
                    break;
                case 1792:
                    res = env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.CalcType).apply(Compound.nil, null, globals));
                    break;
            }
            return res;
        }

        /// <summary>
        /// Accepts exactly one argument equal to the language, either bare or as the expression of
        /// a typed expression. Anything else yields the empty stream.
        /// </summary>
        public Flowable CheckSingleAtom(Compound exp, Sexp language, Environment env, Globals globals)
        {
            // A match returns PairFrame.nil, a frame with no bindings, so callers test the result
            // against KStream.theEmptyStream by reference. Example: (csharp) matches, while () and
            // (csharp x) do not.
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                if (!exp.car.equalp(language))
                    if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
                        return KStream.theEmptyStream;
                return frame;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable ApplyJoinRule(Environment env, Globals globals)
        {
            // Applies Arrow to the one-element list built from Expression and again to the one
            // built from ReferenceType, joins the two results into a two-element list and applies
            // PercentIs to it. Both variables come from the frame that TwoArgRule.match bound,
            // reached through the adjoined environment.
            return env.lookupVariable(SymbolCatalog.PercentIs).apply(env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.Arrow).apply(env.lookupVariable(SymbolCatalog.ReferenceType).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }
        public Flowable ApplyFlatMapRule(Environment env, Globals globals)
        {
            // Applies NullPredicate to the one-element list holding Type and hands each of its
            // results to the ifinternalfunction, which leads back into ifmethod.
            return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1792, 1791, this, env, globals));
        }

        private int closureid = 0;
        public ListClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable opt = null;
            switch (closureid)
            {
                case 1:
                    // vb7 gets the same %is form as csharp, as the operators' and Closures4's vb7
                    // clauses give their csharp twin's form; the rule's one trans (TwoArgRule)
                    // takes either language.
                    opt = CheckSingleAtom(args, SymbolCatalog.CSharp, env, globals);
                    if (opt == KStream.theEmptyStream)
                        opt = CheckSingleAtom(args, Zenletia.JLCA.Closures4.SymbolNames.Vb7, env, globals);
                    if (opt != KStream.theEmptyStream)
                        res = ApplyJoinRule(env.adjoin((Frame)opt.getHead()), globals);
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        opt = PairFrame.nil;
                        res = ApplyFlatMapRule(env.adjoin((Frame)opt.getHead()), globals);
                    }
                    else opt = KStream.theEmptyStream;
                    break;
            }
            // Reached only when the chosen clause rejected args. The CallXOperator symbol gives an
            // empty stream, any other symbol comes back unchanged, and anything else throws, with
            // a fixed message when exp is null.
            if (opt == KStream.theEmptyStream)
                if (exp == SymbolCatalog.CallXOperator)
                    res = KStream.theEmptyStream;
                else if (exp is SymbolAtom)
                    res = exp;
                else throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
            return res;
        }
    }
}
