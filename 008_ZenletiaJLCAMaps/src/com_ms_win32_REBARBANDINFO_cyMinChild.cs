/*
 * Maps a call form onto a new expression assembled from functions in the environment plus one
 * fixed literal. apply binds its arguments under m8, then evaluate runs matchCall, which accepts
 * only a compound headed by m30 with two arguments and binds them to m26 and z127. When that
 * succeeds the frame is adjoined and translate produces the result; when it fails, evaluate tries
 * matchAny and finally returns Globals.FALSE.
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
	
	public class com_ms_win32_REBARBANDINFO_cyMinChild : ClosureAtom 
	{
		public com_ms_win32_REBARBANDINFO_cyMinChild(Environment env):base(env)
		{
		}
		
		public  override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Environment matchEnv = null;
			// mmpat places the argument list under m8 in an environment built from this closure's
			// env; nothing else from that match is used by evaluate.
			matchEnv=MUtils.mmpat(Symbols.m8, args  ,env);
			return evaluate(matchEnv,globals);
		}
		
		
		public  Flowable evaluate(Environment env,Globals globals)
		{
			Sexp expr = env.lookupVariable(Symbols.m8).getHead();
			Flowable temp = null;
			Frame cframe = PairFrame.nil;
			// The match helpers report failure with the KStream.theEmptyStream sentinel, compared
			// by reference; any other value is the frame of bindings.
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
			// z113 runs on a list built from z13727, with all solutions forced so its effects
			// finish before the result is built; its value is thrown away.
			env.lookupVariable(Symbols.z113).apply((env.lookupVariable(Symbols.z13727).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals).forceAllSolutions();
			// With a call m30(a, b), m26 is a, so the return value is m16 applied to m32(a) and
			// the literal z13797.
			return (env.lookupVariable(Symbols.m16).apply((env.lookupVariable(Symbols.m32).apply((env.lookupVariable(Symbols.m26).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)((Sexp)Literals.z13797).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Compound.consFunc,(Flowable)Compound.nil)),null,globals));
		}
		
		public  Flowable matchCall(Sexp exp,Frame cframe,Environment env,Globals globals) 
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.m30))!=null)return matchArguments(((Compound)exp).cdr,cframe,env,globals);
			else return KStream.theEmptyStream;
		}
		
		public  Flowable matchArguments(Compound exp,Frame cframe,Environment env,Globals globals) 
		{
			// A call with any number of arguments other than two returns the empty stream, leaving
			// evaluate to try matchAny.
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
