/*
 * Defines a second closure atom with the same flow as com_ms_win32_OSVERSIONINFO_dwBuildNumber,
 * differing in its method numbers and in the constant z1465 it passes along. After apply matches
 * the arguments against m8, z1461 looks at the first argument. When z1463 and m462 accept it, the
 * bound frame is adjoined and m464 produces the result. Otherwise m466 serves as a fallback that
 * yields Compound.nil, and Globals.FALSE covers the case where neither clause matches.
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
    public class com_ms_win32_OSVERSIONINFO_dwMajorVersion : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The base constructor keeps env, and apply layers the argument bindings over it, so m26,
        /// m16 and the other variables resolve through this scope.
        /// </summary>
        public com_ms_win32_OSVERSIONINFO_dwMajorVersion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) {
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8, args, this.env);
            return z1461(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1461(Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // s is the head of m8's value, the single expression that both clauses test.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp s = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m8).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rr = null;
            // newFrame is the empty PairFrame: each clause starts from an empty frame and adds
            // bindings only if it matches.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if((object)(rr = z1463(s, newFrame, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rr.getHead());
                // m464 runs with the adjoined frame, so its lookup of m26 sees the first of the
                // two matched arguments.
                return (m464(env, globals));
            }
            else
            if((object)(rr = m466(s, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)rr.getHead());
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m466(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
                         return cframe;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m464(Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // This call is forced to completion with forceAllSolutions before the return
            // expression is evaluated, and its value is not kept. Its argument is the list (m444).
            env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z113).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m444).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Traced with m26 bound to a: m32 is called with (a), its result r is consed onto
            // (z1465), and m16 is applied to (r z1465). m16's stream is the return value.
            return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m16).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m32).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx.z1465.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1463(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals) {
            // Only a non-null result from the check leads to m462, which receives the cdr of the
            // accepted Compound. A null result ends the clause with the empty stream.
            if((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m30)) != null)
                         return m462(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m462(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, A.evaluator.Globals globals)  {
            // The length test guards the two car reads below: only a two-element list reaches
            // them, and anything else fails as the empty stream.
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.m26, exp.car));
                exp = exp.cdr;
                // After the first cdr, exp.car is the second element, which is bound to z127.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx.z127, exp.car));
                exp = exp.cdr;
                return cframe;
            }
                         else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
    }
}
