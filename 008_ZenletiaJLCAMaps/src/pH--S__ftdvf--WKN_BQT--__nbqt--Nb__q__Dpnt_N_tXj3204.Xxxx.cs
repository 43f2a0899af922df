/*
 * Implements a closure that matches its argument against a nested term pattern and, on a match,
 * builds and evaluates a result from the matched parts. apply binds the arguments to a pattern,
 * and z122299 then tests the bound expression. m22304 checks the outer functor and hands its
 * argument list to z122303. z122303 matches the first argument with m22302/z122301 (two fields)
 * and, through call label 0, the remaining three with m22300. The bindings from both steps collect
 * in one frame, which is adjoined to the environment so that z122305 can look them up by name.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.JLCA.Maps
{
	// StringFromGUID2(com.ms.win32.Ole32.GUID guid, S:ftdvf::WKN/BQT:-::nbqt::Nb:-::q::/Dpnt/:-::N:tXj3204:) 
	public class com_ms_win32_Ole32_StringFromGUID2:ClosureAtom
	{
		public com_ms_win32_Ole32_StringFromGUID2(Environment env) 
			: base(env)
		{
		}
		/// <summary>
		/// Entry point for the closure; its result is whatever z122299 returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv=null;
			// Matches args against the pattern named z118155 and extends this closure's captured
			// env with the resulting bindings.
			newEnv=MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155,args,env);
			return	z122299(newEnv,globals);
		} // apply(...)
		
		public Flowable z122299(Environment env, Globals globals)
		{
			// Only the head of the value bound to z118155 is tested; any later solutions are
			// ignored.
			Sexp expr=env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118155).getHead();
			
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			// First alternative: a full structural match; the first solution frame supplies the
			// bindings that z122305 reads.
			if((result=	m22304(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return	z122305(env,globals);
			}
			
			// Fallback alternative. z122307 returns the frame it was given, so this branch
			// succeeds whenever PairFrame.nil differs from the empty stream, and it then yields
			// Compound.nil.
			if((result=	z122307(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)result.getHead());
				return	Compound.nil;
			}
			
			// Reached only when both alternatives return the empty stream.
			return	Globals.FALSE;
		} // z122299(...)
		
		/// <summary>
		/// Ignores expr, env and globals and returns cframe unchanged.
		/// </summary>
		public Flowable	z122307(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return	cframe;
		} // z122307(...)
		
		/// <summary>
		/// Expects env to hold the bindings made by z122301 and m22300, since it reads m18172,
		/// m18740, z118741 and m18742.
		/// </summary>
		public Flowable z122305(Environment env, Globals globals)
		{
			// Run for their effects: forceAllSolutions evaluates every solution and discards the
			// streams; both must finish before the result is built.
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18160).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21524).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m21538).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172).cross(Compound.consFunc,Compound.nil),null,globals).forceAllSolutions();
			
			// Calls z118191 on a two-item list. The first item is m18162 applied to the z118163
			// result and the constant m22306. The second is m18192 applied to three m18178
			// results, one for each of m18740, z118741 and m18742 in that order.
			return	env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118191).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18162).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118163).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18164).apply(Compound.nil,null,globals).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxxx.m22306.cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18192).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18178).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals);
		}// z122305(...)
		
		/// <summary>
		/// Succeeds only if exp has functor m18188; its argument list then goes to z122303.
		/// </summary>
		public Flowable m22304(Sexp exp, Frame cframe,Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18188))!=null) return (z122303(((Compound)exp).cdr,cframe,env,globals));
			
			return KStream.theEmptyStream;
		} // m22304(...)
		
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument is matched, and each frame it
		/// yields is passed with the rest of the list to m22300 via call label 0.
		/// </summary>
		public Flowable z122303(Compound exp, Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// state holds exp.cdr, env and globals in the order call expects, so state[0],
				// state[1] and state[2] must stay aligned.
				return m22302(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[]
				{
					exp.cdr,
					env,
					globals
				}));
			}
			
			return KStream.theEmptyStream;
		} // z122303(...)
		
		/// <summary>
		/// Extends cframe with bindings, so those from z122301 are kept alongside the new ones.
		/// </summary>
		public Flowable m22300(Compound exp, Frame cframe,Environment env, Globals globals)
		{
		    // Any count other than three fails, e.g. a four-item list yields the empty stream.
		    if(exp.Length()==3)
		    {
		        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18740,(Flowable)exp.car));
		        exp=exp.cdr;
		        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118741,(Flowable)exp.car));
		        exp=exp.cdr;
		        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18742,(Flowable)exp.car));
		        exp=exp.cdr;
		        
		        return cframe;
		    }
		    return KStream.theEmptyStream;
		}// m22300(...)
		
		/// <summary>
		/// Succeeds only if exp has functor m18176 and exactly two arguments, as checked in
		/// z122301.
		/// </summary>
		public Flowable m22302(Sexp exp, Frame cframe,Environment env, Globals globals)
		{
		    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18176))!=null) return (z122301(((Compound)exp).cdr,cframe,env,globals));
			
			return KStream.theEmptyStream;
		} // m22302(...)
		
		/// <summary>
		/// Binds the two fields in order to m18172 and z118173 and returns the extended frame.
		/// </summary>
		public Flowable z122301(Compound exp, Frame cframe,Environment env, Globals globals)
		{
		    if(exp.Length()==2)
		    {
		        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.m18172,(Flowable)exp.car));
		        exp=exp.cdr;
		        cframe=cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3204_nmtq.xxxx.z118173,(Flowable)exp.car));
		        exp=exp.cdr;
		        return cframe;
		    }
		    return KStream.theEmptyStream;
		} // z122301(...)
		
		/// <summary>
		/// Continuation dispatcher for flatmap. arg is the frame produced by m22302, and any label
		/// other than 0 returns null.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg)
		{
			Flowable fl=null;
			switch(label)
			{
				case 0:
					fl=m22300((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
			}
			return fl;
		} // call(...)
	} // class com_ms_win32_Ole32_StringFromGUID2
} // namespace Zenletia.JLCA.Maps
