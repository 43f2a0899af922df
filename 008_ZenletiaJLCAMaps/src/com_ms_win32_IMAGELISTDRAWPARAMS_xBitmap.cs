/*
 * Translates one call form. apply binds the incoming arguments under m5224, and evaluateRules
 * takes their head and tries a functor pattern. On a match, translateFieldAccess builds the result
 * from the bound pieces. matchFunctor checks the functor against m5258, and matchArguments accepts
 * exactly two arguments, binding them to z15255 and z15241. Any other shape falls through to
 * matchDefault and ends in Compound.nil or Globals.FALSE.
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

    public class com_ms_win32_IMAGELISTDRAWPARAMS_xBitmap : ClosureAtom
    {
        public com_ms_win32_IMAGELISTDRAWPARAMS_xBitmap(Environment env) : base(env) { }
        /// <summary>
        /// The arguments are bound in a new environment layered over the closure's captured env, so
        /// the rules can see both.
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
            // The first rule wins, and its frame is adjoined so that translateFieldAccess can look
            // up z15255.
            if((matchResult = matchFunctor(args,cframe,env,globals)) != KStream.theEmptyStream){
                env = env.adjoin((Frame)matchResult.getHead());
                return this.translateFieldAccess(env,globals);
            }
            // Reached only when the functor or arity check failed; matchDefault hands back the
            // frame it was given.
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
            // Runs z15229 on a one-element list holding m6244's value and forces every solution
            // for its effects alone; the result is dropped.
            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15229).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m6244).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).forceAllSolutions();
            // Returns z15231 applied to a two-element list: first m5260 applied to the first
            // matched argument, then the constant z16369.
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15231).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5260).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.z15255).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals)).cross(Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx.z16369).cross(Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
        }

        public Flowable matchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx.m5258)) != null){
                return this.matchArguments(((Compound)exp).cdr,cframe,env,globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals){
            // For (m5258 a b), z15255 is bound to a and z15241 to b; one or three arguments give
            // the empty stream, so the rule fails.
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
