using System.Runtime.InteropServices;
using FILETIME = System.Runtime.InteropServices.ComTypes.FILETIME;
using Zenletia.JLCA.Maps;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using KMappingsH = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq;

namespace Zenletia.JLCA.Maps {
    /// <summary>
    /// Summary description for com_ms_win32_MCI_SET_PARMS.
    /// </summary>
    public class com_ms_win32_MCI_SET_PARMS: ClosureAtom {
        //This constructor is for making standard closures.
        public com_ms_win32_MCI_SET_PARMS(Environment env) : base (env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(KMappingsH.xxxx.m12756, args, this.env);
            return this.ApplyBody(env, globals);
        }

        public Flowable ApplyBody(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(KMappingsH.xxxx.m12756).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = this.MatchFunctor(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return this.BuildResult(env, globals);
            }else if ((result = MatchEmpty(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame) result.getHead());
                return Compound.nil;
            }else return Globals.FALSE;
        }

        public Flowable MatchEmpty(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        public Flowable BuildResult(Environment env, Globals globals) {
            env.lookupVariable(KMappingsH.xxxx.z112761).apply(((Flowable) env.lookupVariable(KMappingsH.xxxx.z115901).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            return (Flowable) env.lookupVariable(KMappingsH.xxxx.z112763).apply(
                env.lookupVariable(KMappingsH.xxxx.m12764).apply(
                    env.lookupVariable(KMappingsH.xxxx.z112765).apply(
                        Compound.nil,
                        null,
                        globals).cross(Compound.consFunc, Compound.nil),
                    null,
                    globals).cross(Compound.consFunc,
                    KMappingsH.xxxxx.m15902.cross(Compound.consFunc, Compound.nil)),
                null,
                globals);
        }

        public Flowable MatchFunctor(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
    }

    /// <summary>
    /// Summary description for com_ms_win32_MCI_SET_PARMS_dwAudio.
    /// </summary>
    public class com_ms_win32_MCI_SET_PARMS_dwAudio: ClosureAtom {
        //This constructor is for making standard closures.
        public com_ms_win32_MCI_SET_PARMS_dwAudio(Environment env) : base (env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            env = MUtils.mmpat(KMappingsH.xxxx.m12756, args, this.env);
            return this.ApplyBody(env, globals);
        }

        public Flowable ApplyBody(Environment env, Globals globals) {
            {
                Sexp expr = env.lookupVariable(KMappingsH.xxxx.m12756).getHead();
                Flowable result = null;
                Frame cframe = PairFrame.nil;
                if ((result = this.MatchFunctor(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame) result.getHead());
                    return this.BuildResult(env, globals);
                }else if ((result = this.MatchEmpty(expr, cframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame) result.getHead());
                    return Compound.nil;
                }else return Globals.FALSE;
            }
        }

        public Flowable MatchEmpty(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        public Flowable BuildResult(Environment env, Globals globals) {
            env.lookupVariable(KMappingsH.xxxx.z112761).apply(((Flowable) env.lookupVariable(KMappingsH.xxxx.z115901).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
            return (Flowable) env.lookupVariable(KMappingsH.xxxx.z112763).apply(
                env.lookupVariable(KMappingsH.xxxx.z112779).apply(
                    ((Flowable) env.lookupVariable(KMappingsH.xxxx.z112773).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc,
                    KMappingsH.xxxxx.m15814.cross(Compound.consFunc, Compound.nil)),
                null,
                globals);
        }

        public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = (Sexp) WfeHelper.wfeFunctorCheckExpression(exp, KMappingsH.xxxx.z112777)) != null)
                return this.BindFields(((Compound) exp).cdr, cframe, env, globals);
            else return KStream.theEmptyStream;
        }

        public Flowable BindFields(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(
                    new Binding(
                        KMappingsH.xxxx.z112773,
                        exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(
                    new Binding(
                        KMappingsH.xxxx.m12774,
                        exp.car));
                exp = exp.cdr;
                return cframe;
            }else return KStream.theEmptyStream;
        }
    }
}
