/*
 * Implements a closure that takes one argument list, binds it under the symbol xxxx.m12756 and
 * dispatches on the first value of that binding. apply builds the argument environment.
 * evaluateClauses then tries matchFunctor and after it matchDefault, and the first whose result is
 * not the empty-stream object decides the outcome. A functor match adjoins a frame that binds
 * xxxx.m12774 to the single operand and returns what buildResult computes through a chain of
 * looked-up functions. The fallback returns an empty compound, and FALSE comes back only if both
 * tests yield the empty stream.
 */
using System;
using Kablok = Zenletia.Kablok.Runtime;
using Kmatcher = Zenletia.Kablok.Runtime.matcher;
using KUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
using Kparser = Zenletia.Kablok.Runtime.parser;
using Ksexpressions = Zenletia.Kablok.Runtime.parser.sexpressions;
using Ksatoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Kscompounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Kenvironments = Zenletia.Kablok.Runtime.evaluator.environments;
using Kstreams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.JLCA.Maps {
	public class com_ms_win32_MAT2_MAT2 : Ksatoms.ClosureAtom {
		public com_ms_win32_MAT2_MAT2(Kenvironments.Environment env) : base(env) {}
		
		#region Interface
		
		public override Kstreams.Flowable apply(Kscompounds.Compound args,Kstreams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Kenvironments.Environment argsframe = null ;
			// mmpat matches the incoming args against the pattern symbol xxxx.m12756 in the
			// closure's environment. evaluateClauses relies on that symbol being bound in the
			// returned environment, because it reads the matched value back from there.
			argsframe = KUtils.mmpat( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756, args, env );
			return evaluateClauses(argsframe, globals);
		}
		
		#endregion
		
		#region Implementation
		public Kstreams.Flowable evaluateClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Kenvironments.Environment callerenv= env;
			// _cls is the first solution of the m12756 binding, the head of what apply matched.
			// Both clause tests inspect only this one expression and ignore any later solutions.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp _cls=callerenv.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12756).getHead();
			Kstreams.Flowable __frames = null;
			{
				  Kenvironments.Frame init=Kenvironments.PairFrame.nil;
				  // Both tests compare by reference against KStream.theEmptyStream, so only that
				  // exact object counts as a failed match. The first frame of a successful match
				  // is adjoined so that buildResult can look up what bindArguments bound.
				  if((object)(__frames=matchFunctor(_cls,init,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return buildResult(callerenv,globals);;
				  }else if((object)(__frames=matchDefault(_cls,Kenvironments.PairFrame.nil,callerenv,globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				    callerenv=callerenv.adjoin( (Kenvironments.Frame)__frames.getHead() );
				    return Kscompounds.Compound.nil;;
				  }else return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				
			}
			
		}
		/// <summary>
		/// Accepts any expression by handing back the frame it was given unchanged, here
		/// PairFrame.nil, so it adds no bindings.
		/// </summary>
		public Kstreams.Flowable matchDefault(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			return cframe;
			
			
		}
		
		
		public Kstreams.Flowable buildResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			// Applies z112761 to a one-element list holding z114535's value and forces all its
			// solutions. The results are dropped, so this runs only for its effects and finishes
			// before the return value is built.
			env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112761).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z114535).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).forceAllSolutions();
			// Evaluated innermost first. z112765 is applied to no arguments, and m12764 to a list
			// of that result. z112763 then gets m12764's result followed by the constant
			// xxxxx.m14536, and m12792 gets z112763's result followed by a no-argument z112793
			// call. Finally z112791 gets a one-element list of m12792's result. Each cross with
			// Compound.consFunc puts a value in front of the list after it, which is how each
			// argument list is formed.
			return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112791).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12792).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112763).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12764).apply(env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112765).apply((Kscompounds.Compound) Kscompounds.Compound.nil,(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,((Ksexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxxx.m14536).cross( (Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil) ),(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112793).apply((Kscompounds.Compound) Kscompounds.Compound.nil,(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil) ),(Kstreams.Flowable)null,globals).cross((Kstreams.InternalFunction) Kscompounds.Compound.consFunc,(Kstreams.Flowable) Kscompounds.Compound.nil),(Kstreams.Flowable)null,globals);
			
		}
		
		
		public Kstreams.Flowable matchFunctor(Ksexpressions.Sexp exp, Kenvironments.Frame cframe, Kenvironments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression tests exp against the functor symbol xxxx.z112789. A null
			// result means no match and yields the empty stream; otherwise the elements after the
			// functor (the cdr) go to bindArguments.
			Ksexpressions.Sexp wfe = Kmatcher.WfeHelper.wfeFunctorCheckExpression(exp, (Ksexpressions.Sexp)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.z112789);
			if( (object)wfe != null) return bindArguments(((Kscompounds.Compound)(object)wfe).cdr,cframe,env,globals); else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// Requires exactly one operand. For (F a) the operands are (a), whose cdr is nil, so
		/// m12774 is bound to a and the extended frame is returned. (F) with no operands and (F a
		/// b) with two both fail with the empty stream.
		/// </summary>
		public Kstreams.Flowable bindArguments(Kscompounds.Compound exp, Kenvironments.Frame cframe, Kenvironments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if( (object)exp != (object)Kscompounds.Compound.nil && (object)exp.cdr == (object)Kscompounds.Compound.nil ){
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtXjo3203_Sfmfbtf_dpn_nt_xjo3203_nmtq.xxxx.m12774, (Kstreams.Flowable) exp.car ));
			return cframe;
			}else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			
		}
		
		#endregion
	}
}
