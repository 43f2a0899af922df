/*
 * Handles one call form like its sibling maps, differing only in the constant it passes on. apply
 * binds the arguments under m5224, and evaluateRules tries matchFunctor, which checks the functor
 * against m5258. matchArguments then binds exactly two arguments to z15255 and z15241, and
 * translateFieldAccess builds the output from them. Forms that do not match reach matchDefault and
 * yield Compound.nil or Globals.FALSE.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Maps
{

    public class com_ms_win32_IMAGELISTDRAWPARAMS_y : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_y(Environment env) : base(env) { }
        /// <summary>
        /// The new environment extends this.env, with the raw arguments reachable through m5224.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals){
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,this.env);
            return this.evaluateRules(env,globals);
        }

        public Flowable evaluateRules(Environment env,Globals globals){
            Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            // A successful match yields a frame, which is adjoined to env before translating.
            if((matchResult = matchFunctor(args,cframe,env,globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)matchResult.getHead());
                return this.translateFieldAccess(env,globals);
            }
            // Fallback taken after a failed functor or arity check; matchDefault simply returns
            // the frame passed in.
            if((matchResult = matchDefault(args,PairFrame.nil,env,globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)matchResult.getHead());
                return Compound.nil;
            }
            return Globals.FALSE;
        }

        public Flowable matchDefault(Sexp expr,Frame cframe,Environment env,Globals globals){
            return cframe;
        }

        public Flowable translateFieldAccess(Environment env,Globals globals){
            // Evaluates z15229 on a list of m6244's value and forces all solutions, keeping only
            // the side effects.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).forceAllSolutions();
            // The result is z15231 called with m5260 of the first argument followed by the
            // constant m2554.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m2554).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
        }

        public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null){
                return this.matchArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals){
            // Only a two-argument form matches: (m5258 a b) binds a to z15255 and b to z15241; any
            // other count returns the empty stream.
            if(exp.Length() == 2){
                cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255,(Flowable)((Compound)exp).car)));
                exp = exp.cdr;
                cframe = cframe.addBinding((new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15241,(Flowable)((Compound)exp).car)));
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
