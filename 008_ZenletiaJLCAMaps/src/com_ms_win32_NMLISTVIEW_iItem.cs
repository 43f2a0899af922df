/*
 * Pattern-matched rewrite closure: apply binds its arguments to the pattern variable xxxx.z118155
 * and takes the head of that value as the expression to match. When that expression is an m18176
 * functor with exactly two arguments, they are bound to m18172 and z118173 in a fresh frame, the
 * environment is extended with it, and rewriteAccess builds the result. Otherwise the default
 * clause is tried, giving Compound.nil, or Globals.FALSE as a last resort.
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
	public class com_ms_win32_NMLISTVIEW_iItem:ClosureAtom
	{
		
		#region Constructor
		
		public com_ms_win32_NMLISTVIEW_iItem(Environment env):base(env)
		{
		}
		
		#endregion
		
		#region Public
		
		#region Method: apply
		/// <summary>
		/// MUtils.mmpat matches the incoming argument list against z118155 starting from the
		/// closure's captured env, not from any caller environment, and matchClauses reads the
		/// match back from that environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return matchClauses(env,globals);
		}
		
		
		#endregion
		
		#region Method: matchClauses
		public Flowable matchClauses(Environment env, Globals globals)
		{
			// Only the head of the z118155 value is matched by the clauses below.
			Sexp clause = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable frm = null;
			Frame cframe = PairFrame.nil;
			// Each clause starts from PairFrame.nil; the empty stream means no match, and on
			// success the frame is read back with getHead before being adjoined.
			if ((frm = matchFunctor(clause,cframe,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frm.getHead());
				return rewriteAccess(env,globals);
			}
			
			else if ((frm = matchDefault(clause,PairFrame.nil,env,globals))!= KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frm.getHead());
				// The default clause adds no bindings and returns Compound.nil instead of a
				// rewrite.
				return Compound.nil;
			}
			
			else return Globals.FALSE;
		}
		
		
		#endregion
		
		#region Method: matchDefault
		/// <summary>
		/// Accepts any expression by returning the frame it was given unchanged.
		/// </summary>
		public Flowable matchDefault(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		
		#endregion
		
		#region Method: rewriteAccess
		public Flowable rewriteAccess(Environment env, Globals globals)
		{
			// Two side-effecting calls to the m18160 closure come first, given z119937 and then
			// m19306, each combined with Compound.nil through consFunc; forceAllSolutions drains
			// every result so these effects finish before the final call.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z119937).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).forceAllSolutions();
			// The result is m18162 applied to a two-element argument: m18178 applied to the bound
			// m18172, followed by the constant xxxxx.m14120.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,(Flowable)Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m14120.cross(Compound.consFunc,(Flowable)Compound.nil)),null,globals);
		}
		
		
		#endregion
		
		#region Method: matchFunctor
		public Flowable matchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp is not an m18176 functor; on success
			// cdr drops the functor so only its arguments are bound.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176)) != null)
				return bindArguments(((Compound) exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		
		#endregion
		
		#region Method: bindArguments
		public Flowable bindArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// For example, (m18176 a b) binds m18172=a and z118173=b, while (m18176 a) or (m18176
			// a b c) returns the empty stream and matchClauses moves on to the default clause.
			if(exp.Length() == 2)
			{
				// Bindings follow argument order, with exp advanced after each, and addBinding's
				// result is reassigned to cframe every time.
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
