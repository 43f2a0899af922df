/*
 * Dispatches a call by pattern matching. The arguments are bound into an environment, and the head
 * of the value under xxxx.m8 is tested against a form keyed by xxxx.m232 that must have exactly
 * one argument. On a match, that argument is bound to xxxx.z127, the resulting Frame is adjoined
 * to the environment, and z12019 evaluates a nested chain of calls. Otherwise a catch-all clause
 * yields Compound.nil. Globals.FALSE comes back only if that catch-all also returns the empty
 * stream.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps
{
    public class com_ms_win32_PARAFORMAT_PARAFORMAT : ClosureAtom
    {
        public com_ms_win32_PARAFORMAT_PARAFORMAT(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment ht = null;
            ht = MUtils.mmpat(xxxx.m8, args, env);
            return m2016(ht, globals);
        }

        public Flowable m2016(Environment env, Globals globals)
        {
            // Only the head of the bound value is examined; any further results in that Flowable
            // are ignored.
            Sexp r = env.lookupVariable(xxxx.m8).getHead();
            Flowable otherwise = null;
            Frame cframe = PairFrame.nil;
            // Clauses are tried in order, so the one-argument form takes priority over the
            // catch-all; the first clause not returning KStream.theEmptyStream decides the result.
            if ((otherwise = m2018(r, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return z12019(env, globals);
            }
            else if ((otherwise = m2020(r, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all clause: it checks nothing and hands back the frame it receives, here
        /// PairFrame.nil.
        /// </summary>
        public Flowable m2020(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable z12019(Environment env, Globals globals)
        {
            // Evaluated for its effects before the result is built: xxxx.z113 gets a one-element
            // list holding the value of xxxx.z11949, forceAllSolutions runs it to completion, and
            // its result is discarded.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11949).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Built innermost first: xxxx.m18 with no arguments feeds xxxx.z117, whose result is
            // paired with xxxxx.m1950 for xxxx.m16; that is paired with the no-argument result of
            // xxxx.m236 for xxxx.z1235, whose result alone goes to xxxx.m234.
            return env.lookupVariable(xxxx.m234).apply(env.lookupVariable(xxxx.z1235).apply(env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.z117).apply(env.lookupVariable(xxxx.m18).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.m1950.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(xxxx.m236).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        public Flowable m2018(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result from wfeFunctorCheckExpression rejects this clause; otherwise the cdr
            // of the checked Compound, the elements after its first, is matched by z12017.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m232)) != null)
                return z12017(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable z12017(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element passes: for (a) the list is non-nil with a nil cdr, so xxxx.z127
            // is bound to a; () or (a b) give the empty stream.
            if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
