/*
 * Implements a closure atom that binds its arguments against xxxx.m8 and rewrites a two-argument
 * form headed by functor m30. z12687 reads the head of the m8 binding and first tries z12689,
 * which checks the functor and passes the argument list to m2688. m2688 binds the two arguments as
 * m26 and z127. On success m2690 runs in the adjoined environment; otherwise z12691 accepts
 * anything and the result is Compound.nil. Globals.FALSE is returned only when both clauses yield
 * the empty stream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using static Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxx;
using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3205_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps{
	
	public class com_ms_win32_PRINTDLG_Flags : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_PRINTDLG_Flags(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
	
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			local_env = MUtils.mmpat( xxxx.m8, args,env);
			return  z12687(local_env,globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12687(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( m8 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first clause's bindings are adjoined to env before m2690 runs, so its lookup of
			// m26 sees the matched first argument.
			if((result = z12689(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				return  m2690(env,globals);
			}
			else if((result = z12691(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				// The fallback clause binds nothing and has no body, so an empty list is returned
				// instead of the failure value.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; // Fail
		}
		
		/// <summary>
		/// Catch-all clause: ignores expr and returns the frame it is given, PairFrame.nil as
		/// called from z12687.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12691(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		{
			return cframe;
		}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2690(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Calls z113 with a one-element list built from the value of m2680, forcing every
			// solution so its effects happen first; the result is dropped.
			env.lookupVariable( z113 ).apply(env.lookupVariable( m2680 ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).forceAllSolutions();
			// m32 is applied to a list holding the m26 binding, and its result is consed onto a
			// list holding xxxxx.z133. m16 is then applied to that two-element list, whose result
			// is returned.
			return env.lookupVariable( m16 ).apply(env.lookupVariable( m32 ).apply(env.lookupVariable( m26 ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxxx.z133).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12689(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression returns null unless exp carries functor m30. Otherwise the
			// cdr of the returned compound, the arguments, is handed to m2688.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,m30)) != null) return  m2688(((Compound)exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2688(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Exactly two arguments are required. For (a b) the frame gains m26=a and z127=b; one
			// or three arguments give KStream.theEmptyStream and leave cframe untouched.
			if(exp.Length() == 2){cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( m26 ,exp.car));
			// Advances to the second argument before binding it, which relies on the length check
			// above.
			exp = (Compound)exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( z127 ,exp.car));
			exp = (Compound)exp.cdr;
			return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}//end class
}//end namespace
