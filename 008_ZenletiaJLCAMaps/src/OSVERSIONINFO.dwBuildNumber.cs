/*
 * Provides a closure atom that the runtime's pattern-matching evaluator applies to an argument
 * list. apply binds the arguments to the pattern variable m8, and z1451 tests the first argument
 * against two clauses in order. The first clause, z1453 with m452, binds two arguments to m26 and
 * z127 in a new frame. After that match, m454 runs z113 and returns m16 applied to m32's result
 * and the constant z1455. Failure at each step is signalled by the shared KStream.theEmptyStream
 * object.
 */
using System;
//DOT NET libraries
using A = Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.JLCA.Maps {
    public class com_ms_win32_OSVERSIONINFO_dwBuildNumber : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        public com_ms_win32_OSVERSIONINFO_dwBuildNumber(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // mmpat binds the argument list to m8 in a new environment layered over the captured
            // this.env. z1451 reads that binding, so the match must come before the call.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z1451(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1451(Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // The clauses examine only the first value of m8's binding, taken with getHead.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rr = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Results are compared by reference with the empty-stream singleton. On a match, the
            // frame from z1453 is recovered with getHead and adjoined, which lets m454 look up
            // m26.
            if((object)(rr = z1453(s, newFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rr.getHead());
                return (m454(env, globals));
            }
            else
            if((object)(rr = m456(s, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rr.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m456(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
                         return cframe;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m454(Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // Calls z113 with the one-element list (m444), built by consing onto Compound.nil.
            // forceAllSolutions evaluates every solution now, and the result is discarded.
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m444).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Built inside out: m32 is applied to (value of m26), and that result is consed onto
            // (z1455), so m16 receives the two-element list (m32 result, z1455).
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1455.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1453(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // The check returns the expression to continue with, or null to reject it. A non-null
            // result is cast to Compound, and its cdr (the elements after the first) goes to m452.
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                         return m452(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m452(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals)  {
            // Exactly two elements are accepted: for (a b), m26 binds to a and z127 to b. A list
            // of (a) or (a b c), of length 1 or 3, gets the empty stream.
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                // The frame is returned as the Flowable, and z1451 takes it back with getHead and
                // casts it to Frame.
                return cframe;
            }
                         else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    }
}
