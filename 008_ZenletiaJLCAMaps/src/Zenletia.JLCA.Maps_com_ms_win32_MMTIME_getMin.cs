/*
 * Binds the closure's argument list to z118155 and matches the head of that value against the same
 * nested pattern as the getHour file: functor m18188 with one argument, which carries functor
 * m18176 with exactly two. The chain z118709, m18708, z118707, m18706 produces a frame binding
 * m18172 and z118173, or KStream.theEmptyStream. On a match, m18710 performs three m18160 calls
 * and builds its result from m18172 and the constant z118711, which is the only constant in which
 * this file's computation differs from the getHour file. With no match the catch-all clause gives
 * Compound.nil, and Globals.FALSE follows only when both clauses return the empty stream.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
namespace Zenletia.JLCA.Maps
{
	////// NEW MAP 3203 com.ms.win32.MMTIME/getMin ////////////
	public class com_ms_win32_MMTIME_getMin:ClosureAtom
	{
		public com_ms_win32_MMTIME_getMin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		public override Flowable apply(Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env=null;
			// MUtils.mmpat builds the environment from args and the closure's captured base.env;
			// z118705 reads all its names from it.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,base.env);
			return z118705(env,globals);
		}
		public Flowable z118705(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first element of the bound value is examined by either clause.
			Sexp  exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155) .getHead();
			Flowable result=null;
			// The match begins with an empty frame; its bindings reach env only if z118709 does
			// not return the empty stream.
			Frame cframe=PairFrame.nil ;
			if((result=z118709(exp,cframe,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return m18710(env,globals);
			}else if((result=m18712(exp,PairFrame.nil ,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil ;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Fallback clause that matches any expression by returning its incoming frame unchanged.
		/// </summary>
		public Flowable m18712(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable m18710(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// m18160 is applied to m18660, z118661 and m18662 in this order, each forced to all
			// solutions before the next, with their values discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			// Returns z118191 applied to two arguments: m18162 applied to (m18178 applied to the
			// matched m18172, and z118711), and the value of m18192 called with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) .cross(Compound.consFunc,Compound.nil ), null, globals) .cross(Compound.consFunc,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118711  .cross(Compound.consFunc,Compound.nil )) , null, globals) .cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192) .apply(Compound.nil ,null, globals) .cross(Compound.consFunc,Compound.nil )) , null, globals);
		}
		public Flowable z118709 (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Outer check: functor m18188 is required before the argument list (cdr) is passed on
			// to m18708.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)return m18708(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m18708(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The list must hold exactly one element: non-nil with a nil cdr.
			if(exp!=Compound.nil && exp.cdr==Compound.nil )return z118707(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z118707 (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Inner check: that element must carry functor m18176.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return m18706(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m18706(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// With exactly two arguments, the first becomes m18172 and the second z118173; for
			// example, three arguments fail and yield the empty stream.
			if(exp.Length()==2){
				
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable)exp.car));
				exp=exp.cdr;
				
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
