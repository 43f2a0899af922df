/*
 * Rewrites a matched call into an expression that combines environment functions with one fixed
 * literal. apply binds the incoming arguments under m8, and evaluate hands that expression to
 * matchCall, which requires an m30 functor and exactly two arguments and binds them to m26 and
 * z127. A successful frame is adjoined to the environment before translate runs; failing that,
 * matchAny is tried and Globals.FALSE is the last result.
 */
namespace Zenletia.JLCA.Maps
{
	
	using System;
	using ClosureAtom			= Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Environment			= Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Globals				= Zenletia.Kablok.Runtime.evaluator.Globals;
	using MUtils				= Zenletia.Kablok.Runtime.matcher.MUtils;
	using Sexp					= Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Flowable				= Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Binding				= Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Frame					= Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame				= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Compound				= Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using KStream				= Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using WfeHelper				= Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Symbols				= Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
	using Literals				= Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
	
	public class com_ms_win32_REBARBANDINFO_cxMinChild : ClosureAtom 
	{
		public com_ms_win32_REBARBANDINFO_cxMinChild(Environment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment matchEnv = null;
			// The argument list is bound under m8 by mmpat in an environment derived from this
			// closure's env, and evaluate looks up only that name.
			matchEnv=MUtils.mmpat(Symbols.m8, args  ,env);
			return evaluate(matchEnv,globals);
		}
		
		
		public  Flowable evaluate(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m8).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// A failed match is signalled by the KStream.theEmptyStream sentinel, checked by
			// reference; anything else holds the bindings frame.
			if((temp=matchCall(expr,cframe,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)temp.getHead());
				return translate(env,globals);
			}
			else if((temp=matchAny(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)temp.getHead());
				return Compound.nil;
			}
			return Globals.FALSE;
		}
		
	   public  Flowable matchAny(Sexp expr,Frame cframe,Environment env,Globals globals) 
	   {
		   return cframe;
	   }
		
		public  Flowable translate(Environment env,Globals globals) 
		{
			// Applies z113 to a list made from z13727 and forces every solution first, so its
			// effects occur before the result; the value itself is dropped.
			env.lookupVariable(Symbols.z113).apply((env.lookupVariable(Symbols.z13727).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).forceAllSolutions();
			// Given m30(a, b), m26 holds a, and the result is m16 applied to m32(a) together with
			// the literal z13787.
			return (env.lookupVariable(Symbols.m16).apply((env.lookupVariable(Symbols.m32).apply((env.lookupVariable(Symbols.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)((Sexp)Literals.z13787).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));
		}
		
		public  Flowable matchCall(Sexp exp,Frame cframe,Environment env,Globals globals) 
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m30))!=null)return matchArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public  Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			// Only a two-argument call matches; any other count yields the empty stream, so
			// evaluate tries matchAny next.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(Symbols.m26,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(Symbols.z127,(Flowable)exp.car));
				exp=exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
	}
}
