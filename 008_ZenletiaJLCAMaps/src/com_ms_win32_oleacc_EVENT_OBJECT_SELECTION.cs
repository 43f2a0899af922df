/*
 * Implements a closure atom that checks whether the first argument it receives is a compound
 * headed by the functor symbol xxxx.m18176 with exactly two arguments and, if so, runs a fixed
 * sequence of calls to functions looked up in its environment. apply binds the argument list and
 * hands control to z122675. z122675 tries z122677, which works with m22676, and then the catch-all
 * m22680. A matching frame is adjoined to the environment before m22678 reads the bound values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.JLCA.Maps
{
	/// <summary>METodo: EVENT_OBJECT_SELECTION
	/// </summary>
	public class com_ms_win32_oleacc_EVENT_OBJECT_SELECTION:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_oleacc_EVENT_OBJECT_SELECTION(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
		
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
			// mmpat binds the symbol xxxx.z118155 to the whole argument list, in an environment
			// built on this.env.
			env=Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,this.env);
			return z122675(env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122675(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchvar_0;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable test_result_0;
			// Each of the two clauses starts from this empty frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _emptyframe_0=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only the first argument is matched: for arguments (x y), matchvar_0 is x.
			matchvar_0=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			if((test_result_0=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)z122677(matchvar_0,_emptyframe_0,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				//CONINUATION 
				env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_result_0.getHead());
				// The frame has to be adjoined first, because m22678 reads the matched value under
				// xxxx.m18172.
				return m22678(env, globals);}
			else
			{
				if((test_result_0=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)m22680(matchvar_0,_emptyframe_0,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					//CONINUATION 
					env=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) test_result_0.getHead());
					// The catch-all matched, so the call succeeds with the empty list.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;}
				else
				{
					// Both clauses returned the empty stream, so the result is FALSE.
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			}
		}
		
		/// <summary>
		/// Catch-all clause: it accepts any expression and returns the frame it was given, with no
		/// new bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22680(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22678(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Calls the function bound to xxxx.m18160 on the value of xxxx.m22328.
			// forceAllSolutions forces the whole stream now, and its result is discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m22328).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Then the function bound to xxxx.m21538 gets the first matched argument; this call is
			// also forced and its result discarded.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
			// Built inside out: xxxx.m18164 is called with no arguments and its value goes to
			// xxxx.z118163. That result and the constant xxxxx.z122679 form the two-element
			// argument list for xxxx.m18162.
			return    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.z122679.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z122677(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null from wfeFunctorCheckExpression means exp is not headed by xxxx.m18176, and
			// the clause fails with theEmptyStream.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null)
			{
				// cdr drops the functor, so m22676 sees only the arguments.
				return m22676(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr,cframe,env,globals);}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m22676(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly two arguments are required: for (a b), xxxx.m18172 binds a and xxxx.z118173
			// binds b, while (a) or (a b c) yields theEmptyStream.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,exp.car));
				exp=exp.cdr;
				// The returned frame is what z122675 adjoins to its environment.
				return cframe;}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
	}
}
