/*
 * Checks its argument for the functor xxxx.m18176 with exactly two arguments and rewrites matches
 * through environment functions. It has the same shape as com_ms_win32_NMTREEVIEW_action and
 * differs only in passing xxxxx.m20716 in the final call. apply binds args to xxxx.z118155 through
 * MUtils.mmpat, and Evaluate matches the head of that binding. On a match the bound arguments are
 * adjoined and Rewrite runs; without one the result is Compound.nil.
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
	public class com_ms_win32_NMTREEVIEW_itemNew : ClosureAtom
	{
		public com_ms_win32_NMTREEVIEW_itemNew(Environment env):base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment bindings=null;
			// The environment returned here must bind xxxx.z118155, because Evaluate looks it up
			// straight away.
			bindings=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return Evaluate(bindings,globals);
		}
		
		
		public Flowable Evaluate(Environment env,Globals globals)
		{
			Sexp rvList0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			Flowable val0=null;
			Frame frame0=PairFrame.nil;
			// A non-empty MatchFunctor result is the frame of the two arguments. Its head is
			// adjoined so xxxx.m18172 resolves inside Rewrite.
			if((val0=MatchFunctor(rvList0,frame0,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)val0.getHead());
				return Rewrite(env,globals);
			}
			else
				if((val0=MatchAny(rvList0,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
				{
					// MatchAny binds nothing, so an unmatched input returns Compound.nil rather
					// than a rewritten value.
					env=env.adjoin((Frame)val0.getHead());
					return Compound.nil;
				}
				else
					return Globals.FALSE;
		}
		/// <summary>
		/// Matches anything; the incoming frame comes back with no new bindings.
		/// </summary>
		public Flowable MatchAny(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable Rewrite(Environment env,Globals globals)
		{
			// Four calls in fixed order pass the values of m20694, m19306, z120695 and m19832,
			// each as a one-element list, to the xxxx.m18160 function. forceAllSolutions runs each
			// stream fully and the values are dropped.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m20694).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19306).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z120695).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m19832).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			// Builds the list (m18178 applied to the first argument, xxxxx.m20716) and passes it
			// to the xxxx.m18162 function, whose result is returned.
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross((InternalFunction)Compound.consFunc,Compound.nil),null,globals).cross((InternalFunction)Compound.consFunc,((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m20716).cross((InternalFunction)Compound.consFunc,Compound.nil)),null,globals);
		}
		
		
		
		public Flowable MatchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp has functor m18176; a non-null
			// result is a Compound whose cdr holds the arguments.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
				return BindArguments(((Compound)exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindArguments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Exactly two arguments are required. For (x y), x is bound to xxxx.m18172 and y to
			// xxxx.z118173; any other count yields KStream.theEmptyStream.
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
