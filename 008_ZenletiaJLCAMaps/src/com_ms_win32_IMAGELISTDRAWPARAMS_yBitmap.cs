/*
 * Matches one call form and rewrites it with the same steps as the other maps, passing on the
 * constant m6388. apply binds the arguments under m5224, and evaluateRules tests the functor
 * against m5258 through matchFunctor. matchArguments binds exactly two arguments to z15255 and
 * z15241. translateFieldAccess then builds the output, while unmatched forms end in matchDefault
 * with Compound.nil or Globals.FALSE.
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

    public class com_ms_win32_IMAGELISTDRAWPARAMS_yBitmap : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_yBitmap(Environment env) : base(env) { }
        /// <summary>
        /// Binds the raw argument list under m5224 in an environment built over the closure's own
        /// env.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals){
            Environment env = null;
            env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224,args,this.env);
            return evaluateRules(env,globals);
        }

        public Flowable evaluateRules(Environment env,Globals globals){
            Sexp args = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5224).getHead();
            Flowable matchResult = null;
            Frame cframe = PairFrame.nil;
            // On a match, the returned frame is adjoined so that z15255 is visible to
            // translateFieldAccess.
            if((matchResult = matchFunctor(args,cframe,env,globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)matchResult.getHead());
                return this.translateFieldAccess(env,globals);
            }
            // Only reached when the functor or argument count did not match; matchDefault returns
            // its frame argument unchanged.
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
            // Calls z15229 with a one-element list of m6244's value and forces every solution; the
            // value itself is discarded.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).forceAllSolutions();
            // Returns z15231 applied to a pair-list: m5260 of the first matched argument, then the
            // constant m6388.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.m6388).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
        }

        public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null){
                return this.matchArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals){
            // Exactly two arguments are required; for (m5258 a b), a goes to z15255 and b to
            // z15241, and other counts fail with the empty stream.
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
