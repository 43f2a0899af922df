/*
 * Binds the closure's argument list to z118155, then matches the head of that value against a
 * nested pattern: a compound with functor m18188 and exactly one argument, which must itself have
 * functor m18176 and exactly two arguments. The matcher chain z118697, m18696, z118695, m18694
 * returns either a frame binding those two arguments to m18172 and z118173 or
 * KStream.theEmptyStream. On a match, m18698 runs three m18160 calls in order and then builds the
 * result from the bound m18172 and the constant z118699. Otherwise the catch-all clause gives
 * Compound.nil, and Globals.FALSE is returned only if both clauses yield the empty stream.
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
	////// NEW MAP 3203 com.ms.win32.MMTIME/getHour ////////////
	public class com_ms_win32_MMTIME_getHour:ClosureAtom
	{
		public com_ms_win32_MMTIME_getHour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{}
		public override Flowable apply(Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Environment env=null;
			// The new environment is built by MUtils.mmpat from args and the closure's captured
			// base.env, so later lookups can reach both the argument and the captured names.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,base.env);
			return z118693(env,globals);
		}
		public Flowable z118693(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the bound value is matched; any later elements take no part in
			// either clause.
			Sexp  exp=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155) .getHead();
			Flowable result=null;
			// Matching starts from an empty frame, and its bindings are adjoined to env only when
			// the chain returns something other than the empty stream.
			Frame cframe=PairFrame.nil ;
			if((result=z118697(exp,cframe,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return m18698(env,globals);
			}else if((result=m18700(exp,PairFrame.nil ,env,globals))!=KStream.theEmptyStream){
				env=env.adjoin((Frame)result.getHead());
				return Compound.nil ;
			}
			return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all clause: it accepts any expression by handing back the frame it was given.
		/// </summary>
		public Flowable m18700(Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		public Flowable m18698(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Three calls to m18160 run first, on m18660, z118661 and m18662 in that order; each
			// is forced to all solutions before the next starts, and their values are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18660) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118661) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18662) .cross(Compound.consFunc,Compound.nil ), null, globals) .forceAllSolutions() ;
			// The value is z118191 applied to two arguments: m18162 applied to (m18178 applied to
			// the matched m18172, then the constant z118699), and the result of calling m18192
			// with no arguments.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178) .apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172) .cross(Compound.consFunc,Compound.nil ), null, globals) .cross(Compound.consFunc,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z118699  .cross(Compound.consFunc,Compound.nil )) , null, globals) .cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192) .apply(Compound.nil ,null, globals) .cross(Compound.consFunc,Compound.nil )) , null, globals);
		}
		public Flowable z118697 (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// First level: exp must carry functor m18188; its argument list (cdr) goes to m18696,
			// and a mismatch yields the empty stream, which z118693 reads as no match.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null)return m18696(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m18696(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is required, a non-nil list whose cdr is nil; a list of two, or
			// an empty list, fails here.
			if(exp!=Compound.nil && exp.cdr==Compound.nil )return z118695(exp.car,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z118695 (Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Second level: that single argument must itself carry functor m18176.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)return m18694(((Compound)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable m18694(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments: the first is bound to m18172 and the second to z118173, added
			// to cframe in that order; any other count yields the empty stream.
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
