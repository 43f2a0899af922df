/*
 * Pattern-matched rewrite closure: apply binds its argument list to the pattern variable
 * xxxx.z118155 and matches the head of that value. An m18176 functor with exactly two arguments
 * binds them to m18172 and z118173, the frame is adjoined to the environment, and rewriteAccess
 * computes the result. Any other shape goes to the default clause, returning Compound.nil, with
 * Globals.FALSE as the final fallback.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMLISTVIEW_hdr:ClosureAtom
	{
		
		#region Constructor
		
		public com_ms_win32_NMLISTVIEW_hdr(Environment env):base(env)
		{
		}
		
		#endregion
		
		#region Public
		
		#region Method: apply
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat matches the arguments against z118155 beginning at the closure's
			// captured env; matchClauses relies on that binding being present.
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return matchClauses(env,globals);
		}
		
		
		#endregion
		
		#region Method: matchClauses
		public Flowable matchClauses(Environment env, Globals globals)
		{
			// Only the head of the z118155 value is used as the clause subject.
			Sexp clause = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frm = null;
			Frame cframe = PairFrame.nil;
			// Every clause begins with PairFrame.nil; a result other than the empty stream is a
			// match, whose frame comes from getHead and is adjoined.
			if ((frm = matchFunctor(clause,cframe,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frm.getHead());
				return rewriteAccess(env,globals);
			}
			
			else if ((frm = matchDefault(clause,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frm.getHead());
				// The fallback makes no bindings and yields Compound.nil instead of a rewrite.
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		
		
		#endregion
		
		#region Method: matchDefault
		/// <summary>
		/// Always matches, returning the supplied frame unchanged.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		#endregion
		
		#region Method: rewriteAccess
		public Flowable rewriteAccess(Environment env, Globals globals)
		{
			// Before the result is built, the m18160 closure runs on z119937 and then on m19306,
			// each combined with Compound.nil through consFunc, and forceAllSolutions drains every
			// result so both effects complete first.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119937).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
			// The value returned is m18162 applied to a two-element argument: m18178 applied to
			// the bound m18172, followed by the constant xxxxx.m19346.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m19346.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		}
		
		
		#endregion
		
		#region Method: matchFunctor
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is an m18176 functor; after a
			// match, cdr removes the functor and only the arguments are passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindArguments(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		
		#endregion
		
		#region Method: bindArguments
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// As an example, (m18176 a b) binds m18172=a and z118173=b, whereas (m18176 a) or
			// (m18176 a b c) returns the empty stream and the default clause is tried next.
			if(exp.Length() == 2)
			{
				// Arguments are bound in order, exp moving on after each, with cframe replaced by
				// the value addBinding returns.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		
		#endregion
		#endregion
	}
}
