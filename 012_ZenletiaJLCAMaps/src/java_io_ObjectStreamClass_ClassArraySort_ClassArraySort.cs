/*
 * Dispatches on the head of the argument bound to m20458, trying two clauses in order. The first
 * clause checks the expression itself. It needs functor z120477 and exactly two arguments, which
 * are bound to z120471 and z120529 in a new frame. On a match that frame is adjoined to the
 * environment and the closure under m24404 is called with no arguments. Otherwise the default
 * clause yields Compound.nil. Globals.FALSE is left for the case where neither clause produces a
 * frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;

/* 
    Java construct mapped: java.io.ObjectStreamClass.ClassArraySort
*/


namespace Zenletia.JLCA.Maps
{
	
	
	public class java_io_ObjectStreamClass_ClassArraySort_ClassArraySort:ClosureAtom
	{
		public java_io_ObjectStreamClass_ClassArraySort_ClassArraySort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Binds the argument list under m20458 in an environment derived from this.env, then
		/// dispatches; the exp parameter is unused here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env);
			return MoveNext(env,globals);
		}
		
		#region state machine implementation
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MoveNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp e0 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame  =  Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The first clause builds its bindings on frame, which starts as PairFrame.nil; a
			// failed match must come back as KStream.theEmptyStream for the next clause to be
			// tried.
			if ((flow = MatchFirstClause(e0, frame,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				// The frame is adjoined before the lookup, so the closure found under m24404 runs
				// with z120471 and z120529 in scope; swapping these two steps would lose those
				// bindings.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m24404).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
			}else if ((flow = MatchDefaultClause(e0, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env,globals)) != KStream.theEmptyStream){
				// Reached only when the first clause returned the empty stream; the default frame
				// adds no bindings from the expression.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefaultClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression yields null unless the functor matches z120477. On success
			// its cdr, the argument list without the functor, is matched. The cast to Compound
			// assumes the checked expression is a compound.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477)) != null) return MatchFirstClauseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals); else return KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClauseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			
			// The arity must be exactly two. For example, arguments (a b) give a frame with
			// z120471 = a and z120529 = b, while (a) or (a b c) give the empty stream, which sends
			// MoveNext to the default clause.
			if (exp.Length() == 2){ 
				// The result of addBinding is reassigned each time, so the second binding extends
				// the frame returned by the first and the arguments map to names in positional
				// order.
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car)); 
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car)); 
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		#endregion
    }//java_io_ObjectStreamClass_ClassArraySort_ClassArraySort
}
