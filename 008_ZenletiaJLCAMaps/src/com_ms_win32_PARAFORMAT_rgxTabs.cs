/*
 * Dispatches a call by pattern matching on the head of the value bound under xxxx.m8. A form keyed
 * by xxxx.m30 with exactly two arguments binds the first to xxxx.m26 and the second to xxxx.z127.
 * On a match, m2028 runs a preliminary call for its effects. It then applies xxxx.m32 to the first
 * argument and passes that result, together with xxxxx.z12029, to xxxx.m16. Otherwise a catch-all
 * clause returns Compound.nil, and Globals.FALSE only if that clause also gives the empty stream.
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
    public class com_ms_win32_PARAFORMAT_rgxTabs : ClosureAtom
    {
        public com_ms_win32_PARAFORMAT_rgxTabs(Environment env)
            : base(env)
        {

        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment ht = null;
            ht = MUtils.mmpat(xxxx.m8, args, env);
            return z12025(ht, globals);
        }

        public Flowable z12025(Environment env, Globals globals)
        {
            Sexp r = env.lookupVariable(xxxx.m8).getHead();
            Flowable otherwise = null;
            Frame cframe = PairFrame.nil;
            // Clauses run in order: the two-argument form first, and the catch-all m2030 only when
            // it yields KStream.theEmptyStream.
            if ((otherwise = z12027(r, cframe, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return m2028(env, globals);
            }
            else if ((otherwise = m2030(r, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame)(object)otherwise.getHead()));
                return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
                return Globals.FALSE;
        }

        /// <summary>
        /// Catch-all: returns the frame it is given, PairFrame.nil, without examining expr.
        /// </summary>
        public Flowable m2030(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        public Flowable m2028(Environment env, Globals globals)
        {
            // Preliminary call: xxxx.z113 receives the value of xxxx.z11949 as a one-element list
            // and is forced through all solutions; its result is discarded.
            env.lookupVariable(xxxx.z113).apply(env.lookupVariable(xxxx.z11949).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // xxxx.m26 resolves to the first matched argument through the frame adjoined in
            // z12025; its xxxx.m32 result and xxxxx.z12029 form the two-element argument list for
            // xxxx.m16.
            return env.lookupVariable(xxxx.m16).apply(env.lookupVariable(xxxx.m32).apply(env.lookupVariable(xxxx.m26).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, xxxxx.z12029.cross(Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Flowable z12027(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The clause fails on a null check result; otherwise the remaining elements are
            // matched by m2026.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m30)) != null)
                return m2026(((Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable m2026(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // For (a b), xxxx.m26 gets a and xxxx.z127 gets b. Any other length, such as () or (a
            // b c), yields the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
