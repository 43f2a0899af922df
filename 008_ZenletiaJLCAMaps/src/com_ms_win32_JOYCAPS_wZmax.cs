/*
 * Acts as a runtime closure that matches its argument list, examines the first bound value, and
 * either builds a result from it or answers a fixed value. apply binds the arguments through the
 * matcher. z17095 then tries z17097, which accepts only an expression whose functor passes the
 * check against m5258 and that has exactly two arguments, binding them as z15255 and z15241 in a
 * fresh frame. When that frame comes back, it is adjoined to the environment and m7098 computes
 * the result from three closures and the constant z17099. Otherwise the fallback m7100 decides
 * between Compound.nil and Globals.FALSE.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.JLCA.Maps;
using MapSymbols = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxx;
using MapConstants = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3202_nmtq.xxxxx;
namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_JOYCAPS_wZmax:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		public com_ms_win32_JOYCAPS_wZmax(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.environments.Environment matched=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)null;
			// Matches the incoming argument list against the pattern in m5224, on top of the
			// environment inherited from ClosureAtom. Every lookup further down reads from this
			// matched environment or one built on it.
			matched=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(MapSymbols.m5224,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env);
			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)z17095(matched,globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17095(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Only the head of the value bound to m5224 is examined, so anything after it plays no
			// part in the choice below.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr=((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MapSymbols.m5224).getHead());
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thenvalue=null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// z17097 reports no match with the shared theEmptyStream object, so the test is by
			// reference. Any other value carries the bound frame as its head.
			if((object)(thenvalue=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.z17097(expr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			// The frame must be adjoined before m7098 runs, since m7098 looks up z15255, which
			// exists only in this frame.
			env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thenvalue.getHead()));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.m7098((Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			}
			else if((object)(thenvalue=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.m7100(expr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals)))!=(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
			// Fallback: m7100 returns the untouched PairFrame.nil. If that is not theEmptyStream
			// the answer is Compound.nil, otherwise it is Globals.FALSE.
			env=(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.evaluator.environments.Frame)thenvalue.getHead()));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			}
			else return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// A fallback test with no conditions: it ignores expr, env and globals and hands back the
		/// frame it was given, which z17095 passes as PairFrame.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7100(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)cframe;
		}
		/// <summary>
		/// First applies the closure bound to z15229 to a one-element list holding the value of
		/// z16859. It forces all of that call's solutions and discards them, so that work is
		/// finished before the result below is built.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7098(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)env.lookupVariable(MapSymbols.z15229)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MapSymbols.z16859)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).forceAllSolutions();
			// Builds the result inside out. The value of z15255 goes as a one-element list to the
			// closure bound to m5260. That answer is consed onto a list ending in the constant
			// z17099, and the two-element list goes to the closure bound to z15231, whose stream
			// is returned. For expression (F a b) this is z15231 applied to (m5260(a) z17099).
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)env.lookupVariable(MapSymbols.z15231)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)env.lookupVariable(MapSymbols.m5260)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.lookupVariable(MapSymbols.z15255)).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapConstants.z17099).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z17097(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// wfeFunctorCheckExpression compares the functor of exp with m5258. A null result
			// means no match and yields theEmptyStream; otherwise the cdr, the arguments after the
			// functor, goes to m7096.
			if((object)(exp=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MapSymbols.m5258))!=null)
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.m7096((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr,(Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)env,(Zenletia.Kablok.Runtime.evaluator.Globals)globals));
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m7096(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// Accepts exactly two arguments. Any other count, including none, yields
			// theEmptyStream, so z17095 moves on to its fallback.
			if(exp.Length().Equals(2))
			{cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.z15255,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			// After stepping one cell, binds the second argument to z15241. For arguments (a b)
			// the frame now maps z15255 to a and z15241 to b.
			cframe=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding((Zenletia.Kablok.Runtime.evaluator.environments.Binding)new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.z15241,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
			exp=(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
			// This filled frame is the non-empty value z17095 tests for, and z17095 adjoins its
			// head to the environment.
			return cframe;}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
