/*
 * Rewrites one argument expression by trying three structural patterns in a fixed order and
 * building a result from whichever matches first. apply binds the incoming arguments to a pattern,
 * and z114985 reads that binding back and hands it to the matchers m14990, m14992 and z114993 in
 * turn. Each matcher returns either a frame of variable bindings or KStream.theEmptyStream. The
 * head frame of the first non-empty result is adjoined to the environment, and the branch then
 * calls closures looked up by name there. The first pattern is matched in two stages: m14988 binds
 * a nested sub-expression, then flatmap, through call with label 0, lets m14986 bind the remaining
 * two arguments into the same frame.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.Maps
{
    public  class com_ms_com_IAccessibleDefault_accSelect : ClosureAtom
    {
        /// <summary>
        /// apply matches against env, which this constructor passes to the base class.
        /// </summary>
        public  com_ms_com_IAccessibleDefault_accSelect(Environment env) : base(env)
        {
        }
    
        /// <summary>
        /// MUtils.mmpat builds an environment from the pattern m13096, the args and the captured
        /// env. z114985 then reads variable m13096 from that new environment, so it depends on the
        /// binding made here rather than on the captured one.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment _pat=null;
            _pat=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096,args,env); return z114985(_pat,globals);
        }
    
        public Flowable z114985(Environment env, Globals globals)
        {
            // Only the head of the bound value is examined; any further elements are not looked
            // at.
            Sexp expString = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13096).getHead();
            Flowable _temp1 = null;
            // The first two matchers start from the empty PairFrame.nil, so every binding they
            // return comes from the matched expression itself.
            Frame SaVFrame = PairFrame.nil;
            // Order matters: the m13122 form is tried first, then the z113167 form. Each later
            // branch runs only when every earlier matcher returned the empty stream.
            if ((_temp1 = m14990(expString,SaVFrame,env,globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used; further solutions that the
                // flatmap may produce are not consumed.
                env = env.adjoin((Frame)_temp1.getHead());
                // The bound m13158, z113109 and m13110 are each wrapped in a one-element list and
                // passed to z113129. m13164 gets the m13158 result plus the constant z114687, and
                // m13126 gets the other two results. Those two outcomes form the argument list of
                // m13124.
                return ((ClosureAtom)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13124)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13164)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114687).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13126)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113129)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals);
            }
    
            else if ((_temp1 = m14992(expString,SaVFrame,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_temp1.getHead());
                // m13168 gets a five-element list: Globals.FALSE, z113169 applied to m13170's
                // zero-argument result, z114687, m13172's result, and m13100 applied to m7352.
                // m13172 receives two z113173 results. They differ in passing the bound z113109 or
                // m13110 to MUtils.theexecuting, and in their last element: m13190's result versus
                // m13100 applied to m4976.
                return ((ClosureAtom)env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13168)).apply((Compound)((Sexp)Globals.FALSE).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113169)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13170)).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.z114687).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13172)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174)).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175)).apply((Compound) MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,(Compound)Compound.nil),(ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13190)).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113173)).apply((Compound)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13174)).apply((Compound)Compound.nil,(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113175)).apply((Compound) MUtils.theexecuting(new Compound((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13176,(Compound)Compound.nil),(ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110)).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply((Compound)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m4976).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)((ClosureAtom) env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13100)).apply((Compound)((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxxx.m7352).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,(Flowable)Compound.nil))))),(Flowable)null,globals);
            }
    
            else if ((_temp1 = z114993(expString,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)_temp1.getHead());
                // This branch is reached only when neither structured form matched, and it returns
                // the empty list. That differs from Globals.FALSE, which is returned when every
                // matcher fails.
                return Compound.nil;
            }
    
            else
                return Globals.FALSE;
        }
    
        /// <summary>
        /// The expression is ignored and the given frame is returned unchanged. Whether the third
        /// branch fires therefore depends only on how PairFrame.nil compares with
        /// KStream.theEmptyStream.
        /// </summary>
        public Flowable z114993(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    
        /// <summary>
        /// Recognises a form whose functor is z113167 and hands its argument list to z114991. A
        /// null result from WfeHelper.wfeFunctorCheckExpression means another functor, which gives
        /// the empty stream.
        /// </summary>
        public Flowable m14992(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113167))!=null)
                return z114991(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable z114991(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two arguments are required. For arguments (p q), z113109 is bound to p and
            // m13110 to q. One or three arguments yield the empty stream. The extended frame
            // itself is returned as the match result.
            if (exp.Length()==2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));exp = exp.cdr;
                return cframe;
            }
    
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable m14990(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Recognises a form with functor m13122. Its argument list goes to z114989, which
            // splits off the first argument for a nested match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13122))!=null)
                return z114989(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable z114989(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty argument list cannot match. Otherwise m14988 matches the first argument,
            // and for each frame it yields, flatmap invokes call with label 0 and the saved rest
            // of the list, env and globals. Example: arguments ((z113161 a b) p q) bind m13158=a,
            // m13108=b, then z113109=p, m13110=q.
            if (!object.ReferenceEquals(exp,Compound.nil))
                return m14988(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
    
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Uses the same two-argument rule as z114991, but is reached through call label 0. Its
        /// cframe already holds m14988's bindings, so the resulting frame carries all four
        /// variables.
        /// </summary>
        public Flowable m14986(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length()==2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113109,(Flowable)exp.car));exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13110,(Flowable)exp.car));exp = exp.cdr;
                return cframe;
            }
    
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable m14988(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Matches the nested first argument: the functor must be z113161, and its argument
            // list is passed to z114987.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.z113161))!=null)
                return z114987(((Compound)exp).cdr,cframe,env,globals);
            else
                return KStream.theEmptyStream;
        }
    
        public Flowable z114987(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is bound to m13158 and the second to m13108. Any other argument
            // count yields the empty stream, so the flatmap drops that solution.
            if (exp.Length()==2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13158,(Flowable)exp.car));exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq.xxxx.m13108,(Flowable)exp.car));exp = exp.cdr;
                return cframe;
            }
    
            else
                return KStream.theEmptyStream;
        }
    
        /// <summary>
        /// Continuation dispatch used by flatmap. state holds what z114989 captured (the rest of
        /// the argument list, the environment and globals), and arg is the frame produced by the
        /// preceding match.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable _retVal = null;
            switch (label)
            {
                case 0: return m14986((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                default: break;
            }
            // Any label other than 0 returns null.
            return _retVal;
        }
    }
}
