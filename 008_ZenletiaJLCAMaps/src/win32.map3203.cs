/*
 * Implements a callable closure atom that matches its arguments against a pattern and, on a match,
 * rewrites them into a new call. apply binds the incoming argument list against xxxx.m8. m2668
 * then reads the head of the value bound to m8 and tries two clauses in order. m2670 requires
 * functor m30 with exactly two arguments, while m2672 accepts anything. A first-clause match
 * adjoins its bindings and runs z12671; the second clause yields Compound.nil, and Globals.FALSE
 * means neither matched.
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
	
	public class com_ms_win32_POLYTEXT_y : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_win32_POLYTEXT_y(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
	
		/// <summary>
		/// The exp parameter is not read; only args is matched, with the inherited env as the outer
		/// scope for MUtils.mmpat.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment local_env = null;
			local_env = MUtils.mmpat( xxxx.m8, args,env);
			return  m2668(local_env,globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2668(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( m8 ).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Clauses are tried in order. The first whose matcher returns anything other than
			// KStream.theEmptyStream wins, and its frame is adjoined so the body can look up m26
			// and z127.
			if((result = m2670(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				return  z12671(env,globals);
			}
			else if((result = m2672(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 			{
				cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				env = env.adjoin(cframe);
				// The second clause binds nothing and has no body, so it answers with an empty
				// list instead of the failure value.
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE; // Fail
		}
		
		/// <summary>
		/// Catch-all clause: ignores expr and returns the frame it is given, which m2668 passes as
		/// PairFrame.nil.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2672(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
		{
			return cframe;
		}
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12671(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Calls z113 with a one-element argument list built from z12563 and forces every
			// solution for its effects; the result is discarded.
			env.lookupVariable( z113 ).apply(env.lookupVariable( z12563 ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).forceAllSolutions();
			// Builds the result inside out. m32 is applied to a list holding the m26 binding, and
			// that result is consed onto a list holding xxxxx.m2554. m16 is then applied to the
			// resulting two-element list.
			return env.lookupVariable( m16 ).apply(env.lookupVariable( m32 ).apply(env.lookupVariable( m26 ).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil),null,globals).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) xxxxx.m2554).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil)),null,globals);
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable m2670(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression gives null unless exp has functor m30. Otherwise the cdr
			// of the returned compound, its argument list, goes to z12669.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,m30)) != null) return  z12669(((Compound)exp).cdr,cframe,env,globals);
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable z12669(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Exactly two arguments are required. For (a b) the frame gains m26=a and z127=b,
			// while (a) or (a b c) give the empty stream and add no bindings.
			if(exp.Length() == 2){cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( m26 ,exp.car));
			exp = (Compound)exp.cdr;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( z127 ,exp.car));
			exp = (Compound)exp.cdr;
			return cframe;
			}
			else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}//end class
}//end namespace
