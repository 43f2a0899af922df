/*
 * Matches a single argument against a two-argument functor form and, on a match, rewrites it
 * through functions bound in the environment. apply binds the incoming args to xxxx.z118155 with
 * MUtils.mmpat. Evaluate takes the head of that binding and tries MatchFunctor with functor
 * xxxx.m18176. A match adjoins a frame holding the two arguments so Rewrite can look them up by
 * name; other input yields Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps
{
	public class com_ms_win32_NMTREEVIEW_action : ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_action(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bindings=null;
			// Evaluate reads xxxx.z118155 back from the returned environment, so that binding must
			// be present.
			bindings=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return Evaluate(bindings,globals);
		}
		
		
		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp rvList0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable val0=null;
			Frame frame0=PairFrame.nil;
			// The functor match is tried first; a non-empty result carries the argument frame that
			// is adjoined before Rewrite runs.
			if((val0=MatchFunctor(rvList0,frame0,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)val0.getHead());
				return Rewrite(env,globals);
			}
			else
				if((val0=MatchAny(rvList0,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					// Fallback: MatchAny adds no bindings, so input without the functor form gets
					// Compound.nil instead of a rewrite.
					env=env.adjoin((Frame)val0.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Accepts any expression by returning the frame it was given, unchanged.
		/// </summary>
		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env,Globals globals)
		{
			// Each of these four statements applies the xxxx.m18160 function to a one-element list
			// (built by cross with consFunc onto Compound.nil) and forces all solutions,
			// discarding the result. The order is m20694, m19306, z120695, m19832.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20694).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// The result is xxxx.m18162 applied to a two-element list: xxxx.m18178 applied to the
			// first matched argument, then the constant xxxxx.m20706.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20706).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		
		
		
		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// A null result means exp lacks functor m18176; otherwise its cdr is the argument
			// list.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Example: arguments (a b) have length 2, so a binds to xxxx.m18172 and b to
			// xxxx.z118173; a one- or three-element list returns the empty stream and the match
			// fails.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
