/*
 * Matches the first argument of a call against two clause patterns and returns a result from
 * whichever clause fits first. apply binds the argument list, and MatchArguments tries
 * MatchFirstClause, then MatchSecondClause, then the catch-all MatchAny. The first clause is
 * matched in two stages. MatchInnerFunctor binds the inner pair, and flatmap later re-enters the
 * class through call with label 0 to run BindSingleRest on the remaining arguments. Each matcher
 * returns either a frame of bindings or KStream.theEmptyStream, and the empty stream means no
 * match.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_dxmedia_StaticsBase_unregisterCallback : ClosureAtom
    {
        public com_ms_dxmedia_StaticsBase_unregisterCallback(Environment env) :
            base(env)
        {
        }

        /// <summary>
        /// MUtils.mmpat binds the whole argument list under xxxx.m77840 in an environment built
        /// from the captured env, which is where MatchArguments reads it back.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = null;
            env = MUtils.mmpat(xxxx.m77840, args, this.env);
            return this.MatchArguments(env, globals);
        }

        public Flowable MatchArguments(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched. The clauses are tried in order, and the
            // first one that does not return the empty stream wins.
            Sexp expr = env.lookupVariable(xxxx.m77840).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((object)(result = this.MatchFirstClause(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                // The first frame's bindings are adjoined before the lookup. The value of
                // xxxx.z177861 is returned without being applied, unlike in the second clause.
                env = env.adjoin((Frame)(object)result.getHead());
                return env.lookupVariable(xxxx.z177861);
            }
            else if ((object)(result = this.MatchSecondClause(expr, cframe, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)(object)result.getHead());
                // In the second clause, the value bound to xxxx.z177947 is called with an empty
                // argument list.
                return env.lookupVariable(xxxx.z177947).apply(Compound.nil, null, globals);
            }
            else if ((object)(result = this.MatchAny(expr, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                // MatchAny returns the empty frame instead of the empty stream, so any expression
                // that both clauses reject falls through to here and yields Compound.nil.
                env = env.adjoin((Frame)(object)result.getHead());
                return Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        public Flowable MatchAny(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression is treated as a compound headed by
            // xxxx.m77946, and its cdr is the argument list.
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m77946)) != null)
                return this.BindSingleArgument(((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // This requires exactly one argument. For example, (xxxx.m77946 x) binds xxxx.m78194
            // to x, while zero arguments or two or more arguments produce the empty stream.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m78194, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z177913)) != null)
                return this.MatchFirstClauseArguments(((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchFirstClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil)
            {
                // The inner-functor match produces a stream of frames. flatmap sends each frame to
                // call with label 0, and the state array holds the remaining arguments, env and
                // globals in the index order that call unpacks.
                Flowable some1 = this.MatchInnerFunctor(exp.car, cframe, env, globals);
                com_ms_dxmedia_StaticsBase_unregisterCallback some2 = this;
                int some3 = 0;
                object[] some4 = new object[3];
                some4[0] = exp.cdr;
                some4[1] = env;
                some4[2] = globals;
                return some1.flatmap(new GenericInternalFunction((DelayedCallInterface)some2, some3, some4));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// This follows the same exactly-one rule as BindSingleArgument. It adds xxxx.m78194 on top
        /// of the frame that already holds the inner pair's two bindings.
        /// </summary>
        public Flowable BindSingleRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m78194, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m77860)) != null)
                return this.BindInnerPair(((Compound)(object)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindInnerPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The inner compound must have exactly two arguments. For example, (xxxx.m77860 a b)
            // binds xxxx.m77856 to a and xxxx.z177857 to b, and a full match of (xxxx.z177913
            // (xxxx.m77860 a b) c) also binds xxxx.m78194 to c.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m77856, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z177857, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Only label 0 is handled. It receives the inner-pair frame as arg, and any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            int dummyLabel = label;
            if (dummyLabel != 0)
            {
            }
            else
                result = this.BindSingleRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
            return result;
        }
    }
}
